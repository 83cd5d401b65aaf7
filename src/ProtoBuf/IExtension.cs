/*
 * Extension data is read and written through streams, each Begin call paired with its matching End
 * call.
 */
using System.IO;

namespace ProtoBuf
{
    /// <summary>
    /// Storage for extension data
    /// </summary>
    public interface IExtension
    {
        Stream BeginAppend();

        void EndAppend(Stream stream, bool commit);

        Stream BeginQuery();

        void EndQuery(Stream stream);

        int GetLength();
    }
}
