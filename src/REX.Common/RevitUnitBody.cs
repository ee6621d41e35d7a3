/*
 * Formats and parses numbers for REX controls using the number format the Revit document defines
 * for Unit. Values on the control side are in the document's display unit and are converted to and
 * from Revit internal units around UnitFormatUtils; RevitDocument and Unit must both be set before
 * use.
 */
using System;
using Autodesk.Revit.DB;

namespace REX.Common
{
    internal class RevitUnitBody : REX.Controls.UnitBody
    {
        public ForgeTypeId Unit { get; set; }

        public Document RevitDocument { get; set; }

        public RevitUnitBody()
        {
        }

        /// <summary>
        /// Converts val from the display unit into internal units before formatting; for feet and
        /// fractional inches the value is divided by 12, undoing the multiply in Validate, so a
        /// value produced by Validate formats back to the length it was parsed from.
        /// </summary>
        public override string Format(double val)
        {
            ForgeTypeId DisplayUnit = RevitDocument.GetUnits().GetFormatOptions(Unit).GetUnitTypeId();
            double InternalValue = UnitUtils.ConvertToInternalUnits(val, DisplayUnit);
            if (DisplayUnit == UnitTypeId.FeetFractionalInches)
            {
                InternalValue /= 12.0;
            }
            return UnitFormatUtils.Format(RevitDocument.GetUnits(), Unit, InternalValue, false);
        }

        public override string Format(double val, bool unit)
        {
            // The unit flag is ignored.
            return Format(val);
        }

        public override double Validate(string str, bool checkRange)
        {
            // Blank or whitespace input goes to the base validation; text Revit cannot parse
            // throws an Exception.
            if (str.Trim().Length == 0)
            {
                return base.Validate(str, checkRange);
            }

            double ParsedValue;
            if (UnitFormatUtils.TryParse(RevitDocument.GetUnits(), Unit, str, out ParsedValue))
            {
                ForgeTypeId DisplayUnit = RevitDocument.GetUnits().GetFormatOptions(Unit).GetUnitTypeId();
                // The parsed internal value is converted to the display unit, multiplied by 12 for
                // feet and fractional inches, and range-checked only when checkRange is set.
                double Result = UnitUtils.ConvertFromInternalUnits(ParsedValue, DisplayUnit);
                if (DisplayUnit == UnitTypeId.FeetFractionalInches)
                {
                    Result *= 12.0;
                }
                if (checkRange)
                {
                    base.CheckRange(Result);
                }
                return Result;
            }
            throw new Exception("not validated");
        }

        public override double Round(double val)
        {
            // Returns the value unrounded.
            return val;
        }
    }
}
