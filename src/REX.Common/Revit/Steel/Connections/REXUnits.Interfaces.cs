using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>The conversions of values of the framework's unit types to and from a given interface's units.</summary>
    public partial class REXUnits
    {
        /// <summary>A base value in the units of the interface.</summary>
        public double Interface(double BaseValue, EUnitType UnitType, REXInterfaceType InterfaceType)
        {
            return Interface(BaseValue, UnitType, 1, InterfaceType);
        }

        /// <summary>A value in the units of the interface, in base units.</summary>
        public double Base(double InterfaceValue, EUnitType UnitType, REXInterfaceType InterfaceType)
        {
            return Base(InterfaceValue, UnitType, 1, InterfaceType);
        }
    }
}
