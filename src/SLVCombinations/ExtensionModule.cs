/*
 * Starts the application on its own, with no host product. It builds a dialog-mode context, loads
 * the REX engine, creates the application and shows it, returning false on failure or on any
 * exception.
 */
using System;
using Autodesk.REX.Framework;
using System.Windows.Forms;

namespace REX.SLVCombinations
{
    public class ExtensionModule
    {
        Application AppRef;

        public bool Run()
        {
            try
            {
                AppRef = new Application();

                REXContext Context = new REXContext();
                Context.Control.Mode = REXMode.Dialog;
                Context.Control.ControlMode = REXControlMode.Dialog;
                Context.Product.Type = REXInterfaceType.NoProduct;

                // Because of &&, Create runs only after LoadEngine succeeds.
                if (new REXEnvironment("2012").LoadEngine(ref Context) && AppRef.Create(ref Context))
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
