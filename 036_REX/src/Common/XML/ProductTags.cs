/*
 * Holds the element names of the REXProduct XML as compile-time string constants, so every piece
 * of code that reads or writes those elements uses one spelling.
 */
namespace REX.Common.XML
{
    /// <summary>
    /// Structure that contains the names of the REXProduct tags
    /// </summary>
    internal struct ProductTags
    {
        /// <summary>
        /// Each value must match the XML element name exactly, because XML names are
        /// case-sensitive.
        /// </summary>
        public const string PRODUCT = "REXProduct";
        public const string OBJECT = "Object";
        public const string TYPE = "Type";
        public const string ASSEMBLY = "Assembly";
        public const string COM = "COM";
        public const string LIBRARY = "Library";
        public const string CLASS = "Class";
        public const string NAME = "Name";
        public const string ICON = "Icon";
        public const string ABOUT = "About";
        public const string INFO = "Information";
        public const string URL = "URL";
        public const string DATA = "Data";
    }
}
