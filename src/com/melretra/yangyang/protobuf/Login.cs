/*
 * Declares protobuf-net message contracts for registering, logging in, checking and binding a
 * thirdID, changing a name, clothes or head, querying clothing, and taking mission rewards. Each
 * class maps its properties to wire tags through ProtoMember attributes, and protobuf-net reads
 * and writes them by reflection, so nothing here imposes an order of calls between the classes.
 * Required members are written even at their zero value. Optional members with a DefaultValue are
 * left off the wire when they hold that value. Every class implements IExtensible through a
 * private extension object, and several classes declare no fields at all.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace com.melretra.yangyang.protobuf {
  [Serializable, ProtoContract(Name=@"RegisterReq")]
  public class RegisterReq : IExtensible
  {
    private int _type;
    /// <summary>
    /// Tag 1 with the varint wire type, so its key byte is (1&lt;&lt;3)|0 = 0x08. Because it is
    /// required, a type of 0 is still sent as 0x08 0x00.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private string _phoneID;
    /// <summary>
    /// This is a length-delimited string with key byte (2&lt;&lt;3)|2 = 0x12, followed by the UTF-8
    /// byte length and then the bytes.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"phoneID", DataFormat = DataFormat.Default)]
    public string phoneID
    {
      get { return _phoneID; }
      set { _phoneID = value; }
    }
    /// <summary>
    /// The field starts as the empty string, so a message read without tag 3 exposes an empty
    /// string rather than null. Together with the matching DefaultValue, an empty thirdID is not
    /// written at all.
    /// </summary>
    private string _thirdID = string.Empty;
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(3, IsRequired = false, Name=@"thirdID", DataFormat = DataFormat.Default)]
    public string thirdID
    {
      get { return _thirdID; }
      set { _thirdID = value; }
    }
    private string _nickName = string.Empty;
    /// <summary>
    /// The attribute order differs from thirdID, but the effect is the same: optional tag 4,
    /// initialised empty, and omitted when empty.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name=@"nickName", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string nickName
    {
      get { return _nickName; }
      set { _nickName = value; }
    }
    private bool _isRobot;
    /// <summary>
    /// The default is false, so only true goes on the wire, as key 0x28 ((5&lt;&lt;3)|0) then 0x01.
    /// A reader that finds no tag 5 keeps false.
    /// </summary>
    [ProtoMember(5, IsRequired = false, Name=@"isRobot", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isRobot
    {
      get { return _isRobot; }
      set { _isRobot = value; }
    }
    /// <summary>
    /// Extensible.GetExtensionObject creates this lazily, and only when createIfMissing is true. It
    /// keeps fields whose tags the class does not declare, so they survive a read-then-write round
    /// trip. Every class below uses the same pattern.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The tags, names and types of the four members match LoginResp one for one, so the same bytes
  /// deserialize into either class.
  /// </summary>
  [Serializable, ProtoContract(Name=@"RegisterResp")]
  public class RegisterResp : IExtensible
  {
    private PlayerInfo _player;
    [ProtoMember(1, IsRequired = true, Name=@"player", DataFormat = DataFormat.Default)]
    public PlayerInfo player
    {
      get { return _player; }
      set { _player = value; }
    }
    private RoomInfo _roomInfo;
    /// <summary>
    /// This is an optional nested message whose default is null. When null it is skipped on write,
    /// and a reader that sees no tag 2 leaves it null.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"roomInfo", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoomInfo roomInfo
    {
      get { return _roomInfo; }
      set { _roomInfo = value; }
    }
    private long _tableId;
    /// <summary>
    /// A tableId of 0 equals the default and is never written, so a receiver cannot tell 0 apart
    /// from a missing field.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(long))]
    [ProtoMember(3, IsRequired = false, Name=@"tableId", DataFormat = DataFormat.TwosComplement)]
    public long tableId
    {
      get { return _tableId; }
      set { _tableId = value; }
    }
    private string _shareUrl;
    /// <summary>
    /// It is declared after two optional members but carries tag 4. protobuf-net writes members in
    /// tag order, so this goes out last, and being required it is emitted on every write.
    /// </summary>
    [ProtoMember(4, IsRequired = true, Name=@"shareUrl", DataFormat = DataFormat.Default)]
    public string shareUrl
    {
      get { return _shareUrl; }
      set { _shareUrl = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"CheckBindThirdIdReq")]
  public class CheckBindThirdIdReq : IExtensible
  {
    private long _playerId;
    /// <summary>
    /// This is a varint of the two's-complement long: 300 encodes as 0xAC 0x02, while any negative
    /// id takes the full ten bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"playerId", DataFormat = DataFormat.TwosComplement)]
    public long playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"CheckBindThirdIdResp")]
  public class CheckBindThirdIdResp : IExtensible
  {
    private bool _binded;
    /// <summary>
    /// Because the bool is required, false is still written (0x08 0x00) rather than omitted.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"binded", DataFormat = DataFormat.Default)]
    public bool binded
    {
      get { return _binded; }
      set { _binded = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// This mirrors CheckBindThirdIdReq with the key reversed: it sends a thirdId string instead of a
  /// playerId long. Both replies carry one required bool under the same tag.
  /// </summary>
  [Serializable, ProtoContract(Name=@"CheckBindPlayerReq")]
  public class CheckBindPlayerReq : IExtensible
  {
    private string _thirdId;
    [ProtoMember(1, IsRequired = true, Name=@"thirdId", DataFormat = DataFormat.Default)]
    public string thirdId
    {
      get { return _thirdId; }
      set { _thirdId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"CheckBindPlayerResp")]
  public class CheckBindPlayerResp : IExtensible
  {
    private bool _binded;
    [ProtoMember(1, IsRequired = true, Name=@"binded", DataFormat = DataFormat.Default)]
    public bool binded
    {
      get { return _binded; }
      set { _binded = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Only type is required. userID, token and thirdID are optional and are dropped from the wire at
  /// their defaults (0 or empty), so nothing in this class enforces which combination a sender
  /// fills in.
  /// </summary>
  [Serializable, ProtoContract(Name=@"LoginReq")]
  public class LoginReq : IExtensible
  {
    private int _type;
    [ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private long _userID;
    /// <summary>
    /// A userID of 0 matches the default and is not sent, and a reader that lacks tag 2 also sees
    /// 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(long))]
    [ProtoMember(2, IsRequired = false, Name=@"userID", DataFormat = DataFormat.TwosComplement)]
    public long userID
    {
      get { return _userID; }
      set { _userID = value; }
    }
    private string _token = string.Empty;
    /// <summary>
    /// Initialised to empty, so a reader never sees null here when tag 3 is absent.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(3, IsRequired = false, Name=@"token", DataFormat = DataFormat.Default)]
    public string token
    {
      get { return _token; }
      set { _token = value; }
    }
    private string _thirdID = string.Empty;
    [ProtoMember(4, IsRequired = false, Name=@"thirdID", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string thirdID
    {
      get { return _thirdID; }
      set { _thirdID = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The tags and types are the same as RegisterResp, including the optional roomInfo (null
  /// default) and tableId (0 default) handling described there.
  /// </summary>
  [Serializable, ProtoContract(Name=@"LoginResp")]
  public class LoginResp : IExtensible
  {
    private PlayerInfo _player;
    [ProtoMember(1, IsRequired = true, Name=@"player", DataFormat = DataFormat.Default)]
    public PlayerInfo player
    {
      get { return _player; }
      set { _player = value; }
    }
    private RoomInfo _roomInfo;
    [ProtoMember(2, IsRequired = false, Name=@"roomInfo", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoomInfo roomInfo
    {
      get { return _roomInfo; }
      set { _roomInfo = value; }
    }
    private long _tableId;
    [global::System.ComponentModel.DefaultValue(default(long))]
    [ProtoMember(3, IsRequired = false, Name=@"tableId", DataFormat = DataFormat.TwosComplement)]
    public long tableId
    {
      get { return _tableId; }
      set { _tableId = value; }
    }
    private string _shareUrl;
    [ProtoMember(4, IsRequired = true, Name=@"shareUrl", DataFormat = DataFormat.Default)]
    public string shareUrl
    {
      get { return _shareUrl; }
      set { _shareUrl = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// This class declares no fields. An instance serializes to zero bytes unless its extension
  /// object holds unknown fields.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UserDupLoginBDC")]
  public class UserDupLoginBDC : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"BindThirdIdReq")]
  public class BindThirdIdReq : IExtensible
  {
    private string _thirdId;
    [ProtoMember(1, IsRequired = true, Name=@"thirdId", DataFormat = DataFormat.Default)]
    public string thirdId
    {
      get { return _thirdId; }
      set { _thirdId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// This class has no fields, like ChangeNameResp and ChangeHeadResp below, so a serialized
  /// instance is empty apart from any retained unknown fields.
  /// </summary>
  [Serializable, ProtoContract(Name=@"BindThirdIdResp")]
  public class BindThirdIdResp : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"ChangeNameReq")]
  public class ChangeNameReq : IExtensible
  {
    private string _changeName;
    /// <summary>
    /// Required, and sent as a length-delimited UTF-8 string under key byte 0x0A ((1&lt;&lt;3)|2).
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"changeName", DataFormat = DataFormat.Default)]
    public string changeName
    {
      get { return _changeName; }
      set { _changeName = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"ChangeNameResp")]
  public class ChangeNameResp : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Both ints are required, so each is always sent as a varint, including when it is 0.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ChangeClothesReq")]
  public class ChangeClothesReq : IExtensible
  {
    private int _clothesId;
    [ProtoMember(1, IsRequired = true, Name=@"clothesId", DataFormat = DataFormat.TwosComplement)]
    public int clothesId
    {
      get { return _clothesId; }
      set { _clothesId = value; }
    }
    private int _clothesState;
    [ProtoMember(2, IsRequired = true, Name=@"clothesState", DataFormat = DataFormat.TwosComplement)]
    public int clothesState
    {
      get { return _clothesState; }
      set { _clothesState = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"ChangeClothesResp")]
  public class ChangeClothesResp : IExtensible
  {
    private int _clothesState;
    /// <summary>
    /// This uses tag 2, the same tag clothesState has in ChangeClothesReq, and the class declares
    /// no tag 1. A tag-1 field arriving here maps to no property and is kept only in the extension
    /// object.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"clothesState", DataFormat = DataFormat.TwosComplement)]
    public int clothesState
    {
      get { return _clothesState; }
      set { _clothesState = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"ChangeHeadReq")]
  public class ChangeHeadReq : IExtensible
  {
    private int _headId;
    /// <summary>
    /// Tags and encoding mirror ChangeClothesReq: headId is tag 1 and headState is tag 2, both
    /// required varints.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"headId", DataFormat = DataFormat.TwosComplement)]
    public int headId
    {
      get { return _headId; }
      set { _headId = value; }
    }
    private int _headState;
    [ProtoMember(2, IsRequired = true, Name=@"headState", DataFormat = DataFormat.TwosComplement)]
    public int headState
    {
      get { return _headState; }
      set { _headState = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"ChangeHeadResp")]
  public class ChangeHeadResp : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// This class has no fields, so a serialized instance is empty.
  /// </summary>
  [Serializable, ProtoContract(Name=@"MyClothesReq")]
  public class MyClothesReq : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"MyClothesResp")]
  public class MyClothesResp : IExtensible
  {
    private SheepEquipment _sheepEquipment;
    /// <summary>
    /// This is a required nested message, written as a length-delimited block under key byte 0x0A
    /// that contains the inner message's own encoding.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"sheepEquipment", DataFormat = DataFormat.Default)]
    public SheepEquipment sheepEquipment
    {
      get { return _sheepEquipment; }
      set { _sheepEquipment = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"ChangeMyClothesBDC")]
  public class ChangeMyClothesBDC : IExtensible
  {
    private PlayerClothesInfo _playerClothesInfo;
    /// <summary>
    /// This wraps a single required nested message under tag 1, encoded length-delimited like
    /// sheepEquipment above.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"playerClothesInfo", DataFormat = DataFormat.Default)]
    public PlayerClothesInfo playerClothesInfo
    {
      get { return _playerClothesInfo; }
      set { _playerClothesInfo = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"GetMyUseingClothesReq")]
  public class GetMyUseingClothesReq : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"GetMyUseingClothesResp")]
  public class GetMyUseingClothesResp : IExtensible
  {
    private SheepEquipment _usingEquipment;
    /// <summary>
    /// This uses the same nested type and tag 1 as MyClothesResp.sheepEquipment, so the bytes of
    /// either response decode into the other.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"usingEquipment", DataFormat = DataFormat.Default)]
    public SheepEquipment usingEquipment
    {
      get { return _usingEquipment; }
      set { _usingEquipment = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"MyMissionStatusReq")]
  public class MyMissionStatusReq : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"MyMissionStatusResp")]
  public class MyMissionStatusResp : IExtensible
  {
    /// <summary>
    /// The list is read-only and created with the object. protobuf-net appends one element per
    /// tag-1 entry it reads, so deserializing into an existing instance adds to what the list
    /// already holds. An empty list writes nothing.
    /// </summary>
    private readonly List<MissionStatus> _missionStatus = new List<MissionStatus>();
    /// <summary>
    /// It has no IsRequired flag because repeated fields have no required form. Each element is
    /// written as its own length-delimited entry.
    /// </summary>
    [ProtoMember(1, Name=@"missionStatus", DataFormat = DataFormat.Default)]
    public List<MissionStatus> missionStatus
    {
      get { return _missionStatus; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"TakeMissionRewardsReq")]
  public class TakeMissionRewardsReq : IExtensible
  {
    private int _missionId;
    [ProtoMember(1, IsRequired = true, Name=@"missionId", DataFormat = DataFormat.TwosComplement)]
    public int missionId
    {
      get { return _missionId; }
      set { _missionId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"TakeMissionRewardsResp")]
  public class TakeMissionRewardsResp : IExtensible
  {
    private int _missionId;
    [ProtoMember(1, IsRequired = true, Name=@"missionId", DataFormat = DataFormat.TwosComplement)]
    public int missionId
    {
      get { return _missionId; }
      set { _missionId = value; }
    }
    private readonly List<Prop> _rewards = new List<Prop>();
    /// <summary>
    /// Repeated tag 2 with the same append-on-read behaviour as missionStatus. Because the elements
    /// are messages, they are written one length-delimited entry each, not packed.
    /// </summary>
    [ProtoMember(2, Name=@"rewards", DataFormat = DataFormat.Default)]
    public List<Prop> rewards
    {
      get { return _rewards; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// This class has no fields, so a serialized instance is empty.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GetMyGameSettingReq")]
  public class GetMyGameSettingReq : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
