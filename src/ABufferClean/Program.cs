/*
 * Starts the cleanup dialog once the UI language and help path are settled. A lang=N argument is
 * saved under the current user's key and used; without one, the saved value is read. A nonzero
 * language loads culture resources before the main form runs. The help path comes from a
 * machine-wide registry value.
 */
using System;
using System.Windows.Forms;
using Autodesk.Common;
using Microsoft.Win32;

namespace Autodesk.Common.ABufferClean
{
	internal static class Program
	{	    
		static string OPTION_LANG = "lang";
		static string registryKeyInCurrentUser = RegistryConsts.Rsa + @"\ABufferClean";	

		static string   helpFilePath = "";
		public static string HelpFilePath
		{
			get
			{
				return helpFilePath;
			}
		}
		static int    lang = -1;

		public static short HelpLang
		{
			get
			{
				return (short)lang;
			}
		}

		[STAThread]
		static void Main(string[] args)
		{
			InitLang(args);
			InitHelpFilePath();

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Resources.Dialogs.MainForm());
		}

		private static void InitLang(string[] args)
		{
			lang = GetLangFromCmdLine(args);
			// Zero means no language was given, so lang=0 on the command line falls back to the
			// saved value.
			if (lang != 0){
				SetLangToReg(lang);
			} else {
				lang = GetLangFromReg();
			}
			if (lang != 0) {
				AResourcesControlCultureManager.Get(lang);
			}
		}

		private static void InitHelpFilePath()
		{				
			try
			{
				RegistryKey keyHelp = Registry.LocalMachine.OpenSubKey(RegistryConsts.Rsa, false);
				object oPath;
				const string PATH_NAME = "BaseHelpDiscURL";
				oPath = keyHelp.GetValue(PATH_NAME);
				if (oPath != null)
				{		
					helpFilePath = (string)oPath;
					// Leading spaces and double quotes are stripped, and trailing backslashes as
					// well, so "C:\Help\" with its quotes becomes C:\Help. Any failure, such as a
					// missing key, leaves the path empty.
					helpFilePath = helpFilePath.TrimStart(new char[]{' ', '\x0022'});
					helpFilePath = helpFilePath.TrimEnd(new char[]{' ', '\x0022', '\x005c'});					
				}
				keyHelp.Close(); 
			}
			catch (Exception){}
		}

		private static void SetLangToReg(int lang)
		{
			Registry.CurrentUser.CreateSubKey(registryKeyInCurrentUser).SetValue(OPTION_LANG, lang);
		}

		private static int GetLangFromReg() 
		{		
			return Convert.ToInt32(Registry.CurrentUser.CreateSubKey(registryKeyInCurrentUser).GetValue(OPTION_LANG, 0));
		}

		private static int GetLangFromCmdLine(string[] args)
		{
			foreach (string strArg in args){
				string[] strOption = strArg.Split(new char[]{'='}, 2);

				// The option name is case-sensitive and the first match wins; a non-numeric value
				// makes Convert.ToInt32 throw.
				if ((strOption.Length == 2)  &&(strOption[0] == OPTION_LANG)) {
					return Convert.ToInt32(strOption[1]);
				}
			}
			return 0;
		}

	}
}
