/*
 * Starts the extension standalone. It builds an Application and a dialog-mode context with no host
 * product, loads the REX engine for environment "2012", then creates and shows the application.
 * Returns false when loading or creation fails or anything throws.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DM2008ConcentricBracings
{
	public class ExtensionModule
	{
		Application AppRef = null;

		public Boolean Run()
		{
			try
			{
				AppRef = new Application();

				REXContext Context = new REXContext();
				Context.Control.Mode = REXMode.Dialog;
				Context.Control.ControlMode = REXControlMode.Dialog;
				Context.Product.Type = REXInterfaceType.NoProduct;

				REXEnvironment TestEnv = new REXEnvironment("2012");
				// Create runs only if the engine loaded, because && stops at the first false.
				if (TestEnv.LoadEngine(ref Context) && AppRef.Create(ref Context))
				{
					AppRef.Show();
					return true;
				}
				else return false;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
