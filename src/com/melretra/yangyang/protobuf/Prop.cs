// Stand-in for the game's missing prop and treasure-box messages (no server schema exists): only the members the client uses, numbered from 1.
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace com.melretra.yangyang.protobuf {
  /// <summary>
  /// The prop-info request and response both have no members.
  /// </summary>
  [Serializable, ProtoContract(Name=@"PropInfoReq")]
  public class PropInfoReq : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"PropInfoResp")]
  public class PropInfoResp : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members; it encodes to an empty payload.
  /// </summary>
  [Serializable, ProtoContract(Name=@"PropBagReq")]
  public class PropBagReq : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// This response has two repeated fields. Tag 1 holds embedded elements, each with its own 0x0A
  /// entry, and tag 2 holds plain ints.
  /// </summary>
  [Serializable, ProtoContract(Name=@"PropBagResp")]
  public class PropBagResp : IExtensible
  {
    private readonly List<Prop> _props = new List<Prop>();
    [ProtoMember(1, Name=@"props", DataFormat = DataFormat.Default)]
    public List<Prop> props
    {
      get { return _props; }
    }
    /// <summary>
    /// Appended to through the getter during reading, like every list here, so a reused instance
    /// accumulates ids from each payload merged into it.
    /// </summary>
    private readonly List<int> _lockPropIds = new List<int>();
    /// <summary>
    /// No IsPacked is set, so the ids are written one key per element: [4, 9] becomes 10 04 10 09.
    /// A negative id would take ten bytes after the key.
    /// </summary>
    [ProtoMember(2, Name=@"lockPropIds", DataFormat = DataFormat.TwosComplement)]
    public List<int> lockPropIds
    {
      get { return _lockPropIds; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a single int at tag 1. A propId of 0 is omitted from the payload.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UnLockSkillReq")]
  public class UnLockSkillReq : IExtensible
  {
    private int _propId;
    [ProtoMember(1, IsRequired = false, Name=@"propId", DataFormat = DataFormat.TwosComplement)]
    public int propId
    {
      get { return _propId; }
      set { _propId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UnLockSkillResp")]
  public class UnLockSkillResp : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The request and response both use tag 1 for a repeated list of the same element type, so the
  /// bytes of one deserialize into the other unchanged.
  /// </summary>
  [Serializable, ProtoContract(Name=@"BuyPropReq")]
  public class BuyPropReq : IExtensible
  {
    private readonly List<Prop> _prop = new List<Prop>();
    [ProtoMember(1, Name=@"prop", DataFormat = DataFormat.Default)]
    public List<Prop> prop
    {
      get { return _prop; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Mirrors BuyPropReq field for field. An empty list here encodes to zero bytes.
  /// </summary>
  [Serializable, ProtoContract(Name=@"BuyPropResp")]
  public class BuyPropResp : IExtensible
  {
    private readonly List<Prop> _prop = new List<Prop>();
    [ProtoMember(1, Name=@"prop", DataFormat = DataFormat.Default)]
    public List<Prop> prop
    {
      get { return _prop; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members.
  /// </summary>
  [Serializable, ProtoContract(Name=@"PropHoleReq")]
  public class PropHoleReq : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Three fields in tag order: each element of holes as 0x0A, unLockNum as 0x10, and each element
  /// of unLockPrice as 0x1A. The two lists are independent, so their lengths need not match.
  /// </summary>
  [Serializable, ProtoContract(Name=@"PropHoleResp")]
  public class PropHoleResp : IExtensible
  {
    private readonly List<Prop> _holes = new List<Prop>();
    [ProtoMember(1, Name=@"holes", DataFormat = DataFormat.Default)]
    public List<Prop> holes
    {
      get { return _holes; }
    }
    private int _unLockNum;
    /// <summary>
    /// An unLockNum of 0 is not written. For example, a response with no holes, 0 unlocked and an
    /// empty price list serializes to zero bytes.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"unLockNum", DataFormat = DataFormat.TwosComplement)]
    public int unLockNum
    {
      get { return _unLockNum; }
      set { _unLockNum = value; }
    }
    private readonly List<Coin> _unLockPrice = new List<Coin>();
    [ProtoMember(3, Name=@"unLockPrice", DataFormat = DataFormat.Default)]
    public List<Coin> unLockPrice
    {
      get { return _unLockPrice; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// holes uses the same tag and element type as PropHoleResp.holes. The bytes of this request read
  /// as a PropHoleResp fill only holes, leaving unLockNum at 0.
  /// </summary>
  [Serializable, ProtoContract(Name=@"SavePropHoleReq")]
  public class SavePropHoleReq : IExtensible
  {
    private readonly List<Prop> _holes = new List<Prop>();
    [ProtoMember(1, Name=@"holes", DataFormat = DataFormat.Default)]
    public List<Prop> holes
    {
      get { return _holes; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members.
  /// </summary>
  [Serializable, ProtoContract(Name=@"SavePropHoleResp")]
  public class SavePropHoleResp : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// num is a TwosComplement int at tag 1. For example, 3 encodes as 08 03, while 0 writes nothing.
  /// </summary>
  [Serializable, ProtoContract(Name=@"BuyPropHoleReq")]
  public class BuyPropHoleReq : IExtensible
  {
    private int _num;
    [ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members.
  /// </summary>
  [Serializable, ProtoContract(Name=@"BuyPropHoleResp")]
  public class BuyPropHoleResp : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GetAllUserPropInfosReq")]
  public class GetAllUserPropInfosReq : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds a single repeated list at tag 1. Elements keep their wire order when appended.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GetAllUserPropInfosResp")]
  public class GetAllUserPropInfosResp : IExtensible
  {
    private readonly List<Prop> _props = new List<Prop>();
    [ProtoMember(1, Name=@"props", DataFormat = DataFormat.Default)]
    public List<Prop> props
    {
      get { return _props; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The unlock-list request and response both have no members, so a reply's content is reachable
  /// only through the extension store.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GetAllUnlockPropReq")]
  public class GetAllUnlockPropReq : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetAllUnlockPropResp")]
  public class GetAllUnlockPropResp : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A broadcast with the same tag-1 repeated layout as GetAllUserPropInfosResp, so the two can be
  /// parsed by each other.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ChangeUserPropBDC")]
  public class ChangeUserPropBDC : IExtensible
  {
    private readonly List<Prop> _props = new List<Prop>();
    [ProtoMember(1, Name=@"props", DataFormat = DataFormat.Default)]
    public List<Prop> props
    {
      get { return _props; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a single int at tag 1. A propId of 0 is omitted and reads back as 0.
  /// </summary>
  [Serializable, ProtoContract(Name=@"PropExpiredBDC")]
  public class PropExpiredBDC : IExtensible
  {
    private int _propId;
    [ProtoMember(1, IsRequired = false, Name=@"propId", DataFormat = DataFormat.TwosComplement)]
    public int propId
    {
      get { return _propId; }
      set { _propId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// treasureTypeId uses the same tag and format here as in the response and in UserTreasure, so
  /// the value encodes to identical bytes in all three.
  /// </summary>
  [Serializable, ProtoContract(Name=@"OpenTreasureBoxReq")]
  public class OpenTreasureBoxReq : IExtensible
  {
    private int _treasureTypeId;
    [ProtoMember(1, IsRequired = false, Name=@"treasureTypeId", DataFormat = DataFormat.TwosComplement)]
    public int treasureTypeId
    {
      get { return _treasureTypeId; }
      set { _treasureTypeId = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Fields in tag order are treasureTypeId (0x08), each lootProp element (0x12) and addExp (0x18).
  /// For example, type 2 with no loot and addExp 150 gives 08 02 18 96 01.
  /// </summary>
  [Serializable, ProtoContract(Name=@"OpenTreasureBoxResp")]
  public class OpenTreasureBoxResp : IExtensible
  {
    private int _treasureTypeId;
    [ProtoMember(1, IsRequired = false, Name=@"treasureTypeId", DataFormat = DataFormat.TwosComplement)]
    public int treasureTypeId
    {
      get { return _treasureTypeId; }
      set { _treasureTypeId = value; }
    }
    private readonly List<Prop> _lootProp = new List<Prop>();
    [ProtoMember(2, Name=@"lootProp", DataFormat = DataFormat.Default)]
    public List<Prop> lootProp
    {
      get { return _lootProp; }
    }
    private int _addExp;
    /// <summary>
    /// 150 needs two varint bytes: 0x96 carries the low seven bits plus the continuation bit, and
    /// 0x01 carries the rest. A value of 0 is not written at all.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"addExp", DataFormat = DataFormat.TwosComplement)]
    public int addExp
    {
      get { return _addExp; }
      set { _addExp = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GetUserTreasureInfoReq")]
  public class GetUserTreasureInfoReq : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds a repeated list of UserTreasure entries at tag 1, appended in wire order.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GetUserTreasureInfoResp")]
  public class GetUserTreasureInfoResp : IExtensible
  {
    private readonly List<UserTreasure> _userTreasureInfo = new List<UserTreasure>();
    [ProtoMember(1, Name=@"userTreasureInfo", DataFormat = DataFormat.Default)]
    public List<UserTreasure> userTreasureInfo
    {
      get { return _userTreasureInfo; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Five int fields at tags 1 to 5, with key bytes 0x08, 0x10, 0x18, 0x20 and 0x28. Every zero
  /// field is omitted, so an all-zero entry encodes to zero bytes, though as a list element it
  /// still appears as an empty 0x0A 00 entry.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UserTreasure")]
  public class UserTreasure : IExtensible
  {
    private int _treasureTypeId;
    [ProtoMember(1, IsRequired = false, Name=@"treasureTypeId", DataFormat = DataFormat.TwosComplement)]
    public int treasureTypeId
    {
      get { return _treasureTypeId; }
      set { _treasureTypeId = value; }
    }
    private int _treasureLevel;
    [ProtoMember(2, IsRequired = false, Name=@"treasureLevel", DataFormat = DataFormat.TwosComplement)]
    public int treasureLevel
    {
      get { return _treasureLevel; }
      set { _treasureLevel = value; }
    }
    private int _treasureExp;
    [ProtoMember(3, IsRequired = false, Name=@"treasureExp", DataFormat = DataFormat.TwosComplement)]
    public int treasureExp
    {
      get { return _treasureExp; }
      set { _treasureExp = value; }
    }
    /// <summary>
    /// This value and treasureExp are independent fields. Nothing in the type enforces any relation
    /// between them, so any ordering must be checked where they are used.
    /// </summary>
    private int _nextLevelExp;
    [ProtoMember(4, IsRequired = false, Name=@"nextLevelExp", DataFormat = DataFormat.TwosComplement)]
    public int nextLevelExp
    {
      get { return _nextLevelExp; }
      set { _nextLevelExp = value; }
    }
    /// <summary>
    /// Has the same int varint encoding as the other four fields. A count of 0 is indistinguishable
    /// from unset.
    /// </summary>
    private int _enterSheepCountToday;
    [ProtoMember(5, IsRequired = false, Name=@"enterSheepCountToday", DataFormat = DataFormat.TwosComplement)]
    public int enterSheepCountToday
    {
      get { return _enterSheepCountToday; }
      set { _enterSheepCountToday = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A repeated int at tag 1, not packed. For example, [3, 7] encodes as 08 03 08 07, and each
  /// value is appended to the getter-only list on read.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GetNewTreasureBDC")]
  public class GetNewTreasureBDC : IExtensible
  {
    private readonly List<int> _treasureTypeId = new List<int>();
    [ProtoMember(1, Name=@"treasureTypeId", DataFormat = DataFormat.TwosComplement)]
    public List<int> treasureTypeId
    {
      get { return _treasureTypeId; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
