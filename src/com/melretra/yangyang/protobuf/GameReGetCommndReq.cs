/*
 * A protobuf-net message that carries one required int, startSequence, at field tag 1.
 */
using System;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf {
    [Serializable, ProtoContract(Name = @"GameReGetCommndReq")]
    public class GameReGetCommndReq : IExtensible
    {

        private int _startSequence;
        /// <summary>
        /// IsRequired makes protobuf-net write the field even when it is 0. TwosComplement is a
        /// plain varint, so a negative value costs ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"startSequence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int startSequence
        {
            get { return _startSequence; }
            set { _startSequence = value; }
        }
        /// <summary>
        /// Stores fields this class does not declare, so they survive a read-then-write round trip.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
