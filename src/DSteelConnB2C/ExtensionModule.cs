/*
 * Starts the plugin as a standalone form: Run builds an Application and a context set for
 * standalone, 2D, parentless use, then loads the engine and creates and shows the application. Any
 * failed step or exception gives false.
 */
using System;
using REX.Common;

namespace REX.DSteelConnB2C
{
    /// <summary>
    /// B2C Standalone Plugin 進入點。
    /// </summary>
    public class ExtensionModule
    {
        /// <summary>
        /// Replaced with a new Application on every Run call.
        /// </summary>
        private Application AppRef;

        /// <summary>
        /// 執行本模組
        /// </summary>
        public bool Run()
        {
            try
            {
                AppRef = new Application();

                var RexContext = new Autodesk.REX.Framework.REXContext();
                RexContext.Control.Mode = Autodesk.REX.Framework.REXMode.Standalone;
                RexContext.Control.ControlMode = Autodesk.REX.Framework.REXControlMode.StandAloneForm;
                RexContext.Product.Type = Autodesk.REX.Framework.REXInterfaceType.V2D;
                RexContext.Control.Parent = null;

                var pEnv = new Autodesk.REX.Framework.REXEnvironment(REXConst.ENG_DedicatedVersionName);
                // Create runs only after LoadEngine succeeds; both receive the context by
                // reference.
                if (pEnv.LoadEngine(ref RexContext) && AppRef.Create(ref RexContext))
                {
                    AppRef.Show();
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                // The exception is discarded, so callers see only false.
                return false;
            }
        }
    }
}
