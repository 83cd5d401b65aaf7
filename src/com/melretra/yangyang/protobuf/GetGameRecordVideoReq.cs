/*
 * A protobuf-net request that carries a single required long, roomId, at tag 1.
 */
using System;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf {
    [Serializable, ProtoContract(Name = @"GetGameRecordVideoReq")]
    public class GetGameRecordVideoReq : IExtensible
    {

        private long _roomId;
        /// <summary>
        /// Because the field is required, roomId 0 is still written. As a varint, a small positive
        /// ID takes only a few bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"roomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
