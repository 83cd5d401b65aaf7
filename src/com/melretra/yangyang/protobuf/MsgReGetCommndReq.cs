/*
 * A protobuf-net message with no declared fields; it serializes to an empty body unless extension
 * data has been kept.
 */
using System;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf {
    [Serializable, ProtoContract(Name = @"MsgReGetCommndReq")]
    public class MsgReGetCommndReq : IExtensible
    {



        /// <summary>
        /// Keeps unknown fields read from the wire so they are written back out.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
