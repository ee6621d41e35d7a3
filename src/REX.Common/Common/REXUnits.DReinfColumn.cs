using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>The RC column's display texts and unit names by the framework's unit types.</summary>
    public partial class REXUnits
    {
        /// <summary>A base value as the text the user's units show, the unit raised to Power (with its name when Unit).</summary>
        public string DisplayTextFromBase(double BaseValue, EUnitType UnitType, int Power, bool Unit)
        {
            return DisplayTextFromBase(BaseValue, GetUnitName(UnitType), Power, Unit);
        }

        /// <summary>The name of the user's unit of the unit type.</summary>
        public string DisplayName(EUnitType UnitType)
        {
            return DisplayName(GetUnitName(UnitType));
        }
    }
}
