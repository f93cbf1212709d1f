using System.IO;

namespace ProtoBuf
{
    /// <summary>
    /// Indicates that the implementing type has support for protocol-buffer
    /// extensions.
    /// </summary>
    public interface IExtensible
    {
        /// <summary>
        /// Retrieves the extension object associated with this instance,
        /// optionally creating it if it does not exist.
        /// </summary>
        /// <returns>The extension object if it exists (or was created).</returns>
        IExtension GetExtensionObject(bool createIfMissing);
    }

    /// <summary>
    /// Provides a store for the extension data of an instance.
    /// </summary>
    public interface IExtension
    {
        /// <summary>
        /// Requests a stream into which new data can be saved. The caller
        /// is responsible for closing the stream.
        /// </summary>
        Stream BeginAppend();
        /// <summary>
        /// Indicates that all append operations have completed.
        /// </summary>
        /// <param name="stream">The stream provided by BeginAppend.</param>
        /// <param name="commit">Whether to save changes.</param>
        void EndAppend(Stream stream, bool commit);
        /// <summary>
        /// Requests a stream of the existing data. The caller is responsible
        /// for closing the stream.
        /// </summary>
        Stream BeginQuery();
        /// <summary>
        /// Indicates that all query operations have completed.
        /// </summary>
        /// <param name="stream">The stream provided by BeginQuery.</param>
        void EndQuery(Stream stream);
        /// <summary>
        /// Gets the current length of the stored data.
        /// </summary>
        int GetLength();
    }
}
