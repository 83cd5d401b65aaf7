/*
 * A protobuf-net wrapper that holds a repeated NotifyProtocol list at tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf {
    [Serializable, ProtoContract(Name = @"NotifyList")]
    public class NotifyList : IExtensible
    {



        /// <summary>
        /// The list is created with the object and never replaced. Deserializing appends to it, and
        /// an empty list serializes to nothing.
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
