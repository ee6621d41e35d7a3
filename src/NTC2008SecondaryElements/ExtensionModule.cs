/*
 * Starts the extension on its own. Run builds an interactive context in dialog mode with no host
 * product, loads the engine, then creates the Application and shows it.
 */
using System;
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.NTC2008SecondaryElements
{
    public class ExtensionModule
    {
        private Application AppRef;

        public Boolean
            Run()
        {
            try
            {
                AppRef = new Application();
                REXContext context = new REXContext();
                context.Control.Mode = REXMode.Dialog;                
                context.Control.ControlMode = Autodesk.REX.Framework.REXControlMode.Interactive;
                // With no product type, Extension.OnInitialize creates no Robot delegate, so its
                // forwarding calls do nothing.
                context.Product.Type = REXInterfaceType.None;
                REXEnvironment environment = new REXEnvironment(REX.Common.REXConst.ENG_DedicatedVersionName);
                if (environment.LoadEngine(ref context))
                {
                    if (AppRef.Create(ref context))
                    {
                        AppRef.Show();
                        return true;
                    }
                }
                // Reached when the engine fails to load or Create returns false; any exception is
                // also caught and reported as false.
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
