/*
 * Entry point a host calls through COM. Init picks a Loader subclass from the host name and
 * initializes it with the host root and window handle. Run, Extension and Dispose then forward to
 * that one loader. Each Integrator holds a single loader, so Init must come before the other
 * calls, which otherwise return an error code or null.
 */
using System;
using Autodesk.REX.Framework;

using System.Runtime.InteropServices;
using Microsoft.Win32;

using REX.Common;

namespace Autodesk.REX.Loader
{
    [ComVisible(true)]
    [Guid("C104DA28-99B9-44C2-BCAD-FF83AE9763F7")]
    public interface IRexLoader
    {
        int Init(ref object root, int appHWND, string appName);

        int Run(string name, string context);

        void Dispose();
    }

    [Guid("4B329B76-C7D5-4815-9179-503BFD032609")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IRexLoaderCOM))]
    [ComVisible(true)]
    public class Integrator : IRexLoaderCOM, IRexLoaderExCOM, IRexLoader, IRexLoaderEx
    {
        private Loader LoaderRef = null;

        /// <summary>
        /// Returns LoaderResults.Error for a null or empty name, otherwise the loader's Init
        /// result. A plain Loader has an empty Name, and every string starts with the empty string,
        /// so once one is chosen, later calls on this object return 0 without switching loaders.
        /// </summary>
        public int Init(ref object root, long appHWND, string appName)
        {
            if (appName == null || appName == "")
                return (int)LoaderResults.Error;

            if (LoaderRef != null)
            {
                // A loader already created for the same host prefix is kept and Init is not
                // repeated.
                if (appName.ToLower().StartsWith(LoaderRef.Name, StringComparison.Ordinal))
                    return 0;
            }

            // The prefix is matched at the start of the name, so an appName shorter than "galrivo"
            // falls through to the other branches; the remainder after the prefix becomes the
            // version name, e.g. "robot24" gives "24".
            if (appName.ToLower().StartsWith(AppNames.ASD, StringComparison.Ordinal))
            {
                LoaderRef = new ASD();
                LoaderRef.VersionName = appName.ToLower().Substring(AppNames.ASD.Length,
                                                                    appName.Length - AppNames.ASD.Length);
            }
            else if (appName.ToLower().StartsWith(AppNames.Robot, StringComparison.Ordinal))
            {
                LoaderRef = new Robot();
                LoaderRef.VersionName = appName.ToLower().Substring(AppNames.Robot.Length,
                                                                    appName.Length - AppNames.Robot.Length);
            }
            else if (appName.ToLower().StartsWith(AppNames.Common, StringComparison.Ordinal))
            {
                LoaderRef = new Loader();
                LoaderRef.VersionName = appName.ToLower().Substring(AppNames.Common.Length,
                                                                    appName.Length - AppNames.Common.Length);
            }
            else
            {
                // An unrecognized host name is split at its first digit, e.g. "abc12" gives an
                // EngineLoader named "abc" with version "12".
                char[] seps = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
                int index = appName.IndexOfAny(seps);
                LoaderRef = new Loader();
                // A name with no digit (index -1), or one whose first character is a digit (index
                // 0), falls back to a plain Loader.
                if (index > 0 && index < appName.Length)
                {
                    LoaderRef = new EngineLoader(appName.ToLower().Substring(0, index));
                    LoaderRef.VersionName = appName.ToLower().Substring(index, appName.Length - index);
                }
                else
                {
                    LoaderRef = new Loader();
                    // Math.Min keeps Substring in range when the name is shorter than "common",
                    // e.g. "abc" gives an empty version name.
                    LoaderRef.VersionName = appName.ToLower().Substring(Math.Min(AppNames.Common.Length, appName.Length));
                }
            }

            if (LoaderRef == null)
                return (int)LoaderResults.Error;
            else
                return LoaderRef.Init(ref root, appHWND, appName);
        }

        /// <summary>
        /// Returns a LoaderResults code or the loader's own negative context result; 0 means the
        /// module was created.
        /// </summary>
        public int Run(string name, string context)
        {
            if (LoaderRef == null)
                return (int)LoaderResults.Error;
            else
                return LoaderRef.Run(name, context);
        }

        public IRexExtensionCOM Extension(string name, string context)
        {
            if (LoaderRef == null)
                return null;
            else
                return LoaderRef.Extension(name, context);
        }


        #region IRexLoaderEx Members
        /// <summary>
        /// The int handle is widened to long and takes the same path as the long overload.
        /// </summary>
        public int Init(ref object root, int appHWND, string appName)
        {
            return Init(ref root, (long)appHWND, appName);
        }

        #endregion

        #region IRexLoader Members



        /// <summary>
        /// The loader is disposed but kept in LoaderRef, so a later Init with the same prefix
        /// reuses it.
        /// </summary>
        public void Dispose()
        {
            if (this.LoaderRef == null)
                return;
            this.LoaderRef.Dispose();
        }
        #endregion

        private REXGAC gac = new REXGAC("");
    }
}
