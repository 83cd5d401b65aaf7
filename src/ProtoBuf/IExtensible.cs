namespace ProtoBuf
{
    /// <summary>
    /// Implemented by types that can carry extension data
    /// </summary>
    public interface IExtensible
    {
        /// <summary>
        /// With createIfMissing false, this may return null when no extension data exists.
        /// </summary>
        IExtension GetExtensionObject(bool createIfMissing);
    }
}
