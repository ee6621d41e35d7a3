/*
 * Builds the help location for a topic, choosing either an online address or a local file path.
 * The constructor decides once whether online help applies. Unless only local paths are wanted, it
 * does this by asking WinINet for the connection state. It also copies the base path from
 * ACalcRMngrApplication.HelpFilePath, so it should be created after Main has initialized that
 * path.
 */
using Autodesk.Common;
using System.Runtime.InteropServices;

namespace ACalcRMngr
{
    class ManageOnlineHelp
    {
        /// <summary>
        /// Flag values WinINet can report; only the boolean result of the call is used here.
        /// </summary>
        private enum InternetConnectionState : int
        {
            INTERNET_CONNECTION_MODEM = 1,
            INTERNET_CONNECTION_LAN = 2,
            INTERNET_CONNECTION_PROXY = 4,
            INTERNET_RAS_INSTALLED = 16,
            INTERNET_CONNECTION_OFFLINE = 32,
            INTERNET_CONNECTION_CONFIGURED = 64
        }

        [DllImport("WININET", CharSet = CharSet.Auto)]
        private static extern bool InternetGetConnectedState(
                                    ref InternetConnectionState
                                        lpdwFlags,
                                    int dwReserved);

        protected bool m_bIsConnectedToInternet;
        protected string strHelpFile;

        public ManageOnlineHelp(bool bLocalPathOnly)
        {
            if (bLocalPathOnly)
            {
                m_bIsConnectedToInternet = false;
            }
            else
            {
                InternetConnectionState ics = 0;
                m_bIsConnectedToInternet = InternetGetConnectedState(ref ics, 0);
            }

            strHelpFile = ACalcRMngrApplication.HelpFilePath;
        }

        /// <summary>
        /// helpTopic must not be null. An empty topic always gives the local landing page.
        /// Otherwise, when offline, base "H" and topic "abc" give "H\contexthelp\abc.htm".
        /// </summary>
        public string getHelpFile(string helpTopic)
        {
            string file_path;
            if (helpTopic.Length > 0)
            {
                if (m_bIsConnectedToInternet)
                {
                    //generate the internet path
                    int ver = int.Parse(ROFileProperties.Major);
                    // Major "40" plus 1987 puts 2027 into the address.
                    ver += 1987;
                    file_path = @"http://help.example/rsapro-help-" + ver + @"-enu";
                    file_path += "?";
                    file_path += "contextId=";
                    file_path += helpTopic;
                }
                else
                {
                    //generate local help path
                    file_path = this.strHelpFile;
                    file_path += @"\contexthelp\" + helpTopic + ".htm";
                }
            }
            else
            {
                //generate local help path
                file_path = this.strHelpFile;
                file_path += "/landing.html";
            }
            return file_path;
        }
    }
}
