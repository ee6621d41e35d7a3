/*
 * Lets a host show the product's manager or list its extensions. Both calls load the
 * product-specific manager class through REXComponent. Extensions also initializes one Integrator
 * for the host and wraps each listed module so that it can be run through that Integrator.
 */
using System;
using System.Collections.Generic;
using Autodesk.REX.Framework;

using System.Runtime.InteropServices;


using Microsoft.Win32;



using System.Resources;

using REX.Common;

namespace Autodesk.REX.Loader
{
    [Guid("961EE1A5-AB76-44DD-AA70-37932DE1D165")]
    [ComVisible(true)] 
    public interface IRexManager
    {
        [ComVisible(true)]
        void Show(string ApplicationName, string VersionName, object Application);
    }

    [Guid("961EE1A5-AB76-44DD-AA70-37932DE1D165")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IRexManager))]
    [ComVisible(true)]
    public class Manager : IRexManager, IRexManagerEx
    {
        [ComVisible(true)]
        public void Show(string ApplicationName, string VersionName, object Application)
        {
            REXComponent.Execute(ApplicationName, VersionName, Application, "Manager", "Execute");
        }

        [ComVisible(true)]
        public object[] Extensions(string ApplicationName, string VersionName, object Application)
        {
            REXContext ctx = null;
            List<IREXExtensionModule> execList =
                REXComponent.Extensions(ApplicationName, VersionName, Application, "Manager", "Extensions",
                ref ctx);

            if (execList != null && execList.Count > 0)
            {
                // The parent window handle comes from the REX_Parent entry of the context the
                // manager class returned, read as an int or an IntPtr; any other value, or a
                // missing entry, leaves 0.
                int Handle = 0;
                if (ctx != null)
                {
                    if (ctx.Control.References.ContainsKey("REX_Parent"))
                    {
                        if (ctx.Control.References["REX_Parent"] is int)
                            Handle = (int)ctx.Control.References["REX_Parent"];
                        if (ctx.Control.References["REX_Parent"] is IntPtr)
                        {
                            Handle = ((IntPtr)ctx.Control.References["REX_Parent"]).ToInt32();
                        }
                    }
                }
                Integrator i = new Integrator();
                object root = Application;
                // The host name is rebuilt by joining the two strings, e.g. "robot" and "24" give
                // "robot24", so Integrator picks the Robot loader with version "24".
                i.Init(ref root, Handle, (ApplicationName + VersionName));

                List<object> retList = new List<object>();
                foreach (IREXExtensionModule ext in execList)
                    retList.Add(new ExtensionModule(ext, i));

                return retList.ToArray();
            }

            // A null or empty module list returns null, and no Integrator is created.
            return null;
        }

        private REXGAC gac = new REXGAC("");
    }
}
