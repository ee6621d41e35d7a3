/*
 * Maps Revit elements onto database families. It takes the RVTFamilyConverter that the extension
 * registers as "FamilyConverter" and reads the dialog settings from its content mapper. Otherwise
 * it builds a converter from the Revit command data. OnCreate turns the Revit elements listed in
 * each visible category's settings into rows, each with a converter-derived pattern. It collects
 * database names, sets up the manager and controls, and resolves destinations. OnRun and the save
 * paths write each row's choice back to the content mapper. OnRun also records which databases the
 * chosen destinations come from.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

using REX.Common;

using REX.DRevitContentMapper.Resources.Dialogs;
using REX.ContentGenerator.Families;
using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Map;

using Texts = REX.DRevitContentMapper.Resources.Strings.Texts;

namespace REX.DRevitContentMapper.Main
{
  internal class FactoryRevit : Factory
  {
    public FactoryRevit(REXExtension ext) :
      base(ext)
    {
      m_REXConverter = new REXFamilyConverter();

      if (ThisExtension.Context.Extension.References.ContainsKey("FamilyConverter"))
      {
        m_RVTConverter = ThisExtension.Context.Extension.References["FamilyConverter"] as RVTFamilyConverter;
        if (m_RVTConverter != null)
        {
          Settings = m_RVTConverter.ContentMapper.DialogSettings;
        }
      }

      // On this path Settings is not assigned by this constructor.
      if (m_RVTConverter == null)
      {
        m_RVTConverter = new RVTFamilyConverter(ThisExtension.Revit.CommandData(), true);
      }

      // Only these three categories have lists; indexing with any other category, such as a
      // control's category in OnCreate, throws KeyNotFoundException.
      m_Databases = new Dictionary<ECategoryType, List<string>>();
      m_Databases.Add(ECategoryType.Section, new List<string>());
      m_Databases.Add(ECategoryType.Material, new List<string>());
      m_Databases.Add(ECategoryType.RebarType, new List<string>());
    }

    public override bool AreUserDatabasesSupported()
    {
      return m_RVTConverter.Settings.SupportUserDatabases;
    }

    /// <summary>
    /// The source column lists Revit elements, while the destination column stays a database
    /// element.
    /// </summary>
    public override void GetHeaderText(out string Source, out string Dest)
    {
      Source = Texts.RevitElement;
      Dest = Texts.DBElement;
    }

    /// <summary>
    /// Returns false without touching the manager when no category produced a row. Names are
    /// collected first, then the manager and controls are initialised, and destinations are
    /// resolved last against the loaded databases.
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
    /// Rows are written into the user map before saving so the file holds the dialog's current
    /// choices.
    /// </summary>
    protected override void SaveCurrentFile()
    {
      SetMapElement(true);
      m_RVTConverter.ContentMapper.SaveUserMap(m_CurrentFile);
    }

    /// <summary>
    /// OnCreate rebuilds the rows after loading, so patterns and databases follow the loaded map.
    /// </summary>
    protected override void LoadCurrentFile()
    {
      m_RVTConverter.ContentMapper.LoadUserMap(m_CurrentFile);
      OnCreate();
    }

    public override void Save2Global()
    {
      SetMapElement(false);
      m_RVTConverter.ContentMapper.SaveGlobalMap();
    }

    /// <summary>
    /// Clearing m_CurrentFile makes the next Save ask for a file name.
    /// </summary>
    protected override void ReloadGlobal()
    {
      m_RVTConverter.ContentMapper.ResetUserMap();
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
      if (m_RVTConverter.ContentMapper.DialogSettings.CheckIfAllMappedBeforeLeave)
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
          if (!string.IsNullOrEmpty(m_RVTConverter.ContentMapper.DialogSettings.NotAllMappedText))
          {
            text =   m_RVTConverter.ContentMapper.DialogSettings.NotAllMappedText;
          }
          return MessageBox.Show(ThisMainExtension.GetWindowForParent(), text, Texts.REX_ModuleDescription,
                                 MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        return result;
      }
      else
        return true;
    }

    /// <summary>
    /// All three categories are rebuilt, with no short-circuit; true if any of them produced a row.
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
    /// A hidden category gets an empty database list but keeps its previous rows. A visible one
    /// starts from the configured databases and an emptied row list.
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

        // Element ids already handled, so an element listed twice in the settings gives only one
        // row.
        List<long> usedElementIds = new List<long>();

        foreach (object o in catSettings.Elements)
        {
          Element el = o as Element;
          if (el == null ||  usedElementIds.Contains(el.Id.Value))
            continue;

          usedElementIds.Add(el.Id.Value);

          ECategoryType certifiedElementType = m_RVTConverter.GetCertifiedCategoryOfElement(el);

          if (!CheckCategoryOfElement(el, catSettings.Category))
            continue;

          bool elementCertified = true;

          // A certified element, one whose certified category is not Unknown, is skipped unless
          // MapCertifiedFamilies is set.
          if (certifiedElementType != ECategoryType.Unknown && !catSettings.MapCertifiedFamilies)
            elementCertified = false;

          if (elementCertified)
          {

            // The pattern may be null; the row is still added, and RefreshMapElement then falls
            // back to a lookup with a null pattern.
            REXFamilyType elementPattern = m_RVTConverter.GetFamily(el, catSettings.Category);

            if (elementPattern != null)
            {
              // With AddMappedDatabases set, the pattern's database joins the list once, so it
              // gets loaded for resolution.
              REXDBDescription db = elementPattern.Description as REXDBDescription;
              if (db != null &&
                  !string.IsNullOrEmpty(db.DBName) &&
                  catSettings.AddMappedDatabases &&
                  !m_Databases[catSettings.Category].Contains(db.DBName))
              {
                m_Databases[catSettings.Category].Add(db.DBName);
              }
            }

            result = true;

            list.Add(new MapElementRevit(el, elementPattern, catSettings.Category));
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Only MapElementRevit rows are checked, and a hidden category always counts as fully mapped.
    /// </summary>
    private bool CheckIfAllMapped(REXContentMapCategorySettings catSettings)
    {
      if (catSettings.Visible)
      {
        foreach (MapElement el in ThisMainExtension.Data.GetMapElemList(catSettings.Category))
        {
          MapElementRevit rex = el as MapElementRevit;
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
    /// The Revit source element is passed with its destination, which may be null.
    /// </summary>
    private void SetMapElement(bool user, REXContentMapCategorySettings catSettings)
    {
      if (catSettings.Visible)
      {
        foreach (MapElement el in ThisMainExtension.Data.GetMapElemList(catSettings.Category))
        {
          MapElementRevit rexEl = el as MapElementRevit;
          if (rexEl == null)
            continue;

          m_RVTConverter.ContentMapper.SetMapElement(user, rexEl.RevitSource, rexEl.DestElement, catSettings.Category);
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
    /// DatabasesResult is replaced on each call and keeps each database name once; this pass does
    /// not check Visible.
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

    /// <summary>
    /// Reads the element's category id as a BuiltInCategory. Section needs a FamilySymbol in
    /// structural columns or structural framing. Material needs a Material, and RebarType a
    /// RebarBarType. Any other category type returns false.
    /// </summary>
    private bool CheckCategoryOfElement(Element el, ECategoryType category)
    {
      BuiltInCategory cat = (Autodesk.Revit.DB.BuiltInCategory)el.Category.Id.Value;

      switch (category)
      {
      case ECategoryType.Section:

        if (!(el is FamilySymbol))
          return false;

        if (cat == BuiltInCategory.OST_StructuralColumns || cat == BuiltInCategory.OST_StructuralFraming)
          return true;
        break;

      case ECategoryType.Material:
        if (el is Material)
        {
          return true;
        }
        break;

      case ECategoryType.RebarType:
        if (el is RebarBarType)
        {
          return true;
        }
        break;
      }
      return false;
    }

    private REXFamilyConverter m_REXConverter;

    private RVTFamilyConverter m_RVTConverter;

    /// <summary>
    /// Database names per category, rebuilt by BuildMapElements and passed to the manager and
    /// controls.
    /// </summary>
    private Dictionary<ECategoryType, List<string>> m_Databases;
  }
}
