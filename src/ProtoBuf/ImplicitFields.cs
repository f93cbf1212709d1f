namespace ProtoBuf
{
    
    /// <summary>
    /// Defines a set of automatic behaviours
    /// </summary>
    public enum ImplicitFields
    {
        /// <summary>
        /// Indicates that no fields or methods are implicitly included
        /// </summary>
        None = 0,
        /// <summary>
        /// Indicates that all public fields should be serialized, using
        /// implicit field numbers
        /// </summary>
        AllPublic = 1,
        /// <summary>
        /// Indicates that all fields should be serialized, using
        /// implicit field numbers
        /// </summary>
        AllFields = 2
    }
}
