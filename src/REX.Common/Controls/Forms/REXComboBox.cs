using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using REX.Controls.Common;

namespace REX.Controls.Forms
{
    /// <summary>
    /// REXComboBox
    /// </summary>
    [ToolboxItem(true), ToolboxBitmap(typeof(REXComboBox), "REXComboBox.Icon.bmp")]
    public class REXComboBox : ComboBox, IEditControl, IComboEditControl, IUnitObject3
    {
        /// <summary>
        /// This is the text box shown in this control's place in text box mode. It shares the
        /// engine with this control.
        /// </summary>
        REXEditBox _editBox;
        ToolTip _toolTip = new ToolTip();
        Control _controlToolTip = null;

        bool _makesel = false;
        string _guid;

        /// <summary>
        /// Edit control engine
        /// </summary>
        protected REXComboEditControlEngine<Color> EditControlEngine { set; get; }
        private int DropDownWidthLimitVal;
        bool DropDownOpened;

        /// <summary>
        /// These hold the user's validation functions. The engine reaches them only through the
        /// UserValidate wrappers.
        /// </summary>
        private event UserValidation EventUserValidate;
        private event UserValidationComplex EventUserValidateComplex;
        private event UserTextValidation EventUserTextValidate;
        private string stringDropDown = "";


        /// <summary>
        /// Constructor
        /// </summary>
        public REXComboBox()
        {
            ParentChanged += REXComboBox_ParentChanged;
            TextChanged += REXComboBox_TextChanged;
            DropDown += REXComboBox_DropDown;
            DropDownClosed += REXComboBox_DropDownClosed;
            // Owner drawing is required for DrawItem to be raised. It is the only way the neutral
            // and validation colours and the Hidden behaviour reach the painted items.
            DrawMode = DrawMode.OwnerDrawFixed;
            DrawItem += REXComboBox_DrawItem;

            Enter += EditBox_Enter;
            GotFocus += EditBox_GotFocus;
            Leave += DisplayUnitsControl_Leave;
            KeyUp += EditBox_KeyUp;
            MouseUp += EditBox_MouseUp;

            TextChanged += DisplayUnitsControl_TextChanged;
            KeyDown += DisplayUnitsControl_KeyDown;

            SelectedValueChanged += REXComboBox_SelectedValueChanged;
            MouseLeave += REXComboBox_MouseLeave;

            // The engine has to exist before anything below, because TextBoxMode, the colour
            // properties and SetEventsToEngine all read or write through it.
            EditControlEngine = new REXComboEditControlEngine<Color>(this);

            // The edit box must exist before TextBoxMode is assigned, because TextBoxModeChanged
            // touches _editBox.
            _editBox = new REXEditBox();
            _editBox.SetEditControlEngine(EditControlEngine);
            _editBox.TextChanged += new EventHandler(editBox_TextChanged);

            // The setter only calls TextBoxModeChanged when the value differs from the engine's
            // current flag.
            TextBoxMode = false;

            DropDownWidthLimit = 400;

            // Name is usually still empty at this point. The edit box gets its name once the Name
            // setter runs.
            SetEditBoxName();

            ColorBackgroundOK = Color.LightGreen;
            ColorBackgroundError = Color.LightCoral;
            // The neutral colour takes whatever BackColor is at construction. Later BackColor
            // changes made through SetBackground do not alter it.
            ColorBackgroundNeutral = BackColor;
            ColorBackgroundDisabled = SystemColors.Control;
            ColorBackgroundStandard = SystemColors.Control;

            // A new value is made for each instance, so the unique name differs between runs of
            // the program.
            _guid = Guid.NewGuid().ToString();
            // The engine calls the wrappers below, which read the stored delegates at call time.
            // Functions set later through SetUserValidation are therefore picked up without
            // registering them again.
            SetEventsToEngine();
        }

        /// <summary>
        /// Set unit body to engines.
        /// </summary>
        public void SetExternalUnitBody(IUnitBody unitBody)
        {
            EditControlEngine.SetExternalUnitBody(unitBody);
        }

        private void REXComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if ((e.State & DrawItemState.Selected) != 0)
            {
                // The highlight is filled before the Hidden check, so when disabled and Hidden a
                // selected row still shows the highlight bar, but no text.
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                if(!Enabled && OnDisableAction == EOnDisable.Hidden)
                {
                    return;
                }
                // Index -1 means no item is selected. The edit portion then shows stringDropDown,
                // or the control's Text when that is empty.
                if (e.Index > -1)
                {
                    e.Graphics.DrawString(GetItemText(Items[e.Index]), e.Font, SystemBrushes.HighlightText, e.Bounds);
                }
                else if (string.IsNullOrEmpty(stringDropDown))
                {
                    e.Graphics.DrawString(Text, e.Font, SystemBrushes.HighlightText, e.Bounds);
                }
                else
                {
                    e.Graphics.DrawString(stringDropDown, e.Font, SystemBrushes.HighlightText, e.Bounds);
                }
            }
            else
            {
                Brush brush = new SolidBrush(this.ForeColor);

                if (!Enabled)
                {
                    brush.Dispose();
                    brush = SystemBrushes.GrayText;
                }

                if (e.Index > -1)
                {
                    // ComboBoxEdit marks the closed edit portion. It is painted with BackColor,
                    // which carries the validation colour. List rows use the neutral colour
                    // instead.
                    if ((e.State & DrawItemState.ComboBoxEdit) != 0)
                    {
                        using (Brush backBrush = new SolidBrush(this.BackColor))
                        {
                            e.Graphics.FillRectangle(backBrush, e.Bounds);
                        }
                    }
                    else
                    {
                        using (Brush backBrush = new SolidBrush(ColorBackgroundNeutral))
                        {
                            e.Graphics.FillRectangle(backBrush, e.Bounds);
                        }
                    }
                    // With EOnDisable.Hidden the background is still painted while disabled; only
                    // the text is left out.
                    if (!Enabled && OnDisableAction == EOnDisable.Hidden)
                    {
                        return;
                    }
                    e.Graphics.DrawString(GetItemText(Items[e.Index]), e.Font, brush, e.Bounds);
                }
                else
                {
                    using (Brush backBrush = new SolidBrush(this.BackColor))
                    {
                        e.Graphics.FillRectangle(backBrush, e.Bounds);
                    }
                    if (!Enabled && OnDisableAction == EOnDisable.Hidden)
                    {
                        return;
                    }
                    if (string.IsNullOrEmpty(stringDropDown))
                    {
                        e.Graphics.DrawString(Text, e.Font, brush, e.Bounds);
                    }
                    else
                    {
                        e.Graphics.DrawString(stringDropDown, e.Font, brush, e.Bounds);
                    }
                }
                if (Enabled)
                {
                    brush.Dispose();
                }
            }
        }

        private void REXComboBox_DropDownClosed(object sender, EventArgs e)
        {
            // This flag tells Parent_MouseMove to leave the tooltip alone while the list is open.
            DropDownOpened = false;
        }

        private void REXComboBox_DropDown(object sender, EventArgs e)
        {
            DropDownOpened = true;
            CalculateDropDownSize();
        }

        /// <summary>
        /// This runs on the parent's MouseMove so that hovering over a disabled combo or edit box
        /// can still show its text. _controlToolTip records which control is showing the tip, so
        /// Show is called once per hover, not on every move.
        /// </summary>
        void Parent_MouseMove(object sender, MouseEventArgs e)
        {
            if (Parent == null)
            {
                return;
            }
            // While the list is open, the hover tooltip is neither shown nor hidden.
            if (DropDownOpened)
            {
                return;
            }
            // e.Location is in the parent's client coordinates, which is what GetChildAtPoint
            // expects.
            Control c = Parent.GetChildAtPoint(e.Location);
            if (c != null)
            {
                // Both controls are checked because the edit box shares this control's bounds, so
                // the child found under the pointer may be either one.
                if (c == this || _editBox == c)
                {
                    if(_controlToolTip == null)
                    {
                        if (!c.Enabled)
                        {
                            // The tip is centred under the control, one pixel below its bottom
                            // edge. For a 120 x 21 control it appears at (60, 22).
                            _toolTip.Show(c.Text, c, c.Width/2,c.Height + 1);
                            _controlToolTip = c;
                        }
                    }
                }
                else if (c != this && _editBox != c)
                {
                    if (_controlToolTip != null)
                    {
                        _toolTip.Hide(_controlToolTip);
                        _controlToolTip = null;
                    }
                }
            }
            else
            {
                if (_controlToolTip != null)
                {
                    _toolTip.Hide(_controlToolTip);
                    _controlToolTip = null;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // A tip that is still shown is hidden before disposal, so it does not stay on screen
            // after this control is gone.
            if (_controlToolTip != null)
            {
                _toolTip.Hide(_controlToolTip);
                _toolTip.Dispose();
                _toolTip = new ToolTip();
                _controlToolTip = null;
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// REXEditBox control
        /// </summary>
        public REXEditBox EditBox
        {
            get { return _editBox; }
        }

        private void ApplyParent()
        {
            if (Parent == null)
            {
                return;
            }
            if (!DesignMode)
            {
                // ParentChanged can fire again with the same parent. This check keeps the edit box
                // from being added twice and MouseMove from being subscribed twice.
                if (!Parent.Controls.Contains(_editBox))
                {
                    // The edit box is a sibling in the parent, not a child of this control, so it
                    // can take this control's place when TextBoxMode is on.
                    Parent.Controls.Add(_editBox);
                    Parent.MouseMove += Parent_MouseMove;
                    _editBox.Text = Text;
                    _editBox.Location = Location;
                    _editBox.Size = Size;
                    _editBox.Anchor = Anchor;
                    _editBox.Dock = Dock;
                    _toolTip.SetToolTip(this, Text);
                }
                // Visibility and the tooltip are applied again without rebinding the engine, which
                // stays on whichever control it already targets.
                TextBoxModeChanged(false);
            }
            else
            {
                // In the designer the edit box is never added, and the combo is always the control
                // that is shown.
                this.Visible = true;
            }
        }

        private void CalculateDropDownSize()
        {
            if (Parent == null)
            {
                return;
            }
            Graphics graphics = Graphics.FromHwnd(Parent.Handle);
            int maxWidth = this.Size.Width;
            foreach (object item in Items)
            {
                int itemWidth = 0;
                if (item.GetType() == typeof(string))
                {
                    itemWidth = (int)graphics.MeasureString((string)item, Font).Width + 10;
                }
                else
                {
                    itemWidth = (int)graphics.MeasureString(item.ToString(), Font).Width + 10;
                }
                // Each width is the measured text plus 10 px of padding, and the running maximum
                // is clamped to DropDownWidthLimit. Example: Width 100 and limit 400, with items
                // measuring 80 and 250, gives 100, then 260. An item measuring 500 gives 400. With
                // no items the result stays at the control's own width, even when that exceeds the
                // limit.
                maxWidth = Math.Min(Math.Max(maxWidth, itemWidth), this.DropDownWidthLimit);
            }
            // The width is only assigned when it changes, so an unchanged list does not touch
            // DroppedDown on every open.
            if (this.DropDownWidth != maxWidth)
            {
                // This runs from the DropDown event while the list is opening, so the dropped-down
                // state is read before the width change and written back after it.
                bool ddo = DroppedDown;
                SuspendLayout();
                this.DropDownWidth = maxWidth;
                DroppedDown = ddo;
                ResumeLayout();
            }
        }

        private void TextBoxModeChanged(bool switchEngine)
        {
            SuspendLayout();

            SetEditBoxName();

            if (TextBoxMode)
            {
                _editBox.Location = Location;
                _editBox.Size = Size;
                _editBox.Anchor = Anchor;
                _editBox.Dock = Dock;
                _editBox.Enabled = Enabled;
            }
            _editBox.Visible = TextBoxMode;
            this.Visible = !TextBoxMode;
            if (TextBoxMode)
            {
                _toolTip.SetToolTip(_editBox, Text);
            }
            else
            {
                _toolTip.SetToolTip(this, Text);
            }


            if (switchEngine)
            {
                if (TextBoxMode)
                {
                    // TextBoxMode already reports true here, because the setter updates the engine
                    // before calling this method. The Text property would therefore read the edit
                    // box, so base.Text is used to take the combo's text.
                    string txt = base.Text;
                    // The text is captured before the engine is rebound to the other control, and
                    // written back only after Reset. This carries the value across the mode
                    // switch.
                    EditControlEngine.SetControl(_editBox);
                    _editBox.SetEditControlEngine(EditControlEngine);
                    _editBox.SetEventsToEngine();
                    EditControlEngine.Reset();
                    _editBox.Text = txt;
                }
                else
                {
                    string txt = _editBox.Text;
                    EditControlEngine.SetControl(this);
                    // This registers the combo's own validation wrappers again, because
                    // SetEventsToEngine on the edit box replaced them while it owned the engine.
                    SetEventsToEngine();
                    EditControlEngine.Reset();
                    // TextBoxMode already reports false here, so this assignment goes through
                    // SetValue on the engine, not straight into base.Text.
                    Text = txt;
                }
            }

            EditControlEngine.Refresh();

            ResumeLayout();
            // This hook is also called on every ParentChanged outside the designer, not only when
            // the mode actually changes.
            OnTextBoxModeChanged();
        }

        /// <summary>
        /// Method OnTextBoxModeChanged
        /// </summary>
        public virtual void OnTextBoxModeChanged()
        {

        }

        private void editBox_TextChanged(object sender, EventArgs e)
        {
            if (TextBoxMode)
            {
                _toolTip.SetToolTip(_editBox, Text);
            }
        }

        private void REXComboBox_TextChanged(object sender, EventArgs e)
        {
            if (!TextBoxMode)
            {
                _toolTip.SetToolTip(this, Text);
            }
        }

        private void REXComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            EditControlEngine.SelectionChanged();
        }

        private void REXComboBox_ParentChanged(object sender, EventArgs e)
        {
            ApplyParent();
        }

        private void REXComboBox_MouseLeave(object sender, EventArgs e)
        {
            if (!Enabled)
            {
                if (_toolTip != null)
                {
                    if (_controlToolTip != null)
                    {
                        // Only the tip is hidden here. _controlToolTip stays set, so
                        // Parent_MouseMove will not show it again until the pointer passes over
                        // another child or an empty area.
                        _toolTip.Hide(_controlToolTip);
                    }
                }
            }
        }

        /// <summary>
        /// ControlState
        /// </summary>
        [Browsable(false)]
        public EControlState ControlState
        {
            get
            {
                return EditControlEngine.ControlState;
            }
        }

        /// <summary>
        /// Accepts tab
        /// </summary>
        [Browsable(false)]
        public bool AcceptsTab
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// TabIndex
        /// </summary>
        [
            DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public new int TabIndex
        {
            get
            {
                return base.TabIndex;
            }
            set
            {
                // Both controls keep the same tab index, so tab order is the same in either mode.
                _editBox.TabIndex = value;
                base.TabIndex = value;
            }
        }

        /// <summary>
        /// TextAlign
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public HorizontalAlignment TextAlign
        {
            get
            {
                return _editBox.TextAlign;
            }

            set
            {
                // The alignment is stored only on the edit box, so it has effect only in text box
                // mode.
                _editBox.TextAlign = value;
            }
        }

        /// <summary>
        /// Name of component
        /// </summary>
        [
            DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public new string Name
        {
            get { return base.Name; }
            set
            {
                // SetEditBoxName names the edit box only while its name is empty, so a later
                // rename of this control does not rename the edit box.
                base.Name = value;
                SetEditBoxName();
            }
        }

        /// <summary>
        /// TextBoxMode, if true shows the REXEditBox control instead of the combo box.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public bool TextBoxMode
        {
            get
            {
                return EditControlEngine.TextBoxMode;
            }
            set
            {
                if (EditControlEngine.TextBoxMode != value)
                {
                    // The engine flag must change before TextBoxModeChanged runs, because that
                    // method and the Text getter read it to decide which control is active.
                    EditControlEngine.TextBoxMode = value;
                    TextBoxModeChanged(true);
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int DropDownWidthLimit
        {
            get
            {
                return this.DropDownWidthLimitVal;
            }
            set
            {
                // This limit is used when the list opens, and the result goes to DropDownWidth,
                // which rejects values below 1. With items present, a limit under 1 throws at that
                // point.
                this.DropDownWidthLimitVal = value;
            }
        }

        /// <summary>
        /// Gets or Sets the neutral background color.
        /// </summary>
        [
            Browsable(true),
            DefaultValue(typeof(SystemColors), "Window"),
            Category("Appearance"),
        ]
        public Color ColorBackgroundNeutral
        {
            get
            {
                return EditControlEngine.BackgroundNeutral;
            }
            set
            {
                EditControlEngine.BackgroundNeutral = value;
            }
        }

        /// <summary>
        /// Gets or Sets the background color, which displayed in case of OK value.
        /// </summary>
        [
            Browsable(true),
            DefaultValue(typeof(Color), "LightGreen"),
            Category("Appearance"),
            Description("test")
        ]
        public Color ColorBackgroundOK
        {
            get
            {
                return EditControlEngine.BackgroundOK;
            }
            set
            {
                EditControlEngine.BackgroundOK = value;
            }
        }

        /// <summary>
        /// Gets or Sets the background color, which displayed in case of Error value.
        /// </summary>
        [
            Browsable(true),
            DefaultValue(typeof(Color), "LightCoral"),
            Category("Appearance"),
        ]
        public Color ColorBackgroundError
        {
            get
            {
                return EditControlEngine.BackgroundError;
            }
            set
            {
                EditControlEngine.BackgroundError = value;
            }
        }

        /// <summary>
        /// Text property
        /// </summary>
        [
             DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
             Browsable(true),
        ]
        public new string Text
        {
            get
            {
                if (TextBoxMode)
                {
                    return _editBox.Text;
                }
                else
                {
                    return base.Text;
                }
            }
            set
            {
                // This is a new property. Assigning Text through a base-class reference writes
                // base.Text directly and skips SetValue.
                if (TextBoxMode)
                {
                    _editBox.Text = value;
                }
                else
                {
                    SetValue(value);
                }
            }
        }

        /// <summary>
        /// Gets or Sets the background color, which displayed in case of disabled value.
        /// </summary>
        [
             DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
             Browsable(true),
             Category("Appearance"),
        ]
        public Color ColorBackgroundDisabled
        {
            get
            {
                return EditControlEngine.BackgroundDisabledHidden;
            }
            set
            {
                EditControlEngine.BackgroundDisabledHidden = value;
            }
        }

        /// <summary>
        /// Gets or Sets the background color, which displayed in case of disabled value, if 
        /// OnDisableAction is set to EOnDisable.ReadOnly.
        /// </summary>
        [
            Browsable(true),
            DefaultValue(typeof(Color), "LightBlue"),
            Category("Appearance"),
        ]
        public Color ColorBackgroundStandard
        {
            get
            {
                return EditControlEngine.BackgroundDisabledStandard;
            }
            set
            {
                EditControlEngine.BackgroundDisabledStandard = value;
            }
        }

        /// <summary>
        /// Sets the type of stored values, which are used for validation.
        /// </summary>
        [
             DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
             Browsable(true),
             Category("Data"),
        ]
        public EControlType DataType
        {
            get
            {
                return EditControlEngine.DataType;
            }
            set
            {
                EditControlEngine.DataType = value;
            }
        }

        /// <summary>
        /// Gets or Sets the increment size in fractions of the rounded values.
        /// Preferably a high number. Pow of two recommended in double value type format.
        /// </summary>
        [
             DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
             Browsable(true),
             Category("Data"),
        ]
        public double RoundingIncrement
        {
            get
            {
                return EditControlEngine.RoundingIncrement;
            }
            set
            {
                EditControlEngine.RoundingIncrement = value;
            }
        }

        /// <summary>
        /// Gets or Sets the value for the fractional rounding.
        /// </summary>
        [
             DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
             Browsable(true),
             Category("Data"),
        ]
        public EFractialRound RoundingFractional
        {
            get
            {
                return EditControlEngine.RoundingFractional;
            }
            set
            {
                EditControlEngine.RoundingFractional = value;
            }
        }


        /// <summary>
        /// Gets or Sets separator between decimals.
        /// Not understands by EDataType.Integer.
        /// By default is "."
        /// </summary>
        [
          DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
          Browsable(true),
          Category("Data"),
        ]
        public string Separator
        {
            get
            {
                return EditControlEngine.Separator;
            }
            set
            {
                EditControlEngine.Separator = value;
            }
        }

        /// <summary>
        /// Gets or Sets the minimal valid value.
        /// </summary>
        [
             Browsable(true),
             Category("Data"),
             DefaultValue(Double.NegativeInfinity),
        ]
        public double RangeMin
        {
            get
            {
                return EditControlEngine.RangeMin;
            }
            set
            {
                EditControlEngine.RangeMin = value;
            }
        }

        /// <summary>
        /// Gets or Sets the maximal valid value
        /// </summary>
        [
             Browsable(true),
             Category("Data"),
             DefaultValue(Double.PositiveInfinity),
        ]
        public double RangeMax
        {
            get
            {
                return EditControlEngine.RangeMax;
            }
            set
            {
                EditControlEngine.RangeMax = value;
            }
        }

        /// <summary>
        /// Gets or Sets the unit symbol.
        /// </summary>
        [
             Browsable(true),
             Category("Data"),
             DefaultValue(""),
        ]
        public string UnitSymbol
        {
            get
            {
                return EditControlEngine.UnitSymbol;
            }
            set
            {
                EditControlEngine.UnitSymbol = value;
            }
        }

        /// <summary>
        /// Gets or Sets the min. valid value is beign tested.
        /// </summary>
        [
            Browsable(true),
            Category("Data"),
            DefaultValue(false),
        ]
        public bool RangeMinCheck
        {
            get
            {
                return EditControlEngine.RangeMinCheck;
            }
            set
            {
                EditControlEngine.RangeMinCheck = value;
            }
        }

        /// <summary>
        /// Gets or Sets the max. valid value is beign tested.
        /// </summary>
        [
            Browsable(true),
            Category("Data"),
            DefaultValue(false),
        ]
        public bool RangeMaxCheck
        {
            get
            {
                return EditControlEngine.RangeMaxCheck;
            }
            set
            {
                EditControlEngine.RangeMaxCheck = value;
            }
        }

        /// <summary>
        /// Enabled if the enterty value is formated in formate 1.23e-4.
        /// </summary>
        [Browsable(true), Category("Data"), DefaultValue(false)]
        public bool EngineeringFormat
        {
            get {return EditControlEngine.EngineeringFormat;}
            set {EditControlEngine.EngineeringFormat = value;}
        }

        /// <summary>
        /// Gets or Sets the control enabled state.
        /// </summary>
        [
         DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
         Browsable(true),
        ]
        public new bool Enabled
        {
            get
            {
                // The getter reads the control that is currently visible.
                if (TextBoxMode)
                {
                    return _editBox.Enabled;
                }
                else
                {
                    return base.Enabled;
                }
            }
            // Both controls and the engine are updated whatever the mode. This is a new property,
            // so setting Enabled through a Control or ComboBox reference skips the edit box and
            // the engine.
            set
            {
                base.Enabled = value;
                _editBox.Enabled = value;
                EditControlEngine.IsEnabled = value;
            }
        }

        /// <summary>
        /// Gets or Sets how control reacts to a set Enabled=false.
        /// </summary>
        [
             DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
             Browsable(true),
             Category("Data"),
        ]
        public EOnDisable OnDisableAction
        {
            get
            {
                return EditControlEngine.OnDisableAction;
            }
            set
            {
                EditControlEngine.OnDisableAction = value;
            }
        }

        /// <summary>
        /// Gets or Sets on rememrber the current value is stored as last correct value. StoredValue can be retrieved by
        /// GetLastCorrectValueStr() method.
        /// </summary>
        [
             DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
             Browsable(true),
             Category("Data"),
        ]
        public bool RememberCorrect
        {
            get
            {
                return EditControlEngine.RememberCorrect;
            }
            set
            {
                EditControlEngine.RememberCorrect = value;
            }
        }

        /// <summary>
        /// Gets or Sets the (physical) value of the correct number.
        /// </summary>
        [
             DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
             Browsable(false),
        ]
        public string CorrectValue
        {
            get
            {
                return EditControlEngine.CorrectValue;
            }
            set
            {
                EditControlEngine.CorrectValue = value;
            }
        }

        /// <summary>
        /// Gets or Sets the maximal tolerance between exact and entered value.
        /// Used as an allowed tolerance for a remember last correct value service.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Browsable(true),
        ]
        public double Epsilon
        {
            get { return EditControlEngine.Epsilon; }
            set { EditControlEngine.Epsilon = value; }
        }


        /// <summary>
        /// The string, which is rejected consequently, if found in any time on the input of the box.
        /// </summary>
        [
          DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
          Browsable(true),
        ]
        public string InvalidCharacters
        {
            get
            {
                return EditControlEngine.InvalidCharacters;
            }
            set
            {
                EditControlEngine.InvalidCharacters = value;
            }
        }

        /// <summary>
        /// Enable or disable complex input
        /// </summary>
        [
         DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
         Category("Complex"),
         Browsable(true)
        ]
        public bool Complex
        {
            get
            {
                return EditControlEngine.Complex;
            }
            set
            {
                EditControlEngine.Complex = value;
            }
        }

        /// <summary>
        /// Enable or disable string delimated with space
        /// </summary>
        [
         DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
         Category("Complex"),
         Browsable(true)
        ]
        public bool ComplexSpaceSeparator
        {
            get
            {
                return EditControlEngine.ComplexSpaceSeparator;
            }
            set
            {
                EditControlEngine.ComplexSpaceSeparator = value;
            }
        }

        /// <summary>
        /// Unit is added on end
        /// </summary>
        [
         DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
         Category("Complex"),
         Browsable(true)
        ]
        public bool ComplexUnitOnEnd
        {
            get
            {
                return EditControlEngine.ComplexUnitOnEnd;
            }
            set
            {
                EditControlEngine.ComplexUnitOnEnd = value;
            }
        }

        /// <summary>
        /// Sets separator for complex input
        /// </summary>
        [
         Category("Complex"),
         Browsable(true),
         DefaultValue(";")
        ]
        public string ComplexSeparator
        {
            get
            {
                return EditControlEngine.ComplexSeparator;
            }
            set
            {
                EditControlEngine.ComplexSeparator = value;
            }
        }

        /// <summary>
        /// Sets maximum menubers of complex input
        /// </summary>
        [
         DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
         Category("Complex"),
         Browsable(true)
        ]
        public int MaxTokens
        {
            get
            {
                return EditControlEngine.MaxTokens;
            }
            set
            {
                EditControlEngine.MaxTokens = value;
            }
        }

        /// <summary>
        /// Sets minimun menubers of complex input
        /// </summary>
        [
         DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
         Category("Complex"),
         Browsable(true)
        ]
        public int MinTokens
        {
            get
            {
                return EditControlEngine.MinTokens;
            }
            set
            {
                EditControlEngine.MinTokens = value;
            }
        }

        /// <summary>
        /// Tokens range check
        /// </summary>
        [
         Category("Complex"),
         Browsable(true),
         DefaultValue(false),
        ]
        public bool TokensRangeMinCheck
        {
            get
            {
                return EditControlEngine.TokensRangeMinCheck;
            }
            set
            {
                EditControlEngine.TokensRangeMinCheck = value;
            }
        }

        /// <summary>
        /// Tokens range check
        /// </summary>
        [
         Category("Complex"),
         Browsable(true),
         DefaultValue(false),
        ]
        public bool TokensRangeMaxCheck
        {
            get
            {
                return EditControlEngine.TokensRangeMaxCheck;
            }
            set
            {
                EditControlEngine.TokensRangeMaxCheck = value;
            }
        }

        /// <summary>
        /// OriginalTextOnEnter
        /// </summary>
        [
         DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
         Category("Behavior"),
         Browsable(true)         
        ]
        public bool OriginalTextOnEnter
        {
            get
            {
                return EditControlEngine.OriginalTextOnEnter;
            }
            set
            {
                EditControlEngine.OriginalTextOnEnter = value;
            }
        }        

        /// <summary>
        /// Gets or Sets the requirement for checking against all
        /// of the items values.
        /// </summary>
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        ]
        public bool ListValidation
        {
            get { return EditControlEngine.ListValidation; }
            set { EditControlEngine.ListValidation = value; }
        }

        /// <summary>
        /// Adds a TextChangedHandler.
        /// </summary>
        public void AddTextChangedHandler(EventHandler eh)
        {
            // The handler is wrapped in a new delegate, so removing it later with the same eh does
            // not detach it. It fires only for the combo's text, not the edit box text.
            base.TextChanged += new EventHandler(eh.Invoke);
        }

        /// <summary>
        /// Adds a LostFocusHandler.
        /// </summary>
        public void AddLostFocusHandler(EventHandler eh)
        {
            // This fires only when the combo loses focus, not the edit box.
            base.LostFocus += new EventHandler(eh.Invoke);
        }

        /// <summary>
        /// Add a EnabledChanged handler.
        /// </summary>
        public void AddEnabledChangedHandler(EventHandler eh)
        {
            base.EnabledChanged += new EventHandler(eh.Invoke);
        }


        private void DisplayUnitsControl_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void DisplayUnitsControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // An empty text is not refreshed on Enter.
                if (Text.Length > 0)
                {
                    EditControlEngine.Refresh();
                }
            }
        }

        private void DisplayUnitsControl_Leave(object sender, System.EventArgs e)
        {
            EditControlEngine.EndEdit();
        }

        private void EditBox_Enter(object sender, System.EventArgs e)
        {
            // This arms a one-time select-all for the first mouse click after the control is
            // entered.
            _makesel = true;
            EditControlEngine.StartEdit();
        }

        private void EditBox_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void EditBox_GotFocus(object sender, System.EventArgs e)
        {
            Select(0, base.Text.Length);
        }

        private void EditBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (_makesel)
            {
                _makesel = false;
                // A click can move the caret to the end and drop the selection that GotFocus made.
                // In that case everything is selected again, once per entry.
                if (((ComboBox)sender).SelectionStart == ((ComboBox)sender).Text.Length)
                {
                    ((ComboBox)sender).SelectAll();
                }
            }
        }

        private void DisplayUnitsControl_TextChanged(object sender, System.EventArgs e)
        {
            // The engine is always fed the combo's own text here, not the edit box text.
            EditControlEngine.TextChanged(base.Text);
        }


        /// <summary>
        /// Gets the physical value of control.
        /// </summary>
        /// <returns>Physical value of the control.</returns>
        public double GetValue()
        {
            return EditControlEngine.GetValue();
        }

        public List<double> GetComplexDoubleValue()
        {
            return EditControlEngine.GetComplexDoubleValue();
        }

        public List<string> GetComplexStringValue()
        {
            return EditControlEngine.GetComplexStringValue();
        }

        /// <summary>
        /// Gets the current validation state of the control.
        /// </summary>
        /// <returns>EControlState current validation state.</returns>
        public EControlState GetState()
        {
            return EditControlEngine.GetState();
        }

        /// <summary>
        /// Full name of the control
        /// </summary>
        /// <returns>Full name of the control</returns>
        public string GetFullName()
        {
            return GetFullName(this);
        }

        /// <summary>
        /// Gets the REXControls unique name.
        /// </summary>
        ///<returns>Unique name of the control</returns>

        public string GetUniqueName()
        {
            return _guid;
        }

        /// <summary>
        /// Gest the last correct value
        /// </summary>
        /// <returns>The last valid value</returns>
        public string GetLastCorrectValueStr()
        {
            return EditControlEngine.GetLastCorrectValueStr();
        }


        /// <summary>
        /// Sets the current physical value of control.
        /// </summary>
        /// <param name="value">Physical value to be set on control.</param>
        public void SetValue(double value)
        {
            EditControlEngine.SetValue(value);
        }
        /// <summary>
        /// Sets the current number of contol.
        /// </summary>
        ///<param name="value">Sets text of the control.</param>
        public void SetValue(string value)
        {
            EditControlEngine.SetValue(value);
        }

        /// <summary>
        /// Sets the complex number of control.
        /// </summary>
        ///<param name="value">Sets text of the control.</param>
        public bool SetComplexValue(string value)
        {
            return EditControlEngine.SetComplexValue(value);
        }

        /// <summary>
        /// Sets the complex number of control.
        /// </summary>
        ///<param name="values">Sets text of the control.</param>
        public void SetComplexValue(List<string> values)
        {
            EditControlEngine.SetComplexValue(values);
        }

        /// <summary>
        /// Sets the complex number of control.
        /// </summary>
        ///<param name="values">Sets text of the control.</param>
        public void SetComplexValue(List<double> values)
        {
            EditControlEngine.SetComplexValue(values);
        }

        /// <summary>
        /// Validates the value. Checks the value to conditions set on control.
        /// </summary>
        /// <param name="value">Value to be checked.</param>
        /// <returns>True if the value validates to all control conditions.</returns>
        public bool ValidateValue(double value)
        {
            return EditControlEngine.ValidateValue(value);
        }
        /// <summary>
        /// Validates the value. Checks the value to conditions set on control.
        /// </summary>
        /// <param name="value">Value to be checked.</param>
        /// <returns>True if the value validates to all control conditions.</returns>
        public bool ValidateValue(string value)
        {
            return EditControlEngine.ValidateValue(value);
        }

        /// <summary>
        /// Validate complex value
        /// </summary>
        /// <returns>True if the value validates to all control conditions.</returns>
        public bool ValidateComplexValue(string value)
        {
            return EditControlEngine.ValidateComplexValue(value);
        }

        /// <summary>
        /// Validate complex value
        /// </summary>
        /// <returns>True if the value validates to all control conditions.</returns>
        public bool ValidateComplexValue(List<string> values)
        {
            return EditControlEngine.ValidateComplexValue(values);
        }

        /// <summary>
        /// Validate complex value
        /// </summary>
        /// <returns>True if the value validates to all control conditions.</returns>
        public bool ValidateComplexValue(List<double> values)
        {
            return EditControlEngine.ValidateComplexValue(values);
        }

        /// <summary>
        /// Validate and update background color by validate result
        /// </summary>
        public void RefreshValidationStatus()
        {
            EditControlEngine.RefreshValidationStatus();
        }

        /// <summary>
        /// Gets the correct format for the value.
        /// </summary>
        /// <param name="value">The value for the format.</param>
        /// <returns>The format.</returns>
        public string ValueFormat(double value)
        {
            return EditControlEngine.ValueFormat(value);
        }

        /// <summary>
        /// Gets the correct format for the string.
        /// </summary>
        /// <param name="value">The value for the format.</param>
        /// <returns>The format.</returns>
        public string ValueFormat(string value)
        {
            return EditControlEngine.ValueFormat(value);
        }

        /// <summary>
        /// Parses the string value 
        /// </summary>
        public double ValueParse(string value)
        {
            return EditControlEngine.ValueParse(value);
        }

        /// <summary>
        /// Sets the type of values: 
        /// </summary>
        public void SetPropertiesType(EComboPropertiesType propertiesType)
        {
            EditControlEngine.SetPropertiesType(propertiesType);
        }

        /// <summary>
        /// Returns the type of values
        /// </summary>
        public EComboPropertiesType GetPropertiesType()
        {
            return EditControlEngine.GetPropertiesType();
        }

        /// <summary>
        /// Restore properties
        /// </summary>
        public void RestorePropertiesType()
        {
            EditControlEngine.RestorePropertiesType();
        }

        internal void SetEventsToEngine()
        {
            EditControlEngine.SetUserTextValidation(UserValidateText);
            EditControlEngine.SetUserValidation(UserValidateValue);
            EditControlEngine.SetUserValidationComplex(UserValidateComplexValue);
        }

        /// <summary>
        /// Set user validation function
        /// </summary>
        /// <param name="ValidFunction"></param>
        public void SetUserValidation(UserValidation ValidFunction)
        {
            // The function is stored here and also handed to the edit box, so it applies in both
            // modes.
            EventUserValidate = ValidFunction;
            _editBox.SetUserValidation(ValidFunction);
        }

        /// <summary>
        /// Set complex user validation function
        /// </summary>
        /// <param name="ValidFunction"></param>
        public void SetUserValidationComplex(UserValidationComplex ValidFunction)
        {
            EventUserValidateComplex = ValidFunction;
            _editBox.SetUserValidationComplex(ValidFunction);            
        }

        /// <summary>
        /// Set text validation function
        /// </summary>
        /// <param name="ValidFunction"></param>
        public void SetUserTextValidation(UserTextValidation ValidFunction)
        {
            EventUserTextValidate = ValidFunction;
            _editBox.SetUserTextValidation(ValidFunction);
        }

        private bool UserValidateText(string value, IUnitObject unitObject)
        {
            // When no user function is set, text validation passes. The callback receives this
            // combo, not the unitObject argument.
            if (EventUserTextValidate != null)
            {
                return EventUserTextValidate(value, this);
            }
            return true;
        }

        private bool UserValidateValue(double value, IUnitObject unitObject)
        {
            if (EventUserValidate != null)
            {
                return EventUserValidate(value, this);
            }
            return true;
        }

        private bool UserValidateComplexValue(List<double> values, IUnitObject unitObject)
        {
            if (EventUserValidateComplex != null)
            {
                return EventUserValidateComplex(values, this);
            }
            return true;
        }


        /// <summary>
        /// Refreshes the state of the control.Checks last value with the conditions set on control.
        /// </summary>
        /// <param name="currentText">Passed to the engine validation of the control.</param>
        protected void ValidateControl(bool currentText)
        {
            EditControlEngine.ValidateControl(currentText);
        }
        protected bool ValidateControl(string text)
        {
            return EditControlEngine.ValidateControl(text);
        }
        protected bool ValidateControl(double val)
        {
            return EditControlEngine.ValidateControl(val);
        }
        protected bool ValidateControl(List<double> values)
        {
            return EditControlEngine.ValidateControl(values);
        }

        /// <summary>
        /// Method Reset.
        /// It should be called to restart BeginEdit() - Change - EndEdit() transaction.
        /// </summary>
        /// 
        public void Reset()
        {
            EditControlEngine.Reset();
        }

        /// <summary>
        /// Method Refresh.
        /// It checks and refreshes changes made on REXControl properties.
        /// </summary>
        public void Refresh()
        {
            EditControlEngine.Refresh();
        }

        private void SetEditBoxName()
        {
            if ((_editBox != null) && (String.IsNullOrEmpty(_editBox.Name)))
            {
                if (!String.IsNullOrEmpty(Name))
                {
                    // For example, "Width" gives "Width_REXEditBox". An empty Name leaves the edit
                    // box unnamed.
                    _editBox.Name = Name + "_REXEditBox";
                }
            }
        }
        private string GetFullName(Control c)
        {
            // The path runs from this control up to the top, joined by dots, for example
            // "txtLoad.grpInput.MainForm". A parent without a name adds an empty segment, as in
            // "txtLoad..MainForm".
            string ret = c.Name;
            if (c.Parent != null)
            {
                ret += ".";
                ret += GetFullName(c.Parent);
            }
            return ret;
        }


        /// <summary>
        /// Get enable
        /// </summary>
        /// <returns></returns>
        public bool GetEnable()
        {
            // Unlike the Enabled property, this always reads the combo's own state, even in text
            // box mode.
            return base.Enabled;
        }

        void IEditControl.SetText(string txt)
        {
            // This writes base.Text directly, bypassing the Text property and SetValue.
            base.Text = txt;
        }

        /// <summary>
        /// Returns text
        /// </summary>
        /// <returns></returns>
        public string GetText()
        {
            return base.Text;
        }

        void IEditControl.SetBackground(object color)
        {
            // A non-Color argument throws InvalidCastException, and null throws
            // NullReferenceException.
            BackColor = (Color)color;
        }

        /// <summary>
        /// Get background
        /// </summary>
        /// <returns></returns>
        public object GetBackground()
        {
            return BackColor;
        }

        /// <summary>
        /// Returns selected index
        /// </summary>
        /// <returns></returns>
        public int GetSelectedIndex()
        {
            return SelectedIndex;
        }

        /// <summary>
        /// Sets selected index
        /// </summary>
        /// <param name="index"></param>
        public void SetSelectedIndex(int index)
        {
            SelectedIndex = index;
        }

        /// <summary>
        /// Returns items 
        /// </summary>
        /// <returns></returns>
        public List<string> GetItems()
        {
            List<string> ret = new List<string>();
            foreach (object obj in Items)
            {
                // This uses ToString, not GetItemText, so DisplayMember is not applied.
                ret.Add(obj.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Returns true if the drop down style is DropDownList
        /// </summary>
        /// <returns></returns>
        public bool Editable()
        {
            return DropDownStyle == ComboBoxStyle.DropDownList;
        }

        object IUnitObject.Tag
        {
            get
            {
                return base.Tag;
            }
            set
            {
                base.Tag = value;
            }
        }
    }

}
