/*
 * Holds tag and attribute name strings for product descriptions and settings XML, visible only
 * inside this assembly. Most of ProductTags' strings match field names of REXProductData and
 * REXProductObject, and Assembly and COM match REXProductObjectType's names.
 */
namespace REX.Common.XML
{
    internal struct ProductTags
    {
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

    internal struct RobotOffice
    {
        public const string ROXML = "ROXML";
        public const string ATRUE = "true";
        public const string AFALSE = "false";
    }

    /// <summary>
    /// Each constant here also appears in REXXMLHelper.TagsSettings under the same name and string,
    /// as RobotOffice's do in TagsRobotOffice, so the two copies stay equal only if both are
    /// changed together.
    /// </summary>
    internal struct SettingsTags
    {
        public const string SETTINGS = "settings";
        public const string LANGUAGES = "languages";
        public const string REGIONALS = "regionals";
        public const string CONTROL = "control";
        public const string CONTEXT = "context";
        public const string AVERSION = "version";
        public const string AREGIONAL = "regional";
        public const string ACOUNTRY = "country";
        public const string ALANGUAGE = "language";
        public const string ACOUNTRYCODE = "countrycode";
        public const string ALIST = "list";
        public const string ANAME = "name";
        public const string ALCID = "LCID";
        public const string ASUPPORTED = "supported";
        public const string AOPTIONLIST = "optionlist";
    }
}
