/*
 * A protobuf-net message whose only content is a repeated NotifyProtocol list at tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf {
    [Serializable, ProtoContract(Name = @"GameReGetCommndResp")]
    public class GameReGetCommndResp : IExtensible
    {



        /// <summary>
        /// The list is readonly and has no setter, so protobuf-net fills this same instance when
        /// reading and senders add items to it. An empty list writes nothing.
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
