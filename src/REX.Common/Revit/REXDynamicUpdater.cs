using System.Collections.Generic;
using Autodesk.REX.Framework;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace REX.Common.Revit
{
    /// <summary>
    /// The framework's dynamic update in the BIM host: registered with the host, it is told which elements a committed
    /// change touched; each module that generated something on one of them (its id among the element's modules) is started without windows in its update run
    /// ("OperationUpdate", the changes in the context's product objects), where it regenerates what it made on them.
    /// </summary>
    public class REXDynamicUpdater : IUpdater
    {
        /// <summary>The product object the update run reads the changes from (REXRevitAccess.UpdaterData).</summary>
        public const string UpdaterDataKey = "REX_UpdaterData";

        private readonly ExternalCommandData CommandData;

        public REXDynamicUpdater(ExternalCommandData CommandData)
        {
            this.CommandData = CommandData;
        }

        public void Execute(UpdaterData data)
        {
            List<string> Modules = new List<string>();
            foreach (ElementId Id in data.GetModifiedElementIds())
            {
                Element Changed = data.GetDocument().GetElement(Id);
                if (Changed == null)
                {
                    continue;
                }
                using (REX.Common.Revit.Storage.REXStorageExtensions Storage = new REX.Common.Revit.Storage.REXStorageExtensions(Changed, true))
                {
                    foreach (string Name in Storage.Extensions.Keys)
                    {
                        if (!Modules.Contains(Name))
                        {
                            Modules.Add(Name);
                        }
                    }
                }
            }
            foreach (string Name in Modules)
            {
                Update(Name, data);
            }
        }

        private void Update(string Name, UpdaterData data)
        {
            REXApplicationInstance Instance = REXAccessibility.LoadStandardExtension(Name);
            IREXApplication2 Module = Instance != null ? Instance.Extension : null;
            if (Module == null)
            {
                REXLogger.Log(REXLogger.Level.Error, "The module " + Name + " of the changed elements can't be loaded for their update.");
                return;
            }
            Application Host = CommandData.Application.Application;
            string Message = "";
            REXContext Context = (REXContext)new REXRevitContext().Get(REXConst.ENG_DedicatedVersionName, Host.VersionName,
                Host.Language, CommandData, ref Message, new ElementSet());
            Context.Extension.Name = Name;
            Context.Extension.References["REX_RunContext"] = "OperationUpdate";
            Context.Product.References["REX_NoUI"] = true;
            Context.Product.Objects[UpdaterDataKey] = data;
            if (Module.Create(ref Context))
            {
                ((REXApplication)Instance.Extension).Show();
            }
        }
    }
}
