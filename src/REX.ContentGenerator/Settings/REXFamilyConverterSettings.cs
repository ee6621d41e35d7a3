using System.Collections.Generic;
using System.Globalization;
using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Families;

namespace REX.ContentGenerator.Settings
{
    /// <summary>
    /// The converters' settings: database access, user databases, the language of the names and the display of the
    /// database fields.
    /// </summary>
    public class REXFamilyConverterSettings
    {
        private readonly Dictionary<string, FieldParams> m_Fields = new Dictionary<string, FieldParams>();
        private readonly Dictionary<string, string> m_Resources = new Dictionary<string, string>();

        public EDBAccess DatabaseAccess = EDBAccess.READ;
        public bool SupportUserDatabases = true;
        /// <summary>When false, generated family names take the language's suffix (see GetFamilyName).</summary>
        public bool IgnoreFamilyNameLanguage = true;
        public string Language = "en-US";

        /// <summary>Sets the language of the names from a culture name (e.g. "fr-FR"); an unknown one keeps the present.</summary>
        public void SetLanguage(string cultureName)
        {
            if (string.IsNullOrEmpty(cultureName))
                return;
            try
            {
                Language = new CultureInfo(cultureName).Name;
            }
            catch (CultureNotFoundException)
            {
            }
        }

        /// <summary>
        /// The family's name in the document: the given name, followed by the language's two letters in brackets
        /// when names are language-bound (IgnoreFamilyNameLanguage false) and the language is not English.
        /// </summary>
        public string GetFamilyName(string name)
        {
            if (IgnoreFamilyNameLanguage || string.IsNullOrEmpty(Language) || Language.StartsWith("en"))
                return name;
            return name + " (" + Language.Substring(0, 2).ToUpperInvariant() + ")";
        }

        /// <summary>
        /// How a database field is shown in the category: a set display, else the field's own name, shown.
        /// </summary>
        public FieldParams GetParamsForField(string field, ECategoryType category)
        {
            FieldParams fp;
            if (m_Fields.TryGetValue((int)category + ":" + field, out fp))
                return fp;
            return new FieldParams(field, true);
        }

        public void SetParamsForField(string field, ECategoryType category, FieldParams fp)
        {
            m_Fields[(int)category + ":" + field] = fp;
        }

        /// <summary>The category's text for the key (e.g. a section type's name); the key itself when none is set.</summary>
        public string GetResource(ECategoryType category, string key)
        {
            string text;
            return m_Resources.TryGetValue((int)category + ":" + key, out text) ? text : key;
        }

        public void SetResource(ECategoryType category, string key, string text)
        {
            m_Resources[(int)category + ":" + key] = text;
        }
    }
}
