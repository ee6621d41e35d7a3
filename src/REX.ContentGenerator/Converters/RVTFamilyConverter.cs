using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using REX.ContentGenerator.Families;

namespace REX.ContentGenerator.Converters
{
    /// <summary>
    /// Turns family types into the active document's content and back: database and parametric sections become
    /// types (family symbols) of the family of their family name (loaded from "family name.rfa" in FamiliesPath when
    /// missing) with their dimensions and characteristics, materials become materials with a structural asset of their
    /// values, rebar bar types become rebar bar types (diameters from metres to feet), rebar shapes become rebar shapes.
    /// An element already in the document under the same name is not made again. What the converter makes is marked
    /// (an extensible storage entity holds the category, database and entry it was made from) so that the mapper
    /// knows its certified content.
    /// </summary>
    public partial class RVTFamilyConverter : REXFamilyConverter
    {
        public static readonly Guid CertificationSchemaId = new Guid("5f0c2a7e-3b1d-4c8e-9a41-6d2e8b7c4f10");
        private const double FeetToMetres = 0.3048;

        private readonly ExternalCommandData m_CommandData;
        private readonly bool m_OwnTransaction;
        private Transaction m_Transaction;

        public delegate void ElementGenerated(string id);
        /// <summary>Raised with the family type's UniqueID once it is in the document.</summary>
        public event ElementGenerated EventElementGenerated;

        /// <summary>The family files' folder: Families beside the databases unless set.</summary>
        public string FamiliesPath;

        /// <summary>
        /// ownTransaction: the converter opens one transaction at its first change and commits it at Close; without,
        /// or when the caller has one open, the caller's open transaction takes the changes.
        /// </summary>
        public RVTFamilyConverter(ExternalCommandData commandData, bool ownTransaction) : base()
        {
            m_CommandData = commandData;
            m_OwnTransaction = ownTransaction;
            FamiliesPath = System.IO.Path.Combine(DatabasesPath, "Families");
        }

        public Document Document
        {
            get { return m_CommandData.Application.ActiveUIDocument.Document; }
        }

        /// <summary>Sections, parametric sections, materials, rebar bar types and rebar shapes can be made; hooks not.</summary>
        public bool IsElementSupported(REXFamilyType ft, ECategoryType type)
        {
            switch (type)
            {
                case ECategoryType.SECTION:
                case ECategoryType.PROFILE:
                case ECategoryType.MATERIAL:
                case ECategoryType.REBAR:
                case ECategoryType.REBAR_SHAPE:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>Makes each supported family type of the list in the document.</summary>
        public void GetElements(List<REXFamilyType> families, ECategoryType type)
        {
            foreach (REXFamilyType family in families)
            {
                if (!IsElementSupported(family, type))
                    continue;
                GetElement(family, type);
                if (EventElementGenerated != null)
                    EventElementGenerated(family.UniqueID);
            }
        }

        /// <summary>The document's element for the family type, made when there is none of its name.</summary>
        public Element GetElement(REXFamilyType family, ECategoryType type)
        {
            Document doc = Document;
            string name = family.Name;
            switch (type)
            {
                case ECategoryType.MATERIAL:
                {
                    Material found = new FilteredElementCollector(doc).OfClass(typeof(Material)).Cast<Material>().FirstOrDefault(m => m.Name == name);
                    if (found != null)
                        return found;
                    Begin();
                    Material made = (Material)doc.GetElement(Material.Create(doc, name));
                    SetStructuralAsset(made, ((REXFamilyType_Material)family).Parameters);
                    Certify(made, family, type);
                    return made;
                }
                case ECategoryType.REBAR:
                {
                    RebarBarType found = new FilteredElementCollector(doc).OfClass(typeof(RebarBarType)).Cast<RebarBarType>().FirstOrDefault(r => r.Name == name);
                    if (found != null)
                        return found;
                    REXRebarBarTypeDescription bar = ((REXFamilyType_RebarBarType)family).Parameters;
                    Begin();
                    RebarBarType made = RebarBarType.Create(doc);
                    made.Name = name;
                    made.BarDiameter = bar.BarDiameter / FeetToMetres;
                    made.StandardBendDiameter = bar.StandardBendDiameter / FeetToMetres;
                    made.StirrupTieBendDiameter = bar.StirrupBendDiameter / FeetToMetres;
                    Certify(made, family, type);
                    return made;
                }
                case ECategoryType.REBAR_SHAPE:
                    return GetRebarShape((REXFamilyType_RebarShape)family);
                default:
                {
                    string familyName = Settings.GetFamilyName(GetFamilyName(family));
                    Family owner = new FilteredElementCollector(doc).OfClass(typeof(Family)).Cast<Family>().FirstOrDefault(f => f.Name == familyName);
                    if (owner != null)
                    {
                        FamilySymbol existing = owner.GetFamilySymbolIds().Select(id => doc.GetElement(id)).Cast<FamilySymbol>().FirstOrDefault(s => s.Name == name);
                        if (existing != null)
                            return existing;
                    }
                    Begin();
                    bool loaded = owner == null;
                    if (loaded)
                        doc.LoadFamily(System.IO.Path.Combine(FamiliesPath, familyName + ".rfa"), out owner);
                    // A family just loaded gives its first type the name; an existing one is left as it is and copied.
                    FamilySymbol first = (FamilySymbol)doc.GetElement(owner.GetFamilySymbolIds().First());
                    FamilySymbol made = first;
                    if (loaded)
                        first.Name = name;
                    else
                        made = (FamilySymbol)first.Duplicate(name);
                    if (family is REXFamilyType_ParamSection param)
                        SetParameters(made, param.Parameters.Dimensions, param.Parameters.Characteristics);
                    else if (family is REXFamilyType_DBSection section)
                        SetParameters(made, section.Parameters.Dimensions, section.Parameters.Characteristics);
                    Certify(made, family, type);
                    return made;
                }
            }
        }

        /// <summary>
        /// The family of a section: its own family name, else for a parametric section its shape's text
        /// (Settings.GetResource), else the database's name.
        /// </summary>
        public string GetFamilyName(REXFamilyType family)
        {
            if (!string.IsNullOrEmpty(family.FamilyName))
                return family.FamilyName;
            REXFamilyType_ParamSection param = family as REXFamilyType_ParamSection;
            if (param != null)
                return Settings.GetResource(ECategoryType.PROFILE, param.Parameters.SectionType.ToString());
            REXDBDescription db = family.Description as REXDBDescription;
            // The category's first declared name: ToString on a value with alias names may give any of them.
            return db != null && !string.IsNullOrEmpty(db.DBName) ? db.DBName
                : typeof(ECategoryType).GetFields().First(f => f.IsLiteral && Equals(f.GetValue(null), family.CategoryType)).Name;
        }

        /// <summary>
        /// The names in the document: for a family-level type the families (of sections), else the types, of the
        /// family type's family when it is in the document; "family:type" unless typeNames.
        /// </summary>
        public List<string> GetExistingNames(REXFamilyType rft, ECategoryType type, bool typeNames)
        {
            Document doc = Document;
            switch (type)
            {
                case ECategoryType.MATERIAL:
                    return new FilteredElementCollector(doc).OfClass(typeof(Material)).Select(e => e.Name).ToList();
                case ECategoryType.REBAR:
                    return new FilteredElementCollector(doc).OfClass(typeof(RebarBarType)).Select(e => e.Name).ToList();
            }
            List<Family> families = new FilteredElementCollector(doc).OfClass(typeof(Family)).Cast<Family>().ToList();
            if (rft != null && rft.ElementType == EElementType.ElementFamilyType)
                return families.Select(f => f.Name).ToList();
            string familyName = rft == null ? null : Settings.GetFamilyName(GetFamilyName(rft));
            if (families.Any(f => f.Name == familyName))
                families = families.Where(f => f.Name == familyName).ToList();
            List<string> names = new List<string>();
            foreach (Family family in families)
                foreach (ElementId id in family.GetFamilySymbolIds())
                    names.Add(typeNames ? doc.GetElement(id).Name : family.Name + ":" + doc.GetElement(id).Name);
            return names;
        }

        /// <summary>The category the converter marked the element with; Unknown for content it did not make.</summary>
        public ECategoryType GetCertifiedCategoryOfElement(Element el)
        {
            Entity mark = el.GetEntity(GetCertificationSchema());
            ECategoryType category;
            if (mark != null && mark.IsValid() && Enum.TryParse(mark.Get<string>("Category"), out category))
                return category;
            return ECategoryType.Unknown;
        }

        /// <summary>
        /// The family type that stands for a document element: the map's entry when it is mapped; for content the
        /// converter made (certified), the database entry it was made from; else one of the category named as the
        /// element (a section by its type name, of its family); none for no element (a bar without a hook).
        /// </summary>
        public REXFamilyType GetFamily(Element el, ECategoryType category)
        {
            if (el == null)
                return null;
            REXFamilyType mapped = ContentMapper.GetMapElement(el, category);
            if (mapped != null)
                return mapped;

            if (GetCertifiedCategoryOfElement(el) != ECategoryType.Unknown)
            {
                Entity mark = el.GetEntity(GetCertificationSchema());
                REXFamilyType pattern = REXFamilyTypeFactory.Create(category);
                REXDBDescription patternDB = pattern.Description as REXDBDescription;
                if (patternDB != null)
                {
                    patternDB.DBName = mark.Get<string>("DBName");
                    patternDB.NAME = mark.Get<string>("Entry");
                }
                pattern.TypeName = mark.Get<string>("Entry");
                REXFamilyType certified = FindFamily(pattern, GetFamilies(category, mark.Get<string>("DBName")), false) ?? pattern;
                certified.Certified = true;
                return certified;
            }

            REXFamilyType family = REXFamilyTypeFactory.Create(category);
            family.TypeName = el.Name;
            REXDBDescription db = family.Description as REXDBDescription;
            if (db != null)
                db.NAME = el.Name;
            FamilySymbol symbol = el as FamilySymbol;
            if (symbol != null && symbol.Family != null)
                family.FamilyName = symbol.Family.Name;
            RebarBarType bar = el as RebarBarType;
            if (bar != null)
                ((REXFamilyType_RebarBarType)family).Parameters.BarDiameter = bar.BarDiameter * FeetToMetres;
            return family;
        }

        /// <summary>Commits the converter's own transaction, if it opened one.</summary>
        public override void Close()
        {
            if (m_Transaction != null)
            {
                m_Transaction.Commit();
                m_Transaction = null;
            }
        }

        private void Begin()
        {
            if (m_OwnTransaction && m_Transaction == null && !Document.IsModifiable)
            {
                m_Transaction = new Transaction(Document, "Content generation");
                m_Transaction.Start();
            }
        }

        /// <summary>
        /// Gives the type the values of the parameter groups, each under its name, from metres to feet: dimensions as
        /// lengths, areas (A...) and moments of inertia (I...) as such.
        /// </summary>
        private static void SetParameters(Element type, params REXDescription[] groups)
        {
            foreach (REXDescription group in groups)
                foreach (PropertyInfo p in group)
                {
                    Parameter parameter = type.LookupParameter(p.Name);
                    if (parameter != null)
                        parameter.Set((double)p.GetValue(group, null) / Math.Pow(FeetToMetres, p.Name.StartsWith("I") ? 4 : p.Name.StartsWith("A") ? 2 : 1));
                }
        }

        /// <summary>
        /// Gives the material a structural asset of its kind (steel: metal) with the entry's values: Young's modulus,
        /// Poisson's ratio, the density of the unit weight (as the RC design reads it back) and the strength (a
        /// concrete's compression, else the yield stress, where the asset has one).
        /// </summary>
        private static void SetStructuralAsset(Material material, REXMaterialParameters entry)
        {
            string kind = entry.Description.TYPE;
            StructuralAssetClass assetClass = kind == "Steel" ? StructuralAssetClass.Metal : kind == "Concrete" ? StructuralAssetClass.Concrete
                : kind == "Wood" ? StructuralAssetClass.Wood : StructuralAssetClass.Generic;
            PropertySetElement asset = PropertySetElement.Create(material.Document, new StructuralAsset(material.Name, assetClass));
            asset.get_Parameter(BuiltInParameter.PHY_MATERIAL_PARAM_YOUNG_MOD1).Set(entry.Characteristics.E);
            asset.get_Parameter(BuiltInParameter.PHY_MATERIAL_PARAM_POISSON_MOD1).Set(entry.Characteristics.NU);
            asset.get_Parameter(BuiltInParameter.PHY_MATERIAL_PARAM_STRUCTURAL_DENSITY).Set(0.3048 * entry.Characteristics.RO / 9.80665);
            Parameter strength = asset.get_Parameter(assetClass == StructuralAssetClass.Concrete ? BuiltInParameter.PHY_MATERIAL_PARAM_CONCRETE_COMPRESSION
                : BuiltInParameter.PHY_MATERIAL_PARAM_MINIMUM_YIELD_STRESS);
            if (strength != null)
                strength.Set(entry.Characteristics.RE);
            material.SetMaterialAspectByPropertySet(MaterialAspect.Structural, asset.Id);
        }

        /// <summary>Marks the element as made from the family type: its category, database and entry name.</summary>
        private static void Certify(Element element, REXFamilyType family, ECategoryType category)
        {
            REXDBDescription db = family.Description as REXDBDescription;
            Entity mark = new Entity(GetCertificationSchema());
            mark.Set("Category", category.ToString());
            mark.Set("DBName", db != null ? db.DBName ?? "" : "");
            mark.Set("Entry", family.Description.GetName() ?? "");
            element.SetEntity(mark);
        }

        /// <summary>The extensible storage schema of the mark: one text field, Category.</summary>
        private static Schema GetCertificationSchema()
        {
            Schema schema = Schema.Lookup(CertificationSchemaId);
            if (schema != null)
                return schema;
            SchemaBuilder builder = new SchemaBuilder(CertificationSchemaId);
            builder.SetSchemaName("REXContent");
            builder.AddSimpleField("Category", typeof(string));
            builder.AddSimpleField("DBName", typeof(string));
            builder.AddSimpleField("Entry", typeof(string));
            return builder.Finish();
        }
    }
}
