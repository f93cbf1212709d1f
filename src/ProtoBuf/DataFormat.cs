namespace ProtoBuf
{
	/// <summary>
	/// Indicates alternative data encoding formats that v1 supports
	/// </summary>
	public enum DataFormat
	{
		/// <summary>
		/// The default encoding, for the given type
		/// </summary>
		Default = 0,
		/// <summary>
		/// Indicates that a signed format should be used
		/// </summary>
		ZigZag = 1,
		/// <summary>
		/// Indicates that a fixed-length encoding should be used (fast)
		/// </summary>
		FixedSize = 3,
		/// <summary>
		/// Indicates that the group format should be used
		/// </summary>
		Group = 4,

		/// <summary>
		/// Indicates that the "two's complement" integer (+) format should be used
		/// </summary>
		TwosComplement = 2
	}

	
}
