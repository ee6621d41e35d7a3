using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using REX.ContentGenerator.Families;

namespace REX.ContentGenerator.Converters
{
    /// <summary>The bar types of the bar databases by their description (017's rebar managers and shape analysis).</summary>
    public partial class REXFamilyConverter
    {
        /// <summary>The folder of the category's databases.</summary>
        public string GetDatabaseDirectory(ECategoryType category)
        {
            return Path.Combine(DatabasesPath, GetCategoryFolder(category));
        }

        /// <summary>The bar type of the description's database and name (its steel and size when it names none).</summary>
        public REXFamilyType GetFamily(REXDBDescription description)
        {
            return GetFamily(description, EElementType.N_A, EMaterial.N_A, ECategoryType.REBAR);
        }

        /// <summary>The entry of the category's database the description names; null when the database has none.</summary>
        public REXFamilyType GetFamily(REXDBDescription description, EElementType elementType, EMaterial material, ECategoryType category)
        {
            if (description == null)
                return null;
            REXRebarBarTypeDescription Bar = description as REXRebarBarTypeDescription;
            string Folder = Bar == null ? "" : Bar.Directory;
            string Name = description.GetName();
            return GetFamilies(Folder, description.DBName, category)
                .FirstOrDefault(f => string.Equals(f.Description.GetName(), Name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The bar type of the steel and size in the bar database of the folder given; null when it has none.</summary>
        public REXFamilyType_RebarBarType GetFamilyRebarType(string steel, string barSize, string dbName, string directory)
        {
            return GetFamilies(directory, dbName, ECategoryType.REBAR).OfType<REXFamilyType_RebarBarType>()
                .FirstOrDefault(f => string.Equals(f.Parameters.Steel, steel, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(f.Parameters.BarSize, barSize, StringComparison.OrdinalIgnoreCase));
        }
    }

    public partial class RVTFamilyConverter
    {
        /// <summary>The family type that stands for the element, of the category it was made in or its class names.</summary>
        public REXFamilyType GetFamily(Autodesk.Revit.DB.Element el)
        {
            ECategoryType Category = GetCertifiedCategoryOfElement(el);
            if (Category == ECategoryType.Unknown)
            {
                if (el is Autodesk.Revit.DB.Structure.RebarBarType)
                    Category = ECategoryType.REBAR;
                else if (el is Autodesk.Revit.DB.Structure.RebarHookType)
                    Category = ECategoryType.HOOK;
                else if (el is Autodesk.Revit.DB.Structure.RebarShape)
                    Category = ECategoryType.REBAR_SHAPE;
                else if (el is Autodesk.Revit.DB.Material)
                    Category = ECategoryType.MATERIAL;
                else
                    Category = ECategoryType.SECTION;
            }
            return GetFamily(el, Category);
        }
    }
}
