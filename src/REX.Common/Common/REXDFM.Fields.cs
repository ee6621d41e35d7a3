using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Controls.Common;
using REX.Controls.Forms;

namespace REX.Common
{
    /// <summary>
    /// The dialogs' unit fields. An edit box registered with a unit type shows its value in the display unit of that
    /// type (and its unit name); the pages set and get values in base units, and the lower and upper limits are given
    /// in base units too: the box itself refuses a value outside them. A units change (BeforeParamsChange /
    /// AfterParamsChange) shows every value again in the new unit.
    /// </summary>
    public partial class REXDFM
    {
        private sealed class UnitField
        {
            internal EUnitType Type;
            internal double Power = 1;
            internal bool MinCheck;
            internal double BaseMin;
            internal bool MaxCheck;
            internal double BaseMax;
            internal double KeptValue;
            internal List<double> KeptValues;
        }

        private readonly Dictionary<Control, UnitField> m_Fields = new Dictionary<Control, UnitField>();

        /// <summary>A box of a plain number, without a unit.</summary>
        public void AddUnitObject(Control Ctrl)
        {
            AddUnitObject(Ctrl, EUnitType.Other_Coefficient, 1);
        }

        public void AddUnitObject(Control Ctrl, EUnitType Type)
        {
            AddUnitObject(Ctrl, Type, 1);
        }

        /// <summary>Registers an edit box with a unit type and the power the unit is raised to.</summary>
        public void AddUnitObject(Control Ctrl, EUnitType Type, int Power)
        {
            m_Fields[Ctrl] = new UnitField { Type = Type, Power = Power };
            ApplyUnit(Ctrl);
        }

        public void SetBaseMinValue(Control Ctrl, bool value, double BaseValue)
        {
            UnitField field = Field(Ctrl);
            field.MinCheck = value;
            field.BaseMin = BaseValue;
            ApplyUnit(Ctrl);
        }

        public void SetBaseMaxValue(Control Ctrl, bool Check, double BaseValue)
        {
            UnitField field = Field(Ctrl);
            field.MaxCheck = Check;
            field.BaseMax = BaseValue;
            ApplyUnit(Ctrl);
        }

        /// <summary>A check of the page on a value in base units, besides the limits.</summary>
        public void SetUserValidFunction(Control Ctrl, UserValidation Function)
        {
            UnitField field = Field(Ctrl);
            if (Ctrl is REXEditBox box)
            {
                box.SetUserValidation(Function == null ? null : (value, unitObject) => Function(ToBase(field, value), unitObject));
            }
        }

        public void SetUserValidFunctionComplex(Control Ctrl, UserValidationComplex Function)
        {
            UnitField field = Field(Ctrl);
            if (Ctrl is REXEditBox box)
            {
                box.SetUserValidationComplex(Function == null ? null : (values, unitObject) => Function(values.ConvertAll(value => ToBase(field, value)), unitObject));
            }
        }

        /// <summary>Shows a value given in base units.</summary>
        public void SetDataBase(Control Ctrl, double BaseValue)
        {
            UnitField field = Field(Ctrl);
            double display = ToDisplay(field, BaseValue);
            if (Ctrl is REXEditBox box)
            {
                box.SetValue(display);
            }
            else if (Ctrl is IEditControl edit)
            {
                edit.SetText(display.ToString());
            }
        }

        /// <summary>The value shown, in base units (an edit box gives its last valid value).</summary>
        public double GetDataBase(Control Ctrl)
        {
            UnitField field = Field(Ctrl);
            double display;
            if (Ctrl is REXEditBox box)
            {
                display = box.GetValue();
            }
            else if (!double.TryParse(Ctrl.Text, out display))
            {
                display = 0.0;
            }

            return ToBase(field, display);
        }

        /// <summary>Shows a text (a box with no number).</summary>
        public void SetDataText(Control Ctrl, string Text)
        {
            if (Ctrl is IEditControl edit)
            {
                edit.SetText(Text);
            }
            else
            {
                Ctrl.Text = Text;
            }
        }

        /// <summary>Shows a list of values given in base units (a complex edit box).</summary>
        public void SetComplexDataBase(Control Ctrl, List<double> BaseValues)
        {
            UnitField field = Field(Ctrl);
            List<double> display = (BaseValues ?? new List<double>()).ConvertAll(value => ToDisplay(field, value));
            if (Ctrl is REXEditBox box)
            {
                box.SetComplexValue(display);
            }
            else if (Ctrl is IEditControl edit)
            {
                edit.SetText(string.Join(" ", display));
            }
        }

        public List<double> GetComplexDataBase(Control Ctrl)
        {
            UnitField field = Field(Ctrl);
            List<double> display = Ctrl is REXEditBox box ? box.GetComplexDoubleValue() : new List<double>();
            return display.ConvertAll(value => ToBase(field, value));
        }

        /// <summary>Shows the unit names of the registered fields on a page again.</summary>
        public void UpdateUnitNames(Control Parent)
        {
            foreach (Control ctrl in Parent.Controls)
            {
                if (m_Fields.ContainsKey(ctrl))
                {
                    ApplyUnit(ctrl);
                }

                UpdateUnitNames(ctrl);
            }
        }

        public void BeforeParamsChange()
        {
            foreach (KeyValuePair<Control, UnitField> pair in m_Fields)
            {
                if (pair.Key is REXEditBox box && box.Complex)
                {
                    pair.Value.KeptValues = GetComplexDataBase(pair.Key);
                }
                else
                {
                    pair.Value.KeptValue = GetDataBase(pair.Key);
                }
            }
        }

        public void AfterParamsChange()
        {
            foreach (KeyValuePair<Control, UnitField> pair in m_Fields)
            {
                ApplyUnit(pair.Key);
                if (pair.Value.KeptValues != null)
                {
                    SetComplexDataBase(pair.Key, pair.Value.KeptValues);
                    pair.Value.KeptValues = null;
                }
                else
                {
                    SetDataBase(pair.Key, pair.Value.KeptValue);
                }
            }
        }

        private UnitField Field(Control Ctrl)
        {
            UnitField field;
            if (!m_Fields.TryGetValue(Ctrl, out field))
            {
                // A box that was never registered has no unit: its values are plain numbers.
                field = new UnitField { Type = (EUnitType)(-1) };
                m_Fields[Ctrl] = field;
            }

            return field;
        }

        private string UnitName(UnitField field)
        {
            return System.Enum.IsDefined(typeof(EUnitType), field.Type) ? REXUnits.GetUnitName(field.Type) : "";
        }

        private double ToDisplay(UnitField field, double BaseValue)
        {
            string unit = UnitName(field);
            return unit.Length == 0 || ThisExtension.Units == null ? BaseValue : ThisExtension.Units.Display(BaseValue, unit, field.Power);
        }

        private double ToBase(UnitField field, double DisplayValue)
        {
            string unit = UnitName(field);
            return unit.Length == 0 || ThisExtension.Units == null ? DisplayValue : ThisExtension.Units.Base(DisplayValue, unit, field.Power);
        }

        private void ApplyUnit(Control Ctrl)
        {
            UnitField field = m_Fields[Ctrl];
            // a combo box keeps its unit and limits in its edit box (they share one engine)
            REXEditBox box = Ctrl as REXEditBox ?? (Ctrl as REXComboBox)?.EditBox;
            if (box == null)
            {
                return;
            }

            // decimals in the user's format, not the one the designer file was drawn with
            if (ThisExtension.Units?.UnitsBase != null)
            {
                box.Separator = ThisExtension.Units.UnitsBase.DecimalSeparatorDisplay;
            }

            string unit = UnitName(field);
            if (unit.Length > 0 && ThisExtension.Units != null)
            {
                box.UnitSymbol = ThisExtension.Units.DisplayName(unit, field.Power);
            }

            box.RangeMinCheck = field.MinCheck;
            box.RangeMin = ToDisplay(field, field.BaseMin);
            box.RangeMaxCheck = field.MaxCheck;
            box.RangeMax = ToDisplay(field, field.BaseMax);
        }
    }
}
