using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>The display texts of base values by the framework's unit types.</summary>
    public partial class REXUnits
    {
        /// <summary>A base value as the text the user's units show (with the unit's name when Unit).</summary>
        public string DisplayTextFromBase(double BaseValue, EUnitType UnitType, bool Unit)
        {
            return DisplayTextFromBase(BaseValue, GetUnitName(UnitType), 1, Unit);
        }
    }
}
