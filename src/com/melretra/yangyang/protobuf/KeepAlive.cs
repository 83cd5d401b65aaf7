/*
 * Defines two protobuf-net message contracts. One carries a single required 64-bit systemTime. The
 * other has no fields, so its only state is the extension object that holds unrecognised fields.
 */
using System;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf {
  [Serializable, ProtoContract(Name=@"KeepAliveBDC")]
  public class KeepAliveBDC : IExtensible
  {
    private long _systemTime;
    /// <summary>
    /// Being required, this is written even when it is 0. As a two's-complement varint, any
    /// negative value takes ten bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"systemTime", DataFormat = DataFormat.TwosComplement)]
    public long systemTime
    {
      get { return _systemTime; }
      set { _systemTime = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"KeepAliveReq")]
  public class KeepAliveReq : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
