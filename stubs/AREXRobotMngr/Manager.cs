// Stands in for the analysis host's REX manager library (AREXRobotMngr.dll, found in the framework's Local folder of
// the product): the loader's Manager.Extensions loads it and calls Manager.Extensions for the installed modules.
using System;
using System.Collections.Generic;
using System.Reflection;

using Autodesk.REX.Framework;

namespace REX.AREXRobotMngr
{
    public class Manager
    {
        /// <summary>
        /// The modules installed for the version (REXEnvironment.GetAllModulesList: &lt;modules folder&gt;/&lt;Name&gt;/&lt;Name&gt;.dll,
        /// the user's modules and the registered ones), one entry each.
        /// </summary>
        public List<IREXExtensionModule> Extensions(string ApplicationName, string VersionName, object Application)
        {
            REXEnvironment Env = new REXEnvironment(VersionName);
            List<IREXExtensionModule> Modules = new List<IREXExtensionModule>();
            foreach (KeyValuePair<string, string> Module in Env.GetAllModulesList())
            {
                Modules.Add(new ExtensionModule(Module.Key, System.IO.Path.Combine(Module.Value, Module.Key + ".dll"), ApplicationName, Env.GetVersionName()));
            }
            return Modules;
        }
    }

    /// <summary>
    /// One installed module: its name, library and the library's version; the host's menu texts and images are not
    /// kept by the stand-in.
    /// </summary>
    class ExtensionModule : IREXExtensionModule
    {
        public ExtensionModule(string Name, string FullPath, string ProductContextName, string VersionName)
        {
            this.Name = Name;
            this.FullPath = FullPath;
            this.ProductContextName = ProductContextName;
            this.VersionName = VersionName;
            this.Version = AssemblyName.GetAssemblyName(FullPath).Version;
        }

        public string Name { get; private set; }
        public string Description { get { return ""; } }
        public string FullDescription { get { return ""; } }
        public string CategoryName { get { return ""; } }
        public string CategoryDescription { get { return ""; } }
        public string ImageLargePath { get { return ""; } }
        public string ImagePath { get { return ""; } }
        public long ImageLarge { get { return 0; } }
        public long Image { get { return 0; } }
        public string VersionName { get; private set; }
        public string ProductContextName { get; private set; }
        public Version Version { get; private set; }
        public string FullPath { get; private set; }
        public bool IsExternal { get { return false; } }

        /// <summary>
        /// The loader starts a listed module through its own Integrator, not through this entry.
        /// </summary>
        public REXResultType Run(string Context)
        {
            throw new NotSupportedException("The loader runs the modules it lists.");
        }
    }
}
