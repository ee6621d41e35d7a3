using System;
using System.Runtime.InteropServices;

namespace Autodesk.Common.ABufferClean
{
	/// <summary>
	/// Summary description for ManageOnlineHelp.
	/// </summary>
	internal class ManageOnlineHelp
	{
		/// <summary>
		/// The returned flag only decides between online and local help links.
		/// </summary>
		[DllImport("WININET", CharSet=CharSet.Auto)]
		private static extern bool InternetGetConnectedState(ref InternetConnectionState lpdwFlags, Int32 dwReserved);    
		protected bool    m_bIsConnectedToInternet;
		protected string  strHelpFile;

		private enum InternetConnectionState : int
		{
			INTERNET_CONNECTION_MODEM            = 0x01,
			INTERNET_CONNECTION_LAN              = 0x02,
			INTERNET_CONNECTION_PROXY            = 0x04,
			INTERNET_RAS_INSTALLED               = 0x10,
			INTERNET_CONNECTION_OFFLINE          = 0x20,
			INTERNET_CONNECTION_CONFIGURED       = 0x40,
			} ;


		public ManageOnlineHelp(bool bLocalPathOnly)
		{
			if (bLocalPathOnly)
				m_bIsConnectedToInternet = false;
			else
			{
				InternetConnectionState connState = 0;
				m_bIsConnectedToInternet = InternetGetConnectedState(ref connState, 0);
			}

			//only for localhost or local disk
			strHelpFile = Program.HelpFilePath;
		}

		
		/// <summary>
		/// An empty topic always gives the local landing page, even when online.
		/// </summary>
		public string getHelpFile(string helpTopic)		
		{
			string strHelpTopic;
			if(helpTopic.Length > 0)		
			{	// we need to generate a link to the specific topic

				//if it is connected to the Internet, use the default http link
				if (m_bIsConnectedToInternet == true)
				{
					int nMajorVersion = int.Parse(TextIDs.MajorVersion);
					// Maps the product major version to the year used in the help URL, e.g. 40
					// gives 2027.
					nMajorVersion += 1987;
					strHelpTopic = "http://www.autodesk.com/rsapro-help-"+ nMajorVersion.ToString() +"-enu";
					strHelpTopic += "?";
					strHelpTopic += "contextId=";
					strHelpTopic += helpTopic;
				}
				else
				{
					//only for localhost or local disk	
					strHelpTopic = strHelpFile;
					// Assumes HelpFilePath has had its trailing backslash removed, as done in
					// Program.
					strHelpTopic =  strHelpTopic + "\\contexthelp\\" + helpTopic + ".htm";
				}
			}		
			else
			{
				//only for localhost or local disk
				strHelpTopic = strHelpFile;
				strHelpTopic += "/landing.html";
			}
			return strHelpTopic;
		}				

	}
}
