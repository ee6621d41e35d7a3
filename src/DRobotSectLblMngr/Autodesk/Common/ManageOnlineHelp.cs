using System.IO;

namespace DRobotSectLblMngr.Autodesk.Common
{
    /// <summary>
    /// Finds the help page of a dialog: the page contexthelp/&lt;topic&gt;.htm of the help folder given to Init.
    /// </summary>
    internal class ManageOnlineHelp
    {
        private string strHelpFile = "";

        public ManageOnlineHelp()
        {
        }

        /// <summary>
        /// bLocalPathOnly asks for pages on disk only; the add-in registers no pages online, so its pages are always
        /// looked up on disk.
        /// </summary>
        public void Init(bool bLocalPathOnly, string helpFile)
        {
            strHelpFile = helpFile;
        }

        /// <summary>The page of the topic, or an empty string when the help folder has none.</summary>
        public string GetHelpFile(string helpTopic)
        {
            string page = Path.Combine(Path.Combine(strHelpFile, "contexthelp"), helpTopic + ".htm");
            return File.Exists(page) ? page : "";
        }
    }
}
