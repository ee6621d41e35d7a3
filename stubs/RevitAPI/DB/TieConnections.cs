// Stand-in for the BIM host API (Autodesk.Revit.DB): the document's display unit system, as the steel tie joint's
// command reads it (the older API's Document.DisplayUnitSystem): metric when lengths are shown in a metric unit.
namespace Autodesk.Revit.DB
{
    public enum DisplayUnit
    {
        IMPERIAL = 0,
        METRIC = 1,
    }

    public partial class Document
    {
        public DisplayUnit DisplayUnitSystem
        {
            get
            {
                ForgeTypeId unit = GetUnits().GetFormatOptions(SpecTypeId.Length).GetUnitTypeId();
                return unit == UnitTypeId.Meters || unit == UnitTypeId.Centimeters || unit == UnitTypeId.Millimeters
                    ? DisplayUnit.METRIC : DisplayUnit.IMPERIAL;
            }
        }
    }
}
