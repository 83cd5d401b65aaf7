// Stand-in for the game's missing room, table and match messages (no server schema exists): only the members the client uses, numbered from 1.
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace com.melretra.yangyang.protobuf {
  /// <summary>
  /// A request with no members, so it serializes to zero bytes unless extension data was captured
  /// on an earlier read. On the wire it cannot be told apart from any other memberless message in
  /// this file. The ProtoContract name only labels the message in generated schemas and never
  /// appears in the encoded bytes.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ModeReq")]
  public class ModeReq : IExtensible
  {
    /// <summary>
    /// Holds any fields read from the wire whose tags this class does not declare. protobuf-net
    /// keeps them here and writes them back when the object is serialized again, so data the other
    /// side added survives a read-then-write round trip. It stays null until something asks for it
    /// with createIfMissing set to true.
    /// </summary>
    private IExtension extensionObject;

    /// <summary>
    /// The implementation is explicit, so the extension store is reached only through IExtensible
    /// and not as a public member. Extensible.GetExtensionObject works on the field by reference
    /// and allocates the store only when createIfMissing is true; otherwise it may return null.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The response carries its single repeated field at tag 1. Each element is written as its own
  /// length-delimited entry with key byte 0x0A (1&lt;&lt;3 | 2), so a three-element list produces
  /// three such entries.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ModeResp")]
  public class ModeResp : IExtensible
  {
    /// <summary>
    /// The list is created once and has no setter. protobuf-net fills it through the getter,
    /// appending each decoded element, so merging two payloads into one instance yields the
    /// elements of both rather than replacing the first.
    /// </summary>
    private readonly List<ModeInfo> _modeInfo = new List<ModeInfo>();
    /// <summary>
    /// An empty list writes nothing, so an empty list and an absent field read back the same way,
    /// as an empty list, never as null.
    /// </summary>
    [ProtoMember(1, Name=@"modeInfo", DataFormat = DataFormat.Default)]
    public List<ModeInfo> modeInfo
    {
      get { return _modeInfo; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds one optional int at tag 1.
  /// </summary>
  [Serializable, ProtoContract(Name=@"RoomReq")]
  public class RoomReq : IExtensible
  {
    private int _modeId;
    /// <summary>
    /// TwosComplement writes the int as a plain varint, so modeId 5 becomes 08 05. A negative value
    /// such as -1 is sign-extended to 64 bits and takes ten bytes. With IsRequired false and
    /// protobuf-net's usual zero handling, 0 is not written at all, so the reader cannot tell 0
    /// from unset.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"modeId", DataFormat = DataFormat.TwosComplement)]
    public int modeId
    {
      get { return _modeId; }
      set { _modeId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has the same shape as ModeResp: tag 1 is repeated, and its elements are appended through the
  /// getter-only list.
  /// </summary>
  [Serializable, ProtoContract(Name=@"RoomResp")]
  public class RoomResp : IExtensible
  {
    private readonly List<RoomInfo> _roomInfo = new List<RoomInfo>();
    [ProtoMember(1, Name=@"roomInfo", DataFormat = DataFormat.Default)]
    public List<RoomInfo> roomInfo
    {
      get { return _roomInfo; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Here roomId is an int. EnterTableResp and GameRoundRecord carry a roomId as a long. Both
  /// encode as a varint, so values within int range give identical bytes, but assigning one of
  /// those long values here needs an explicit cast.
  /// </summary>
  [Serializable, ProtoContract(Name=@"EntryReq")]
  public class EntryReq : IExtensible
  {
    private int _roomId;
    [ProtoMember(1, IsRequired = false, Name=@"roomId", DataFormat = DataFormat.TwosComplement)]
    public int roomId
    {
      get { return _roomId; }
      set { _roomId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members; any fields the sender includes land only in the extension store.
  /// </summary>
  [Serializable, ProtoContract(Name=@"EntryResp")]
  public class EntryResp : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The two fields encode in tag order. For example, roomType 2 and tableId 300 give 08 02 10 AC
  /// 02, because 300 needs two varint bytes: 0xAC for the low seven bits with the continuation bit
  /// set, then 0x02.
  /// </summary>
  [Serializable, ProtoContract(Name=@"EnterTableReq")]
  public class EnterTableReq : IExtensible
  {
    private int _roomType;
    [ProtoMember(1, IsRequired = false, Name=@"roomType", DataFormat = DataFormat.TwosComplement)]
    public int roomType
    {
      get { return _roomType; }
      set { _roomType = value; }
    }
    private long _tableId;
    /// <summary>
    /// Tag 2 gives key byte 0x10. As a long, the field holds ids beyond int range, up to nine
    /// varint bytes for large positive values.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"tableId", DataFormat = DataFormat.TwosComplement)]
    public long tableId
    {
      get { return _tableId; }
      set { _tableId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// team1 and team2 share the element type and differ only by tag (key bytes 0x0A and 0x12).
  /// Swapping the two tag numbers would silently swap the teams on read. Tags 3 and 4 hold roomType
  /// and roomId, with keys 0x18 and 0x20.
  /// </summary>
  [Serializable, ProtoContract(Name=@"EnterTableResp")]
  public class EnterTableResp : IExtensible
  {
    private readonly List<PlayerInGame> _team1 = new List<PlayerInGame>();
    [ProtoMember(1, Name=@"team1", DataFormat = DataFormat.Default)]
    public List<PlayerInGame> team1
    {
      get { return _team1; }
    }
    private readonly List<PlayerInGame> _team2 = new List<PlayerInGame>();
    [ProtoMember(2, Name=@"team2", DataFormat = DataFormat.Default)]
    public List<PlayerInGame> team2
    {
      get { return _team2; }
    }
    private int _roomType;
    [ProtoMember(3, IsRequired = false, Name=@"roomType", DataFormat = DataFormat.TwosComplement)]
    public int roomType
    {
      get { return _roomType; }
      set { _roomType = value; }
    }
    private long _roomId;
    [ProtoMember(4, IsRequired = false, Name=@"roomId", DataFormat = DataFormat.TwosComplement)]
    public long roomId
    {
      get { return _roomId; }
      set { _roomId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// This message carries one scalar and one embedded message, which a reader must null-check.
  /// </summary>
  [Serializable, ProtoContract(Name=@"EnterTableBDC")]
  public class EnterTableBDC : IExtensible
  {
    private int _teamId;
    [ProtoMember(1, IsRequired = false, Name=@"teamId", DataFormat = DataFormat.TwosComplement)]
    public int teamId
    {
      get { return _teamId; }
      set { _teamId = value; }
    }
    /// <summary>
    /// Defaults to null. A null value is not written, and when tag 2 is absent from the payload the
    /// property stays null after deserialization.
    /// </summary>
    private PlayerInGame _newPlayer;
    [ProtoMember(2, IsRequired = false, Name=@"newPlayer", DataFormat = DataFormat.Default)]
    public PlayerInGame newPlayer
    {
      get { return _newPlayer; }
      set { _newPlayer = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members; it encodes to an empty payload.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ExitTableReq")]
  public class ExitTableReq : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ExitTableResp")]
  public class ExitTableResp : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a single long at tag 1. A playerId of 0 is not written, so it reads back as 0 whether
  /// it was sent or not.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ExitTableBDC")]
  public class ExitTableBDC : IExtensible
  {
    private long _playerId;
    [ProtoMember(1, IsRequired = false, Name=@"playerId", DataFormat = DataFormat.TwosComplement)]
    public long playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both leaderboard request and response for the caller have no members, so whatever the response
  /// contains is reachable only through the extension store.
  /// </summary>
  [Serializable, ProtoContract(Name=@"MyLeaderboardReq")]
  public class MyLeaderboardReq : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"MyLeaderboardResp")]
  public class MyLeaderboardResp : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Like EntryReq, this holds roomId as an int at tag 1, so the two requests encode the same value
  /// to identical bytes.
  /// </summary>
  [Serializable, ProtoContract(Name=@"MatchLeaderboardReq")]
  public class MatchLeaderboardReq : IExtensible
  {
    private int _roomId;
    [ProtoMember(1, IsRequired = false, Name=@"roomId", DataFormat = DataFormat.TwosComplement)]
    public int roomId
    {
      get { return _roomId; }
      set { _roomId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members.
  /// </summary>
  [Serializable, ProtoContract(Name=@"MatchLeaderboardResp")]
  public class MatchLeaderboardResp : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GamePrepareReq")]
  public class GamePrepareReq : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GamePrepareResp")]
  public class GamePrepareResp : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a long userId at tag 1 (key 0x08). A zero id is omitted from the payload.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GamePrepareBDC")]
  public class GamePrepareBDC : IExtensible
  {
    private long _userId;
    [ProtoMember(1, IsRequired = false, Name=@"userId", DataFormat = DataFormat.TwosComplement)]
    public long userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"PropPreparedReq")]
  public class PropPreparedReq : IExtensible
  {
    /// <summary>
    /// The capitalised member name affects only schema output. Encoding uses tag 1 alone, so
    /// renaming it does not change the bytes, while renumbering would.
    /// </summary>
    private readonly List<Prop> _Props = new List<Prop>();
    [ProtoMember(1, Name=@"Props", DataFormat = DataFormat.Default)]
    public List<Prop> Props
    {
      get { return _Props; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members.
  /// </summary>
  [Serializable, ProtoContract(Name=@"PropPrepareBDC")]
  public class PropPrepareBDC : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The resource-loaded request and response both have no members and encode to empty payloads.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ResourceLoadedReq")]
  public class ResourceLoadedReq : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ResourceLoadedResp")]
  public class ResourceLoadedResp : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
