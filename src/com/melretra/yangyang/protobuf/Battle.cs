// Stand-in for the game's missing in-battle messages (no server schema exists): only the members the client uses, numbered from 1; queued commands carry sequence and systemTime.
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace com.melretra.yangyang.protobuf {
  /// <summary>
  /// Defines the protobuf-net message contracts for battle traffic: requests (names ending in Req),
  /// field-less replies (Resp), and broadcasts (BDC). Every broadcast that has fields starts with
  /// an int sequence at tag 1 and a long systemTime at tag 2, and adds its own data at tags 3 and
  /// up. Small shared shapes such as UserSheeps, Sheepobject, GroundRock, GroundProp and Score are
  /// nested inside several messages, so a change to one of them changes the wire form of each
  /// message that embeds it. Each class keeps an extension object, so fields it does not declare
  /// survive a decode and re-encode.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ResourceLoadBDC")]
  public class ResourceLoadBDC : IExtensible
  {
    /// <summary>
    /// Reads as 0 when tag 1 is absent from the bytes, so a reader cannot tell a missing sequence
    /// from one that was sent as zero.
    /// </summary>
    private int _sequence;
    /// <summary>
    /// TwosComplement writes the int as a plain varint: 1 takes one byte and 300 takes two, but a
    /// negative value is sign-extended to 64 bits and always takes ten bytes, so -1 costs ten bytes
    /// on the wire.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"sequence", DataFormat = DataFormat.TwosComplement)]
    public int sequence
    {
      get { return _sequence; }
      set { _sequence = value; }
    }
    private long _systemTime;
    /// <summary>
    /// Tags 1 and 2 hold this same pair in every broadcast with fields, so new fields in any of
    /// them must start at tag 3 or above to keep that shared layout.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"systemTime", DataFormat = DataFormat.TwosComplement)]
    public long systemTime
    {
      get { return _systemTime; }
      set { _systemTime = value; }
    }
    /// <summary>
    /// No setter, so protobuf-net fills the list through the getter by appending each decoded
    /// element; the list is never null, an absent field leaves it empty, and elements keep the
    /// order they had on the wire.
    /// </summary>
    private readonly List<PlayerInGame> _playerInGame = new List<PlayerInGame>();
    /// <summary>
    /// DataFormat.Default on a list of messages writes each element as its own length-delimited
    /// record under tag 3, so two players produce two tag-3 records rather than one combined block.
    /// </summary>
    [ProtoMember(3, Name=@"playerInGame", DataFormat = DataFormat.Default)]
    public List<PlayerInGame> playerInGame
    {
      get { return _playerInGame; }
    }
    private readonly List<GroundRock> _groundRock = new List<GroundRock>();
    /// <summary>
    /// Decoding into an instance that already holds rocks adds to them rather than replacing them,
    /// because the list is only ever appended to through its getter.
    /// </summary>
    [ProtoMember(4, Name=@"groundRock", DataFormat = DataFormat.Default)]
    public List<GroundRock> groundRock
    {
      get { return _groundRock; }
    }
    /// <summary>
    /// Stays null until protobuf-net meets a tag this class does not declare; those raw fields are
    /// then kept here and written back out when the object is serialized again.
    /// </summary>
    private IExtension extensionObject;

    /// <summary>
    /// Explicit interface implementation, so the extension store is reachable only through
    /// IExtensible; a read with createIfMissing false can return null when no unknown field was
    /// seen, which avoids an allocation for ordinary messages.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GameStartBDC")]
  public class GameStartBDC : IExtensible
  {
    private int _sequence;
    /// <summary>
    /// Only the two header fields exist here, so a decoded start broadcast carries nothing beyond
    /// its sequence and systemTime apart from any unknown fields kept in the extension object.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"sequence", DataFormat = DataFormat.TwosComplement)]
    public int sequence
    {
      get { return _sequence; }
      set { _sequence = value; }
    }
    private long _systemTime;
    [ProtoMember(2, IsRequired = false, Name=@"systemTime", DataFormat = DataFormat.TwosComplement)]
    public long systemTime
    {
      get { return _systemTime; }
      set { _systemTime = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"AddSheepInQueueBDC")]
  public class AddSheepInQueueBDC : IExtensible
  {
    private int _sequence;
    [ProtoMember(1, IsRequired = false, Name=@"sequence", DataFormat = DataFormat.TwosComplement)]
    public int sequence
    {
      get { return _sequence; }
      set { _sequence = value; }
    }
    private long _systemTime;
    [ProtoMember(2, IsRequired = false, Name=@"systemTime", DataFormat = DataFormat.TwosComplement)]
    public long systemTime
    {
      get { return _systemTime; }
      set { _systemTime = value; }
    }
    private readonly List<UserSheeps> _addSheepInfo = new List<UserSheeps>();
    /// <summary>
    /// Groups the added sheep by owner: each UserSheeps entry pairs one userId with its own list,
    /// so sheep from two users arrive as two entries here, not one merged list.
    /// </summary>
    [ProtoMember(3, Name=@"addSheepInfo", DataFormat = DataFormat.Default)]
    public List<UserSheeps> addSheepInfo
    {
      get { return _addSheepInfo; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"UserSheeps")]
  public class UserSheeps : IExtensible
  {
    private long _userId;
    /// <summary>
    /// A long encoded as a varint; the value 0 is also what an absent tag 1 decodes to, so a zero
    /// id cannot be told apart from a missing one.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"userId", DataFormat = DataFormat.TwosComplement)]
    public long userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    private readonly List<Sheepobject> _sheepobject = new List<Sheepobject>();
    /// <summary>
    /// An entry whose list is empty still encodes its userId, so it decodes as a user with no sheep
    /// rather than being dropped.
    /// </summary>
    [ProtoMember(2, Name=@"sheepobject", DataFormat = DataFormat.Default)]
    public List<Sheepobject> sheepobject
    {
      get { return _sheepobject; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"Sheepobject")]
  public class Sheepobject : IExtensible
  {
    private int _id;
    /// <summary>
    /// id and type are independent ints; both read as 0 when omitted, so a Sheepobject with neither
    /// field set decodes the same as one sent with both as zero.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _type;
    [ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GroundRock")]
  public class GroundRock : IExtensible
  {
    private int _lineId;
    /// <summary>
    /// lineId and posX are the only position data for a rock; a negative posX is legal on the wire
    /// but takes ten bytes under TwosComplement.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"lineId", DataFormat = DataFormat.TwosComplement)]
    public int lineId
    {
      get { return _lineId; }
      set { _lineId = value; }
    }
    private int _posX;
    [ProtoMember(2, IsRequired = false, Name=@"posX", DataFormat = DataFormat.TwosComplement)]
    public int posX
    {
      get { return _posX; }
      set { _posX = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GroundProp")]
  public class GroundProp : IExtensible
  {
    private int _objectId;
    /// <summary>
    /// objectId and propType are separate fields, so two ground props of the same propType can
    /// still be told apart by objectId; the position reuses the lineId and posX pair from
    /// GroundRock, here at tags 3 and 4.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"objectId", DataFormat = DataFormat.TwosComplement)]
    public int objectId
    {
      get { return _objectId; }
      set { _objectId = value; }
    }
    private int _propType;
    [ProtoMember(2, IsRequired = false, Name=@"propType", DataFormat = DataFormat.TwosComplement)]
    public int propType
    {
      get { return _propType; }
      set { _propType = value; }
    }
    private int _lineId;
    [ProtoMember(3, IsRequired = false, Name=@"lineId", DataFormat = DataFormat.TwosComplement)]
    public int lineId
    {
      get { return _lineId; }
      set { _lineId = value; }
    }
    private int _posX;
    [ProtoMember(4, IsRequired = false, Name=@"posX", DataFormat = DataFormat.TwosComplement)]
    public int posX
    {
      get { return _posX; }
      set { _posX = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"Score")]
  public class Score : IExtensible
  {
    private int _addScore;
    /// <summary>
    /// Wrapping addScore in its own message lets the score fields of CollisionPropBDC and
    /// RemoveSheepBDC be null when absent, unlike a plain int that reads as 0; code reading those
    /// fields must check for null before touching addScore.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"addScore", DataFormat = DataFormat.TwosComplement)]
    public int addScore
    {
      get { return _addScore; }
      set { _addScore = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SetDownSheepReq")]
  public class SetDownSheepReq : IExtensible
  {
    private int _lineId;
    /// <summary>
    /// The request holds only lineId at tag 1, while SetDownSheepBDC carries lineId at tag 4 behind
    /// the header and userId, so the bytes of one cannot be decoded as the other.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"lineId", DataFormat = DataFormat.TwosComplement)]
    public int lineId
    {
      get { return _lineId; }
      set { _lineId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SetDownSheepResp")]
  public class SetDownSheepResp : IExtensible
  {
    /// <summary>
    /// No declared fields: a decoded response holds nothing but any unknown fields, and an encoded
    /// one is empty unless the extension object has content.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SetDownSheepBDC")]
  public class SetDownSheepBDC : IExtensible
  {
    private int _sequence;
    [ProtoMember(1, IsRequired = false, Name=@"sequence", DataFormat = DataFormat.TwosComplement)]
    public int sequence
    {
      get { return _sequence; }
      set { _sequence = value; }
    }
    private long _systemTime;
    [ProtoMember(2, IsRequired = false, Name=@"systemTime", DataFormat = DataFormat.TwosComplement)]
    public long systemTime
    {
      get { return _systemTime; }
      set { _systemTime = value; }
    }
    private long _userId;
    [ProtoMember(3, IsRequired = false, Name=@"userId", DataFormat = DataFormat.TwosComplement)]
    public long userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    private int _lineId;
    [ProtoMember(4, IsRequired = false, Name=@"lineId", DataFormat = DataFormat.TwosComplement)]
    public int lineId
    {
      get { return _lineId; }
      set { _lineId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SetDownPropBDC")]
  public class SetDownPropBDC : IExtensible
  {
    private int _sequence;
    [ProtoMember(1, IsRequired = false, Name=@"sequence", DataFormat = DataFormat.TwosComplement)]
    public int sequence
    {
      get { return _sequence; }
      set { _sequence = value; }
    }
    private long _systemTime;
    [ProtoMember(2, IsRequired = false, Name=@"systemTime", DataFormat = DataFormat.TwosComplement)]
    public long systemTime
    {
      get { return _systemTime; }
      set { _systemTime = value; }
    }
    private readonly List<GroundProp> _groundProps = new List<GroundProp>();
    /// <summary>
    /// A single broadcast can carry several ground props; an empty list writes no tag-3 records at
    /// all, and the decoded list is then empty rather than null.
    /// </summary>
    [ProtoMember(3, Name=@"groundProps", DataFormat = DataFormat.Default)]
    public List<GroundProp> groundProps
    {
      get { return _groundProps; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CollisionPropReq")]
  public class CollisionPropReq : IExtensible
  {
    private int _propId;
    /// <summary>
    /// propId and sheepId sit at tags 1 and 2 here but at tags 3 and 4 in CollisionPropBDC, again
    /// because the broadcast puts its header fields first.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"propId", DataFormat = DataFormat.TwosComplement)]
    public int propId
    {
      get { return _propId; }
      set { _propId = value; }
    }
    private int _sheepId;
    [ProtoMember(2, IsRequired = false, Name=@"sheepId", DataFormat = DataFormat.TwosComplement)]
    public int sheepId
    {
      get { return _sheepId; }
      set { _sheepId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CollisionPropResp")]
  public class CollisionPropResp : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CollisionPropBDC")]
  public class CollisionPropBDC : IExtensible
  {
    private int _sequence;
    [ProtoMember(1, IsRequired = false, Name=@"sequence", DataFormat = DataFormat.TwosComplement)]
    public int sequence
    {
      get { return _sequence; }
      set { _sequence = value; }
    }
    private long _systemTime;
    [ProtoMember(2, IsRequired = false, Name=@"systemTime", DataFormat = DataFormat.TwosComplement)]
    public long systemTime
    {
      get { return _systemTime; }
      set { _systemTime = value; }
    }
    private int _propId;
    [ProtoMember(3, IsRequired = false, Name=@"propId", DataFormat = DataFormat.TwosComplement)]
    public int propId
    {
      get { return _propId; }
      set { _propId = value; }
    }
    private int _sheepId;
    [ProtoMember(4, IsRequired = false, Name=@"sheepId", DataFormat = DataFormat.TwosComplement)]
    public int sheepId
    {
      get { return _sheepId; }
      set { _sheepId = value; }
    }
    private bool _success;
    /// <summary>
    /// DataFormat.Default writes the bool as a varint 0 or 1; false and an absent tag both decode
    /// as false, so a reader cannot see whether success was sent at all.
    /// </summary>
    [ProtoMember(5, IsRequired = false, Name=@"success", DataFormat = DataFormat.Default)]
    public bool success
    {
      get { return _success; }
      set { _success = value; }
    }
    private Score _score;
    /// <summary>
    /// Null when tag 6 is absent, which is a separate case from a Score whose addScore is 0.
    /// </summary>
    [ProtoMember(6, IsRequired = false, Name=@"score", DataFormat = DataFormat.Default)]
    public Score score
    {
      get { return _score; }
      set { _score = value; }
    }
    private int _slotId;
    [ProtoMember(7, IsRequired = false, Name=@"slotId", DataFormat = DataFormat.TwosComplement)]
    public int slotId
    {
      get { return _slotId; }
      set { _slotId = value; }
    }
    private readonly List<Prop> _leftProps = new List<Prop>();
    /// <summary>
    /// The remaining props in the result, appended in wire order; like the other repeated fields it
    /// is empty, not null, when nothing was sent.
    /// </summary>
    [ProtoMember(8, Name=@"leftProps", DataFormat = DataFormat.Default)]
    public List<Prop> leftProps
    {
      get { return _leftProps; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"UsePropReq")]
  public class UsePropReq : IExtensible
  {
    private int _propId;
    /// <summary>
    /// propId and slotId are both ints at tags 1 and 2; CollisionPropBDC also reports a slotId, at
    /// tag 7 there.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"propId", DataFormat = DataFormat.TwosComplement)]
    public int propId
    {
      get { return _propId; }
      set { _propId = value; }
    }
    private int _slotId;
    [ProtoMember(2, IsRequired = false, Name=@"slotId", DataFormat = DataFormat.TwosComplement)]
    public int slotId
    {
      get { return _slotId; }
      set { _slotId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"UsePropResp")]
  public class UsePropResp : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"UsePropBDC")]
  public class UsePropBDC : IExtensible
  {
    private int _sequence;
    [ProtoMember(1, IsRequired = false, Name=@"sequence", DataFormat = DataFormat.TwosComplement)]
    public int sequence
    {
      get { return _sequence; }
      set { _sequence = value; }
    }
    private long _systemTime;
    [ProtoMember(2, IsRequired = false, Name=@"systemTime", DataFormat = DataFormat.TwosComplement)]
    public long systemTime
    {
      get { return _systemTime; }
      set { _systemTime = value; }
    }
    private long _userId;
    [ProtoMember(3, IsRequired = false, Name=@"userId", DataFormat = DataFormat.TwosComplement)]
    public long userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    private global::yangyang.Type.PropType _propType;
    /// <summary>
    /// The enum is written as a varint of its underlying integer value, so the enum's numeric
    /// values, not its member names, are what travel on the wire.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name=@"propType", DataFormat = DataFormat.TwosComplement)]
    public global::yangyang.Type.PropType propType
    {
      get { return _propType; }
      set { _propType = value; }
    }
    private readonly List<long> _tagUserId = new List<long>();
    /// <summary>
    /// A repeated scalar with no IsPacked setting, so each id is written as its own tag 5 plus a
    /// varint; three ids give three separate records.
    /// </summary>
    [ProtoMember(5, Name=@"tagUserId", DataFormat = DataFormat.TwosComplement)]
    public List<long> tagUserId
    {
      get { return _tagUserId; }
    }
    private int _lineId;
    [ProtoMember(6, IsRequired = false, Name=@"lineId", DataFormat = DataFormat.TwosComplement)]
    public int lineId
    {
      get { return _lineId; }
      set { _lineId = value; }
    }
    private readonly List<int> _sheepId = new List<int>();
    /// <summary>
    /// Sheep ids as plain ints; the list reflects only what the bytes contained and may hold the
    /// same id twice, since nothing here removes duplicates.
    /// </summary>
    [ProtoMember(7, Name=@"sheepId", DataFormat = DataFormat.TwosComplement)]
    public List<int> sheepId
    {
      get { return _sheepId; }
    }
    private readonly List<UserSheeps> _newSheepQueue = new List<UserSheeps>();
    /// <summary>
    /// Reuses UserSheeps, so the replacement queue has the same per-user grouping as
    /// AddSheepInQueueBDC.addSheepInfo.
    /// </summary>
    [ProtoMember(8, Name=@"newSheepQueue", DataFormat = DataFormat.Default)]
    public List<UserSheeps> newSheepQueue
    {
      get { return _newSheepQueue; }
    }
    private readonly List<GroundProp> _groundProps = new List<GroundProp>();
    [ProtoMember(9, Name=@"groundProps", DataFormat = DataFormat.Default)]
    public List<GroundProp> groundProps
    {
      get { return _groundProps; }
    }
    private int _durationTime;
    /// <summary>
    /// A plain int with no unit given here; 0 is both the default and what an absent tag 10 yields.
    /// </summary>
    [ProtoMember(10, IsRequired = false, Name=@"durationTime", DataFormat = DataFormat.TwosComplement)]
    public int durationTime
    {
      get { return _durationTime; }
      set { _durationTime = value; }
    }
    private readonly List<Prop> _leftProps = new List<Prop>();
    [ProtoMember(11, Name=@"leftProps", DataFormat = DataFormat.Default)]
    public List<Prop> leftProps
    {
      get { return _leftProps; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RemoveSheepReq")]
  public class RemoveSheepReq : IExtensible
  {
    private readonly List<int> _sheepId = new List<int>();
    /// <summary>
    /// An empty list writes nothing under tag 1, so a request with no ids encodes to just the other
    /// fields that are set.
    /// </summary>
    [ProtoMember(1, Name=@"sheepId", DataFormat = DataFormat.TwosComplement)]
    public List<int> sheepId
    {
      get { return _sheepId; }
    }
    private bool _isScore;
    [ProtoMember(2, IsRequired = false, Name=@"isScore", DataFormat = DataFormat.Default)]
    public bool isScore
    {
      get { return _isScore; }
      set { _isScore = value; }
    }
    private int _line;
    [ProtoMember(3, IsRequired = false, Name=@"line", DataFormat = DataFormat.TwosComplement)]
    public int line
    {
      get { return _line; }
      set { _line = value; }
    }
    private SheepTypeInfo _sheepTypeInfo;
    /// <summary>
    /// A nested message reference, null when tag 4 is absent; the encoder skips a null value and
    /// writes nothing for it.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name=@"sheepTypeInfo", DataFormat = DataFormat.Default)]
    public SheepTypeInfo sheepTypeInfo
    {
      get { return _sheepTypeInfo; }
      set { _sheepTypeInfo = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RemoveSheepResp")]
  public class RemoveSheepResp : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RemoveSheepBDC")]
  public class RemoveSheepBDC : IExtensible
  {
    private int _sequence;
    [ProtoMember(1, IsRequired = false, Name=@"sequence", DataFormat = DataFormat.TwosComplement)]
    public int sequence
    {
      get { return _sequence; }
      set { _sequence = value; }
    }
    private long _systemTime;
    [ProtoMember(2, IsRequired = false, Name=@"systemTime", DataFormat = DataFormat.TwosComplement)]
    public long systemTime
    {
      get { return _systemTime; }
      set { _systemTime = value; }
    }
    private readonly List<int> _sheepId = new List<int>();
    [ProtoMember(3, Name=@"sheepId", DataFormat = DataFormat.TwosComplement)]
    public List<int> sheepId
    {
      get { return _sheepId; }
    }
    private Score _score;
    [ProtoMember(4, IsRequired = false, Name=@"score", DataFormat = DataFormat.Default)]
    public Score score
    {
      get { return _score; }
      set { _score = value; }
    }
    private Score _comboScore;
    /// <summary>
    /// A second Score alongside score at tag 4; either one, both or neither may be null after
    /// decoding, so each needs its own null check.
    /// </summary>
    [ProtoMember(5, IsRequired = false, Name=@"comboScore", DataFormat = DataFormat.Default)]
    public Score comboScore
    {
      get { return _comboScore; }
      set { _comboScore = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"PlayerGiveUpReq")]
  public class PlayerGiveUpReq : IExtensible
  {
    private long _userId;
    /// <summary>
    /// The giving-up player's id is sent as a long, and PlayerGiveUpBDC repeats a userId at tag 3
    /// behind the header.
    /// </summary>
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

  [Serializable, ProtoContract(Name=@"PlayerGiveUpResp")]
  public class PlayerGiveUpResp : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"PlayerGiveUpBDC")]
  public class PlayerGiveUpBDC : IExtensible
  {
    private int _sequence;
    [ProtoMember(1, IsRequired = false, Name=@"sequence", DataFormat = DataFormat.TwosComplement)]
    public int sequence
    {
      get { return _sequence; }
      set { _sequence = value; }
    }
    private long _systemTime;
    [ProtoMember(2, IsRequired = false, Name=@"systemTime", DataFormat = DataFormat.TwosComplement)]
    public long systemTime
    {
      get { return _systemTime; }
      set { _systemTime = value; }
    }
    private long _userId;
    [ProtoMember(3, IsRequired = false, Name=@"userId", DataFormat = DataFormat.TwosComplement)]
    public long userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GameModeChangeBDC")]
  public class GameModeChangeBDC : IExtensible
  {
    private int _sequence;
    [ProtoMember(1, IsRequired = false, Name=@"sequence", DataFormat = DataFormat.TwosComplement)]
    public int sequence
    {
      get { return _sequence; }
      set { _sequence = value; }
    }
    private long _systemTime;
    [ProtoMember(2, IsRequired = false, Name=@"systemTime", DataFormat = DataFormat.TwosComplement)]
    public long systemTime
    {
      get { return _systemTime; }
      set { _systemTime = value; }
    }
    private int _gameMode;
    /// <summary>
    /// gameMode is a plain int rather than an enum, so any integer decodes without error and the
    /// meaning of each value is left to the reader.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"gameMode", DataFormat = DataFormat.TwosComplement)]
    public int gameMode
    {
      get { return _gameMode; }
      set { _gameMode = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SettleRepotBDC")]
  public class SettleRepotBDC : IExtensible
  {
    private int _sequence;
    [ProtoMember(1, IsRequired = false, Name=@"sequence", DataFormat = DataFormat.TwosComplement)]
    public int sequence
    {
      get { return _sequence; }
      set { _sequence = value; }
    }
    private long _systemTime;
    [ProtoMember(2, IsRequired = false, Name=@"systemTime", DataFormat = DataFormat.TwosComplement)]
    public long systemTime
    {
      get { return _systemTime; }
      set { _systemTime = value; }
    }
    private int _winTeam;
    /// <summary>
    /// An int with 0 as its default, so an absent tag 3 decodes to the same value as a winTeam sent
    /// as 0.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"winTeam", DataFormat = DataFormat.TwosComplement)]
    public int winTeam
    {
      get { return _winTeam; }
      set { _winTeam = value; }
    }
    private bool _forbidSaveVideo;
    /// <summary>
    /// Absent and false decode the same, so this flag can only turn something on when it is sent as
    /// true.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name=@"forbidSaveVideo", DataFormat = DataFormat.Default)]
    public bool forbidSaveVideo
    {
      get { return _forbidSaveVideo; }
      set { _forbidSaveVideo = value; }
    }
    private readonly List<UserAnalysis> _userAnalyses = new List<UserAnalysis>();
    /// <summary>
    /// Statistics arrive as a list with no key, so finding one player's entry means scanning for a
    /// matching playerId; nothing here prevents two entries with the same id.
    /// </summary>
    [ProtoMember(5, Name=@"userAnalyses", DataFormat = DataFormat.Default)]
    public List<UserAnalysis> userAnalyses
    {
      get { return _userAnalyses; }
    }
    private readonly List<PlayerSettleInfo> _playerSettleInfo = new List<PlayerSettleInfo>();
    /// <summary>
    /// One settle record per player, matched to userAnalyses only through playerId, since the two
    /// lists need not be in the same order.
    /// </summary>
    [ProtoMember(6, Name=@"playerSettleInfo", DataFormat = DataFormat.Default)]
    public List<PlayerSettleInfo> playerSettleInfo
    {
      get { return _playerSettleInfo; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"UserAnalysis")]
  public class UserAnalysis : IExtensible
  {
    private long _playerId;
    /// <summary>
    /// Four int counters follow playerId, each reading as 0 when its tag is absent.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"playerId", DataFormat = DataFormat.TwosComplement)]
    public long playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    private int _totalScore;
    [ProtoMember(2, IsRequired = false, Name=@"totalScore", DataFormat = DataFormat.TwosComplement)]
    public int totalScore
    {
      get { return _totalScore; }
      set { _totalScore = value; }
    }
    private int _scoreSheepCount;
    [ProtoMember(3, IsRequired = false, Name=@"scoreSheepCount", DataFormat = DataFormat.TwosComplement)]
    public int scoreSheepCount
    {
      get { return _scoreSheepCount; }
      set { _scoreSheepCount = value; }
    }
    private int _usePropCount;
    [ProtoMember(4, IsRequired = false, Name=@"usePropCount", DataFormat = DataFormat.TwosComplement)]
    public int usePropCount
    {
      get { return _usePropCount; }
      set { _usePropCount = value; }
    }
    private int _takeFoodCount;
    [ProtoMember(5, IsRequired = false, Name=@"takeFoodCount", DataFormat = DataFormat.TwosComplement)]
    public int takeFoodCount
    {
      get { return _takeFoodCount; }
      set { _takeFoodCount = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"PlayerSettleInfo")]
  public class PlayerSettleInfo : IExtensible
  {
    private long _playerId;
    [ProtoMember(1, IsRequired = false, Name=@"playerId", DataFormat = DataFormat.TwosComplement)]
    public long playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    private int _fightScore;
    [ProtoMember(2, IsRequired = false, Name=@"fightScore", DataFormat = DataFormat.TwosComplement)]
    public int fightScore
    {
      get { return _fightScore; }
      set { _fightScore = value; }
    }
    private readonly List<Prop> _rollLoots = new List<Prop>();
    /// <summary>
    /// rollLoots and usualLoots are separate Prop lists at tags 3 and 4, so the two kinds of loot
    /// stay apart after decoding and are never merged here.
    /// </summary>
    [ProtoMember(3, Name=@"rollLoots", DataFormat = DataFormat.Default)]
    public List<Prop> rollLoots
    {
      get { return _rollLoots; }
    }
    private readonly List<Prop> _usualLoots = new List<Prop>();
    [ProtoMember(4, Name=@"usualLoots", DataFormat = DataFormat.Default)]
    public List<Prop> usualLoots
    {
      get { return _usualLoots; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"BuffExpireBDC")]
  public class BuffExpireBDC : IExtensible
  {
    /// <summary>
    /// Unlike the other broadcasts, this one declares no sequence or systemTime, so anything sent
    /// to it arrives only in the extension object.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"PlayerAFKBDC")]
  public class PlayerAFKBDC : IExtensible
  {
    /// <summary>
    /// No fields, so every decoded instance looks the same; the arrival of the message is the only
    /// information it carries, apart from any unknown fields.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"PlayerResumeGameBDC")]
  public class PlayerResumeGameBDC : IExtensible
  {
    /// <summary>
    /// Field-less like PlayerAFKBDC; the two classes are wire-identical, so only the contract each
    /// one is decoded with tells them apart.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"InterfaceUpdateBDC")]
  public class InterfaceUpdateBDC : IExtensible
  {
    /// <summary>
    /// Has no declared fields; any content sent with it is kept only as unknown fields in this
    /// extension object.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
