namespace ProtoBuf
{
    /// <summary>
    /// How the length of a message is written before it
    /// </summary>
    public enum PrefixStyle
    {
        /// <summary>
        /// Base128 writes a varint length; Fixed32 writes four little-endian bytes.
        /// </summary>
        None = 0,
        Base128 = 1,
        Fixed32 = 2,
        Fixed32BigEndian = 3,
    }
}
