/*
 * A protobuf-net message that pairs a repeated NotifyProtocol list at tag 1 with a required long,
 * roomId, at tag 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf {
    [Serializable, ProtoContract(Name = @"GetGameRecordVideoResp")]
    public class GetGameRecordVideoResp : IExtensible
    {



        /// <summary>
        /// The same list instance is filled on reading, and there is no setter to replace it; an
        /// empty list adds no bytes.
        /// </summary>
        private readonly List<NotifyProtocol> _notifyProtocol = new List<NotifyProtocol>();
        [ProtoMember(1, Name = @"notifyProtocol", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<NotifyProtocol> notifyProtocol
        {
            get { return _notifyProtocol; }
        }

        private long _roomId;
        /// <summary>
        /// Tag 2 is required while the list is optional, so a message with no entries still carries
        /// roomId.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"roomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long roomId
        {
            get { return _roomId; }
            set { _roomId = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
