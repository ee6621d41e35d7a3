using System.Collections.Generic;

using Autodesk.REX.Framework;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace REX.Common
{
    /// <summary>
    /// The framework context of a BIM-host command: the product (the BIM host, its edition and
    /// the command's data), the language of the host and the engine of the framework
    /// version the command is built for.
    /// </summary>
    public class REXRevitContext
    {
        public const string CommandDataKey = "REX_RevitCommandData";

        REXContext Context;

        static readonly Dictionary<LanguageType, string> Cultures = new Dictionary<LanguageType, string>
        {
            { LanguageType.English_USA, "en-US" }, { LanguageType.English_GB, "en-GB" }, { LanguageType.German, "de-DE" },
            { LanguageType.Spanish, "es-ES" }, { LanguageType.French, "fr-FR" }, { LanguageType.Italian, "it-IT" },
            { LanguageType.Polish, "pl-PL" }, { LanguageType.Russian, "ru-RU" }, { LanguageType.Czech, "cs-CZ" },
        };

        /// <summary>
        /// Builds the context and loads the engine into it. A language without a culture here
        /// leaves the framework's last one.
        /// </summary>
        public object Get(string DedicatedVersionName, string VersionName, LanguageType Language, ExternalCommandData CommandData, ref string Message, ElementSet Elements)
        {
            Context = new REXContext();
            Context.Product.Type = REXInterfaceType.Revit;
            Context.Product.VersionName = DedicatedVersionName;
            Context.Product.Data["REX_ProductSubName"] = REX.Common.Revit.Support.Identification.GetRevitSubName(VersionName);
            Context.Product.Objects[CommandDataKey] = CommandData;
            Context.Control.Mode = REXMode.Dialog;
            string Culture;
            Context.Control.Language = -1;
            Context.Control.CultureInfoName = Cultures.TryGetValue(Language, out Culture) ? Culture : "";
            new REXEnvironment(DedicatedVersionName).LoadEngine(ref Context);
            return Context;
        }

        public REXContext Get()
        {
            return Context;
        }

        public static ExternalCommandData GetCommandData(REXContext Context)
        {
            return REXContext.GetObject(CommandDataKey, Context.Product.Objects) as ExternalCommandData;
        }
    }
}
