/*
 * Starts the extension on its own. Run builds an Application and a dialog-mode context with no
 * host product, loads the REX engine, and then creates and shows the application. Run returns
 * false on any failed step or exception.
 */
using System;
using REX.Common;
using REX.DM2008SteelMembersCodeParameters.Resources.Strings;
using DM2008Steel.DM2008GlobalFunctions;
using Autodesk.REX.Framework;

namespace REX.DM2008SteelMembersCodeParameters
{
    public class ExtensionModule
    {
        private Application AppRef;

        public Boolean Run()
        {
            try
            {
                // Create Extension Application.
                AppRef = new Application();

                // New Context.
                REXContext context = new REXContext();

                // Set Control Mode.
                context.Control.Mode = REXMode.Dialog;
                context.Control.ControlMode = REXControlMode.Dialog;
                context.Product.Type = REXInterfaceType.NoProduct;

                // Get Environment.
                REXEnvironment rexEnvironment = new REXEnvironment("2012");


                // Load REX Engine in Robot trhow the context.
                if (rexEnvironment.LoadEngine(ref context))
                {
                    // Create Application.
                    if (AppRef.Create(ref context))
                    {
                        // Show Extension Module.
                        AppRef.Show();
                        // True is returned only when both the engine load and Create succeed.
                        return true;
                    }
                }

                return false;
            }
            catch (Exception)
            {
                // Exceptions from any step are swallowed, so callers see only false.
                return false;
            }
        }
    }
}
