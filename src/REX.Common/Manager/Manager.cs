using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Manager;

namespace REX.Manager
{
    /// <summary>
    /// The extensions manager: lists the installed modules and starts the chosen one; also runs
    /// the regional settings (preferences) of the engine. Save and open requests go to the host
    /// through ManagerEvent (Open before the preferences are shown, Save after they were accepted).
    /// </summary>
    public class Manager
    {
        public event REXManagerHandler ManagerEvent;

        /// <summary>
        /// Writes the modules file from the modules the environment finds installed (the modules
        /// folder, the user's modules and the registered ones), with the manager's control panel,
        /// unless it is there already.
        /// </summary>
        public static void FindNewModules(REXContext Context, Settings Settings)
        {
            string FileName = Settings.getModulesFilename();
            REXEnvironment Env = Settings.GetEnv();
            string Modules = Env.GetPath(REXEnvironment.PathType.Modules);
            // the list stands until a module folder is added or removed
            if (File.Exists(FileName) && (!Directory.Exists(Modules) || File.GetLastWriteTimeUtc(FileName) >= Directory.GetLastWriteTimeUtc(Modules))) return;
            XElement Root = new XElement("Modules", new XAttribute("Version", Env.GetEngineVersion()));
            foreach (KeyValuePair<string, string> Module in Env.GetAllModulesList())
            {
                bool External = Modules == "" || !Module.Value.StartsWith(Modules, StringComparison.OrdinalIgnoreCase);
                Root.Add(new XElement("Module", new XAttribute("Name", Module.Key), new XAttribute("Path", Module.Value),
                    new XAttribute("External", (External && !Env.IsInternalModule(Module.Key)).ToString())));
            }
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            new XDocument(Root).Save(FileName);
        }

        /// <summary>
        /// The installed modules (extension and shell entries), by name.
        /// </summary>
        internal static List<REXManagerXMLItemRunnable> InstalledModules(REXContext Context, out Settings Settings)
        {
            Settings = new Settings();
            Settings.Initialize(Context);
            Settings.CheckModulesFilenameVer();
            FindNewModules(Context, Settings);
            XMLStructure Structure = new XMLStructure();
            Structure.ReadExtensionsXMLData(Settings.getModulesFilename(), Settings.getBaseManagerXMLFile(), Settings.getBaseManagerXMLResourceFile());
            return Structure.GetItemsDictionary().Values.OfType<REXManagerXMLItemRunnable>().OrderBy(i => i.FullDescription).ToList();
        }

        /// <summary>
        /// Shows the installed modules; the chosen one is started. Cancel when none is chosen.
        /// </summary>
        public REXResultType Run(REXContext Context)
        {
            Settings Settings;
            List<REXManagerXMLItemRunnable> Modules = InstalledModules(Context, out Settings);
            using (ModulesForm Form = new ModulesForm("Extensions manager", "Run", false))
            {
                foreach (REXManagerXMLItemRunnable Module in Modules)
                {
                    Form.Add(Module.Name, Module.FullDescription, Module.Category != null ? Module.Category.Description : "", false);
                }
                if (Form.ShowDialog() != DialogResult.OK || Form.Chosen.Count == 0)
                {
                    return REXResultType.Cancel;
                }
                REXManagerXMLItemRunnable Chosen = Modules.First(m => m.Name == Form.Chosen[0]);
                return RunModule(Context, Chosen.Name, Chosen.GetAssemblyPath(Settings.GetEnv()), "");
            }
        }

        /// <summary>
        /// Loads the module's REX.&lt;Name&gt;.Application from its library, creates it on the context
        /// and shows it. Failed when the library or the class can't be loaded or Create fails.
        /// </summary>
        internal static REXResultType RunModule(REXContext Context, string Name, string FileName, string RunContext)
        {
            if (!File.Exists(FileName))
            {
                REXLogger.Log(REXLogger.Level.Error, "Module not installed: " + FileName);
                return REXResultType.Failed;
            }
            REXApplicationInstance Instance = new REXApplicationInstance();
            if (!Instance.LoadExtension(FileName, "REX." + Name + ".Application"))
            {
                return REXResultType.Failed;
            }
            Context.Extension.Name = Name;
            Context.Extension.References["REX_RunContext"] = RunContext;
            if (!Instance.Extension.Create(ref Context))
            {
                return REXResultType.Failed;
            }
            Instance.Extension.Show();
            return REXResultType.Succeeded;
        }

        /// <summary>
        /// Loads the regional settings from the host (Open), shows the engine's regional settings
        /// dialog and, when it is accepted, has the host store them (Save).
        /// </summary>
        public REXResultType RunPreferences(REXContext Context)
        {
            IREXPreferences2 Preferences = Context.Engine.Preferences as IREXPreferences2;
            if (Preferences == null)
            {
                return REXResultType.Failed;
            }
            Raise(REXManagerEventType.Open, Preferences);
            if (Preferences.RegionalSettings.Form.ShowDialog() != REXDialogResult.OK)
            {
                return REXResultType.Cancel;
            }
            Raise(REXManagerEventType.Save, Preferences);
            return REXResultType.Succeeded;
        }

        void Raise(REXManagerEventType Type, object Object)
        {
            if (ManagerEvent == null) return;
            REXManagerEventArgs Args = new REXManagerEventArgs();
            Args.Type = Type;
            Args.Object = Object;
            ManagerEvent(this, ref Args);
        }
    }
}
