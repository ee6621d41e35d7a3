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
        public EDBAccess DatabaseAccess = EDBAccess.READ;
        public bool SupportUserDatabases = true;
        /// <summary>The rebars generated are corrected afterwards to the user's rebars on the element (the RC beam's).</summary>
        public bool RebarPostGenerateCorrection;
        /// <summary>When false, generated family names take the language's suffix (see GetFamilyName).</summary>
        public bool IgnoreFamilyNameLanguage = true;
        public string Language = "en-US";
        /// <summary>The shape analysis also tries the mirrored outline.</summary>
        public bool MirroredShapeAnalysis = true;
        /// <summary>The shape analysis takes only the shape codes of the database's code (else every code).</summary>
        public bool CodeFilteredShapeAnalysis = true;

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
        /// How a database field is shown in the category: the field's own name, shown.
        /// </summary>
        public FieldParams GetParamsForField(string field, ECategoryType category)
        {
            return new FieldParams(field, true);
        }

        /// <summary>The category's text for the key (e.g. a section type's name): the key itself.</summary>
        public string GetResource(ECategoryType category, string key)
        {
            return key;
        }
    }
}
