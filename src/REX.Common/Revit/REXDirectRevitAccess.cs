using Autodesk.REX.Framework;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace REX.Common
{
    /// <summary>
    /// The context of a module a BIM-host command starts itself (the command creates the module's
    /// application and loads the engine): the product is the BIM host of the command's version,
    /// with the command's data (REXRevitContext.CommandDataKey), the engine the dedicated version's,
    /// the culture the host's language's (as REXRevitContext gives it).
    /// </summary>
    public class REXDirectRevitAccess : REXDirectAccess
    {
        public void PresetContext(ref ExternalCommandData CommandData, ref string Message, ref ElementSet Elements, ref REXContext Context)
        {
            PresetContext(ref Context);
            Autodesk.Revit.ApplicationServices.Application Application = CommandData.Application.Application;
            REXContext Built = (REXContext)new REXRevitContext().Get(REXConst.ENG_DedicatedVersionName, Application.VersionName, Application.Language, CommandData, ref Message, Elements);
            Context.Product.Type = Built.Product.Type;
            Context.Product.VersionName = Built.Product.VersionName;
            foreach (var Item in Built.Product.Data)
            {
                Context.Product.Data[Item.Key] = Item.Value;
            }
            Context.Product.Objects[REXRevitContext.CommandDataKey] = CommandData;
            Context.Control.Language = Built.Control.Language;
            Context.Control.CultureInfoName = Built.Control.CultureInfoName;
        }
    }
}
