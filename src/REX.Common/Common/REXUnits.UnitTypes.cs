using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>The conversions to and from the host's interface units by the framework's unit types.</summary>
    public partial class REXUnits
    {
        /// <summary>A base value in the interface unit of the current host.</summary>
        public double Interface(double BaseValue, EUnitType UnitType)
        {
            string unitName = GetUnitName(UnitType);
            return unitName != "" ? Interface(BaseValue, unitName, 1, base.ThisExtension.Context.Product.Type) : BaseValue;
        }

        /// <summary>An interface value of the current host in base units.</summary>
        public double BaseFromInterface(double InterfaceValue, EUnitType UnitType)
        {
            string unitName = GetUnitName(UnitType);
            return unitName != "" ? BaseFromInterface(InterfaceValue, unitName, 1) : InterfaceValue;
        }

        /// <summary>An interface value of the current host in base units (the tie joint's name of BaseFromInterface).</summary>
        public double Base(double InterfaceValue, EUnitType UnitType)
        {
            return BaseFromInterface(InterfaceValue, UnitType);
        }

        /// <summary>A base value in the units of a given interface (the unit raised to Power).</summary>
        public double Interface(double BaseValue, EUnitType UnitType, double Power, REXInterfaceType InterfaceType)
        {
            string unitName = GetUnitName(UnitType);
            return unitName != "" ? Interface(BaseValue, unitName, Power, InterfaceType) : BaseValue;
        }

        /// <summary>A value in the units of a given interface, in base units.</summary>
        public double Base(double InterfaceValue, EUnitType UnitType, double Power, REXInterfaceType InterfaceType)
        {
            string unitName = GetUnitName(UnitType);
            return unitName != "" ? Base(InterfaceValue, unitName, Power, InterfaceType) : InterfaceValue;
        }
    }
}
