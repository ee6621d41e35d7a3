/*
 * Runs the REX package manager as a Revit external command inside one manual transaction named
 * "REX Manager". Execute builds a REX context from the command data and keeps the context and the
 * Revit application in fields. It then subscribes manager_ManagerEvent and runs the manager. A
 * Cancel result or any exception rolls the transaction back and reports Failed, and every other
 * result commits. The event handler reads both fields to save or load regional settings through
 * REXStorageGeneral, so Execute assigns them before Run.
 */
using System;

using REX.Common;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.ApplicationServices;

using Autodesk.REX.Framework;

using REX.Common.Revit.Storage;

namespace REX.AREXRevitMngr
{
    //Define REX In_Place Transaction Mode and Regeneration Option
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    //Set the Manager class interface
    public class Manager : Autodesk.Revit.UI.IExternalCommand, Autodesk.REX.Framework.IREXManager, Autodesk.Revit.UI.IExternalCommandAvailability
    {
        //Get external application to the function
        private REX.Common.REXRevitContext RevitContext = null;
        /// <summary>
        /// Kept so that manager_ManagerEvent can set up storage against the same Revit application
        /// that Execute received.
        /// </summary>
        private Autodesk.Revit.ApplicationServices.Application RevitApp;

        public Manager()
        {
            // Runs when the command object is created, so it comes before any REX work in Execute.
            REXSharedAssemblies.Initialize();
        }

        //Main interface method to implement, main entry point to the method
        public Autodesk.Revit.UI.Result Execute(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            // set transaction
            Autodesk.Revit.DB.Transaction trans = new Autodesk.Revit.DB.Transaction(commandData.Application.ActiveUIDocument.Document, "REX Manager");
            // The culture scope wraps the whole try/catch, so it is disposed after a commit, a
            // rollback or a logged exception alike.
            using (new REX.Common.CultureRestore())
            {
                try
                {
                    trans.Start();

                    RevitContext = new REXRevitContext();
                    REXContext context = (REXContext)RevitContext.Get(REXVersionControl.ENG_DedicatedVersionName, commandData.Application.Application.VersionName, 
                        commandData.Application.Application.Language, commandData, ref message, elements);
                    // Assigned before the manager runs because manager_ManagerEvent passes this
                    // value to storage.Setup.
                    RevitApp = commandData.Application.Application;

                    //create REX package manager
                    REX.Manager.Manager REXManager = new REX.Manager.Manager();
                    REXManager.ManagerEvent += new REXManagerHandler(manager_ManagerEvent);

                    //run manager
                    REXResultType retType = REXManager.Run(context);

                    // Only Cancel counts as failure here; any other result type commits the
                    // transaction and reports Succeeded.
                    if (retType == REXResultType.Cancel)
                    {
                        string messageRet;
                        // A non-empty "Message" entry in the product data replaces the message
                        // returned to Revit; a missing, null or empty entry leaves the caller's
                        // message as it was passed in.
                        context.Product.Data.TryGetValue("Message", out messageRet);
                        if (messageRet != null && messageRet != "")
                        {
                            message = messageRet;
                        }

                        trans.RollBack();

                        return Autodesk.Revit.UI.Result.Failed;
                    }
                    else
                    {
                        trans.Commit();

                        return Autodesk.Revit.UI.Result.Succeeded;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged at ERROR level in the CRITICAL category, then the
                    // transaction is rolled back and Revit gets Failed.
                    REX.Common.REXLogger.Log(REX.Common.REXLogger.Level.ERROR, "Manager exception catched: " + ex.Message, REX.Common.REXLogger.LogCategory.CRITICAL);

                    trans.RollBack();
                    return Autodesk.Revit.UI.Result.Failed;
                }
            }
        }

        /// <summary>
        /// Creates a fresh REXStorageGeneral for each event. A Save event writes the engine's
        /// regional settings, an Open event reads them back, and other event types do nothing. The
        /// preferences are cast with as, so an object that is not IREXPreferences2 arrives as null.
        /// </summary>
        private void manager_ManagerEvent(object sender, ref Autodesk.REX.Framework.REXManagerEventArgs e)
        {
            REXStorageGeneral storage = new REXStorageGeneral();
            storage.Setup(RevitApp);

            if (e.Type == REXManagerEventType.Save)
                storage.SaveRegionalSettings(RevitContext.Get().Engine.Preferences as IREXPreferences2);

            if (e.Type == REXManagerEventType.Open)
                storage.LoadRegionalSettings(RevitContext.Get().Engine.Preferences as IREXPreferences2);
        }

        public bool IsCommandAvailable(Autodesk.Revit.UI.UIApplication applicationData, Autodesk.Revit.DB.CategorySet selectedCategories)
        {
            // allow to call in any context - normal command line and API
            return true;
        }
    }
}
