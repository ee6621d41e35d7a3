// Stands in for the native HTML Help interop library (HelpInterop) that 036's preferences window calls:
// the help file is handed to the help viewer of WinForms.
using System;
using System.Windows.Forms;

namespace HelpInterop
{
    /// <summary>
    /// The HTML Help calls of the preferences windows: the help file is handed to the help viewer
    /// of WinForms, owned by the calling window.
    /// </summary>
    public static class HHInterop
    {
        public static void HtmlHelp_DisplayTOC(int hwndCaller, string pszFile)
        {
            Help.ShowHelp(Control.FromHandle(new IntPtr(hwndCaller)), pszFile, HelpNavigator.TableOfContents);
        }
    }
}
