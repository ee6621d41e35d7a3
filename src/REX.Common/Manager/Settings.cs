using System;
using System.IO;
using System.Xml.Linq;

using Autodesk.REX.Framework;

namespace REX.Manager
{
    /// <summary>
    /// Where the manager keeps its files for the product of a context: the configuration (log
    /// settings) and base file in the framework's Configuration folder, the modules file (the
    /// modules found installed) in the user's folder. While watching, a change in the modules
    /// folder drops the modules file, so the next search rebuilds it.
    /// </summary>
    public class Settings
    {
        public const string BaseManagerXMLResource = "REX.Manager.REXManager.xml";

        REXEnvironment Env;
        FileSystemWatcher Watcher;

        public void Initialize(REXContext Context)
        {
            string VersionName = Context.Product.VersionName;
            Env = new REXEnvironment(string.IsNullOrEmpty(VersionName) ? REX.Common.REXConst.ENG_DedicatedVersionName : VersionName);
        }

        public REXEnvironment GetEnv()
        {
            return Env;
        }

        public string getConfigurationPath()
        {
            return Env.GetPath(REXEnvironment.PathType.Configuration);
        }

        public string getConfigFilename()
        {
            return Path.Combine(getConfigurationPath(), "REXManagerConfig.xml");
        }

        public string getBaseManagerXMLFile()
        {
            return Path.Combine(getConfigurationPath(), "REXManager.xml");
        }

        public string getBaseManagerXMLResourceFile()
        {
            return BaseManagerXMLResource;
        }

        public string getModulesFilename()
        {
            return Path.Combine(Env.GetUserLocation(), "REXModules.xml");
        }

        /// <summary>
        /// A modules file written by another engine version is dropped.
        /// </summary>
        public void CheckModulesFilenameVer()
        {
            string FileName = getModulesFilename();
            if (!File.Exists(FileName)) return;
            try
            {
                if ((string)XDocument.Load(FileName).Root.Attribute("Version") == Env.GetEngineVersion()) return;
            }
            catch (Exception)
            {
            }
            File.Delete(FileName);
        }

        public void StartWatchProcess()
        {
            string Modules = Env.GetPath(REXEnvironment.PathType.Modules);
            if (Watcher != null || !Directory.Exists(Modules)) return;
            Watcher = new FileSystemWatcher(Modules);
            Watcher.IncludeSubdirectories = true;
            FileSystemEventHandler Drop = (sender, e) => { try { File.Delete(getModulesFilename()); } catch (IOException) { } };
            Watcher.Created += Drop;
            Watcher.Deleted += Drop;
            Watcher.EnableRaisingEvents = true;
        }

        public void StopWatchProcess()
        {
            if (Watcher == null) return;
            Watcher.Dispose();
            Watcher = null;
        }
    }

    /// <summary>
    /// The manager's configuration file: where and how much it logs.
    /// </summary>
    public class Configuration
    {
        public string LogFile = "";
        public string LogFormat = "";
        public int LogLevel = (int)REX.Common.REXLogger.Level.Info;

        public bool Load(string FileName)
        {
            if (!File.Exists(FileName)) return false;
            XElement Root = XDocument.Load(FileName).Root;
            LogFile = (string)Root.Element("LogFile") ?? LogFile;
            LogFormat = (string)Root.Element("LogFormat") ?? LogFormat;
            LogLevel = (int?)Root.Element("LogLevel") ?? LogLevel;
            return true;
        }
    }

}

namespace REX.Common
{
    /// <summary>
    /// A module handed to the start to be added to the host's interface.
    /// </summary>
    public class ModuleData
    {
        public string Name = "";
        public string Path = "";
    }
}
