/*
 * Converts numeric values between base, display and interface units and builds unit names and
 * display strings, delegating the work to an optional IREXUnits engine held in unitsBase.
 * Overloads that take an EnumUnits member first turn it into a unit name with GetUnitName and
 * forward to the string overloads; when that name is empty, the value comes back unchanged. The
 * string overloads call the engine when one is set and otherwise return their input, so UnitsBase
 * must be assigned before any conversion takes effect. Forced display names and unit-system
 * queries also need the engine to implement IREXUnits2. D2I and I2D chain two conversions through
 * the base value.
 */
using System;

using Autodesk.REX.Framework;


namespace REX.Common
{
    public partial class REXUnits : REXExtensionObject
    {
        /// <summary>
        /// Returned by both DisplayUnitSystem overloads when there is no unit name, no engine, or
        /// an engine without IREXUnits2.
        /// </summary>
        private const REXUnitsSystemType DefaultUnitSystem = REXUnitsSystemType.Undefined;

        /// <summary>
        /// While this is null, the numeric conversions return their input unchanged and the
        /// DisplayName and BaseName lookups return the unit name as passed in.
        /// </summary>
        private IREXUnits unitsBase;

        public REXUnits(REXExtension Ext)
            : base(Ext)
        {
        }

        /// <summary>
        /// The setter has no check, so assigning null puts every forwarding method back into its
        /// null branch.
        /// </summary>
        public IREXUnits UnitsBase
        {
            get
            {
                return this.unitsBase;
            }
            set
            {
                this.unitsBase = value;
            }
        }

        /// <summary>
        /// Converts from interface units to base units, passing the product type from the extension
        /// context as the interface argument of Base.
        /// </summary>
        public double BaseFromInterface(double InterfaceValue, string UnitName, double Power)
        {
            return Base(InterfaceValue, UnitName, Power, base.ThisExtension.Context.Product.Type);
        }

        /// <summary>
        /// Uses power 1. An EnumUnits member whose name yields no unit name returns InterfaceValue
        /// untouched without consulting the engine.
        /// </summary>
        public double BaseFromInterface(double InterfaceValue, REXUnits.EnumUnits UnitType)
        {
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return BaseFromInterface(InterfaceValue, unitName, 1);
            }
            return InterfaceValue;
        }

        /// <summary>
        /// Forwards with power 1 to the overload below.
        /// </summary>
        public string DisplayText(double DisplayValue, REXUnits.EnumUnits UnitType, bool Unit)
        {
            return DisplayText(DisplayValue, UnitType, 1, Unit);
        }

        /// <summary>
        /// An empty unit name falls back to plain DisplayValue.ToString() text, with no unit suffix
        /// even when Unit is true.
        /// </summary>
        public string DisplayText(double DisplayValue, REXUnits.EnumUnits UnitType, int Power, bool Unit)
        {
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return DisplayText(DisplayValue, unitName, Power, Unit);
            }
            return DisplayValue.ToString();
        }

        /// <summary>
        /// Formats DisplayValue through FormatDisplayValue. When Unit is true, it appends a space
        /// and DisplayName for the same unit and power.
        /// </summary>
        public string DisplayText(double DisplayValue, string UnitName, int Power, bool Unit)
        {
            string displayText = DisplayValue.ToString();

            if (this.unitsBase != null)
            {
                UnitsBase.DisplayType(UnitName);
            }


            displayText = FormatDisplayValue(UnitName, DisplayValue, Power);
            if (Unit)
            {
                displayText = displayText + " " + DisplayName(UnitName, Power);
            }
            return displayText;
        }

        /// <summary>
        /// Converts BaseValue to display units first, so the formatted number matches the unit name
        /// appended after it; Power goes unchanged to both steps.
        /// </summary>
        public string DisplayTextFromBase(double BaseValue, string UnitName, int Power, bool Unit)
        {
            double displayValue = Display(BaseValue, UnitName, Power);
            return DisplayText(displayValue, UnitName, Power, Unit);
        }

        /// <summary>
        /// Both steps use power 1 through the EnumUnits overloads, so a member with no unit name
        /// gives BaseValue.ToString().
        /// </summary>
        public string DisplayTextFromBase(double BaseValue, REXUnits.EnumUnits UnitType, bool Unit)
        {
            double displayValue = Display(BaseValue, UnitType);
            return DisplayText(displayValue, UnitType, Unit);
        }

        /// <summary>
        /// Same as the overload above, but an explicit Power is used for both the conversion and
        /// the unit name.
        /// </summary>
        public string DisplayTextFromBase(double BaseValue, REXUnits.EnumUnits UnitType, int Power, bool Unit)
        {
            double displayValue = Display(BaseValue, UnitType, Power);
            return DisplayText(displayValue, UnitType, Power, Unit);
        }

        /// <summary>
        /// The engine is asked to format only when both an engine and a non-empty unit name exist.
        /// </summary>
        public string FormatDisplayValue(REXUnits.EnumUnits UnitType, double Value)
        {
            string unitName = GetUnitName(UnitType);
            if (this.unitsBase == null)
            {
                return unitName;
            }
            if (unitName != "")
            {
                return this.unitsBase.FormatDisplayValue(unitName, Value);
            }
            return unitName;
        }

        /// <summary>
        /// Variant that also passes Power to the engine's formatter.
        /// </summary>
        public string FormatDisplayValue(REXUnits.EnumUnits UnitType, double Value, double Power)
        {
            string unitName = GetUnitName(UnitType);
            if (this.unitsBase == null)
            {
                return unitName;
            }
            if (unitName != "")
            {
                return this.unitsBase.FormatDisplayValue(unitName, Value, Power);
            }
            return unitName;
        }

        public string FormatDisplayValue(string UnitName, double Value)
        {
            if (this.unitsBase == null)
            {
                return UnitName;
            }
            return this.unitsBase.FormatDisplayValue(UnitName, Value);
        }

        public string FormatDisplayValue(string UnitName, double Value, double Power)
        {
            if (this.unitsBase == null)
            {
                return UnitName;
            }
            return this.unitsBase.FormatDisplayValue(UnitName, Value, Power);
        }

        /// <summary>
        /// Converts from base units to display units. An empty unit name returns the value as is,
        /// and the int Power is widened to double for the string overload.
        /// </summary>
        public double Display(double BaseValue, REXUnits.EnumUnits UnitType, int Power)
        {
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return Display(BaseValue, unitName, Power);
            }
            return BaseValue;
        }

        public double Display(double BaseValue, REXUnits.EnumUnits UnitType)
        {
            return Display(BaseValue, UnitType, 1);
        }

        public double Display(double BaseValue, string UnitName)
        {
            if (this.unitsBase == null)
            {
                return BaseValue;
            }
            return this.unitsBase.Display(BaseValue, UnitName);
        }

        public double Display(double BaseValue, string UnitName, double Power)
        {
            if (this.unitsBase == null)
            {
                return BaseValue;
            }
            return this.unitsBase.Display(BaseValue, UnitName, Power);
        }

        /// <summary>
        /// Display-to-base counterpart of Display, with the same pass-through for an empty name or
        /// a null engine.
        /// </summary>
        public double Base(double DisplayValue, REXUnits.EnumUnits UnitType, int Power)
        {
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return Base(DisplayValue, unitName, Power);
            }
            return DisplayValue;
        }

        public double Base(double DisplayValue, REXUnits.EnumUnits UnitType)
        {
            return Base(DisplayValue, UnitType, 1);
        }

        public double Base(double DisplayValue, string UnitName)
        {
            if (this.unitsBase == null)
            {
                return DisplayValue;
            }
            return this.unitsBase.Base(DisplayValue, UnitName);
        }

        public double Base(double DisplayValue, string UnitName, double Power)
        {
            if (this.unitsBase == null)
            {
                return DisplayValue;
            }
            return this.unitsBase.Base(DisplayValue, UnitName, Power);
        }

        /// <summary>
        /// Converts from base units to interface units. InterfaceType picks the target interface,
        /// while the overloads taking a string pick it by name.
        /// </summary>
        public double Interface(double BaseValue, REXUnits.EnumUnits UnitType, int Power, REXInterfaceType InterfaceType)
        {
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return Interface(BaseValue, unitName, Power, InterfaceType);
            }
            return BaseValue;
        }

        /// <summary>
        /// Power 1 shorthand for the overload above.
        /// </summary>
        public double Interface(double BaseValue, REXUnits.EnumUnits UnitType, REXInterfaceType InterfaceType)
        {
            return Interface(BaseValue, UnitType, 1, InterfaceType);
        }

        public double Interface(double BaseValue, string UnitName, REXInterfaceType InterfaceType)
        {
            if (this.unitsBase == null)
            {
                return BaseValue;
            }
            return this.unitsBase.Interface(BaseValue, UnitName, InterfaceType);
        }

        public double Interface(double BaseValue, string UnitName, double Power, REXInterfaceType InterfaceType)
        {
            if (this.unitsBase == null)
            {
                return BaseValue;
            }
            return this.unitsBase.Interface(BaseValue, UnitName, Power, InterfaceType);
        }

        /// <summary>
        /// The interface is selected by its name string instead of a REXInterfaceType.
        /// </summary>
        public double Interface(double BaseValue, string UnitName, string InterfaceName)
        {
            if (this.unitsBase == null)
            {
                return BaseValue;
            }
            return this.unitsBase.Interface(BaseValue, UnitName, InterfaceName);
        }

        public double Interface(double BaseValue, string UnitName, double Power, string InterfaceName)
        {
            if (this.unitsBase == null)
            {
                return BaseValue;
            }
            return this.unitsBase.Interface(BaseValue, UnitName, Power, InterfaceName);
        }

        /// <summary>
        /// These interface-to-base overloads share the name Base with the display-to-base ones.
        /// They differ only in the last parameter's type (REXInterfaceType or a string name rather
        /// than a double Power), so the argument type decides which conversion runs. This overload
        /// checks the engine before resolving the unit name, but the result is the same either way.
        /// </summary>
        public double Base(double InterfaceValue, REXUnits.EnumUnits UnitType, REXInterfaceType Interface)
        {
            if (this.unitsBase == null)
            {
                return InterfaceValue;
            }
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return this.unitsBase.Base(InterfaceValue, unitName, Interface);
            }
            return InterfaceValue;
        }

        public double Base(double InterfaceValue, REXUnits.EnumUnits UnitType, double Power, REXInterfaceType Interface)
        {
            if (this.unitsBase == null)
            {
                return InterfaceValue;
            }
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return this.unitsBase.Base(InterfaceValue, unitName, Power, Interface);
            }
            return InterfaceValue;
        }

        public double Base(double InterfaceValue, string UnitName, REXInterfaceType Interface)
        {
            if (this.unitsBase == null)
            {
                return InterfaceValue;
            }
            return this.unitsBase.Base(InterfaceValue, UnitName, Interface);
        }

        public double Base(double InterfaceValue, string UnitName, double Power, REXInterfaceType Interface)
        {
            if (this.unitsBase == null)
            {
                return InterfaceValue;
            }
            return this.unitsBase.Base(InterfaceValue, UnitName, Power, Interface);
        }

        public double Base(double InterfaceValue, string UnitName, string InterfaceName)
        {
            if (this.unitsBase == null)
            {
                return InterfaceValue;
            }
            return this.unitsBase.Base(InterfaceValue, UnitName, InterfaceName);
        }

        public double Base(double InterfaceValue, string UnitName, double Power, string InterfaceName)
        {
            if (this.unitsBase == null)
            {
                return InterfaceValue;
            }
            return this.unitsBase.Base(InterfaceValue, UnitName, Power, InterfaceName);
        }

        /// <summary>
        /// Converts Value between two unit definitions of a category; with no engine, Value is
        /// returned.
        /// </summary>
        public double Calculate(double Value, double Power, string CategoryName, string FromDefinition, string ToDefinition)
        {
            if (this.unitsBase == null)
            {
                return Value;
            }
            return this.unitsBase.Calculate(Value, Power, CategoryName, FromDefinition, ToDefinition);
        }

        /// <summary>
        /// The unit name derived from UnitType is passed on as the category name.
        /// </summary>
        public double Calculate(double Value, double Power, REXUnits.EnumUnits UnitType, string FromDefinition, string ToDefinition)
        {
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return Calculate(Value, Power, unitName, FromDefinition, ToDefinition);
            }
            return Value;
        }

        /// <summary>
        /// Converts from the base definition to ToDefinition; CalculateToBase below does the
        /// reverse from FromDefinition. Both return Value when there is no engine.
        /// </summary>
        public double CalculateFromBase(double Value, double Power, string ToDefinition)
        {
            if (this.unitsBase == null)
            {
                return Value;
            }
            return this.unitsBase.CalculateFromBase(Value, Power, ToDefinition);
        }

        public double CalculateToBase(double Value, double Power, string FromDefinition)
        {
            if (this.unitsBase == null)
            {
                return Value;
            }
            return this.unitsBase.CalculateToBase(Value, Power, FromDefinition);
        }

        /// <summary>
        /// The EnumUnits overloads return an empty string for a member with no unit name. The
        /// string overloads with no engine return UnitName itself instead.
        /// </summary>
        public string DisplayName(REXUnits.EnumUnits UnitType)
        {
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return DisplayName(unitName, 1.0);
            }
            return "";
        }

        /// <summary>
        /// The int power is cast to double to reach the string overload that takes a power.
        /// </summary>
        public string DisplayName(REXUnits.EnumUnits UnitType, int Power)
        {
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return DisplayName(unitName, (double)Power);
            }
            return "";
        }

        public string DisplayName(string UnitName)
        {
            if (this.unitsBase == null)
            {
                return UnitName;
            }
            return this.unitsBase.DisplayName(UnitName);
        }

        public string DisplayName(string UnitName, double Power)
        {
            if (this.unitsBase == null)
            {
                return UnitName;
            }
            return this.unitsBase.DisplayName(UnitName, Power);
        }

        /// <summary>
        /// Forwards with power 1.0 to the three-argument ForceReturn overload.
        /// </summary>
        public string DisplayName(REXUnits.EnumUnits UnitType, bool ForceReturn)
        {
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return DisplayName(unitName, 1.0, ForceReturn);
            }
            return "";
        }

        public string DisplayName(REXUnits.EnumUnits UnitType, int Power, bool ForceReturn)
        {
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return DisplayName(unitName, Power, ForceReturn);
            }
            return "";
        }

        /// <summary>
        /// ForceReturn takes effect only with an engine that also implements IREXUnits2. A null
        /// engine or a plain IREXUnits returns UnitName, and ForceReturn is ignored.
        /// </summary>
        public string DisplayName(string UnitName, bool ForceReturn)
        {
            if (this.unitsBase == null)
            {
                return UnitName;
            }
            IREXUnits2 iREXUnits2 = this.unitsBase as IREXUnits2;
            if (iREXUnits2 == null)
            {
                return UnitName;
            }
            return iREXUnits2.DisplayName(UnitName, ForceReturn);
        }

        /// <summary>
        /// Same IREXUnits2 requirement as the two-argument overload, with Power forwarded as well.
        /// </summary>
        public string DisplayName(string UnitName, double Power, bool ForceReturn)
        {
            if (this.unitsBase == null)
            {
                return UnitName;
            }
            IREXUnits2 iREXUnits2 = this.unitsBase as IREXUnits2;
            if (iREXUnits2 == null)
            {
                return UnitName;
            }
            return iREXUnits2.DisplayName(UnitName, Power, ForceReturn);
        }

        /// <summary>
        /// A member with no unit name gets DefaultUnitSystem without any engine call.
        /// </summary>
        public REXUnitsSystemType DisplayUnitSystem(REXUnits.EnumUnits UnitType)
        {
            string unitName = GetUnitName(UnitType);
            if (unitName != "")
            {
                return DisplayUnitSystem(unitName);
            }
            return DefaultUnitSystem;
        }

        /// <summary>
        /// Needs an IREXUnits2 engine; otherwise it returns DefaultUnitSystem.
        /// </summary>
        public REXUnitsSystemType DisplayUnitSystem(string UnitName)
        {
            if (this.unitsBase == null)
            {
                return DefaultUnitSystem;
            }
            IREXUnits2 iREXUnits2 = this.unitsBase as IREXUnits2;
            if (iREXUnits2 == null)
            {
                return DefaultUnitSystem;
            }
            return iREXUnits2.DisplayUnitSystem(UnitName);
        }

        /// <summary>
        /// Asks the engine for the base unit name; with no engine, UnitName is returned.
        /// </summary>
        public string BaseName(string UnitName)
        {
            if (this.unitsBase == null)
            {
                return UnitName;
            }
            return this.unitsBase.BaseName(UnitName);
        }

        /// <summary>
        /// Converts display to interface in two steps: Base turns the display value into base
        /// units, and Interface converts that to the interface kind. With no engine both steps pass
        /// through, so D2I(5, name, type) returns 5.
        /// </summary>
        public double D2I(double Value, string UnitName, REXInterfaceType InterfaceType)
        {
            return Interface(Base(Value, UnitName), UnitName, InterfaceType);
        }

        /// <summary>
        /// Power is passed to both steps, so each step uses the same exponent.
        /// </summary>
        public double D2I(double Value, string UnitName, double Power, REXInterfaceType InterfaceType)
        {
            return Interface(Base(Value, UnitName, Power), UnitName, Power, InterfaceType);
        }

        public double D2I(double Value, string UnitName, string InterfaceName)
        {
            return Interface(Base(Value, UnitName), UnitName, InterfaceName);
        }

        public double D2I(double Value, string UnitName, double Power, string InterfaceName)
        {
            return Interface(Base(Value, UnitName, Power), UnitName, Power, InterfaceName);
        }

        /// <summary>
        /// Reverse of D2I: Base with the interface type turns the interface value into base units,
        /// then Display converts that to display units.
        /// </summary>
        public double I2D(double Value, string UnitName, REXInterfaceType InterfaceType)
        {
            return Display(Base(Value, UnitName, InterfaceType), UnitName);
        }

        public double I2D(double Value, string UnitName, double Power, REXInterfaceType InterfaceType)
        {
            return Display(Base(Value, UnitName, Power, InterfaceType), UnitName, Power);
        }

        /// <summary>
        /// Same chain, with the interface chosen by name.
        /// </summary>
        public double I2D(double Value, string UnitName, string InterfaceName)
        {
            return Display(Base(Value, UnitName, InterfaceName), UnitName);
        }

        public double I2D(double Value, string UnitName, double Power, string InterfaceName)
        {
            return Display(Base(Value, UnitName, Power, InterfaceName), UnitName, Power);
        }

        /// <summary>
        /// The same mapping for the framework's unit types, whose members carry the same names.
        /// </summary>
        public static string GetUnitName(EUnitType u)
        {
            // The first declared name of the value: the later names of a value are other generations' names for it.
            string name = System.Linq.Enumerable.First(typeof(EUnitType).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static), Field => (EUnitType)Field.GetValue(null) == u).Name;
            // Example: a first declared name such as Forces_Moment has its first underscore at
            // index 6, giving "UC_Moment". First throws InvalidOperationException if u matches no
            // declared field.
            int underscoreIndex = name.IndexOf('_');
            // Only the text after the first underscore is kept, so any later underscores stay in
            // the result.
            return underscoreIndex > 0 ? "UC_" + name.Substring(underscoreIndex + 1) : "";
        }

        public static string GetUnitName(REXUnits.EnumUnits u)
        {
            // Enum.GetName returns null for a value that is not a declared member, and IndexOf
            // then throws NullReferenceException, so only declared EnumUnits values are accepted.
            string name = Enum.GetName(typeof(REXUnits.EnumUnits), u);
            int underscoreIndex = name.IndexOf('_');
            // The check is underscoreIndex > 0, so a name that starts with an underscore or has none at all
            // gives an empty string. Callers treat that as "no unit".
            if (underscoreIndex > 0)
            {
                // Example: for Dimensions_SectionDim the underscore is at index 10, Substring(11)
                // is "SectionDim", and the result is "UC_SectionDim".
                return "UC_" + name.Substring(underscoreIndex + 1);
            }
            return "";
        }

        /// <summary>
        /// Each member's name, not its value, becomes the unit name: the part after the group
        /// prefix and underscore gets a "UC_" prefix, so renaming a member changes the unit name
        /// sent to the engine. Values are implicit and start at 0 in declaration order, so
        /// inserting or reordering members shifts the numbers of all later ones.
        /// </summary>
        public enum EnumUnits
        {
            // Dimensions
            Dimensions_Length,
            Dimensions_Angle,
            Dimensions_SectionDim,
            Dimensions_StructureDim,
            Dimensions_SectionChar,
            Dimensions_SectionDiam,
            Dimensions_Displacement,
            Dimensions_SecDimDistLen,
            Dimensions_DispDistLen,
            Dimensions_AngleLen,
            Dimensions_ConnectionDim,
            Dimensions_CoverChar,
            Dimensions_Spacing,
            Dimensions_Station,
            Dimensions_Elevation,
            Dimensions_Coordinate,

            // Geometry
            Geometry_Surface,
            Geometry_Volume,

            // Forces
            Forces_Force,
            Forces_ForceDistLen,
            Forces_ForceDistSurf,
            Forces_ForceDistVol,
            Forces_SurfForce,
            Forces_Moment,
            Forces_Stress,
            Forces_Pressure,
            Forces_MomentDistLen,

            // MassWeight
            MassWeight_Mass,
            MassWeight_MassDens,

            // Time
            Time_Time,
            Time_Speed,
            Time_Accel,
            Time_Flux,
            Time_Frequency,
            Time_FrequencyPolar,
            Time_SpeedPolar,
            Time_AccelPolar,

            // Energy
            Energy_Energy,
            Energy_Power,
            Energy_PowerTime,
            Energy_PowerFlux,
            Energy_ImpactRes,

            // Temperature
            Temperature_Temp,
            Temperature_TempGradient,

            // Other
            Other_Percent,
            Other_Coefficient,
            Other_Number,
            Other_Text,

            // Cost
            Cost_CostTimeWork,
            Cost_CostTimeMachine,
            Cost_CostCurr,
            Cost_CostCurrDivLen,
            Cost_CostCurrDivArea,
            Cost_CostCurrDivVol,
            Cost_CostCurrDivMass,
            Cost_CostCurrDivTimeWork,
            Cost_CostCurrDivTimeMachine,
        }
    }
}
