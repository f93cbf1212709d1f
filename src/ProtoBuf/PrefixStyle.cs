using ProtoBuf.Meta;

namespace ProtoBuf
{
    /// <summary>
    /// Describes the type of length-prefix used in a binary stream
    /// </summary>
    public enum PrefixStyle
    {
        /// <summary>
        /// No length prefix is used, and no framing is applied. Invalid for basic streaming usage due to immediate ambiguity of data.
        /// </summary>
        None,
        /// <summary>
        /// A base-128 "varint" length prefix is used (efficient for small payloads)
        /// </summary>
        Base128,
        /// <summary>
        /// A fixed-length (32 bit) little-endian length prefix is used (efficient for larger payloads)
        /// </summary>
        Fixed32,
        /// <summary>
        /// A fixed-length (32 bit) 'big-endian' length prefix is used (efficient for larger payloads)
        /// </summary>
        Fixed32BigEndian
    }
}
