using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>Which units a conversion gives: U_INTERFACE, the interface units of the current host.</summary>
    public enum UFlags
    {
        U_INTERFACE = 1,
    }

    public partial class REXUnits
    {
        /// <summary>A base value in the units the flag names (the current host's interface units).</summary>
        public double Interface(double BaseValue, EUnitType UnitType, UFlags Flags)
        {
            return Interface(BaseValue, UnitType);
        }
    }
}
