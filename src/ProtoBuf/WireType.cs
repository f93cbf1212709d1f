namespace ProtoBuf
{
	/// <summary>
	/// Indicates the encoding used to represent an individual piece of data
	/// </summary>
	public enum WireType
	{
		/// <summary>
		/// Indicates an error reading the wire-type.
		/// </summary>
		None = -1,
		/// <summary>
		/// Indicates that a base-128 encoded integer will follow.
		/// </summary>
		Variant = 0,
		/// <summary>
		/// Indicates that a 64-bit word will follow.
		/// </summary>
		Fixed64 = 1,
		/// <summary>
		/// Indicates that a length-prefixed field will follow. This is typically used for
		/// strings, but can also be used for nested data and packed arrays.
		/// </summary>
		String = 2,
		/// <summary>
		/// Indicates the start of a group.
		/// </summary>
		StartGroup = 3,
		/// <summary>
		/// Indicates the end of a group.
		/// </summary>
		EndGroup = 4,
		/// <summary>
		/// Indicates that a 32-bit word will follow.
		/// </summary>
		Fixed32 = 5,
		/// <summary>
		/// Indicates an alterative integer encoding, using zigzag.
		/// </summary>
		SignedVariant = 8
	}
}
