/*
 * Declares the host-name prefixes that Integrator matches to pick a loader, and a COM-visible
 * proxy that stores whatever object a COM client assigns to ApplicationObject and hands it back
 * unchanged.
 */
using System;

using Autodesk.REX.Framework;

using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Autodesk.REX.Loader
{
    /// <summary>
    /// Prefixes are compared against the lower-cased host name, so they are kept in lower case.
    /// </summary>
    internal struct AppNames
    {
        public const string Common = "common";
        public const string ASD = "galrivo";
        public const string Robot = "robot";
    }

    [ComVisible(true)]
    [Guid("16CD9108-F3C5-4555-AC4A-8E5BC4AC8482")]
    public interface IRexApplicationProxy
    {
        object ApplicationObject { get; set; }
    }

    [Guid("149EB29D-6AB3-419A-A756-BF9A865DD8C0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IRexApplicationProxy))]
    [ComVisible(true)]
    public class ApplicationProxy : IRexApplicationProxy
    {
        private object AppObjRef = null;

        public object ApplicationObject
        {
            get { return AppObjRef; }
            set { AppObjRef = value; }
        }
    }
}
