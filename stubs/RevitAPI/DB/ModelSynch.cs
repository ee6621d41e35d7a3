// Stand-in for the BIM host API (Autodesk.Revit.DB): the older units interface a document's project units are read
// through (ProjectUnit, UnitType, DisplayUnitType, UnitSymbolType), over the document's display units (Units.cs).
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>The kinds of value, by their older names; each stands for a spec.</summary>
    public enum UnitType
    {
        UT_Length = 0,
    }

    /// <summary>The display units, by their older names.</summary>
    public enum DisplayUnitType
    {
        DUT_METERS = 0,
        DUT_CENTIMETERS = 1,
        DUT_MILLIMETERS = 2,
        DUT_DECIMAL_FEET = 3,
        DUT_FEET_FRACTIONAL_INCHES = 4,
        DUT_DECIMAL_INCHES = 6,
    }

    /// <summary>The unit symbol shown after a value: the document's formats show none.</summary>
    public enum UnitSymbolType
    {
        UST_NONE = 0,
    }

    public partial class Document
    {
        /// <summary>The document's units through the older interface.</summary>
        public ProjectUnit ProjectUnit
        {
            get { return new ProjectUnit(GetUnits()); }
        }
    }

    /// <summary>The document's display units by UnitType.</summary>
    public class ProjectUnit
    {
        private static readonly Dictionary<UnitType, ForgeTypeId> Specs = new Dictionary<UnitType, ForgeTypeId>
        {
            { UnitType.UT_Length, SpecTypeId.Length },
        };

        private readonly Units units;

        internal ProjectUnit(Units units)
        {
            this.units = units;
        }

        public FormatOptions get_FormatOptions(UnitType unitType)
        {
            return units.GetFormatOptions(Specs[unitType]);
        }
    }

    public partial class FormatOptions
    {
        private static readonly Dictionary<ForgeTypeId, DisplayUnitType> DisplayUnits = new Dictionary<ForgeTypeId, DisplayUnitType>
        {
            { UnitTypeId.Meters, DisplayUnitType.DUT_METERS },
            { UnitTypeId.Centimeters, DisplayUnitType.DUT_CENTIMETERS },
            { UnitTypeId.Millimeters, DisplayUnitType.DUT_MILLIMETERS },
            { UnitTypeId.Feet, DisplayUnitType.DUT_DECIMAL_FEET },
            { UnitTypeId.FeetFractionalInches, DisplayUnitType.DUT_FEET_FRACTIONAL_INCHES },
            { UnitTypeId.Inches, DisplayUnitType.DUT_DECIMAL_INCHES },
        };

        /// <summary>The step values are rounded to (the accuracy).</summary>
        public double Rounding
        {
            get { return Accuracy; }
        }

        public UnitSymbolType Unitsymbol
        {
            get { return UnitSymbolType.UST_NONE; }
        }

        /// <summary>The display unit.</summary>
        public DisplayUnitType Units
        {
            get { return DisplayUnits[GetUnitTypeId()]; }
        }
    }
}
