// Stand-in for the game's missing mall and payment messages (no server schema exists): only the members the client uses, numbered from 1.
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace com.melretra.yangyang.protobuf {
  /// <summary>
  /// Declares protobuf-net contracts for buying mall items and for creating a payment order; each
  /// property is bound to a numbered wire field by its ProtoMember tag. BuyMallPropReq sends a list
  /// of mall ids and BuyMallPropResp returns Prop entries. CreateOrderReq sends one mall id with
  /// version, channel and platform strings, and CreateOrderResp returns the order's identifiers,
  /// fee and fee text. PayResultBDC carries only props. Every class implements IExtensible, so
  /// fields it does not declare are kept in a private extension object and written back out when
  /// the message is serialized again.
  /// </summary>
  [Serializable, ProtoContract(Name=@"BuyMallPropReq")]
  public class BuyMallPropReq : IExtensible
  {
    /// <summary>
    /// The list is read-only and created with the object, so it is never null. protobuf-net fills
    /// it by adding to it. With no IsPacked set, each id goes out as its own tag-1 varint, and an
    /// empty list writes nothing.
    /// </summary>
    private readonly List<int> _mallId = new List<int>();
    [ProtoMember(1, Name=@"mallId", DataFormat = DataFormat.TwosComplement)]
    public List<int> mallId
    {
      get { return _mallId; }
    }
    /// <summary>
    /// Starts null. Extensible.GetExtensionObject creates it only when asked with createIfMissing
    /// true, and unknown fields read from the wire are stored here.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"BuyMallPropResp")]
  public class BuyMallPropResp : IExtensible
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

  [Serializable, ProtoContract(Name=@"CreateOrderReq")]
  public class CreateOrderReq : IExtensible
  {
    private int _mallId;
    /// <summary>
    /// IsRequired false with no DefaultValue makes zero the implicit default. A mallId of 0 is
    /// therefore not written, and a missing field reads back as 0, so the two cases look the same.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"mallId", DataFormat = DataFormat.TwosComplement)]
    public int mallId
    {
      get { return _mallId; }
      set { _mallId = value; }
    }
    private string _appVersion;
    [ProtoMember(2, IsRequired = false, Name=@"appVersion", DataFormat = DataFormat.Default)]
    public string appVersion
    {
      get { return _appVersion; }
      set { _appVersion = value; }
    }
    private string _channelId;
    [ProtoMember(3, IsRequired = false, Name=@"channelId", DataFormat = DataFormat.Default)]
    public string channelId
    {
      get { return _channelId; }
      set { _channelId = value; }
    }
    private string _payPlat;
    [ProtoMember(4, IsRequired = false, Name=@"payPlat", DataFormat = DataFormat.Default)]
    public string payPlat
    {
      get { return _payPlat; }
      set { _payPlat = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CreateOrderResp")]
  public class CreateOrderResp : IExtensible
  {
    private string _notifyId;
    [ProtoMember(1, IsRequired = false, Name=@"notifyId", DataFormat = DataFormat.Default)]
    public string notifyId
    {
      get { return _notifyId; }
      set { _notifyId = value; }
    }
    private string _extInfo;
    [ProtoMember(2, IsRequired = false, Name=@"extInfo", DataFormat = DataFormat.Default)]
    public string extInfo
    {
      get { return _extInfo; }
      set { _extInfo = value; }
    }
    private string _spPayPoint;
    [ProtoMember(3, IsRequired = false, Name=@"spPayPoint", DataFormat = DataFormat.Default)]
    public string spPayPoint
    {
      get { return _spPayPoint; }
      set { _spPayPoint = value; }
    }
    private string _skyPayPoint;
    [ProtoMember(4, IsRequired = false, Name=@"skyPayPoint", DataFormat = DataFormat.Default)]
    public string skyPayPoint
    {
      get { return _skyPayPoint; }
      set { _skyPayPoint = value; }
    }
    private int _fee;
    /// <summary>
    /// A two's-complement varint, so a negative fee would take ten bytes on the wire. Like the
    /// other ints here, it reads as 0 when absent.
    /// </summary>
    [ProtoMember(5, IsRequired = false, Name=@"fee", DataFormat = DataFormat.TwosComplement)]
    public int fee
    {
      get { return _fee; }
      set { _fee = value; }
    }
    private string _feeDesc;
    [ProtoMember(6, IsRequired = false, Name=@"feeDesc", DataFormat = DataFormat.Default)]
    public string feeDesc
    {
      get { return _feeDesc; }
      set { _feeDesc = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"PayResultBDC")]
  public class PayResultBDC : IExtensible
  {
    /// <summary>
    /// Same tag and element type as BuyMallPropResp.props. For the same props the two messages
    /// serialize to identical bytes, so only the surrounding code tells them apart.
    /// </summary>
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
}
