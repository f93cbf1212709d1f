using System;
using ProtoBuf.Meta;
namespace ProtoBuf
{
	/// <summary>
	/// Options that specify extra details to be considered when serializing/deserializing an individual member.
	/// </summary>
	[Flags]
	public enum MemberSerializationOptions
	{
		/// <summary>
		/// No additional options.
		/// </summary>
		None = 0,
		/// <summary>
		/// Indicates that the elements of a list should use the packed encoding.
		/// </summary>
		Packed = 1,
		/// <summary>
		/// Indicates that the value is required, meaning that an exception will
		/// be thrown if it cannot be deserialized.
		/// </summary>
		Required = 2,
		/// <summary>
		/// Indicates that the value should be tracked as a reference, so that an
		/// object referenced more than once is serialized only once.
		/// </summary>
		AsReference = 4,
		/// <summary>
		/// Indicates that the object concerned should use dynamic type data to
		/// encode the wire data (meaning that subclasses etc are serialized correctly).
		/// </summary>
		[Obsolete("This is now automatic, if required")]
		DynamicType = 8,
		/// <summary>
        /// Indicates that an existing list should be replaced rather than appended to.
		/// </summary>
		OverwriteList = 16,
		/// <summary>
		/// Indicates that the optional AsReference.HasValue should be considered.
		/// </summary>
		AsReferenceHasValue = 32
	}

	
	
}
