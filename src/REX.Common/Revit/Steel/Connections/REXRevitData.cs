using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using REX.Common.Revit.Geometry;

namespace REX.Common.Revit.Steel.Connections
{
    /// <summary>
    /// The databases a connection takes from the BIM host's active document: the families loaded (by name) and the
    /// names of its steel materials (metal structural class; every material when none is of that class). A module's
    /// derived class puts them into its data (SetDatabasesToData).
    /// </summary>
    public class REXRevitData : REXExtensionObject
    {
        public REXRevitData(REXExtension Ext)
            : base(Ext)
        {
            Load();
        }

        /// <summary>The families of the document, by name.</summary>
        public Dictionary<string, Family> Families { get; } = new Dictionary<string, Family>();

        /// <summary>The names of the document's steel materials.</summary>
        public List<string> MaterialSteelNames { get; } = new List<string>();

        protected Document ActiveDocument
        {
            get { return ThisExtension.Revit.ActiveDocument; }
        }

        /// <summary>Reads the databases from the active document again.</summary>
        public void Load()
        {
            Families.Clear();
            MaterialSteelNames.Clear();
            Document doc = ActiveDocument;
            if (doc == null)
            {
                return;
            }
            foreach (Family family in REXGeometryRvt.FilterElements(doc, typeof(Family)).OfType<Family>())
            {
                Families[family.Name] = family;
            }
            List<Material> materials = REXGeometryRvt.FilterElements(doc, typeof(Material)).OfType<Material>().ToList();
            List<Material> steel = materials.Where(m => REXGeometryRvt.GetStructuralMaterialType(m) == StructuralAssetClass.Metal).ToList();
            MaterialSteelNames.AddRange((steel.Count > 0 ? steel : materials).Select(m => m.Name));
        }

        /// <summary>Puts the databases into the module's data (again after a change of regional settings).</summary>
        public virtual void SetDatabasesToData(bool regionalSettingsChanged = false)
        {
        }

        /// <summary>The units of the regional settings changed: the databases are read again.</summary>
        public virtual void OnRegionalSettingsChanged()
        {
            Load();
        }
    }
}
