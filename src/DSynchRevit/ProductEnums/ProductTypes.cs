namespace ProductEnums
{
    /// <summary>
    /// Product type definitions
    /// </summary>
    internal static class ProductTypes
    {
        /// <summary>
        /// Kind of product
        /// </summary>
        public enum ProductKind : int
        {
            /// <summary>
            /// Standard is zero, so it is the default value of an unassigned ProductKind.
            /// </summary>
            Standard = 0,
            Alternate = 1,
            Extended = 2,
        }
    }
}
