/*
 * Turns internal values into display text using the REX unit settings for the Robot interface. A
 * value is converted from internal to display units and formatted for its unit. When unitActive is
 * set, the unit's display name follows after a space.
 */
using System;

namespace DM2008Steel.DM2008GlobalFunctions
{
    public static class FormatFunctions
    {
        /// <summary>
        /// unitType defaults to a plain coefficient and unitActive to false, so a call with only a
        /// value returns the formatted number with no unit name.
        /// </summary>
        public static string FormatValue(REX.Common.REXUnits rexUnits, Double internalValue, Autodesk.REX.Framework.EUnitType unitType = Autodesk.REX.Framework.EUnitType.Other_Coefficient, Boolean unitActive = false)
        {
            Double displayValue = rexUnits.I2D(internalValue, REX.Common.REXUnits.GetUnitName(unitType), Autodesk.REX.Framework.REXInterfaceType.Robot);
            String value = rexUnits.FormatDisplayValue(REX.Common.REXUnits.GetUnitName(unitType), displayValue);
            if (unitActive)
            {
                value = value + " " + rexUnits.UnitsBase.DisplayName(REX.Common.REXUnits.GetUnitName(unitType));
            }
            return value;
        }
        
        /// <summary>
        /// Handles units raised to a power by converting the root instead of the value. With power
        /// 2 and an internal value of 4, the root 2 is converted, for example to 2000 when the
        /// display unit is a thousand times smaller, and then squared to 4000000. This way a
        /// conversion factor for length also serves for area.
        /// </summary>
        public static string FormatValueLengthPower(REX.Common.REXUnits rexUnits, Double internalValue, Autodesk.REX.Framework.EUnitType unitType, Boolean unitActive, int power)
        {
            Double displayValue = rexUnits.I2D(Math.Pow(internalValue, 1.0/power), REX.Common.REXUnits.GetUnitName(unitType), Autodesk.REX.Framework.REXInterfaceType.Robot);
            displayValue = Math.Pow(displayValue, power);
            String value = rexUnits.FormatDisplayValue(REX.Common.REXUnits.GetUnitName(unitType), displayValue);
            if (unitActive)
            {
                value = value + " " + rexUnits.UnitsBase.DisplayName(REX.Common.REXUnits.GetUnitName(unitType), power);
            }
            return value;
        }
        
        /// <summary>
        /// Returns only the unit's display name, for example for a column header.
        /// </summary>
        public static string GetUnit(REX.Common.REXUnits rexUnits, Autodesk.REX.Framework.EUnitType unitType)
        {
            return rexUnits.UnitsBase.DisplayName(REX.Common.REXUnits.GetUnitName(unitType));
        }
    }
}
