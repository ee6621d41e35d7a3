using System.Collections.Generic;
using REX.ContentGenerator.Families;
using RobotOM;

namespace REX.DSteelConnColumnB
{
    /// <summary>The column base in the BIM host: the section families its project offers (RevitData).</summary>
    internal class RevitColumnBFactory
    {
        public RevitColumnBData RevitData { get; } = new RevitColumnBData();
    }

    /// <summary>
    /// The BIM host project's section family types by name, I sections and angles apart; the shapes are the section
    /// database's numbers.
    /// </summary>
    internal class RevitColumnBData
    {
        public Dictionary<string, REXFamilyType_DBSection> FamiliesISection { get; } = new Dictionary<string, REXFamilyType_DBSection>();

        public Dictionary<string, REXFamilyType_DBSection> FamiliesLSection { get; } = new Dictionary<string, REXFamilyType_DBSection>();

        /// <summary>The family type of this name, an I section or an angle; null when the project has none.</summary>
        public REXFamilyType_DBSection GetFamilySection(string name)
        {
            REXFamilyType_DBSection section;
            return FamiliesISection.TryGetValue(name, out section) || FamiliesLSection.TryGetValue(name, out section) ? section : null;
        }

        public bool IsISection(int shapeType)
        {
            return shapeType == (int)IRobotBarSectionShapeType.I_BSST_GEN_I;
        }

        public bool IsLSection(int shapeType)
        {
            return shapeType == (int)IRobotBarSectionShapeType.I_BSST_GEN_L;
        }

        /// <summary>Whether the family type of this name is an angle.</summary>
        public bool IsLSection(string name)
        {
            return FamiliesLSection.ContainsKey(name);
        }
    }
}
