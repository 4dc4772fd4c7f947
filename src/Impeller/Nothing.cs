namespace Impeller
{
    /// <summary>
    /// A structure used as the "Value" type for classes that only have local effects,
    /// this type can be used as a type parameter because C# does not support void as a type parameter.
    /// This type is not actually used as part of normal application operations.
    /// </summary>
    public struct Nothing
    {
        /// <summary>
        /// Every Nothing equals default(Nothing), so this is interchangeable with new Nothing().
        /// </summary>
        public static readonly Nothing Value = new Nothing();
    }
}
