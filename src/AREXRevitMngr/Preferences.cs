/*
 * Opens the REX preferences through the package manager as a Revit external command and persists
 * regional settings around it. Execute builds a REX context and stores it and the Revit
 * application for the event handler. It subscribes manager_ManagerEvent and then calls
 * RunPreferences inside a "REX Preferences" transaction. Completion commits, and an exception from
 * RunPreferences rolls back and returns Failed. On Open the handler loads regional settings from
 * storage and falls back to their defaults when loading returns false; on Save it writes them.
 */
using System;

using REX.Common;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.ApplicationServices;

using Autodesk.REX.Framework;

using REX.AREXRevitMngr.Properties;
using REX.Common.Revit.Storage;

namespace REX.AREXRevitMngr
{
    //Define REX In_Place Transaction Mode and Regeneration Option
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    [Autodesk.Revit.Attributes.Journaling(Autodesk.Revit.Attributes.JournalingMode.NoCommandData)]
    //Set the Manager class interface
    public class Preferences : Autodesk.Revit.UI.IExternalCommand, Autodesk.REX.Framework.IREXManager, Autodesk.Revit.UI.IExternalCommandAvailability
    {
        //Get external application to the function
        private REX.Common.REXRevitContext RevitContext = null;
        private Autodesk.Revit.ApplicationServices.Application RevitApp;

        public Preferences()
        {
            REXSharedAssemblies.Initialize();
        }

        public string GetExtensionName(REXExtensionNameContext nameContext)
        {
            return "";
        }

        //Main interface method to implement, main entry point to the method
        public Autodesk.Revit.UI.Result Execute(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            // Only RunPreferences and the commit sit inside the try; context creation and event
            // subscription run before the transaction starts.
            using (new REX.Common.CultureRestore())
            {
                RevitContext = new REXRevitContext();
                REXContext context = (REXContext)RevitContext.Get(REXVersionControl.ENG_DedicatedVersionName, commandData.Application.Application.VersionName, commandData.Application.Application.Language, commandData, ref message, elements);

                // Assigned before RunPreferences because the event handler passes it to
                // storage.Setup.
                RevitApp = commandData.Application.Application;

                //create REX package manager
                REX.Manager.Manager REXManager = new REX.Manager.Manager();
                REXManager.ManagerEvent += new REXManagerHandler(manager_ManagerEvent);
                
                Autodesk.Revit.DB.Transaction trans = new Autodesk.Revit.DB.Transaction(commandData.Application.ActiveUIDocument.Document, "REX Preferences");
                trans.Start();
                try
                {
                    //run manager preferences
                    REXManager.RunPreferences(context);

                    trans.Commit();

                    return Autodesk.Revit.UI.Result.Succeeded;
                }
                catch
                {
                    trans.RollBack();
                    return Autodesk.Revit.UI.Result.Failed;
                }
            }
        }

        /// <summary>
        /// Unlike the Manager command's handler, an Open event whose LoadRegionalSettings call
        /// returns false resets RegionalSettings through LoadDefaults.
        /// </summary>
        private void manager_ManagerEvent(object sender, ref Autodesk.REX.Framework.REXManagerEventArgs e)
        {
            REXStorageGeneral storage = new REXStorageGeneral();
            storage.Setup(RevitApp);

            if (e.Type == REXManagerEventType.Save)
                storage.SaveRegionalSettings(RevitContext.Get().Engine.Preferences as IREXPreferences2);

            if (e.Type == REXManagerEventType.Open)
                if (!storage.LoadRegionalSettings(RevitContext.Get().Engine.Preferences as IREXPreferences2))
                    (RevitContext.Get().Engine.Preferences as IREXPreferences2).RegionalSettings.LoadDefaults();
        }

        public bool IsCommandAvailable(Autodesk.Revit.UI.UIApplication applicationData, Autodesk.Revit.DB.CategorySet selectedCategories)
        {
            // allow to call in any context - normal command line and API
            return true;
        }
    }
}
