/*
 * Holds one named database of family types for a category. The constructor loads its families
 * through the category's manager and then narrows them with that category's dialog settings.
 * GetFamily asks the manager's converter to match a pattern against these families. It passes the
 * category's flag for setting defaults on unknown families. GetFirstDefault hands back the first
 * family in the list, or null when the list is empty.
 */
using System.Collections.Generic;

using REX.ContentGenerator.Families;

namespace REX.DRevitContentMapper.Main
{
  internal class DBSingle
  {
    #region Constructors

    public DBSingle(DBCategory cat, string name)
    {
      m_DBCategory = cat;
      m_Name = name;
      // Loading must come before FilterFamilies, which works on the list this assignment stores.
      Families = m_DBCategory.DBManager.LoadDB(m_DBCategory.Category, m_Name);
      FilterFamilies();
    }

    #endregion

    #region Methods

    public REXFamilyType GetFamily(REXFamilyType pattern)
    {
      REX.ContentGenerator.Map.REXContentMapDialogSettings set = m_DBCategory.DBManager.ThisMainExtension.Factory.Settings;

      bool setDefaults = set.GetSettings(m_DBCategory.Category).SetDefaultsForUnknown;

      return
        m_DBCategory.DBManager.REXConverter.FindFamily(pattern, Families, setDefaults);
    }

    #endregion

    #region Properties

    public List<REXFamilyType> Families
    {
      get { return m_Families; }
      set { m_Families = value; }
    }

    /// <summary>
    /// Depends on the order the filter left the list in; an empty list yields null rather than
    /// throwing.
    /// </summary>
    public REXFamilyType GetFirstDefault()
    {
      if (Families.Count > 0)
      {
        return Families[0];
      }
      return null;
    }

    #endregion


    private List<REXFamilyType> m_Families;

    private DBCategory m_DBCategory;

    private string m_Name;

    private bool m_Visible;

    private DBCategory DBCategory
    {
      get { return m_DBCategory; }
      set { m_DBCategory = value; }
    }

    public string Name
    {
      get { return m_Name; }
      set { m_Name = value; }
    }

    public bool Visible
    {
      get { return m_Visible; }
      set { m_Visible = value; }
    }

    /// <summary>
    /// Replaces the stored list with the filtered one from the category settings; a null or empty
    /// list is left as it is.
    /// </summary>
    private void FilterFamilies()
    {
      if (m_Families == null)
        return;
      if (m_Families.Count == 0)
        return;

      REX.ContentGenerator.Map.REXContentMapDialogSettings set = m_DBCategory.DBManager.ThisMainExtension.Factory.Settings;

      m_Families = set.GetSettings(m_DBCategory.Category).FilterFamilies(m_Families);
    }

    /// <summary>
    /// Orders two rebar bar types by bar diameter. Both arguments must be
    /// REXFamilyType_RebarBarType, otherwise the cast throws InvalidCastException.
    /// </summary>
    private static int CompareRebarTypes(REXFamilyType rebarType1, REXFamilyType rebarType2)
    {
      return ((REXFamilyType_RebarBarType)rebarType1).Parameters.BarDiameter.CompareTo(((REXFamilyType_RebarBarType)rebarType2).Parameters.BarDiameter);
    }
  }
}
