/*
 * Binds a fixed number of WinForms text boxes to values held per box in BoxState slots. The load
 * strategy given at construction sets the mode: under FirstOption the boxes hold numbers,
 * converted between display and internal units through the extension's units engine and checked
 * against optional limits; under SecondOption they hold free text. The TextChanged, focus and key
 * events of each configured box come back here, and FindBoxIndex maps the sender to its slot by
 * control name. The updating flag marks text written by this class, so OnTextChanged ignores it
 * and raises RawValueChanged or ValidValueChanged only for user edits.
 */
namespace UnitTextBoxes
{
    using SteelConnectionExtension;
    using REX.Common;
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal partial class UnitTextBoxGroup
    {
        /// <summary>
        /// Backing delegates for the three public events. Each is null while nothing is subscribed,
        /// hence the null checks before every raise.
        /// </summary>
        private TextValueChangedHandler rawValueChanged;
        private TextValueChangedHandler validValueChanged;
        private FocusLostHandler focusLost;
        /// <summary>
        /// Number of slots; a negative count passed to the constructor becomes zero.
        /// </summary>
        private int boxCount;
        /// <summary>
        /// Set while this class writes to a box's Text, so the resulting TextChanged event is not
        /// treated as a user edit.
        /// </summary>
        private bool updating;
        private REX.Common.REXExtension extension;
        /// <summary>
        /// Assigned only when the constructor receives a positive count.
        /// </summary>
        private Loading.LoadStrategy strategy;
        /// <summary>
        /// Culture number format used for parsing and as the target separator in
        /// NormalizeDecimalSeparator.
        /// </summary>
        private NumberFormatInfo numberFormat;
        /// <summary>
        /// Two slots until the constructor replaces the array with one slot per requested box,
        /// which it does only when the count is positive.
        /// </summary>
        private BoxState[] boxes = new BoxState[2];

        public UnitTextBoxGroup(REX.Common.REXExtension @extension, int CountTexBox, Loading.LoadStrategy TypeDataBox)
        {
            this.extension = @extension;
            this.boxCount = (CountTexBox > 0) ? CountTexBox : 0;
            if (this.boxCount > 0)
            {
                this.strategy = TypeDataBox;
                this.boxes = new BoxState[this.boxCount];
            }
            this.numberFormat = Localization.CultureProvider.GetCulture().NumberFormat;
        }
        static UnitTextBoxGroup()
        {
        }

        /// <summary>
        /// Raised from OnTextChanged with the box index and its text when a user edit fails
        /// validation. The accessors lock on the instance while combining delegates.
        /// </summary>
        public event TextValueChangedHandler RawValueChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.rawValueChanged = (TextValueChangedHandler) Delegate.Combine(this.rawValueChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.rawValueChanged = (TextValueChangedHandler) Delegate.Remove(this.rawValueChanged, value);
            }
        }

        /// <summary>
        /// Raised from OnTextChanged with the box index and its text when a user edit passes
        /// validation.
        /// </summary>
        public event TextValueChangedHandler ValidValueChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.validValueChanged = (TextValueChangedHandler) Delegate.Combine(this.validValueChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.validValueChanged = (TextValueChangedHandler) Delegate.Remove(this.validValueChanged, value);
            }
        }

        /// <summary>
        /// Raised with the box index when a box loses focus or Return is pressed in it.
        /// </summary>
        public event FocusLostHandler FocusLost
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.focusLost = (FocusLostHandler) Delegate.Combine(this.focusLost, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.focusLost = (FocusLostHandler) Delegate.Remove(this.focusLost, value);
            }
        }

        /// <summary>
        /// Hooks the box's events and fills a new BoxState for the slot. Returns false and hooks
        /// nothing when the index is outside the slot array.
        /// </summary>
        public bool ConfigureNumericBox(int index, TextBox textBox, bool useMaximum, double maximum, bool useMinimum, double minimum, string unitName, int roundingPlaces)
        {
            if (this.IsValidIndex(index))
            {
                textBox.TextChanged += new EventHandler(this.OnTextChanged);
                textBox.LostFocus += new EventHandler(this.OnLostFocus);
                textBox.GotFocus += new EventHandler(this.OnGotFocus);
                textBox.PreviewKeyDown += new PreviewKeyDownEventHandler(this.OnPreviewKeyDown);
                // A new BoxState replaces any earlier one, so the stored numeric and text values
                // start at zero and null.
                this.boxes[index] = new BoxState();
                this.boxes[index].maximum = maximum;
                this.boxes[index].minimum = minimum;
                this.boxes[index].useMaximum = useMaximum;
                this.boxes[index].useMinimum = useMinimum;
                this.boxes[index].textBox = textBox;
                this.boxes[index].roundingPlaces = roundingPlaces;
                this.boxes[index].unitName = unitName;
                return true;
            }
            return false;
        }

        public bool ConfigureNumericBox(int index, TextBox textBox, bool useMaximum, double maximum, bool useMinimum, double minimum)
        {
            return this.ConfigureNumericBox(index, textBox, useMaximum, maximum, useMinimum, minimum, "", 0);
        }

        /// <summary>
        /// Configures a box with a unit but no limits; roundingPlaces is passed to the units engine
        /// on every conversion.
        /// </summary>
        public bool ConfigureTextBox(int index, TextBox textBox, string unitName, int roundingPlaces)
        {
            return this.ConfigureNumericBox(index, textBox, false, 0.0, false, 0.0, unitName, roundingPlaces);
        }

        /// <summary>
        /// Configures a box with no unit name and no limits.
        /// </summary>
        public bool ConfigureTextBox(int index, TextBox textBox)
        {
            return this.ConfigureNumericBox(index, textBox, false, 0.0, false, 0.0, "", 0);
        }

        /// <summary>
        /// Changes one limit of an already configured box: isMaximum picks the maximum or the
        /// minimum, and enabled turns that check on or off. Limits are compared with the internal
        /// value after D2I conversion, not with the typed display value.
        /// </summary>
        public bool SetLimit(int index, bool enabled, double limit, bool isMaximum)
        {
            if (this.IsValidIndex(index))
            {
                if (isMaximum)
                {
                    this.boxes[index].maximum = limit;
                    this.boxes[index].useMaximum = enabled;
                }
                else
                {
                    this.boxes[index].minimum = limit;
                    this.boxes[index].useMinimum = enabled;
                }
                return true;
            }
            return false;
        }

        public bool SetLimits(int index, bool useMaximum, double maximum, bool useMinimum, double minimum)
        {
            if (this.IsValidIndex(index))
            {
                this.boxes[index].maximum = maximum;
                this.boxes[index].minimum = minimum;
                this.boxes[index].useMaximum = useMaximum;
                this.boxes[index].useMinimum = useMinimum;
                return true;
            }
            return false;
        }

        public int GetBoxCount()
        {
            return this.boxCount;
        }

        /// <summary>
        /// Returns the stored internal value, which ValidateBox updates only when the text parses
        /// and passes the limits. Returns 0.0 for an out-of-range index or under SecondOption.
        /// </summary>
        public double GetNumericValue(int index)
        {
            if (this.IsValidIndex(index) && (this.strategy == Loading.LoadStrategy.FirstOption))
            {
                return this.boxes[index].numericValue;
            }
            return 0.0;
        }

        public string GetTextValue(int index)
        {
            if (this.IsValidIndex(index) && (this.strategy == Loading.LoadStrategy.SecondOption))
            {
                return this.boxes[index].textValue;
            }
            return "";
        }

        /// <summary>
        /// Converts the stored internal value back to display units with I2D, using the slot's unit
        /// name and rounding.
        /// </summary>
        public double GetDisplayValue(int index)
        {
            if (this.IsValidIndex(index) && (this.strategy == Loading.LoadStrategy.FirstOption))
            {
                BoxState data = this.boxes[index];
                return this.extension.Units.I2D(data.numericValue, data.unitName, (double) data.roundingPlaces, Autodesk.REX.Common.REXInterfaceType.Revit);
            }
            return 0.0;
        }

        public string GetTextValue2(int index)
        {
            if (this.IsValidIndex(index) && (this.strategy == Loading.LoadStrategy.SecondOption))
            {
                return this.boxes[index].textValue;
            }
            return "";
        }

        /// <summary>
        /// Matches by Name rather than by reference, so the first slot whose box has the same name
        /// wins; returns -1 when no slot matches.
        /// </summary>
        public int FindBoxIndex(TextBox textBox)
        {
            for (int i = 0; i < this.boxCount; i++)
            {
                TextBox box = this.boxes[i].textBox;
                if (textBox.Name.CompareTo(box.Name) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Takes an internal value. It stores the value as given and shows it converted to display
        /// units and formatted.
        /// </summary>
        public bool SetNumericValue(int index, double value)
        {
            if (this.IsValidIndex(index) && (this.strategy == Loading.LoadStrategy.FirstOption))
            {
                // updating stays set while Text is assigned, so OnTextChanged skips validation and
                // raises no event.
                this.updating = true;
                BoxState data = this.boxes[index];
                data.numericValue = value;
                value = this.extension.Units.I2D(value, data.unitName, (double) data.roundingPlaces, Autodesk.REX.Common.REXInterfaceType.Revit);
                data.textBox.Text = this.extension.Units.FormatDisplayValue(data.unitName, value);
                this.updating = false;
                return true;
            }
            return false;
        }

        public bool SetTextValue(int index, string value)
        {
            if (this.IsValidIndex(index) && (this.strategy == Loading.LoadStrategy.SecondOption))
            {
                this.updating = true;
                BoxState data = this.boxes[index];
                data.textValue = value;
                data.textBox.Text = value;
                this.updating = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Takes a display value, the reverse of SetNumericValue. It stores the D2I conversion and
        /// shows the given value formatted.
        /// </summary>
        public bool SetDisplayValue(int index, double value)
        {
            if (this.IsValidIndex(index) && (this.strategy == Loading.LoadStrategy.FirstOption))
            {
                this.updating = true;
                BoxState data = this.boxes[index];
                data.numericValue = this.extension.Units.D2I(value, data.unitName, (double) data.roundingPlaces, Autodesk.REX.Common.REXInterfaceType.Revit);
                data.textBox.Text = this.extension.Units.FormatDisplayValue(data.unitName, value);
                this.updating = false;
                return true;
            }
            return false;
        }

        public bool SetTextValue2(int index, string value)
        {
            if (this.IsValidIndex(index) && (this.strategy == Loading.LoadStrategy.SecondOption))
            {
                this.updating = true;
                BoxState data = this.boxes[index];
                data.textValue = value;
                data.textBox.Text = value;
                this.updating = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clears only the visible text; the stored numeric or text value is kept.
        /// </summary>
        public void ClearBox(int index)
        {
            if (this.IsValidIndex(index))
            {
                this.updating = true;
                BoxState data = this.boxes[index];
                data.textBox.Text = "";
                this.updating = false;
            }
        }

        /// <summary>
        /// Sets updating for the whole handler, so box text changed by event subscribers does not
        /// re-enter validation.
        /// </summary>
        private void OnTextChanged(object sender, EventArgs args)
        {
            if (!this.updating)
            {
                this.updating = true;
                TextBox box = (TextBox) sender;
                int index = this.FindBoxIndex(box);
                // Boxes not found in any slot are ignored.
                if (0 <= index)
                {
                    if (!this.ValidateBox(index))
                    {
                        if (this.rawValueChanged != null)
                        {
                            this.rawValueChanged(sender, index, box.Text);
                        }
                    }
                    else if (this.validValueChanged != null)
                    {
                        this.validValueChanged(sender, index, box.Text);
                    }
                }
                this.updating = false;
            }
        }

        /// <summary>
        /// Clears the highlight of every box and rewrites this box from its stored value, so an
        /// invalid entry left on focus loss gives way to the last valid one.
        /// </summary>
        private void OnLostFocus(object sender, EventArgs args)
        {
            TextBox box = (TextBox) sender;
            int index = this.FindBoxIndex(box);
            if (0 <= index)
            {
                this.ResetColors(index);
                if (this.focusLost != null)
                {
                    this.focusLost(sender, index);
                }
            }
        }

        private void OnGotFocus(object sender, EventArgs args)
        {
            TextBox box = (TextBox) sender;
            int index = this.FindBoxIndex(box);
            if (0 <= index)
            {
                this.MarkValid(index);
            }
        }

        /// <summary>
        /// Return is handled like a focus loss, so the box is reformatted and FocusLost is raised
        /// while focus stays in the box.
        /// </summary>
        private void OnPreviewKeyDown(object sender, PreviewKeyDownEventArgs args)
        {
            if (args.KeyCode == Keys.Return)
            {
                this.OnLostFocus(sender, args);
            }
        }

        /// <summary>
        /// Under FirstOption, the text is parsed with the culture format after its separators are
        /// normalised, converted with D2I, and checked against each enabled limit. For example, if
        /// D2I gives 12 and an enabled maximum is 10, the maximum check fails, the box turns red,
        /// false is returned and numericValue keeps its old value. Under SecondOption any text is
        /// accepted and stored. Enabled boxes turn green when valid and red otherwise.
        /// </summary>
        private bool ValidateBox(int index)
        {
            BoxState data = this.boxes[index];
            TextBox textBox = data.textBox;
            string text = textBox.Text;
            // Index 0 holds the maximum check and index 1 the minimum check; a disabled limit
            // counts as passed.
            bool[] flagArray = new bool[2];
            if (this.strategy == Loading.LoadStrategy.FirstOption)
            {
                double value = 0.0;
                // Text that does not parse leaves both flags false, so the box is marked invalid.
                if (double.TryParse(this.NormalizeDecimalSeparator(text), NumberStyles.Number, this.numberFormat, out value))
                {
                    value = this.extension.Units.D2I(value, data.unitName, (double) data.roundingPlaces, Autodesk.REX.Common.REXInterfaceType.Revit);
                    if (data.useMaximum)
                    {
                        if (value <= data.maximum)
                        {
                            flagArray[0] = true;
                        }
                    }
                    else
                    {
                        flagArray[0] = true;
                    }
                    if (data.useMinimum)
                    {
                        if (value >= data.minimum)
                        {
                            flagArray[1] = true;
                        }
                    }
                    else
                    {
                        flagArray[1] = true;
                    }
                    if (flagArray[0] && flagArray[1])
                    {
                        data.numericValue = value;
                    }
                }
            }
            else
            {
                flagArray[0] = true;
                flagArray[1] = true;
                data.textValue = text;
            }
            if (flagArray[0] && flagArray[1])
            {
                if (textBox.Enabled)
                {
                    textBox.BackColor = Color.FromArgb(0, 0xff, 0);
                }
                return true;
            }
            if (textBox.Enabled)
            {
                textBox.BackColor = Color.FromArgb(0xff, 0, 0);
            }
            return false;
        }

        /// <summary>
        /// Shows a box as valid when it gains focus, whatever its content.
        /// </summary>
        private void MarkValid(int index)
        {
            TextBox textBox = this.boxes[index].textBox;
            if (textBox.Enabled)
            {
                textBox.BackColor = Color.FromArgb(0, 0xff, 0);
            }
        }

        /// <summary>
        /// Resets the enabled box of every slot to the system window colour, then redisplays the
        /// given box from its stored value.
        /// </summary>
        private void ResetColors(int index)
        {
            for (int i = this.boxes.GetLowerBound(0); i <= this.boxes.GetUpperBound(0); i++)
            {
                TextBox textBox = this.boxes[i].textBox;
                if (textBox.Enabled)
                {
                    textBox.BackColor = SystemColors.Window;
                }
            }
            this.RefreshDisplay(index);
        }

        /// <summary>
        /// Acts only under FirstOption; under SecondOption the boxes keep whatever the user typed.
        /// </summary>
        private void RefreshDisplay(int index)
        {
            if (this.strategy == Loading.LoadStrategy.FirstOption)
            {
                this.updating = true;
                BoxState data = this.boxes[index];
                double d = this.extension.Units.I2D(data.numericValue, data.unitName, (double) data.roundingPlaces, Autodesk.REX.Common.REXInterfaceType.Revit);
                data.textBox.Text = this.extension.Units.FormatDisplayValue(data.unitName, d);
                this.updating = false;
            }
        }

        /// <summary>
        /// Checks only the array bounds, not whether the slot has been configured.
        /// </summary>
        private bool IsValidIndex(int index)
        {
            if ((index >= this.boxes.GetLowerBound(0)) && (index <= this.boxes.GetUpperBound(0)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces every comma and full stop with the culture's decimal separator, so both "1,5"
        /// and "1.5" parse as one and a half.
        /// </summary>
        private string NormalizeDecimalSeparator(string text)
        {
            string str = "";
            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                string str2 = ch.ToString();
                if ((str2 == ",") || (str2 == "."))
                {
                    str2 = this.numberFormat.NumberDecimalSeparator;
                }
                str = str.Insert(str.Length, str2);
            }
            return str;
        }

        /// <summary>
        /// Settings and last accepted value of one box. numericValue is in internal units;
        /// textValue is used under SecondOption.
        /// </summary>
        private class BoxState
        {
            public int roundingPlaces;
            public bool useMaximum;
            public bool useMinimum;
            public double maximum;
            public double minimum;
            public double numericValue;
            public string textValue;
            public string unitName;
            public TextBox textBox;
        }
    }
}
