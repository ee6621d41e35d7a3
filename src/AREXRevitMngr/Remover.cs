/*
 * Runs the REX remover as a Revit external command inside a manual "REX Remover" transaction and
 * preselects the extensions attached to the current selection. Execute builds a REX context and
 * reads extension ids from the selected elements through REXStorageGeneral. It filters out ids
 * registered as disabled modules and passes the remaining ids to REX.Manager.Remover before
 * running it. Finishing Run commits; any exception rolls back and returns Failed.
 */
using System;
using System.Collections.Generic;

using REX.Common;
using Autodesk.Revit.Attributes;

using Autodesk.REX.Framework;
using Autodesk.Revit.ApplicationServices;
using REX.Common.Revit.Storage;
using REX.ApplicationServices;

namespace REX.AREXRevitMngr
{
    //Define REX In_Place Transaction Mode and Regeneration Option
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    [Autodesk.Revit.Attributes.Journaling(Autodesk.Revit.Attributes.JournalingMode.NoCommandData)]

    //Set the Manager class interface
    public class Remover : Autodesk.Revit.UI.IExternalCommand, Autodesk.REX.Framework.IREXManager, Autodesk.Revit.UI.IExternalCommandAvailability
    {
        //Get external application to the function
        private REX.Common.REXRevitContext RevitContext = null;

        public Remover()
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
            // Declared outside the try so the catch can roll it back; Start is called before the
            // culture scope is entered.
            Autodesk.Revit.DB.Transaction trans = new Autodesk.Revit.DB.Transaction(commandData.Application.ActiveUIDocument.Document, "REX Remover");
            try
            {
                trans.Start();

                using (new REX.Common.CultureRestore())
                {
                    RevitContext = new REXRevitContext();
                    REXContext context = (REXContext)RevitContext.Get(REXVersionControl.ENG_DedicatedVersionName, commandData.Application.Application.VersionName, commandData.Application.Application.Language, commandData, ref message, elements);

                    // selected module will be suggested in the remover
                    string[] modules = null;
                    // Set when elements are selected yet none carries an extension id; the single
                    // empty id then reaches the remover without filtering.
                    bool selectionWithoutModule = false;
                    REXStorageGeneral storage = new REXStorageGeneral();
                    storage.Setup(commandData.Application.Application);
                    modules = storage.GetExtensionsIdFromSelection();
                    // Only a non-empty selection triggers the fallback; with nothing selected, a
                    // null id list stays null and Modules keeps its initial value.
                    if (commandData.Application.ActiveUIDocument.Selection.GetElementIds().Count > 0)
                    {
                        if (modules == null || modules.Length == 0)
                        {
                            modules = new string[] { "" };
                            selectionWithoutModule = true;
                        }
                    }

                    // remove disabled modules from list of modules
                    if (modules != null && !selectionWithoutModule)
                    {
                        List<string> modulesFiltered = new List<string>(modules);
                        // Iterates from the end so that each removal keeps the remaining lower
                        // indices valid. Ids compare case-insensitively against the
                        // DisabledModules keys, so {"X","y"} with the key "Y" gives {"X"}.
                        for (int i = modulesFiltered.Count - 1; i >= 0; i--)
                        {
                            foreach (string item in REXApplicationService.DisabledModules.Keys)
                            {
                                if (String.Compare(item, modulesFiltered[i], true) == 0)
                                {
                                    modulesFiltered.RemoveAt(i);
                                    // Leaves the key loop at once because index i no longer holds
                                    // the entry being tested.
                                    break;
                                }
                            }
                        }
                        // The filtered array may be empty if every id was disabled, and it is
                        // still handed to the remover as an empty list.
                        modules = modulesFiltered.ToArray();
                    }

                    //create REX package manager
                    REX.Manager.Remover REXRemover = new REX.Manager.Remover();

                    // init by selection by default, otherwise init by module names
                    if (modules != null)
                        REXRemover.Modules = new List<string>(modules);

                    //run manager
                    REXRemover.Run(context);

                    // The outcome of Run is not checked; only an exception leads to a rollback.
                    trans.Commit();

                    return Autodesk.Revit.UI.Result.Succeeded;
                }
            }
            catch
            {
                trans.RollBack();
                return Autodesk.Revit.UI.Result.Failed;
            }
        }

        public bool IsCommandAvailable(Autodesk.Revit.UI.UIApplication applicationData, Autodesk.Revit.DB.CategorySet selectedCategories)
        {
            // allow to call in any context - normal command line and API
            return true;
        }
    }
}
