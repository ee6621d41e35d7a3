/*
 * Maps REX family types onto database families. It takes the family converter the extension
 * registers as "FamilyConverter" and reads the dialog settings from its content mapper. OnCreate
 * rebuilds the rows of each visible category from those settings and collects database names. It
 * then sets up the manager and the controls and resolves destinations. OnRun and the save paths
 * write each row's choice back to the content mapper. OnRun also records which databases the
 * chosen destinations come from.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using REX.Common;

using REX.DRevitContentMapper.Resources.Dialogs;
using REX.ContentGenerator.Families;
using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Map;

using Texts = REX.DRevitContentMapper.Resources.Strings.Texts;


namespace REX.DRevitContentMapper.Main
{
  internal class FactoryREX : Factory
  {
    #region Constructors

    public FactoryREX(REXExtension ext) :
      base(ext)
    {
      // When the reference is missing or is not a REXFamilyConverter, a new converter is created
      // below, and Settings is not assigned on that path.
      if (ThisExtension.Context.Extension.References.ContainsKey("FamilyConverter"))
      {
        m_REXConverter = ThisExtension.Context.Extension.References["FamilyConverter"]
                         as
                         REXFamilyConverter;
        if (m_REXConverter != null)
        {
          Settings = m_REXConverter.ContentMapper.DialogSettings;
        }
      }

      if (m_REXConverter == null)
      {
        m_REXConverter = new REXFamilyConverter();
      }

      // Only these three categories have lists; indexing with any other category, such as a
      // control's category in OnCreate, throws KeyNotFoundException.
      m_Databases = new Dictionary<ECategoryType, List<string>>();
      m_Databases.Add(ECategoryType.Section, new List<string>());
      m_Databases.Add(ECategoryType.Material, new List<string>());
      m_Databases.Add(ECategoryType.RebarType, new List<string>());
    }

    #endregion

    #region Methods

    public override bool AreUserDatabasesSupported()
    {
      return m_REXConverter.Settings.SupportUserDatabases;
    }

    /// <summary>
    /// Returns false without touching the manager when no category produced a row. Database names
    /// are built first, the manager and then the controls are initialised with them, and rows are
    /// resolved last because resolution searches the loaded databases.
    /// </summary>
    public override bool OnCreate()
    {
      if (!BuildMapElements())
      {
        return false;
      }

      Manager.InitDatabases(m_Databases[ECategoryType.Material], ECategoryType.Material);
      Manager.InitDatabases(m_Databases[ECategoryType.Section], ECategoryType.Section);
      Manager.InitDatabases(m_Databases[ECategoryType.RebarType], ECategoryType.RebarType);

      foreach (ControlMapper cont in m_Controls.Values)
      {
        cont.InitDatabases(m_Databases[cont.Category]);
      }

      RefreshMapElement();

      return true;
    }

    public override void OnRun()
    {
      SetMapElement(true);
      SetResultDB();
    }

    public override string GetFileFilter()
    {
      return Texts.XMLFilter;
    }

    /// <summary>
    /// Rows are written into the user map first so the saved file holds the dialog's current
    /// choices.
    /// </summary>
    protected override void SaveCurrentFile()
    {
      SetMapElement(true);
      m_REXConverter.ContentMapper.SaveUserMap(m_CurrentFile);
    }

    /// <summary>
    /// OnCreate rebuilds the rows so their patterns come from the newly loaded user map.
    /// </summary>
    protected override void LoadCurrentFile()
    {
      m_REXConverter.ContentMapper.LoadUserMap(m_CurrentFile);
      OnCreate();
    }

    /// <summary>
    /// false sends the rows to the global map rather than the user map.
    /// </summary>
    public override void Save2Global()
    {
      SetMapElement(false);
      m_REXConverter.ContentMapper.SaveGlobalMap();
    }

    /// <summary>
    /// Clearing m_CurrentFile makes the next Save ask for a file name.
    /// </summary>
    protected override void ReloadGlobal()
    {
      m_REXConverter.ContentMapper.ResetUserMap();
      m_CurrentFile = "";
      OnCreate();
    }

    /// <summary>
    /// Only applies when the settings ask for it. If any visible category has a row without a
    /// destination, a Yes/No box shows the custom text, or the default text when that is empty, and
    /// Yes lets the user leave anyway.
    /// </summary>
    public override bool OnCanRun()
    {
      if (m_REXConverter.ContentMapper.DialogSettings.CheckIfAllMappedBeforeLeave)
      {
        bool result = false;

        if (CheckIfAllMapped(Settings.SectionSettings)
             &&
            CheckIfAllMapped(Settings.MaterialSettings)
             &&
            CheckIfAllMapped(Settings.RebarTypeSettings))
        {
          result = true;
        }

        if (!result)
        {
          string text = Texts.NotAllElementMapped;
          if (!string.IsNullOrEmpty(m_REXConverter.ContentMapper.DialogSettings.NotAllMappedText))
          {
            text = m_REXConverter.ContentMapper.DialogSettings.NotAllMappedText;
          }
          return MessageBox.Show(ThisMainExtension.GetWindowForParent(), text, Texts.REX_ModuleDescription,
                                 MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        return result;
      }
      return true;
    }

    /// <summary>
    /// Every category is rebuilt, with no short-circuit. The result is true if at least one of them
    /// produced a row.
    /// </summary>
    private bool BuildMapElements()
    {
      bool result = false;

      if (BuildMapElements(Settings.SectionSettings))
      {
        result = true;
      }

      if (BuildMapElements(Settings.MaterialSettings))
      {
        result = true;
      }

      if (BuildMapElements(Settings.RebarTypeSettings))
      {
        result = true;
      }

      return result;
    }

    /// <summary>
    /// The database list is cleared even for a hidden category, but its row list is only cleared
    /// and rebuilt when the category is visible.
    /// </summary>
    private bool BuildMapElements(REXContentMapCategorySettings catSettings)
    {
      bool result = false;

      m_Databases[catSettings.Category].Clear();

      if (catSettings.Visible)
      {
        m_Databases[catSettings.Category].AddRange(catSettings.Databases);

        List<MapElement> list = ThisMainExtension.Data.GetMapElemList(catSettings.Category);
        list.Clear();

        foreach (object o in catSettings.Elements)
        {
          REXFamilyType el = o as REXFamilyType;
          if (el == null)
            continue;

          ECategoryType catType = el.CategoryType;
          if (!CheckCategoryOfElement(el, catSettings.Category))
            continue;

          // The stored mapping for the element becomes its pattern; when the map has none, the
          // element itself is used.
          REXFamilyType elementPattern = m_REXConverter.ContentMapper.GetMapElement(el, catType);
          if (elementPattern == null)
          {
            elementPattern = el;
          }

          // With AddMappedDatabases set, the pattern's database joins the list once, so it gets
          // loaded for resolution.
          REXDBDescription db = elementPattern.Description as REXDBDescription;
          if (db != null && 
              !string.IsNullOrEmpty(db.DBName) && 
              catSettings.AddMappedDatabases && 
              !m_Databases[catSettings.Category].Contains(db.DBName))
          {
            m_Databases[catSettings.Category].Add(db.DBName);
          }

          result = true;
          list.Add(new MapElementREX(el, elementPattern, catSettings.Category));
        }
      }

      return result;
    }

    /// <summary>
    /// Only MapElementREX rows are checked, and a hidden category always counts as fully mapped.
    /// </summary>
    private bool CheckIfAllMapped(REXContentMapCategorySettings catSettings)
    {
      if (catSettings.Visible)
      {
        foreach (MapElement el in ThisMainExtension.Data.GetMapElemList(catSettings.Category))
        {
          MapElementREX rex = el as MapElementREX;
          if (rex != null && rex.DestElement == null)
            return false;
        }
      }
      return true;
    }

    private void SetMapElement(bool user)
    {
      SetMapElement(user, Settings.SectionSettings);
      SetMapElement(user, Settings.MaterialSettings);
      SetMapElement(user, Settings.RebarTypeSettings);
    }

    /// <summary>
    /// Rows with a null destination are passed on too; what that does depends on the content
    /// mapper.
    /// </summary>
    private void SetMapElement(bool user, REXContentMapCategorySettings catSettings)
    {
      if (catSettings.Visible)
      {
        foreach (MapElement el in ThisMainExtension.Data.GetMapElemList(catSettings.Category))
        {
          MapElementREX rexEl = el as MapElementREX;
          if (rexEl == null)
            continue;

          m_REXConverter.ContentMapper.SetMapElement(user, rexEl.REXSource, rexEl.DestElement, catSettings.Category);
        }
      }
    }

    private void SetResultDB()
    {
      SetResultDB(ECategoryType.Section);
      SetResultDB(ECategoryType.Material);
      SetResultDB(ECategoryType.RebarType);
    }

    /// <summary>
    /// DatabasesResult is replaced on each call and keeps each database name once. Unlike the other
    /// passes, it does not check Visible.
    /// </summary>
    private void SetResultDB(ECategoryType cat)
    {
      REXContentMapCategorySettings set = Settings.GetSettings(cat);

      set.DatabasesResult = new List<string>();

      foreach (MapElement me in ThisMainExtension.Data.GetMapElemList(cat))
      {
        if (me.DestElement != null)
        {
          REXDBDescription db = me.DestElement.Description as REXDBDescription;
          if (db != null && !string.IsNullOrEmpty(db.DBName) && !set.DatabasesResult.Contains(db.DBName))
          {
            set.DatabasesResult.Add(db.DBName);
          }
        }
      }
    }

    private bool CheckCategoryOfElement(REXFamilyType el, ECategoryType category)
    {
      return el.CategoryType == category;
    }

    #endregion

    #region Fields

    private REXFamilyConverter m_REXConverter;

    /// <summary>
    /// Database names per category, rebuilt by BuildMapElements and passed to the manager and
    /// controls.
    /// </summary>
    private Dictionary<ECategoryType, List<string>> m_Databases;

    #endregion
  }
}
