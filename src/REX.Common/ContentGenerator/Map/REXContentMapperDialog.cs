using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;
using Autodesk.REX.Framework;
using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Families;

namespace REX.ContentGenerator.Map
{
    /// <summary>
    /// The content mapper's windows, run by the map's owner: the content mapper module (DRevitContentMapper) is
    /// loaded through the framework and given the map's converter (context reference "FamilyConverter"; "MapContext"
    /// "RVT" for the BIM host's converter), either as a modal dialog or as a control the owner embeds and drives
    /// (refresh, apply, close). Written beside the framework (the context and the loader live here), so these are
    /// extensions of REXContentMapper.
    /// </summary>
    public static class REXContentMapperDialog
    {
        public const string MapperModuleName = "DRevitContentMapper";

        private static readonly ConditionalWeakTable<REXContentMapper, REXApplicationInstance> Controls = new ConditionalWeakTable<REXContentMapper, REXApplicationInstance>();

        /// <summary>Runs the mapper as a modal dialog on the map; true when the user closed it with OK.</summary>
        public static bool LaunchMapDialog(this REXContentMapper mapper, ref REXContext ctx)
        {
            REXApplicationInstance mapperModule = Load();
            if (mapperModule == null)
                return false;
            Dictionary<string, object> references = ctx.Extension.References;
            SetReferences(mapper, references);
            try
            {
                return mapperModule.Extension.Modal(ref ctx) && ctx.Extension.Result == REXResultType.Succeeded;
            }
            finally
            {
                RemoveReferences(references);
            }
        }

        /// <summary>Creates the mapper on the map for embedding; returns its control (null when the module is missing).</summary>
        public static object CreateMapControl(this REXContentMapper mapper, ref REXContext ctx)
        {
            CloseMapControl(mapper);
            REXApplicationInstance mapperModule = Load();
            if (mapperModule == null)
                return null;
            Dictionary<string, object> references = ctx.Extension.References;
            SetReferences(mapper, references);
            try
            {
                if (!mapperModule.Extension.Create(ref ctx))
                    return null;
            }
            finally
            {
                RemoveReferences(references);
            }
            Controls.Add(mapper, mapperModule);
            return mapperModule.Extension.Control();
        }

        /// <summary>The embedded mapper rebuilds its lists from the map's settings.</summary>
        public static void RefreshMapControl(this REXContentMapper mapper)
        {
            REXApplicationInstance mapperModule;
            if (Controls.TryGetValue(mapper, out mapperModule))
            {
                REXCommand command = new REXCommand(REXCommandType.DesignerDialog, "Refresh");
                mapperModule.Extension.Command(ref command);
            }
        }

        /// <summary>The embedded mapper writes its choices into the map.</summary>
        public static void ApplyMapControl(this REXContentMapper mapper)
        {
            REXApplicationInstance mapperModule;
            if (Controls.TryGetValue(mapper, out mapperModule))
            {
                REXCommand command = new REXCommand(REXCommandType.Execute);
                mapperModule.Extension.Command(ref command);
            }
        }

        public static void CloseMapControl(this REXContentMapper mapper)
        {
            REXApplicationInstance mapperModule;
            if (Controls.TryGetValue(mapper, out mapperModule))
            {
                Controls.Remove(mapper);
                mapperModule.Extension.Close();
                mapperModule.FreeExtension();
            }
        }

        /// <summary>
        /// Maps each of the category's elements the map does not know yet (user's map) to the entry of the category's
        /// databases named as the element, or, when the category sets defaults for unknown elements, to the first
        /// entry. The databases are the category's; with none set, those of the regional settings' catalogue of the
        /// category, else every database of the converter.
        /// </summary>
        public static void SetDefaults(this REXContentMapper mapper, IREXRegionalSettings regionalSettings, ECategoryType category)
        {
            REXContentMapCategorySettings settings = mapper.DialogSettings.GetSettings(category);
            REXFamilyConverter converter = mapper.Converter;
            List<string> databases = new List<string>(settings.Databases);
            if (databases.Count == 0 && regionalSettings != null && regionalSettings.Catalogues != null)
            {
                REXCatalogue catalogue = regionalSettings.Catalogues[GetCatalogue(category)];
                if (catalogue != null && converter.GetDatabases(category).Contains(catalogue.Name))
                    databases.Add(catalogue.Name);
            }
            if (databases.Count == 0)
                databases = converter.GetDatabases(category);

            List<REXFamilyType> families = new List<REXFamilyType>();
            foreach (string database in databases)
                families.AddRange(converter.GetFamilies(category, database));

            foreach (object element in settings.Elements)
            {
                if (mapper.GetMapElement(element, category) != null)
                    continue;
                REXFamilyType pattern = REXFamilyTypeFactory.Create(category);
                REXDBDescription db = pattern.Description as REXDBDescription;
                string name = element is Element ? ((Element)element).Name : REXContentMapper.GetSourceName(element);
                if (db != null)
                    db.NAME = name;
                REXFamilyType found = converter.FindFamily(pattern, families, settings.SetDefaultsForUnknown);
                if (found != null)
                    mapper.SetMapElement(true, element, found, category);
            }
        }

        private static REXCatalogues.KnownNames GetCatalogue(ECategoryType category)
        {
            switch (category)
            {
                case ECategoryType.MATERIAL: return REXCatalogues.KnownNames.Materials;
                case ECategoryType.REBAR: return REXCatalogues.KnownNames.ReinforcementBars;
                case ECategoryType.REBAR_SHAPE: return REXCatalogues.KnownNames.ReinforcementShapes;
                default: return REXCatalogues.KnownNames.Profiles;
            }
        }

        private static REXApplicationInstance Load()
        {
            REXEnvironment environment = REXEnvironment.Current ?? new REXEnvironment(REX.Common.REXConst.ENG_DedicatedVersionName);
            return environment.LoadStandardExtension(MapperModuleName);
        }

        private static void SetReferences(REXContentMapper mapper, Dictionary<string, object> references)
        {
            references["FamilyConverter"] = mapper.Converter;
            references["MapContext"] = mapper.Converter is RVTFamilyConverter ? "RVT" : "REX";
        }

        private static void RemoveReferences(Dictionary<string, object> references)
        {
            references.Remove("FamilyConverter");
            references.Remove("MapContext");
        }
    }
}
