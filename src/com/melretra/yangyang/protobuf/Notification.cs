#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.melretra.yangyang.protobuf {
	#region Messages
  /// <summary>
  /// Both fields are required, so a request always carries the room id and the flag, even when they
  /// are 0 and false.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetSaveGameRecordVideoReq")]
  public class SetSaveGameRecordVideoReq : global::ProtoBuf.IExtensible {
    private long _roomId;
    private bool _saveRecordVideo;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// TwosComplement writes the long as a plain varint, so small non-negative ids take few bytes
    /// and any negative id takes ten. IsRequired makes protobuf-net write the field even when it
    /// holds 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long roomId
    {
      get { return _roomId; }
      set { _roomId = value; }
    }
    /// <summary>
    /// A required bool is always written, so false goes out explicitly as 0 and is not left off the
    /// wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"saveRecordVideo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool saveRecordVideo
    {
      get { return _saveRecordVideo; }
      set { _saveRecordVideo = value; }
    }
    /// <summary>
    /// Gives protobuf-net a store for unknown fields that is created only when createIfMissing is
    /// true. Fields from a peer with a wider schema survive a read-then-write cycle through this
    /// object.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// This message has no members of its own, so an instance serializes to zero bytes unless its
  /// extension store holds unknown fields read earlier.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetSaveGameRecordVideoResp")]
  public class SetSaveGameRecordVideoResp : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Tags run from 1 to 14 but are declared out of order. The number in each ProtoMember, not the
  /// property's position, identifies the field on the wire, so reordering properties is harmless
  /// while renumbering a tag breaks compatibility with the other side.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerInfo")]
  public class PlayerInfo : global::ProtoBuf.IExtensible {
    private long _userId;
    /// <summary>
    /// This initializer matches the DefaultValue attribute on token. A token equal to it is skipped
    /// on write, and a message without tag 7 leaves the initial value in place. If the initializer
    /// and the attribute ever differ, a value equal to the attribute's default is lost on a round
    /// trip.
    /// </summary>
    private string _token = "";
    /// <summary>
    /// _nickName has no initializer, unlike _token, so it stays null on an instance that was
    /// neither filled by a caller nor read from a message carrying tag 2.
    /// </summary>
    private string _nickName;
    private long _gold;
    private long _diamond;
    /// <summary>
    /// changeNameCard and isBindThirdId are optional with a default of 0. A 0 is not written, and
    /// an absent tag 3 or 14 reads back as 0, so the reader cannot tell it from an explicit 0.
    /// </summary>
    private int _changeNameCard = default(int);
    private long _exp;
    private int _winCount;
    private int _fightCount;
    private int _headId;
    private int _skinId;
    private int _isBindThirdId = default(int);
    private int _fansNum;
    private int _followNum;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string token
    {
      get { return _token; }
      set { _token = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nickName
    {
      get { return _nickName; }
      set { _nickName = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long diamond
    {
      get { return _diamond; }
      set { _diamond = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"changeNameCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int changeNameCard
    {
      get { return _changeNameCard; }
      set { _changeNameCard = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    /// <summary>
    /// winCount and fightCount are independent required counters. Nothing here keeps winCount at or
    /// below fightCount, and a ratio of the two needs a non-zero fightCount.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"winCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int winCount
    {
      get { return _winCount; }
      set { _winCount = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"fightCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fightCount
    {
      get { return _fightCount; }
      set { _fightCount = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"headId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int headId
    {
      get { return _headId; }
      set { _headId = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"skinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skinId
    {
      get { return _skinId; }
      set { _skinId = value; }
    }
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"isBindThirdId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int isBindThirdId
    {
      get { return _isBindThirdId; }
      set { _isBindThirdId = value; }
    }
    /// <summary>
    /// fansNum and followNum are 32-bit ints written as varints. Any value round-trips unchanged,
    /// and a negative one takes ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"fansNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fansNum
    {
      get { return _fansNum; }
      set { _fansNum = value; }
    }
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"followNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int followNum
    {
      get { return _followNum; }
      set { _followNum = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Pairs one sheepType value with a repeated list of long ids.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerClothesInfo")]
  public class PlayerClothesInfo : global::ProtoBuf.IExtensible {
    private long _sheepType;
    /// <summary>
    /// The list is readonly and created eagerly, so ClothesId is never null. The property has only
    /// a getter, so protobuf-net fills this same list on read, and callers add or clear items
    /// rather than replace the list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _ClothesId = new global::System.Collections.Generic.List<long>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sheepType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long sheepType
    {
      get { return _sheepType; }
      set { _sheepType = value; }
    }
    /// <summary>
    /// Without IsPacked, each id is written behind its own tag 2 header. An empty list writes
    /// nothing, and merging a message into an existing instance appends to the items the list
    /// already holds.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"ClothesId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> ClothesId
    {
      get { return _ClothesId; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Wraps a PlayerInfo with in-game state. headId appears here at tag 7 and in PlayerInfo at tag
  /// 8, and nothing here keeps the two values in step.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerInGame")]
  public class PlayerInGame : global::ProtoBuf.IExtensible {
    /// <summary>
    /// _playerInfo and _sheepEquipment are required nested messages, but they start null and stay
    /// null when the matching tag is absent from the input, so readers check them before they
    /// dereference.
    /// </summary>
    private PlayerInfo _playerInfo;
    private readonly global::System.Collections.Generic.List<Prop> _props = new global::System.Collections.Generic.List<Prop>();
    /// <summary>
    /// gameStatus and isOffLine are plain ints with no enum or range check here, so any int value
    /// round-trips unchanged.
    /// </summary>
    private int _gameStatus;
    private int _isOffLine;
    private int _headId;
    private SheepEquipment _sheepEquipment;
    private readonly global::System.Collections.Generic.List<SheepTypeInfo> _sheepTypeInfo = new global::System.Collections.Generic.List<SheepTypeInfo>();
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// DataFormat.Default on a message-typed member writes the nested PlayerInfo as a
    /// length-prefixed sub-message under tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PlayerInfo playerInfo
    {
      get { return _playerInfo; }
      set { _playerInfo = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gameStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gameStatus
    {
      get { return _gameStatus; }
      set { _gameStatus = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"isOffLine", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int isOffLine
    {
      get { return _isOffLine; }
      set { _isOffLine = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"headId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int headId
    {
      get { return _headId; }
      set { _headId = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"sheepEquipment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SheepEquipment sheepEquipment
    {
      get { return _sheepEquipment; }
      set { _sheepEquipment = value; }
    }
    /// <summary>
    /// Each Prop is written as its own length-prefixed tag 5 entry, and list order is kept on the
    /// wire and on read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"props", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Prop> props
    {
      get { return _props; }
    }

    [global::ProtoBuf.ProtoMember(6, Name=@"sheepTypeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SheepTypeInfo> sheepTypeInfo
    {
      get { return _sheepTypeInfo; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// pointsMinLimit here is tag 3, while RoomInfo's pointsMinLimit is tag 9. Each tag is scoped to
  /// its own message, so the same name can carry different numbers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ModeInfo")]
  public class ModeInfo : global::ProtoBuf.IExtensible {
    private int _id;
    private string _name;
    /// <summary>
    /// _picUrl and _instruction start at the same value as their DefaultValue attributes, so an
    /// unset or absent string reads as that value rather than null. The required _name starts null.
    /// </summary>
    private string _picUrl = "";
    private string _instruction = "";
    private int _type;
    private int _pointsMinLimit = default(int);
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// type is tag 6 even though it is declared third, because the tag number comes from the
    /// attribute alone.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pointsMinLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int pointsMinLimit
    {
      get { return _pointsMinLimit; }
      set { _pointsMinLimit = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"picUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string picUrl
    {
      get { return _picUrl; }
      set { _picUrl = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"instruction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string instruction
    {
      get { return _instruction; }
      set { _instruction = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Apart from id, modeId and picurl, every field of a room is optional and may be missing from a
  /// received message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoomInfo")]
  public class RoomInfo : global::ProtoBuf.IExtensible {
    private int _id;
    private int _modeId;
    private string _picurl;
    private int _mapid = default(int);
    private string _instruction = "";
    /// <summary>
    /// _ticket, _chip and _matchRoomInfo start null and carry DefaultValue(null). A null is not
    /// written, and a room received without tag 6, 7 or 10 keeps null, so code that reads
    /// ticket.price or a matchRoomInfo field checks for null first.
    /// </summary>
    private Coin _ticket = null;
    private Coin _chip = null;
    /// <summary>
    /// Both point limits default to 0, so an absent limit and an explicit 0 look the same to the
    /// reader.
    /// </summary>
    private int _pointsMaxLimit = default(int);
    private int _pointsMinLimit = default(int);
    private MatchRoomInfo _matchRoomInfo = null;
    private int _endPoint = default(int);
    /// <summary>
    /// playMode is an unpacked list of repeated ints under tag 13. For example, three modes cost
    /// three tag-and-varint pairs. The list has only a getter, so it is filled in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _playMode = new global::System.Collections.Generic.List<int>();
    private int _gameTime = default(int);
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"modeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int modeId
    {
      get { return _modeId; }
      set { _modeId = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"picurl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string picurl
    {
      get { return _picurl; }
      set { _picurl = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mapid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int mapid
    {
      get { return _mapid; }
      set { _mapid = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"instruction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string instruction
    {
      get { return _instruction; }
      set { _instruction = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ticket", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Coin ticket
    {
      get { return _ticket; }
      set { _ticket = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"chip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Coin chip
    {
      get { return _chip; }
      set { _chip = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"pointsMaxLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int pointsMaxLimit
    {
      get { return _pointsMaxLimit; }
      set { _pointsMaxLimit = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"pointsMinLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int pointsMinLimit
    {
      get { return _pointsMinLimit; }
      set { _pointsMinLimit = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"matchRoomInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MatchRoomInfo matchRoomInfo
    {
      get { return _matchRoomInfo; }
      set { _matchRoomInfo = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"endPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int endPoint
    {
      get { return _endPoint; }
      set { _endPoint = value; }
    }
    [global::ProtoBuf.ProtoMember(13, Name=@"playMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> playMode
    {
      get { return _playMode; }
    }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"gameTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int gameTime
    {
      get { return _gameTime; }
      set { _gameTime = value; }
    }
    /// <summary>
    /// _isMatchRoom is optional but has no DefaultValue attribute, so protobuf-net's implicit zero
    /// default applies. A 0 is left off the wire, and an absent tag 14 reads as 0.
    /// </summary>
    private int _isMatchRoom;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"isMatchRoom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int isMatchRoom
    {
      get { return _isMatchRoom; }
      set { _isMatchRoom = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds an entry fee, a person count, fight counters and six long timestamps in three start and
  /// end pairs: match, entry and fright. The code sets no unit or epoch for the timestamps and does
  /// not check that a start comes before its end.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchRoomInfo")]
  public class MatchRoomInfo : global::ProtoBuf.IExtensible {
    private int _entryFee;
    private string _rewardDescription = "";
    private int _entryPersonNum;
    private int _totalFightNum = default(int);
    /// <summary>
    /// The three pairs use tags 5–6, 12–13 and 14–15. TwosComplement writes them as varints, so a
    /// larger magnitude takes more bytes, up to ten for a long.
    /// </summary>
    private long _matchStartTime;
    private long _matchEndTime;
    private long _matchEntryStartTime;
    private long _matchEntryEndTime;
    private long _matchFrightStartTime;
    private long _matchFrightEndTime;
    /// <summary>
    /// status is a bare int, and nothing here limits its range.
    /// </summary>
    private int _status;
    /// <summary>
    /// isEntry is required, so false is written explicitly. isSignUpOver at tag 16 is optional, so
    /// a false value there is left out.
    /// </summary>
    private bool _isEntry;
    /// <summary>
    /// restFightNum is required while totalFightNum is optional with a default of 0. A match
    /// received without tag 4 therefore reports a total of 0 while still carrying a remaining
    /// count.
    /// </summary>
    private int _restFightNum;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"entryFee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int entryFee
    {
      get { return _entryFee; }
      set { _entryFee = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rewardDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string rewardDescription
    {
      get { return _rewardDescription; }
      set { _rewardDescription = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"entryPersonNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int entryPersonNum
    {
      get { return _entryPersonNum; }
      set { _entryPersonNum = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"totalFightNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int totalFightNum
    {
      get { return _totalFightNum; }
      set { _totalFightNum = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"matchStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long matchStartTime
    {
      get { return _matchStartTime; }
      set { _matchStartTime = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"matchEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long matchEndTime
    {
      get { return _matchEndTime; }
      set { _matchEndTime = value; }
    }
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"matchEntryStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long matchEntryStartTime
    {
      get { return _matchEntryStartTime; }
      set { _matchEntryStartTime = value; }
    }
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"matchEntryEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long matchEntryEndTime
    {
      get { return _matchEntryEndTime; }
      set { _matchEntryEndTime = value; }
    }
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"matchFrightStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long matchFrightStartTime
    {
      get { return _matchFrightStartTime; }
      set { _matchFrightStartTime = value; }
    }
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"matchFrightEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long matchFrightEndTime
    {
      get { return _matchFrightEndTime; }
      set { _matchFrightEndTime = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"isEntry", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isEntry
    {
      get { return _isEntry; }
      set { _isEntry = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"restFightNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int restFightNum
    {
      get { return _restFightNum; }
      set { _restFightNum = value; }
    }
    private bool _isSignUpOver;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"isSignUpOver", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isSignUpOver
    {
      get { return _isSignUpOver; }
      set { _isSignUpOver = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Describes a prop: price and unLockPrice are separate Coin messages, each pairing a type with
  /// an amount, so the two costs can carry different type values.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PropInfo")]
  public class PropInfo : global::ProtoBuf.IExtensible {
    private int _id;
    /// <summary>
    /// _price and _unLockPrice are required message fields but start null. They stay null until a
    /// caller assigns them or a read supplies tags 2 and 3.
    /// </summary>
    private Coin _price;
    private Coin _unLockPrice;
    private string _name;
    private string _instruction = "";
    private string _attribute = "";
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Coin price
    {
      get { return _price; }
      set { _price = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"unLockPrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Coin unLockPrice
    {
      get { return _unLockPrice; }
      set { _unLockPrice = value; }
    }
    /// <summary>
    /// name is tag 6 and is declared before tags 4 and 5. The tag, not the declaration order,
    /// identifies the field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"instruction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string instruction
    {
      get { return _instruction; }
      set { _instruction = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"attribute", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string attribute
    {
      get { return _attribute; }
      set { _attribute = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Coin is a type and price pair of ints, used by RoomInfo for ticket and chip and by PropInfo
  /// for price and unLockPrice. Both fields are required, so a zero price is still written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Coin")]
  public class Coin : global::ProtoBuf.IExtensible {
    private int _type;
    private int _price;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int price
    {
      get { return _price; }
      set { _price = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// An owned prop: id is required, while num and expireDate default to 0. A received Prop may omit
  /// both and then reads 0 for each.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Prop")]
  public class Prop : global::ProtoBuf.IExtensible {
    private int _id;
    private int _num = default(int);
    /// <summary>
    /// expireDate has no unit set here. A 0 stands both for a field that was not sent and for an
    /// explicit 0, because an optional field equal to its default is never written.
    /// </summary>
    private long _expireDate = default(long);
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"expireDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long expireDate
    {
      get { return _expireDate; }
      set { _expireDate = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Five repeated lists of longs under tags 1 to 5. Nothing here links an entry in one list to an
  /// entry in another, and any list may be empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SheepEquipment")]
  public class SheepEquipment : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Each list is readonly and created up front, so the getters below never return null, and
    /// deserialization appends into these same instances.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _sheepEquipment1 = new global::System.Collections.Generic.List<long>();
    private readonly global::System.Collections.Generic.List<long> _sheepEquipment2 = new global::System.Collections.Generic.List<long>();
    private readonly global::System.Collections.Generic.List<long> _sheepEquipment3 = new global::System.Collections.Generic.List<long>();
    private readonly global::System.Collections.Generic.List<long> _sheepEquipment4 = new global::System.Collections.Generic.List<long>();
    private readonly global::System.Collections.Generic.List<long> _sheepEquipment5 = new global::System.Collections.Generic.List<long>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"sheepEquipment1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> sheepEquipment1
    {
      get { return _sheepEquipment1; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"sheepEquipment2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> sheepEquipment2
    {
      get { return _sheepEquipment2; }
    }

    [global::ProtoBuf.ProtoMember(3, Name=@"sheepEquipment3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> sheepEquipment3
    {
      get { return _sheepEquipment3; }
    }

    [global::ProtoBuf.ProtoMember(4, Name=@"sheepEquipment4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> sheepEquipment4
    {
      get { return _sheepEquipment4; }
    }

    [global::ProtoBuf.ProtoMember(5, Name=@"sheepEquipment5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> sheepEquipment5
    {
      get { return _sheepEquipment5; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Per-type stats: an int typeId plus weight and speed as floats, all three required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SheepTypeInfo")]
  public class SheepTypeInfo : global::ProtoBuf.IExtensible {
    private int _typeId;
    private float _weight;
    private float _speed;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"typeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int typeId
    {
      get { return _typeId; }
      set { _typeId = value; }
    }
    /// <summary>
    /// FixedSize writes the float as four bytes with wire type fixed32. A float has no varint form,
    /// so the bits of any value, including NaN or infinity, are carried as they are.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"weight", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float weight
    {
      get { return _weight; }
      set { _weight = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float speed
    {
      get { return _speed; }
      set { _speed = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

	#endregion
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
