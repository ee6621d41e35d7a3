/*
 * Starts the extension as a dialog inside Robot: Run creates the Application, fills a context,
 * loads the REX engine, creates the module and shows it. Each step runs only when the one before
 * succeeded, and any failure or exception returns false instead of throwing.
 */
using Autodesk.REX.Framework;
using REX.Common;
using System;

namespace REX.DM2008EccentricBracings
{
    public class ExtensionModule
    {
        Application AppRef;

        #region REX manager
        public bool Run()
        {
            try
            {


                AppRef = new Application();


                //carico REXContext
                REXContext Context = new REXContext();
                Context.Control.Mode = REXMode.Dialog;
                Context.Control.ControlMode = REXControlMode.Dialog;
                Context.Product.Type = REXInterfaceType.Robot;

                REXEnvironment Env = new REXEnvironment("2012");
                if (Env.LoadEngine(ref Context) == false)
                    return false;

                //carico il modulo
                if (AppRef.Create(ref Context) == false)
                    return false;

                AppRef.Show();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion
    }
}
