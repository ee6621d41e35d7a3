using System;
using System.Windows.Forms;
using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// Helpers shared by the framework's windows and settings.
    /// </summary>
    public static class REXLibrary
    {
        /// <summary>
        /// The host's window as the owner of the extension's windows: the context's parent when it is
        /// a window or a window handle; null when the host gave none.
        /// </summary>
        public static IWin32Window GetMainWindowForParent(REXContext Context)
        {
            if (Context == null)
            {
                return null;
            }
            object Parent = Context.Control.Parent;
            if (Parent is IWin32Window)
            {
                return (IWin32Window)Parent;
            }
            if (Parent is IntPtr && (IntPtr)Parent != IntPtr.Zero)
            {
                return Control.FromHandle((IntPtr)Parent) ?? (IWin32Window)new HWnd((IntPtr)Parent);
            }
            return null;
        }

        /// <summary>
        /// The architecture of this process as the settings files name it: "x86" or "x64".
        /// </summary>
        public static string GetProcessArchitecture()
        {
            return (Environment.Is64BitProcess ? REXEnums.ProcessArchitecture.x64 : REXEnums.ProcessArchitecture.x86).ToString();
        }
    }
}
