using System.Collections.Generic;
using REX.ContentGenerator.Families;

namespace REX.ContentGenerator.Map
{
    /// <summary>
    /// The content mapper dialog's settings: the three mapped categories (sections, materials, rebar types), what
    /// the dialog shows, and whether it may close before everything is mapped.
    /// </summary>
    public class REXContentMapDialogSettings
    {
        public REXContentMapCategorySettings SectionSettings = new REXContentMapCategorySettings(ECategoryType.SECTION);
        public REXContentMapCategorySettings MaterialSettings = new REXContentMapCategorySettings(ECategoryType.MATERIAL);
        public REXContentMapCategorySettings RebarTypeSettings = new REXContentMapCategorySettings(ECategoryType.REBAR);

        public bool CheckIfAllMappedBeforeLeave;
        public string NotAllMappedText = "";
        public bool ShowWhenNoElementsToMap = true;
        public bool List = true;
        public bool Menu = true;

        /// <summary>The category's settings; any category other than materials and rebar types is the sections'.</summary>
        public REXContentMapCategorySettings GetSettings(ECategoryType category)
        {
            switch (category)
            {
                case ECategoryType.MATERIAL:
                    return MaterialSettings;
                case ECategoryType.REBAR:
                    return RebarTypeSettings;
                default:
                    return SectionSettings;
            }
        }
    }

    /// <summary>
    /// One mapped category: shown or not, the elements to map (document elements or family types), the databases to
    /// map them to, and the databases the map ended with (DatabasesResult).
    /// </summary>
    public class REXContentMapCategorySettings
    {
        public REXContentMapCategorySettings(ECategoryType category)
        {
            Category = category;
        }

        public ECategoryType Category { get; private set; }
        /// <summary>The category is shown and mapped; the map's owner turns on the categories it asks for.</summary>
        public bool Visible;
        public List<object> Elements = new List<object>();
        public List<string> Databases = new List<string>();
        public List<string> DatabasesResult = new List<string>();
        /// <summary>The databases an element is already mapped to join the list.</summary>
        public bool AddMappedDatabases = true;
        /// <summary>Families the generator made (certified) are mapped too.</summary>
        public bool MapCertifiedFamilies;
        /// <summary>An element with no match gets the database's first entry.</summary>
        public bool SetDefaultsForUnknown;
        /// <summary>The user may add databases to the category's list.</summary>
        public bool AllowToAddDatabases = true;
        /// <summary>When set, only family types it accepts are offered.</summary>
        public System.Predicate<REXFamilyType> Filter;

        public List<REXFamilyType> FilterFamilies(List<REXFamilyType> families)
        {
            if (Filter == null)
                return families;
            return families.FindAll(Filter);
        }
    }
}
