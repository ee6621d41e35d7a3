namespace REX.Common
{
    #region Statické třídy
    /// <summary>
    /// Třída REXFileProperties.
    /// </summary>
    class REXFileProperties
    {
        #region Attributes

        /// <summary>
        /// Major.
        /// </summary>
        public const string Major = "2027";

        /// <summary>
        /// Minor.
        /// </summary>
        public const string Minor = "0";

        /// <summary>
        /// Patch.
        /// </summary>
        public const string Patch = "0";

        /// <summary>
        /// Compilation.
        /// </summary>
        public const string Compilation = "5402";

        /// <summary>
        /// Version.
        /// </summary>
        public const string Version = Major + "." + Minor + "." + Patch + "." + Compilation;

        /// <summary>
        /// Company.
        /// </summary>
        public const string Company = "Contoso Structures, Inc.";

        /// <summary>
        /// Copyright.
        /// </summary>
        public const string Copyright = "© 2026 Contoso Structures, Inc. All rights reserved.";

        /// <summary>
        /// Trademark.
        /// </summary>
        public const string Trademark = "Contoso Structures, Inc.";

        #endregion
    }
    #endregion
}
