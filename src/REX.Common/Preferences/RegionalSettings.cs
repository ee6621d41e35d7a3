using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.XML;

namespace REX.Preferences
{
    /// <summary>
    /// The engine's regional settings: the region chosen among the regions of the configuration
    /// (settings.xml), the catalogues with their databases and the regions each database serves,
    /// and the automatic model update switches. They are kept as an XML file: the built-in one
    /// (RegionalSettings.xml of the configuration folder), the user's defaults (the same name in
    /// the user's folder) or any file the user saves (.xmlr). User databases are the .xml files
    /// of the user's Catalogues folder, offered in each catalogue that takes user databases.
    /// Nothing is read before the first use, once the engine's system knows its context.
    /// </summary>
    public class RegionalSettings : IREXRegionalSettings3
    {
        internal const string FileName = "RegionalSettings.xml";
        private const string UserCataloguesFolder = "Catalogues";

        private const string TCATALOGUES = "catalogues";
        private const string TCATALOGUE = "catalogue";
        private const string TDATABASE = "database";
        private const string TDMU = "dmu";
        private const string TMODULE = "module";
        private const string ADESCRIPTION = "description";
        private const string AFULLNAME = "fullname";
        private const string APATH = "path";
        private const string AREGIONS = "regions";
        private const string ASELECTED = "selected";
        private const string AUSER = "user";
        private const string AVISIBLE = "visible";
        private const string AFAMILIES = "families";
        private const string ACERTIFICATED = "certificated";
        private const string AGLOBAL = "global";
        private const string AENABLED = "enabled";

        /// <summary>
        /// What the settings know of a catalogue besides its databases: Families is true when the
        /// catalogue offers certified families (the pages then show their switch).
        /// </summary>
        public class CatalogueData
        {
            public bool Families;
        }

        private IREXSystem SystemRef;
        private REXEnvironment EnvRef;
        private bool Loaded = false;
        private REXCatalogues CataloguesRef;
        private Dictionary<string, CatalogueData> CataloguesDataRef = new Dictionary<string, CatalogueData>();
        private REXRegional SelectedRef;
        private string SelectedName;
        private REXDMUData DMURef = new REXDMUData();

        public RegionalSettings()
        {
            CataloguesRef = NewCatalogues();
            DMURef.Modules = new Dictionary<string, bool>();
        }

        /// <summary>
        /// The engine's system; a new one makes the settings read again on their next use.
        /// </summary>
        public IREXSystem System
        {
            get { return SystemRef; }
            set
            {
                SystemRef = value;
                EnvRef = null;
                Loaded = false;
            }
        }

        /// <summary>
        /// The environment of the context's version (the first environment's without a context),
        /// with its regions read.
        /// </summary>
        public REXEnvironment Env
        {
            get
            {
                if (EnvRef == null)
                {
                    if (SystemRef != null && SystemRef.Context != null)
                    {
                        REXContext Context = SystemRef.Context;
                        EnvRef = new REXEnvironment(REXController.GetProductVersionName(ref Context));
                    }
                    else
                    {
                        EnvRef = REXEnvironment.Current ?? new REXEnvironment(REXConst.ENG_DedicatedVersionName);
                    }
                    EnvRef.LoadSettings();
                }
                return EnvRef;
            }
        }

        /// <summary>
        /// The user's defaults, else the built-in settings, the first time the settings are used
        /// with a system.
        /// </summary>
        private void EnsureLoaded()
        {
            if (Loaded || SystemRef == null)
            {
                return;
            }
            Loaded = true;
            LoadDefaults();
        }

        private string BuildInPath
        {
            get { return Path.Combine(Env.GetPath(REXEnvironment.PathType.Configuration), FileName); }
        }

        private string DefaultsPath
        {
            get { return Path.Combine(Env.GetUserLocation(true, false), FileName); }
        }

        public Dictionary<string, CatalogueData> CataloguesData
        {
            get
            {
                EnsureLoaded();
                return CataloguesDataRef;
            }
        }

        /// <summary>
        /// Whether the add-database window lists the user databases.
        /// </summary>
        public bool ShowUserDataBases { get; set; }

        /// <summary>
        /// Takes the region the user chose.
        /// </summary>
        public void SetRegional(REXRegional Regional)
        {
            SelectedRef = Regional;
            SelectedName = Regional != null ? Regional.Name : null;
        }

        /// <summary>
        /// Brings the user databases of the catalogues in line with the .xml files of the user's
        /// Catalogues folder: a file gone takes its database away, a new file adds one named as
        /// the file.
        /// </summary>
        public void RefreshUserDataBases()
        {
            string Folder = CataloguesRef.UserFullPath;
            if (string.IsNullOrEmpty(Folder) || !Directory.Exists(Folder))
            {
                return;
            }
            string[] Files = Directory.GetFiles(Folder, "*.xml");
            foreach (REXCatalogue Catalogue in CataloguesRef)
            {
                if (!Catalogue.UserDatabases)
                {
                    continue;
                }
                Catalogue.Databases.RemoveAll(db => db.IsUser && !File.Exists(db.FullPath));
                foreach (string UserFile in Files)
                {
                    string Name = Path.GetFileNameWithoutExtension(UserFile);
                    if (Catalogue.Databases.GetByNameOne(Name) != null)
                    {
                        continue;
                    }
                    REXDatabase Database = new REXDatabase();
                    Database.Name = Name;
                    Database.FullName = Name;
                    Database.Description = "";
                    Database.FullPath = UserFile;
                    Database.IsUser = true;
                    Catalogue.Databases.Add(Database);
                }
            }
        }

        #region IREXRegionalSettings Members

        /// <summary>
        /// Separate settings with the same system and a copy of these settings.
        /// </summary>
        public IREXRegionalSettings NewInstance
        {
            get
            {
                RegionalSettings Instance = new RegionalSettings();
                Instance.System = SystemRef;
                string Data = null;
                Save(ref Data);
                Instance.Load(ref Data);
                return Instance;
            }
        }

        public REXCatalogues Catalogues
        {
            get
            {
                EnsureLoaded();
                return CataloguesRef;
            }
        }

        /// <summary>
        /// The chosen region, null when none is chosen or the chosen one is not a region of the
        /// configuration.
        /// </summary>
        public REXRegional Selected
        {
            get
            {
                EnsureLoaded();
                if (SelectedRef == null && !string.IsNullOrEmpty(SelectedName))
                {
                    SelectedRef = Regionals.Find(r => r.Name == SelectedName);
                }
                return SelectedRef;
            }
        }

        public IREXRegionalSettingsForm Form
        {
            get
            {
                RegionalSettingsForm Window = new RegionalSettingsForm();
                Window.System = SystemRef;
                Window.RegionalSettings = this;
                return Window;
            }
        }

        public List<REXRegional> Regionals
        {
            get { return Env.Settings != null ? Env.Settings.Regionals : new List<REXRegional>(); }
        }

        public bool Save(ref string Data)
        {
            Data = Write().OuterXml;
            return true;
        }

        public bool Load(ref string Data)
        {
            try
            {
                XmlDocument Document = new XmlDocument();
                Document.LoadXml(Data);
                return Read(Document);
            }
            catch (XmlException Ex)
            {
                REXLogger.Set("Engine");
                REXLogger.Log(REXLogger.Level.Error, "Bad regional settings data", Ex);
                return false;
            }
        }

        public bool Save(string FullPath)
        {
            try
            {
                Write().Save(FullPath);
                return true;
            }
            catch (Exception Ex)
            {
                REXLogger.Set("Engine");
                REXLogger.Log(REXLogger.Level.Error, "Can't save the regional settings: " + FullPath, Ex);
                return false;
            }
        }

        public bool Load(string FullPath)
        {
            if (!File.Exists(FullPath))
            {
                REXLogger.Set("Engine");
                REXLogger.Log(REXLogger.Level.Warning, "No regional settings file: " + FullPath);
                return false;
            }
            try
            {
                XmlDocument Document = new XmlDocument();
                Document.Load(FullPath);
                return Read(Document);
            }
            catch (XmlException Ex)
            {
                REXLogger.Set("Engine");
                REXLogger.Log(REXLogger.Level.Error, "Bad regional settings file: " + FullPath, Ex);
                return false;
            }
        }

        public bool SaveDefaults()
        {
            return Save(DefaultsPath);
        }

        public bool LoadDefaults()
        {
            if (File.Exists(DefaultsPath))
            {
                return Load(DefaultsPath);
            }
            return ResetToBuildIn();
        }

        public bool ResetToBuildIn()
        {
            return Load(BuildInPath);
        }

        /// <summary>
        /// The regional settings command of the extensions' windows: its text
        /// (CommandDescription) and image (CommandImage); null for other names.
        /// </summary>
        public object GetData(string Name)
        {
            switch (Name)
            {
                case "CommandDescription":
                    return Resources.Strings.Texts.RS_Description;
                case "CommandImage":
                    return Properties.Resources.TOOLBAR_rs;
            }
            return null;
        }

        #endregion
        #region IREXRegionalSettings2, 3 Members

        /// <summary>
        /// A catalogue page to embed in an extension's window; the caller names its catalogue and
        /// region and calls Setup.
        /// </summary>
        public IREXRegionalSettingsCatalogueControl NewControl
        {
            get { return new Resources.Dialogs.PreferencesCatalogues(this); }
        }

        public REXDMUData DMU
        {
            get
            {
                EnsureLoaded();
                return DMURef;
            }
        }

        #endregion
        #region file

        private REXCatalogues NewCatalogues()
        {
            REXCatalogues New = new REXCatalogues();
            New.Settings = this;
            if (SystemRef != null)
            {
                New.UserFullPath = Path.Combine(Env.GetUserLocation(true, false), UserCataloguesFolder);
            }
            return New;
        }

        private XmlDocument Write()
        {
            EnsureLoaded();
            XmlDocument Document = new XmlDocument();
            XmlElement Root = Document.CreateElement(RobotOffice.ROXML);
            Document.AppendChild(Root);
            XmlElement Settings = Document.CreateElement(SettingsTags.SETTINGS);
            Settings.SetAttribute(SettingsTags.AVERSION, "1");
            Root.AppendChild(Settings);

            XmlElement Regional = Document.CreateElement(SettingsTags.AREGIONAL);
            Regional.SetAttribute(SettingsTags.ANAME, SelectedName ?? "");
            Settings.AppendChild(Regional);

            XmlElement Catalogues = Document.CreateElement(TCATALOGUES);
            Settings.AppendChild(Catalogues);
            foreach (REXCatalogue Catalogue in CataloguesRef)
            {
                XmlElement CatalogueNode = Document.CreateElement(TCATALOGUE);
                CatalogueNode.SetAttribute(SettingsTags.ANAME, Catalogue.Name);
                CatalogueNode.SetAttribute(ADESCRIPTION, Catalogue.Description ?? "");
                CatalogueNode.SetAttribute(AVISIBLE, Bool(Catalogue.Visible));
                CatalogueNode.SetAttribute(AUSER, Bool(Catalogue.UserDatabases));
                CatalogueNode.SetAttribute(ACERTIFICATED, Bool(Catalogue.UseCertificatedFamilies));
                CatalogueData Data;
                CatalogueNode.SetAttribute(AFAMILIES, Bool(CataloguesDataRef.TryGetValue(Catalogue.Name, out Data) && Data.Families));
                foreach (REXDatabase Database in Catalogue.Databases)
                {
                    XmlElement DatabaseNode = Document.CreateElement(TDATABASE);
                    DatabaseNode.SetAttribute(SettingsTags.ANAME, Database.Name);
                    DatabaseNode.SetAttribute(AFULLNAME, Database.FullName ?? "");
                    DatabaseNode.SetAttribute(ADESCRIPTION, Database.Description ?? "");
                    DatabaseNode.SetAttribute(APATH, Database.FullPath ?? "");
                    DatabaseNode.SetAttribute(AREGIONS, Database.Regions != null ? string.Join(";", Database.Regions) : "");
                    DatabaseNode.SetAttribute(ASELECTED, Bool(Database.Selected));
                    DatabaseNode.SetAttribute(AUSER, Bool(Database.IsUser));
                    CatalogueNode.AppendChild(DatabaseNode);
                }
                Catalogues.AppendChild(CatalogueNode);
            }

            XmlElement DMUNode = Document.CreateElement(TDMU);
            DMUNode.SetAttribute(AGLOBAL, Bool(DMURef.Global));
            if (DMURef.Modules != null)
            {
                foreach (KeyValuePair<string, bool> Module in DMURef.Modules)
                {
                    XmlElement ModuleNode = Document.CreateElement(TMODULE);
                    ModuleNode.SetAttribute(SettingsTags.ANAME, Module.Key);
                    ModuleNode.SetAttribute(AENABLED, Bool(Module.Value));
                    DMUNode.AppendChild(ModuleNode);
                }
            }
            Settings.AppendChild(DMUNode);
            return Document;
        }

        private static string Bool(bool Value)
        {
            return Value ? RobotOffice.ATRUE : RobotOffice.AFALSE;
        }

        /// <summary>
        /// Takes everything from the document: the region, the catalogues (a catalogue without
        /// regions listed for a database serves no region), the update switches; then the user
        /// databases of the user's folder.
        /// </summary>
        private bool Read(XmlDocument Document)
        {
            XmlNode Settings = Document.SelectSingleNode("/" + RobotOffice.ROXML + "/" + SettingsTags.SETTINGS);
            if (Settings == null)
            {
                return false;
            }
            Loaded = true;

            XmlNode Regional = Settings.SelectSingleNode(SettingsTags.AREGIONAL);
            SelectedName = Regional != null ? REXXML.GetAttributeAsString(Regional, SettingsTags.ANAME) : null;
            SelectedRef = null;

            CataloguesRef = NewCatalogues();
            CataloguesDataRef = new Dictionary<string, CatalogueData>();
            foreach (XmlNode CatalogueNode in Settings.SelectNodes(TCATALOGUES + "/" + TCATALOGUE))
            {
                REXCatalogue Catalogue = new REXCatalogue();
                Catalogue.Name = REXXML.GetAttributeAsString(CatalogueNode, SettingsTags.ANAME);
                Catalogue.Description = REXXML.GetAttributeAsString(CatalogueNode, ADESCRIPTION);
                Catalogue.Visible = REXXML.GetAttributeAsBool(CatalogueNode, AVISIBLE);
                Catalogue.UserDatabases = REXXML.GetAttributeAsBool(CatalogueNode, AUSER);
                Catalogue.UseCertificatedFamilies = REXXML.GetAttributeAsBool(CatalogueNode, ACERTIFICATED);
                CatalogueData Data = new CatalogueData();
                Data.Families = REXXML.GetAttributeAsBool(CatalogueNode, AFAMILIES);
                CataloguesDataRef[Catalogue.Name] = Data;
                foreach (XmlNode DatabaseNode in CatalogueNode.SelectNodes(TDATABASE))
                {
                    REXDatabase Database = new REXDatabase();
                    Database.Name = REXXML.GetAttributeAsString(DatabaseNode, SettingsTags.ANAME);
                    Database.FullName = REXXML.GetAttributeAsString(DatabaseNode, AFULLNAME);
                    Database.Description = REXXML.GetAttributeAsString(DatabaseNode, ADESCRIPTION);
                    Database.FullPath = REXXML.GetAttributeAsString(DatabaseNode, APATH);
                    string Regions = REXXML.GetAttributeAsString(DatabaseNode, AREGIONS);
                    Database.Regions = Regions != "" ? new List<string>(Regions.Split(';')) : null;
                    Database.Selected = REXXML.GetAttributeAsBool(DatabaseNode, ASELECTED);
                    Database.IsUser = REXXML.GetAttributeAsBool(DatabaseNode, AUSER);
                    Catalogue.Databases.Add(Database);
                }
                CataloguesRef.Add(Catalogue);
            }

            DMURef = new REXDMUData();
            DMURef.Modules = new Dictionary<string, bool>();
            XmlNode DMUNode = Settings.SelectSingleNode(TDMU);
            if (DMUNode != null)
            {
                DMURef.Global = REXXML.GetAttributeAsBool(DMUNode, AGLOBAL);
                foreach (XmlNode ModuleNode in DMUNode.SelectNodes(TMODULE))
                {
                    DMURef.Modules[REXXML.GetAttributeAsString(ModuleNode, SettingsTags.ANAME)] = REXXML.GetAttributeAsBool(ModuleNode, AENABLED);
                }
            }

            RefreshUserDataBases();
            return true;
        }

        #endregion
    }
}
