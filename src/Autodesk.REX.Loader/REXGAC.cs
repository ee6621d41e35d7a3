using System;
using System.Reflection;

using Autodesk.REX.Framework;

namespace Autodesk.REX.Loader
{
    /// <summary>
    /// Lets the loader, which the hosts create from their own folder, find the framework's
    /// assemblies: once it is created, a reference the runtime cannot resolve is looked up in the
    /// engine folders of the given version ("" is this generation's version).
    /// </summary>
    class REXGAC
    {
        private string VersionName;

        public REXGAC(string VersionName)
        {
            this.VersionName = VersionName;
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
        }

        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            return REXAssemblies.Resolve(sender, args, VersionName, Assembly.GetExecutingAssembly());
        }
    }
}
