using System;
using System.IO;
using System.Reflection;

using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// Lets a host add-in find the framework's shared libraries: an assembly the runtime can't
    /// resolve is looked for in the framework's assembly cache and engine folders. Set up once a
    /// process.
    /// </summary>
    public static class REXSharedAssemblies
    {
        static bool Initialized;

        public static void Initialize()
        {
            if (Initialized) return;
            Initialized = true;
            AppDomain.CurrentDomain.AssemblyResolve += Resolve;
        }

        static Assembly Resolve(object sender, ResolveEventArgs args)
        {
            string FileName = new AssemblyName(args.Name).Name + ".dll";
            REXEnvironment Env = REXEnvironment.Current ?? new REXEnvironment(REXConst.ENG_DedicatedVersionName);
            foreach (REXEnvironment.PathType Type in new[] { REXEnvironment.PathType.AssemblyCache, REXEnvironment.PathType.Engine })
            {
                string Folder = Env.GetPath(Type);
                if (Folder != "" && File.Exists(Path.Combine(Folder, FileName)))
                {
                    return Assembly.LoadFrom(Path.Combine(Folder, FileName));
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Checks what the framework needs installed.
    /// </summary>
    public static class REXDependency
    {
        /// <summary>
        /// The shared libraries of the framework are in the assembly cache folder.
        /// </summary>
        public static bool CheckSystem(string AssemblyCachePath)
        {
            if (string.IsNullOrEmpty(AssemblyCachePath) || !Directory.Exists(AssemblyCachePath)) return false;
            foreach (string Name in new[] { "REX.Common.dll", "Autodesk.Common.dll" })
            {
                if (!File.Exists(Path.Combine(AssemblyCachePath, Name))) return false;
            }
            return true;
        }
    }
}
