namespace REX.Common.XML
{
    /// <summary>
    /// Structure that contains the names of the settings tags
    /// </summary>
    internal struct SettingsTags
    {
        /// <summary>
        /// Tag settings.
        /// </summary>
        public const string SETTINGS = "settings";
        /// <summary>
        /// Tag languages.
        /// </summary>
        public const string LANGUAGES = "languages";
        /// <summary>
        /// Tag regionals.
        /// </summary>
        public const string REGIONALS = "regionals";
        /// <summary>
        /// Tag control.
        /// </summary>
        public const string CONTROL = "control";
        /// <summary>
        /// Tag context.
        /// </summary>
        public const string CONTEXT = "context";

        /// <summary>
        /// Attribute for version.
        /// </summary>
        public const string AVERSION = "version";
        /// <summary>
        /// Attribute for regional.
        /// </summary>
        public const string AREGIONAL = "regional";
        /// <summary>
        /// Attribute for country.
        /// </summary>
        public const string ACOUNTRY = "country";
        /// <summary>
        /// Attribute for language.
        /// </summary>
        public const string ALANGUAGE = "language";
        /// <summary>
        /// Attribute for countrycode.
        /// </summary>
        public const string ACOUNTRYCODE = "countrycode";
        /// <summary>
        /// Attribute for list.
        /// </summary>
        public const string ALIST = "list";
        /// <summary>
        /// Attribute for name.
        /// </summary>
        public const string ANAME = "name";
        /// <summary>
        /// Attribute for LCID.
        /// </summary>
        public const string ALCID = "LCID";
        /// <summary>
        /// Attribute for supported.
        /// </summary>
        public const string ASUPPORTED = "supported";
        /// <summary>
        /// Attribute for option list.
        /// </summary>
        public const string AOPTIONLIST = "optionlist";
    }
}
