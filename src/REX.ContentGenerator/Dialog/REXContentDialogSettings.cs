using System.Collections.Generic;
using REX.ContentGenerator.Families;

namespace REX.ContentGenerator.Dialog
{
    /// <summary>
    /// How the content dialog is used: SINGLE generates the chosen elements into the document; SINGLE_ALTER and MULTI
    /// only hand the chosen one (or ones) back in the category settings; the others name the database tasks.
    /// </summary>
    public enum EContentDialogMode
    {
        SINGLE = 0,
        SINGLE_ALTER = 1,
        MULTI = 2,
        SELECTION = 3,
        CreateFamiliesDB = 6,
        UpdateFamiliesDB = 7,
        // The tree's check boxes show in the generating modes under these names.
        NEW_FAMILY = SINGLE,
        NEW_TYPE = MULTI,
    }

    /// <summary>The content dialog's settings: its mode, which panels it shows, and the settings per category.</summary>
    public class REXContentDialogSettings
    {
        private readonly Dictionary<ECategoryType, REXContentDialogCategorySettings> m_Categories = new Dictionary<ECategoryType, REXContentDialogCategorySettings>();

        public EContentDialogMode DialogMode = EContentDialogMode.SINGLE;
        public bool RegionalSettings;
        public bool ShowList;

        /// <summary>The category's settings, made (hidden) on first request.</summary>
        public REXContentDialogCategorySettings GetSettings(ECategoryType type)
        {
            REXContentDialogCategorySettings sett;
            if (!m_Categories.TryGetValue(type, out sett))
            {
                sett = new REXContentDialogCategorySettings(type);
                m_Categories.Add(type, sett);
            }
            return sett;
        }

        public bool IsVisible(ECategoryType type)
        {
            REXContentDialogCategorySettings sett;
            return m_Categories.TryGetValue(type, out sett) && sett.Visible;
        }

        /// <summary>The visible categories in the order they were first set.</summary>
        public List<ECategoryType> GetVisibleCategories()
        {
            List<ECategoryType> list = new List<ECategoryType>();
            foreach (REXContentDialogCategorySettings sett in m_Categories.Values)
                if (sett.Visible)
                    list.Add(sett.Category);
            return list;
        }
    }

    /// <summary>One category's settings: shown or not, and the element(s) chosen in it.</summary>
    public class REXContentDialogCategorySettings
    {
        public REXContentDialogCategorySettings(ECategoryType category)
        {
            Category = category;
        }

        public ECategoryType Category { get; private set; }
        public bool Visible;
        public REXFamilyType SelectedElement;
        public List<REXFamilyType> SelectedElements = new List<REXFamilyType>();
    }
}
