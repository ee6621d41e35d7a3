/*
 * Exposes a COM entry that loads the product's Remover class from its AREX<name>Mngr.dll through
 * REXComponent and invokes its Execute method. The method receives whichever of the application
 * name, version name and application object it declares, and its result is discarded.
 */
using System;
using Autodesk.REX.Framework;

using System.Runtime.InteropServices;

namespace Autodesk.REX.Loader
{
    [Guid("18AE5EDB-9C60-4D69-AB31-3AF36F056F46")]
    [ComVisible(true)]
    public interface IRexRemover
    {
        [ComVisible(true)]
        void Remove(string ApplicationName, string VersionName, object Application);
    }

    [Guid("18AE5EDB-9C60-4D69-AB31-3AF36F056F46")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IRexRemover))]
    [ComVisible(true)]
    public class Remover : IRexRemover
    {
        [ComVisible(true)]
        public void Remove(string ApplicationName, string VersionName, object Application)
        {
            REXComponent.Execute(ApplicationName, VersionName, Application, "Remover", "Execute");
        }
    }
}
