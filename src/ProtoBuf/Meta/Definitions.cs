/*
 * Event handler delegates for lock contention and type formatting events.
 */
using ProtoBuf.Meta;

namespace ProtoBuf.Meta
{
    public delegate void LockContentedEventHandler(object sender, LockContentedEventArgs args);

    public delegate void TypeFormatEventHandler(object sender, TypeFormatEventArgs args);
}
