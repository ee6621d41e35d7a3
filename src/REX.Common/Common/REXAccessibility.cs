using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// Where a module is installed.
    /// </summary>
    public static class REXAccessibility
    {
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
    }
}
