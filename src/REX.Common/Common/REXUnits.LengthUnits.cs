using Autodesk.REX.Framework;

namespace Autodesk.REX.Framework
{
    /// <summary>The fixed length units a value may be given out in, whatever the preferences (the gusset joint's metres).</summary>
    public enum ELengthUnit
    {
        I_LU_M = 0,
    }
}

namespace REX.Common
{
    public partial class REXUnits
    {
        /// <summary>
        /// A base value of a length unit type in a fixed length unit (an ELengthUnit as int). The base length unit is
        /// the metre, so a value in metres is the base value.
        /// </summary>
        public double Interface(double BaseValue, EUnitType UnitType, int LengthUnit)
        {
            switch ((ELengthUnit)LengthUnit)
            {
                case ELengthUnit.I_LU_M:
                default:
                    return BaseValue;
            }
        }
    }
}
