/*
 * Reads settings.xml files into in-memory lists of modules, run contexts, version names, supported
 * design codes and suggested codes. LoadSettings() reads the per-user module folder first and then
 * the common one. Each file is walked from its ROXML root through a settings element, whose
 * children are dispatched by element name to one parser per section. Every parser appends to the
 * shared public lists and nothing clears them, so entries from both files accumulate in load
 * order. Module descriptions are merged onto modules already added, so the order of loading and of
 * elements within a file matters.
 */
#region References

using REX.Common;
using REX.Common.XML;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Autodesk.REX.Framework;

#endregion // References

namespace REX.DReinfDesign.Main
{
  /// <summary>
  /// One entry from a modules section; Description is filled in only by a later module element with
  /// the same name that carries a description attribute.
  /// </summary>
  public class DReinfDesignModule
  {
    public string Name;
    public string Version;
    public string Description;
  }

  /// <summary>
  /// One context element from the run section, giving its module, version and name attributes.
  /// </summary>
  public class DReinfDesignRun
  {
    public string Name;
    public string Version;
    public string Module;
  }

  /// <summary>
  /// One code element from the codes section; the three flags come from the beam, column and
  /// spreadfoot attributes.
  /// </summary>
  public class DReinfDesignSupportedCode
  {
    public string Code;
    public int CodeId;
    public string ShapeDB;
    public bool ColumnSupported;
    public bool BeamSupported;
    public bool SpreadFootSupported;
  }

  /// <summary>
  /// One code element from the suggestedcodes section, pairing a code name and id with the bar
  /// database given by its bardb attribute.
  /// </summary>
  public class DReinfDesignSuggestedCode
  {
    public string BarDB;
    public string Code;
    public int CodeId;
  }

  public class DReinfDesignSettings : REXExtensionObject
  {
    #region Fields

    /// <summary>
    /// Filled by ParseSettingsModules. FindModule returns the first entry with a matching name, so
    /// a later entry with a duplicate name is never found.
    /// </summary>
    public List<DReinfDesignModule> Modules = new List<DReinfDesignModule>();
    public List<DReinfDesignRun> Runs = new List<DReinfDesignRun>();
    /// <summary>
    /// Holds the name attribute of every version element under a robot element, in file order.
    /// </summary>
    public List<string> GALRIVOVersions = new List<string>();
    public List<DReinfDesignSupportedCode> SupportedCodes = new List<DReinfDesignSupportedCode>();
    public List<DReinfDesignSuggestedCode> SuggestedCodes = new List<DReinfDesignSuggestedCode>();

    /// <summary>
    /// Resolves the per-user and common module folders that LoadSettings() reads, and is exposed
    /// through GetREXEnvironment.
    /// </summary>
    private REXEnvironment EnvRef = new REXEnvironment(REXConst.ENG_DedicatedVersionName);

    #endregion // Fields

    #region Constructors

    public DReinfDesignSettings(REXExtension Ext)
        : base(Ext)
    {
    }

    /// <summary>
    /// Returns true only if both folders load. The &amp;&amp; short-circuits, so a failure in the
    /// per-user folder skips the common folder. Because the per-user file is read first, its
    /// modules already exist when descriptions in the common file are matched against them.
    /// </summary>
    public bool LoadSettings()
    {
      return (LoadSettings(EnvRef.GetModulePath(REXEnvironment.PathType.perUser, this.ThisContext.Extension.Name)) &&
              LoadSettings(EnvRef.GetModulePath(REXEnvironment.PathType.common, this.ThisContext.Extension.Name)));
    }

    public bool LoadSettings(string Folder)
    {
      try
      {
        string tempFolder = Folder;
        // An empty folder is logged and reported as a failure. A folder without settings.xml
        // returns true, so an absent file is not an error.
        if (tempFolder == "")
        {
          REXLogger.Set("");
          REXLogger.Log(REXErrors.ErrorCode.AssemblyResourceFail, System.Environment.StackTrace.ToString());
          return false;
        }
        string FullPath = tempFolder + "\\settings.xml";
        if (!File.Exists(FullPath)) return true;
        return LoadSettingsXML(FullPath);
      }
      catch (Exception err)
      {
        // Exceptions other than XmlException, such as file access errors thrown while loading, are
        // not caught in LoadSettingsXML and end up here.
        REXLogger.Set("Engine");
        REXLogger.Log("Load settings xml data exception!", err);
        return false;
      }
    }

    #endregion // Constructors

    #region XML methods

    private bool LoadSettingsXML(string FullPath)
    {
      try
      {
        XmlDocument doc = new XmlDocument();
        // Clearing the resolver stops the parser from fetching external DTDs or entities that the
        // file refers to.
        doc.XmlResolver = null;
        doc.Load(FullPath);

        if (doc.HasChildNodes)
        {
          for (int i = 0; i < doc.ChildNodes.Count; i++)
          {
            // Only top-level ROXML elements are read; other top-level nodes, such as the XML
            // declaration or comments, are skipped.
            if (doc.ChildNodes[i].Name == "ROXML")
            {
              if (!ParseSettingsXMLROXML(doc.ChildNodes[i]))
              {
                return false;
              }
            }
          }
        }
      }
      catch (XmlException err)
      {
        REXLogger.Set("Engine");
        REXLogger.Log("Parse settings xml data exception!", err);
        return false;
      }
      return true;
    }

    private bool ParseSettingsXMLROXML(XmlNode Node)
    {
      if (Node.HasChildNodes)
      {
        for (int i = 0; i < Node.ChildNodes.Count; i++)
        {
          if (Node.ChildNodes[i].Name == "settings")
          {
            if (!ParseSettingsXMLSettings(Node.ChildNodes[i]))
            {
              return false;
            }
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Each child is matched by name against the five section names. Unknown sections are ignored,
    /// and the loop stops at the first parser that returns false.
    /// </summary>
    private bool ParseSettingsXMLSettings(XmlNode Node)
    {
      if (Node.HasChildNodes)
      {
        for (int i = 0; i < Node.ChildNodes.Count; i++)
        {
          if (Node.ChildNodes[i].Name == "modules")
          {
            if (!ParseSettingsModules(Node.ChildNodes[i])) return false;
          }

          if (Node.ChildNodes[i].Name == "robot")
          {
            if (!ParseSettingsROBOT(Node.ChildNodes[i])) return false;
          }

          if (Node.ChildNodes[i].Name == "run")
          {
            if (!ParseSettingsRun(Node.ChildNodes[i])) return false;
          }

          if (Node.ChildNodes[i].Name == "codes")
          {
            if (!ParseSettingsCodes(Node.ChildNodes[i])) return false;
          }

          if (Node.ChildNodes[i].Name == "suggestedcodes")
          {
            if (!ParseSettingsSuggestedCodes(Node.ChildNodes[i])) return false;
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Linear search using exact, case-sensitive string comparison; returns null when no module has
    /// that name.
    /// </summary>
    public DReinfDesignModule FindModule(string Name)
    {
      foreach (DReinfDesignModule item in Modules)
      {
        if (item.Name == Name) return item;
      }
      return null;
    }

    private bool ParseSettingsModules(XmlNode Node)
    {
      if (Node.HasChildNodes)
      {
        for (int i = 0; i < Node.ChildNodes.Count; i++)
        {
          if (Node.ChildNodes[i].Name == "module")
          {
            string modName = REXXML.GetAttributeAsString(Node.ChildNodes[i], "name");
            string modDescription = REXXML.GetAttributeAsString(Node.ChildNodes[i], "description");

            // A module element with a description only annotates a module added earlier, either
            // from this file or from one loaded before it. If no module matches, the element is
            // dropped. Example: a module with name A and version 2, followed by one with name A
            // and a description, yields a single module A carrying both values.
            if (modDescription != "")
            {
              DReinfDesignModule module = FindModule(modName);
              if (module != null) module.Description = modDescription;
            }
            else
            {
              // Without a description, a new module is always appended, even if that name already
              // exists.
              DReinfDesignModule module = new DReinfDesignModule();
              module.Name = modName;
              module.Version = REXXML.GetAttributeAsString(Node.ChildNodes[i], "version");
              Modules.Add(module);
            }
          }
        }
      }
      return true;
    }

    private bool ParseSettingsROBOT(XmlNode Node)
    {
      if (Node.HasChildNodes)
      {
        for (int i = 0; i < Node.ChildNodes.Count; i++)
        {
          if (Node.ChildNodes[i].Name == "version")
          {
            GALRIVOVersions.Add(REXXML.GetAttributeAsString(Node.ChildNodes[i], "name"));
          }
        }
      }
      return true;
    }

    private bool ParseSettingsRun(XmlNode Node)
    {
      if (Node.HasChildNodes)
      {
        for (int i = 0; i < Node.ChildNodes.Count; i++)
        {
          if (Node.ChildNodes[i].Name == "context")
          {
            DReinfDesignRun Run = new DReinfDesignRun();
            Run.Module = REXXML.GetAttributeAsString(Node.ChildNodes[i], "module");
            Run.Version = REXXML.GetAttributeAsString(Node.ChildNodes[i], "version");
            Run.Name = REXXML.GetAttributeAsString(Node.ChildNodes[i], "name");
            Runs.Add(Run);
          }
        }
      }
      return true;
    }

    private bool ParseSettingsCodes(XmlNode Node)
    {
      if (Node.HasChildNodes)
      {
        for (int i = 0; i < Node.ChildNodes.Count; i++)
        {
          if (Node.ChildNodes[i].Name == "code")
          {
            DReinfDesignSupportedCode Code = new DReinfDesignSupportedCode();

            Code.Code = REXXML.GetAttributeAsString(Node.ChildNodes[i], "name");
            Code.CodeId = REXXML.GetAttributeAsInteger(Node.ChildNodes[i], "codeid");
            Code.ShapeDB = REXXML.GetAttributeAsString(Node.ChildNodes[i], "shapedb");
            Code.BeamSupported = REXXML.GetAttributeAsBool(Node.ChildNodes[i], "beam");
            Code.ColumnSupported = REXXML.GetAttributeAsBool(Node.ChildNodes[i], "column");
            Code.SpreadFootSupported = REXXML.GetAttributeAsBool(Node.ChildNodes[i], "spreadfoot");

            SupportedCodes.Add(Code);
          }

        }
      }
      return true;
    }

    private bool ParseSettingsSuggestedCodes(XmlNode Node)
    {
      if (Node.HasChildNodes)
      {
        for (int i = 0; i < Node.ChildNodes.Count; i++)
        {
          if (Node.ChildNodes[i].Name == "code")
          {
            DReinfDesignSuggestedCode Code = new DReinfDesignSuggestedCode();

            Code.BarDB = REXXML.GetAttributeAsString(Node.ChildNodes[i], "bardb");
            Code.Code = REXXML.GetAttributeAsString(Node.ChildNodes[i], "name");
            Code.CodeId = REXXML.GetAttributeAsInteger(Node.ChildNodes[i], "codeid");
            SuggestedCodes.Add(Code);
          }
        }
      }
      return true;
    }

    #endregion // XML methods

    #region Properties

    /// <summary>
    /// Exposes the environment object that resolved the settings folders.
    /// </summary>
    public REXEnvironment GetREXEnvironment { get { return EnvRef; } }

    #endregion // Properties
  }
}
