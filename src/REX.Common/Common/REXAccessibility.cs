using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// Where a module is installed.
    /// </summary>
    public static class REXAccessibility
    {
        /// <summary>
        /// The file of the standard extension Name, as the environment loads it: Name.dll in the module's engine folder.
        /// </summary>
        public static string GetStandardExtensionFullPath(REXEnvironment Environment, string Name)
        {
            return Environment.GetModulePath(REXEnvironment.PathType.Engine, Name) + Name + ".dll";
        }

        /// <summary>
        /// Loads the standard extension Name (REX.Name.Application of Name.dll in its module folder) as the current
        /// environment does; null when it is not installed or does not load.
        /// </summary>
        public static REXApplicationInstance LoadStandardExtension(string Name)
        {
            REXEnvironment Environment = REXEnvironment.Current ?? new REXEnvironment(REXConst.ENG_DedicatedVersionName);
            return Environment.LoadStandardExtension(Name);
        }

        /// <summary>
        /// A module is external when it is installed outside the application's modules folder (in
        /// the user's modules or a folder registered for it) and was not registered as an internal
        /// module.
        /// </summary>
        public static bool IsExternalModule(string Name)
        {
            REXEnvironment Environment = REXEnvironment.Current ?? new REXEnvironment(REXConst.ENG_DedicatedVersionName);
            if (Environment.IsInternalModule(Name))
            {
                return false;
            }
            string Modules = Environment.GetPath(REXEnvironment.PathType.Modules);
            string Module = Environment.GetModulePath(REXEnvironment.PathType.Engine, Name);
            return !Module.StartsWith(Modules, System.StringComparison.OrdinalIgnoreCase);
        }

        public static string GetModuleImagePath(string Name, string ProductName, bool Small, bool Tooltip)
        {
            return GetModuleImagePath(Name, ProductName, Small ? "small" : "", false, Tooltip);
        }

        /// <summary>
        /// The module's image: &lt;module&gt;/Products/&lt;product&gt;/&lt;Name&gt;[_&lt;kind&gt;].png (or .bmp), else the same
        /// in the module's folder; "" when there is none. The tooltip image is only looked for with Tooltip.
        /// </summary>
        public static string GetModuleImagePath(string Name, string ProductName, string Kind, bool Small, bool Tooltip)
        {
            if (Kind == "tooltip" && !Tooltip)
            {
                return "";
            }
            REXEnvironment Environment = REXEnvironment.Current ?? new REXEnvironment(REXConst.ENG_DedicatedVersionName);
            string Folder = Environment.GetModulePath(REXEnvironment.PathType.Engine, Name);
            if (Folder == "")
            {
                return "";
            }
            string File = Name + (string.IsNullOrEmpty(Kind) ? "" : "_" + Kind) + (Small && Kind != "small" ? "_small" : "");
            foreach (string Place in new[] { System.IO.Path.Combine(Folder, "Products", ProductName), Folder })
            {
                foreach (string Extension in new[] { ".png", ".bmp" })
                {
                    string Path = System.IO.Path.Combine(Place, File + Extension);
                    if (System.IO.File.Exists(Path))
                    {
                        return Path;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// The module's icon (&lt;Name&gt;.ico in its product or module folder), in the small or large size;
        /// null when there is none.
        /// </summary>
        public static System.Drawing.Icon GetModuleIcon(string Name, string ProductName, bool Small)
        {
            REXEnvironment Environment = REXEnvironment.Current ?? new REXEnvironment(REXConst.ENG_DedicatedVersionName);
            string Folder = Environment.GetModulePath(REXEnvironment.PathType.Engine, Name);
            if (Folder == "")
            {
                return null;
            }
            foreach (string Place in new[] { System.IO.Path.Combine(Folder, "Products", ProductName), Folder })
            {
                string Path = System.IO.Path.Combine(Place, Name + ".ico");
                if (System.IO.File.Exists(Path))
                {
                    return new System.Drawing.Icon(Path, Small ? 16 : 32, Small ? 16 : 32);
                }
            }
            return null;
        }
    }
}
