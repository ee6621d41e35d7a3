/*
 * Starts the extension as a standalone dialog. Run builds the Application, sets a REXContext for
 * dialog mode with no host product, loads the engine, then creates and shows the window. It
 * returns true only if every step succeeds; any exception returns false.
 */
using System;

using Autodesk.REX.Framework;

namespace REX.DM2008SteelMembersDefinition
{
	public class ExtensionModule
	{
		// Local references
		Application	AppRef;

        public bool Run()
		{
            try
			{
				AppRef = new Application();

				REXContext Context = new REXContext();
				Context.Control.Mode = REXMode.Dialog;
				Context.Control.ControlMode = REXControlMode.Dialog;
				Context.Product.Type = REXInterfaceType.NoProduct;

				REXEnvironment Env = new REXEnvironment("2012");
				// The && means Create runs only after LoadEngine has returned true with the same
				// context.
				if (Env.LoadEngine(ref Context) && AppRef.Create(ref Context))
				{
					AppRef.Show();
					return true;   
				}

				return false;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
