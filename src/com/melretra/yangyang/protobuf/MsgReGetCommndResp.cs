/*
 * A protobuf-net message that holds one repeated NotifyProtocol list at tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf {
    [Serializable, ProtoContract(Name = @"MsgReGetCommndResp")]
    public class MsgReGetCommndResp : IExtensible
    {



        /// <summary>
        /// This is a getter-only list that is never null. Readers and senders add to this single
        /// instance, and when it is empty, tag 1 is omitted.
        /// </summary>
        private readonly List<NotifyProtocol> _notifyProtocol = new List<NotifyProtocol>();
        [ProtoMember(1, Name = @"notifyProtocol", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<NotifyProtocol> notifyProtocol
        {
            get { return _notifyProtocol; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
