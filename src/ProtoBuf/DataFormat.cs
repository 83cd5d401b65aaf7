namespace ProtoBuf
{
    /// <summary>
    /// Indicates the encoding used to represent individual values in the stream; values are identified by a wire-type, but this
    /// does not provide all the required information to infer the actual data - for example, signed integers are
    /// identified by the same wire-type as unsigned integers, and base-128 string encoding does not indicate whether the
    /// data should be interpreted as string data or binary blob data that just happens to use base-128 encoding.
    /// </summary>
    public enum DataFormat
    {

        /// <summary>
        /// The default representation for the data-type
        /// </summary>
        Default,

        /// <summary>
        /// Signed variable-length encoding using zigzag
        /// </summary>
        ZigZag,

        /// <summary>
        /// Signed variable-length encoding using two's complement, without zigzag
        /// </summary>
        TwosComplement,

        /// <summary>
        /// Fixed-size encoding - 4 or 8 bytes
        /// </summary>
        FixedSize,


        /// <summary>
        /// Starts a "group" - a sequence of related data points that are logically considered as a single piece of data
        /// </summary>
        Group

    }
}
