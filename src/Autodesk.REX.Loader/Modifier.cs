/*
 * Exposes a COM entry that loads the product's Modifier class from its AREX<name>Mngr.dll through
 * REXComponent and invokes its Execute method. The method receives whichever of the application
 * name, version name and application object it declares, and its result is discarded.
 */
using System;
using Autodesk.REX.Framework;

using System.Runtime.InteropServices;

namespace Autodesk.REX.Loader
{
    [Guid("B99A9CFB-8AA3-4FD6-81D5-8E10D6E2067A")]
    [ComVisible(true)]
    public interface IRexModifier
    {
        [ComVisible(true)]
        void Modify(string ApplicationName, string VersionName, object Application);
    }

    [Guid("B99A9CFB-8AA3-4FD6-81D5-8E10D6E2067A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IRexModifier))]
    [ComVisible(true)]
    public class Modifier : IRexModifier
    {
        [ComVisible(true)]
        public void Modify(string ApplicationName, string VersionName, object Application)
        {
            REXComponent.Execute(ApplicationName, VersionName, Application, "Modifier", "Execute");
        }
    }
}
