using Autodesk.REX.Framework;
using REX.Common;
using System;

namespace REX.DSteelConnColumnC
{
    /// <summary>
    /// Starts the module as a standalone interactive dialog, not coupled to a host product.
    /// </summary>
    public class ExtensionModule
    {
        /// <summary>
        /// Reference to the application
        /// </summary>
        private Application AppRef;

        /// <summary>
        /// Run method: opens a main dialog - the executable version
        /// </summary>
        public bool Run()
        {
            // Any failure while loading the engine or creating the application is reported only as
            // false, with the exception dropped.
            try
            {
                // Creates an application object
                AppRef = new Application();
                // Creates a context structure
                REXContext C = new REXContext();
                // Forms an application context - Module mode, interactive control, no product coupling
                C.Control.Mode = REXMode.Module;
                C.Control.ControlMode = REXControlMode.Interactive;
                // With no product type, the FEM-only branches in Extension are skipped, so the
                // Robot factory and code-dependent pages are never created.
                C.Product.Type = REXInterfaceType.None;
                // Clears the parent window reference
                C.Control.Parent = null;
                // Loads the module code and starts the module
                if (new REXEnvironment(REXConst.ENG_DedicatedVersionName).LoadEngine(ref C))
                    if (AppRef.Create(ref C))
                    {
                        // Show is reached only when both the engine load and Create succeed.
                        AppRef.Show();
                        return true;
                    }
                // Exit
                return false;
            }
            catch (Exception)
            {
                // Exit
                return false;
            }
        }
    }
}
