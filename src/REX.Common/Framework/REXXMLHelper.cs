/*
 * Static helpers read typed values from an XML node's attributes, returning a fixed default (0,
 * "", false, null or DateTime.MinValue) instead of throwing when an attribute is missing or does
 * not parse. A further helper compares the boxed values these readers produce. A null node, or a
 * node kind whose Attributes is null such as a text node, throws NullReferenceException. Nested
 * structs hold tag and attribute name strings.
 */
using System;
using System.Globalization;
using System.Xml;

namespace Autodesk.REX.Framework
{
    public class REXXMLHelper
    {
        public REXXMLHelper()
        {
        }

        public static bool IsNode(XmlNode Node, string Name)
        {
            // The compare ignores case, using the current culture's lower-casing, so "Settings"
            // matches "settings".
            return Node.Name.ToLower() == Name.ToLower();
        }

        public static bool IsAttribute(XmlNode Node, string Name)
        {
            // Attribute lookup by name is case-sensitive, unlike IsNode.
            return Node.Attributes[Name] != null;
        }

        /// <summary>
        /// Reads dotted values as year.month.day, month.day or day alone; a missing or unparsable
        /// part takes that of DateTime.MinValue (1).
        /// </summary>
        public static DateTime GetAttributeAsDateTime(XmlNode Node, string Name)
        {
            XmlAttribute attribute = Node.Attributes[Name];
            if (attribute != null)
            {
                string[] parts = attribute.Value.Split(new char[] { '.' }, StringSplitOptions.None);
                int year = 0;
                int month = 0;
                int day = 0;
                if (parts.Length == 1)
                {
                    int.TryParse(parts[0], out day);
                }
                if (parts.Length == 2)
                {
                    int.TryParse(parts[0], out month);
                    int.TryParse(parts[1], out day);
                }
                if (parts.Length == 3)
                {
                    int.TryParse(parts[0], out year);
                    int.TryParse(parts[1], out month);
                    int.TryParse(parts[2], out day);
                }
                // Math.Max lifts zero or negative parts to 1, so an unparsable value, or one with
                // more than three parts, gives DateTime.MinValue, the same as a missing attribute.
                // A part out of range, such as month 13, makes the constructor throw
                // ArgumentOutOfRangeException.
                return new DateTime(Math.Max(year, 1), Math.Max(month, 1), Math.Max(day, 1));
            }
            return default(DateTime);
        }

        public static string GetAttributeAsString(XmlNode Node, string Name)
        {
            XmlAttribute attribute = Node.Attributes[Name];
            if (attribute != null)
            {
                return attribute.Value;
            }
            // A missing attribute gives an empty string rather than null.
            return "";
        }

        public static int GetAttributeAsInteger(XmlNode Node, string Name)
        {
            XmlAttribute attribute = Node.Attributes[Name];
            int value;
            // Parsing uses the current culture; a missing attribute and one that fails to parse
            // both give 0, the same as a stored "0".
            if (attribute != null && int.TryParse(attribute.Value, out value))
            {
                return value;
            }
            return 0;
        }

        public static long GetAttributeAsLong(XmlNode Node, string Name)
        {
            XmlAttribute attribute = Node.Attributes[Name];
            long value;
            if (attribute != null && long.TryParse(attribute.Value, out value))
            {
                return value;
            }
            return 0L;
        }

        public static double GetAttributeAsDouble(XmlNode Node, string Name)
        {
            XmlAttribute attribute = Node.Attributes[Name];
            double value;
            // Parsing uses the en-US number format whatever the machine culture, so "1.5" reads as
            // 1.5 everywhere; NumberStyles.Any also allows thousands separators, so "1,5" reads as
            // 15, and it accepts a currency symbol.
            if (attribute != null && double.TryParse(attribute.Value, NumberStyles.Any, new CultureInfo("en-US", false).NumberFormat, out value))
            {
                return value;
            }
            return 0d;
        }

        public static bool GetAttributeAsBool(XmlNode Node, string Name)
        {
            XmlAttribute attribute = Node.Attributes[Name];
            // Only the exact lower-case string "true" counts; "True", "TRUE" or "1" give false.
            return attribute != null && attribute.Value == "true";
        }

        public static object GetAttributeAsObject(XmlNode Node, string Name)
        {
            XmlAttribute attribute = Node.Attributes[Name];
            if (attribute != null)
            {
                int value;
                // Integer text becomes a boxed int and other non-empty text a string, while "0",
                // "" or a missing attribute give null; for example "12" gives 12 and "1.5" gives
                // "1.5".
                if (int.TryParse(attribute.Value, out value))
                {
                    if (value != 0)
                    {
                        return value;
                    }
                }
                else if (attribute.Value != "")
                {
                    return attribute.Value;
                }
            }
            return null;
        }

        public static bool CompareObjectsValues(object V1, object V2)
        {
            // True only when both values have the same runtime type, that type is int, string,
            // double or long, and the values are equal. An int 1 against a long 1, or two equal
            // bools, give false, and a null argument throws NullReferenceException.
            if (V1.GetType().Equals(V2.GetType()))
            {
                if (V1.GetType().Equals(typeof(int)) && (int)V1 == (int)V2)
                {
                    return true;
                }
                if (V1.GetType().Equals(typeof(string)) && (string)V1 == (string)V2)
                {
                    return true;
                }
                // Double equality is exact, so NaN never equals itself here.
                if (V1.GetType().Equals(typeof(double)) && (double)V1 == (double)V2)
                {
                    return true;
                }
                if (V1.GetType().Equals(typeof(long)) && (long)V1 == (long)V2)
                {
                    return true;
                }
            }
            return false;
        }

        public struct TagsRobotOffice
        {
            public const string ROXML = "ROXML";
            public const string ATRUE = "true";
            public const string AFALSE = "false";
        }

        public struct TagsSettings
        {
            public const string ASD = "asd";
            public const string CIVIL3D = "civil3d";
            public const string PRODUCT = "product";
            public const string SETTINGS = "settings";
            public const string LANGUAGES = "languages";
            public const string REGIONALS = "regionals";
            public const string CONTROL = "control";
            public const string CONTEXT = "context";
            public const string USERINTERFACE = "userinterface";
            public const string AVERSION = "version";
            public const string AREGIONAL = "regional";
            public const string ACOUNTRY = "country";
            public const string ALANGUAGE = "language";
            public const string ALANGUAGES = "languages";
            public const string AARCHITECTURE = "architecture";
            public const string APARAMETERS = "parameters";
            public const string ACOUNTRYCODE = "countrycode";
            public const string ALIST = "list";
            public const string ANAME = "name";
            public const string ACOMPATIBILE = "compatibile";
            public const string ACONTEXTS = "contexts";
            public const string ASUBNAME = "subname";
            public const string ALCID = "LCID";
            public const string ASUPPORTED = "supported";
            public const string AOPTIONLIST = "optionlist";
            public const string AFORM = "form";
            public const string ACONNECTION = "connection";
            public const string AVERSIONS = "versions";
            public const string APROGID = "progid";
            public const string AACADPLATFORM = "acad-platform";
            public const string APLATFORM = "platform";
            public const string VFORM_MODAL = "modal";
            public const string VFORM_NMODAL = "non-modal";
            public const string VFORM_CONTROL = "control";
            public const string Vx86 = "x86";
            public const string Vx64 = "x64";
            public const string VxAny = "";
        }
    }
}
