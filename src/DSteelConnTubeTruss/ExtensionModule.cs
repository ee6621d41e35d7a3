/*
 * Starts the module on its own for debugging. It creates an Application, loads the REX engine into
 * a develop-mode context with the framework product type and no parent window, then creates and
 * shows the application. Returns true only when the engine loads and Create succeeds; any failed
 * step or thrown exception gives false.
 */
using REX.Common;
using Autodesk.REX.Framework;
using System;

namespace REX.DSteelConnTubeTruss
{
    /// <summary>
    /// Module for programmer debug
    /// </summary>
    public class ExtensionModule
    {
        private Application AppRef;

        public bool Run()
        {
            try
            {
                AppRef = new Application();

                REXContext context = new REXContext();

                context.Control.Mode = REXMode.Develop;
                context.Control.ControlMode = REXControlMode.Develop;
                context.Product.Type = (REXInterfaceType)REXProductType.Framework;
                context.Control.Parent = null;
                
                REXEnvironment environment = new REXEnvironment(Common.REXConst.ENG_DedicatedVersionName);

                bool engineLoaded = environment.LoadEngine(ref context);

                if (engineLoaded && AppRef.Create(ref context))
                {
                    AppRef.Show();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
