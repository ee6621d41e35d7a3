using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using REX.Controls.Common;

namespace REX.Controls.Forms
{
    /// <summary>
    /// TextBox with automatic units conversion, validation, etc.
    /// </summary>
    [ToolboxItem(true), ToolboxBitmap(typeof(REXEditBox), "REXEditBox.Icon.bmp")]
    public class REXEditBox : TextBox, IUnitObject3, IEditControl
    {
        /// <summary>
        /// Set on Enter and cleared by the first MouseUp after it, so only the click that gave
        /// focus can trigger the select-all in EditBox_MouseUp.
        /// </summary>
        private bool makesel;
        /// <summary>
        /// A new Guid per instance, returned by GetUniqueName. It is unique within a run but
        /// differs on every construction, so it cannot identify a control across sessions.
        /// </summary>
        private string guid;

        #region properties
        /// <summary>
        /// Every data and colour property below reads or writes this engine, so it must exist
        /// before any of them is touched.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        internal REXEditControlEngine<Color> EditControlEngine { get; set; }

        [Browsable(false)]
        public EControlState ControlState { get => EditControlEngine.ControlState;  }

        /// <summary>
        /// These members hide the TextBox members and have no setters, so code typed as REXEditBox
        /// cannot change them. A reference typed as TextBox still reaches the base members.
        /// </summary>
        [Browsable(false)]
        public new bool AcceptsTab { get => false; }

        [Browsable(false)]
        public new bool Multiline { get => base.Multiline; }

        [Browsable(false)]
        public new bool WordWrap { get => base.WordWrap; }

        [Browsable(false)]
        public new bool UseSystemPasswordChar { get => base.UseSystemPasswordChar; }

        [Browsable(false)]
        public new char PasswordChar { get => base.PasswordChar; }
        
        [Browsable(true), Category("Appearance"), DefaultValue(typeof(SystemColors), "Window")]
        public Color ColorBackgroundNeutral { get => EditControlEngine.BackgroundNeutral; set => EditControlEngine.BackgroundNeutral = value; }

        [Browsable(true), Category("Appearance"), DefaultValue(typeof(Color), "LightGreen"), Description("test")]
        public Color ColorBackgroundOK { get => EditControlEngine.BackgroundOK; set => EditControlEngine.BackgroundOK = value; }
        
        [Browsable(true), Category("Appearance"), DefaultValue(typeof(Color), "LightCoral")]
        public Color ColorBackgroundError { get => EditControlEngine.BackgroundError; set => EditControlEngine.BackgroundError = value; }

        /// <summary>
        /// Assigning Text goes through SetValue(string) and the engine's conversion. SetText writes
        /// base.Text directly and bypasses it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
        public new string Text
        {
            get { return base.Text; }
            set { SetValue(value); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("Appearance")]
        public Color ColorBackgroundDisabled { get => EditControlEngine.BackgroundDisabledHidden; set=> EditControlEngine.BackgroundDisabledHidden = value; }

        [Browsable(true), Category("Appearance"), DefaultValue(typeof(Color), "LightBlue")]
        public Color ColorBackgroundStandard { get => EditControlEngine.BackgroundDisabledStandard; set=> EditControlEngine.BackgroundDisabledStandard = value; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("Data")]
        public EControlType DataType { get => EditControlEngine.DataType; set=> EditControlEngine.DataType = value; }

        /// <summary>
        /// DefaultValue only steers designer serialization and reset. It does not initialise the
        /// value; the engine's own field does.
        /// </summary>
        [Browsable(true), Category("Data"), DefaultValue(0.00001)]
        public double RoundingIncrement { get => EditControlEngine.RoundingIncrement; set=> EditControlEngine.RoundingIncrement = value; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("Data")]
        public EFractialRound RoundingFractional { get => EditControlEngine.RoundingFractional; set=> EditControlEngine.RoundingFractional = value; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("Data")]
        public string  Separator { get => EditControlEngine.Separator; set => EditControlEngine.Separator = value; }

        [Browsable(true), Category("Data"), DefaultValue(Double.NegativeInfinity)]
        public double RangeMin { get => EditControlEngine.RangeMin; set => EditControlEngine.RangeMin = value; }

        [Browsable(true), Category("Data"), DefaultValue(Double.PositiveInfinity)]
        public double RangeMax { get=> EditControlEngine.RangeMax; set=> EditControlEngine.RangeMax = value; }

        [Browsable(true), Category("Data"), DefaultValue("")]
        public string UnitSymbol { get => EditControlEngine.UnitSymbol; set => EditControlEngine.UnitSymbol = value; }

        [Browsable(true), Category("Data"), DefaultValue(false)]
        public bool RangeMinCheck { get =>EditControlEngine.RangeMinCheck; set => EditControlEngine.RangeMinCheck = value; }

        [Browsable(true), Category("Data"), DefaultValue(false)]
        public bool RangeMaxCheck { get => EditControlEngine.RangeMaxCheck; set=> EditControlEngine.RangeMaxCheck = value; }

        [Browsable(true), Category("Data"), DefaultValue(false)]
        public bool EngineeringFormat { get=> EditControlEngine.EngineeringFormat; set=> EditControlEngine.EngineeringFormat = value; }

        /// <summary>
        /// base.Enabled is set first, so EnabledChanged handlers run while the engine's IsEnabled
        /// still holds the old value. SetEnable changes only base.Enabled and leaves IsEnabled as
        /// is.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
        public new bool Enabled
        {
            get { return (base.Enabled); }
            set { base.Enabled = value; EditControlEngine.IsEnabled = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("Data")]
        public EOnDisable OnDisableAction { get => EditControlEngine.OnDisableAction; set => EditControlEngine.OnDisableAction = value; }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("Data")]
        public bool RememberCorrect { get => EditControlEngine.RememberCorrect; set => EditControlEngine.RememberCorrect = value; }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(false)]
        public string CorrectValue { get => EditControlEngine.CorrectValue; set => EditControlEngine.CorrectValue = value; }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
        public double Epsilon { get => EditControlEngine.Epsilon; set => EditControlEngine.Epsilon = value; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
        public string InvalidCharacters { get => EditControlEngine.InvalidCharacters; set => EditControlEngine.InvalidCharacters = value; }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("Complex")]
        public bool Complex { get => EditControlEngine.Complex; set => EditControlEngine.Complex = value; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("Complex")]
        public bool ComplexSpaceSeparator { get => EditControlEngine.ComplexSpaceSeparator; set => EditControlEngine.ComplexSpaceSeparator = value; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("Complex")]
        public bool ComplexUnitOnEnd { get => EditControlEngine.ComplexUnitOnEnd; set => EditControlEngine.ComplexUnitOnEnd = value; }

        [Browsable(true), Category("Complex"), DefaultValue(";")]
        public string ComplexSeparator { get => EditControlEngine.ComplexSeparator; set => EditControlEngine.ComplexSeparator = value; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("Complex")]
        public int MaxTokens { get => EditControlEngine.MaxTokens; set => EditControlEngine.MaxTokens = value; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("Complex")]
        public int MinTokens { get => EditControlEngine.MinTokens; set => EditControlEngine.MinTokens = value; }

        [Browsable(true), Category("Complex"), DefaultValue(false)]
        public bool TokensRangeMinCheck { get => EditControlEngine.TokensRangeMinCheck; set => EditControlEngine.TokensRangeMinCheck = value; }

        [Browsable(true), Category("Complex"), DefaultValue(false)]
        public bool TokensRangeMaxCheck { get => EditControlEngine.TokensRangeMaxCheck; set => EditControlEngine.TokensRangeMaxCheck = value; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("Behavior")]
        public bool OriginalTextOnEnter { get => EditControlEngine.OriginalTextOnEnter; set => EditControlEngine.OriginalTextOnEnter = value; }

        #endregion

        #region constructor

        /// <summary>
        /// Order matters here: the engine must be created before the colour assignments below,
        /// because their setters dereference EditControlEngine.
        /// </summary>
        public REXEditBox()
        {
            Guid guidContainer = Guid.NewGuid();

            EditControlEngine = new REXEditControlEngine<Color>(this);

            guid = guidContainer.ToString();

            ColorBackgroundOK = Color.LightGreen;
            ColorBackgroundError = Color.LightCoral;
            // BackColor is captured once at construction. Later BackColor changes, including those
            // made through SetBackground, do not update the neutral colour.
            ColorBackgroundNeutral = this.BackColor;
            ColorBackgroundDisabled = SystemColors.Control;
            ColorBackgroundStandard = SystemColors.Control;

            this.Enter += EditBox_Enter;
            this.GotFocus += EditBox_GotFocus;
            this.Leave += DisplayUnitsControl_Leave;
            this.MouseUp += EditBox_MouseUp;
            this.TextChanged += DisplayUnitsControl_TextChanged;
            this.KeyDown += DisplayUnitsControl_KeyDown;

            // The engine is handed the fixed wrapper methods rather than the user delegates. A
            // Set*Validation call made at any time after construction therefore takes effect
            // without re-registering.
            SetEventsToEngine();
        }

        #endregion

        #region public methods
        /// <summary>
        /// Assigned with "=" in the Set* methods, so each call replaces the previous function and
        /// passing null removes it.
        /// </summary>
        private event UserValidation EventUserValidate;
        private event UserValidationComplex EventUserValidateComplex;
        private event UserTextValidation EventUserTextValidate;

        /// <summary>
        /// The handler is a new delegate bound to eh.Invoke, so "TextChanged -= eh" on this control
        /// does not detach it.
        /// </summary>
        public void AddTextChangedHandler(EventHandler eh) { this.TextChanged += eh.Invoke; }
        public void AddLostFocusHandler(EventHandler eh) { this.LostFocus += eh.Invoke; }
        public void AddEnabledChangedHandler(EventHandler eh) { this.EnabledChanged += eh.Invoke; }
        #endregion

        #region Private methods
        private void DisplayUnitsControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on an empty box does nothing; otherwise the current text is re-evaluated
            // without leaving the control.
            if (e.KeyCode == Keys.Enter && Text.Length > 0) EditControlEngine.Refresh();
        }

        private void DisplayUnitsControl_Leave(object sender, EventArgs e)
        {
            // Paired with StartEdit in EditBox_Enter: each focus visit starts one edit session and
            // ends it here.
            EditControlEngine.EndEdit();
        }
 
        private void EditBox_Enter(object sender, EventArgs e)
        {
            makesel = true;
            EditControlEngine.StartEdit();
        }
         
        private void EditBox_GotFocus(object sender, EventArgs e)
        {
            // Selects all when focus arrives. A mouse click can then collapse the selection, which
            // EditBox_MouseUp restores.
            this.Select(0, Text.Length);
        }

        private void EditBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Redraw text selection when mouse button is released.
            if (makesel)
            {
                makesel = false;
                // A click past the end of the text leaves the caret at Text.Length, replacing the
                // select-all from GotFocus. Only that case is re-selected, so a click inside the
                // text still places the caret.
                if (((TextBox)sender).SelectionStart == ((TextBox)sender).Text.Length)
                    ((TextBox)sender).SelectAll();
            }
        }

        private void DisplayUnitsControl_TextChanged(object sender, EventArgs e)
        {
            // Called on every change, including those from SetText and the Text setter, not just
            // on typing.
            EditControlEngine.TextChanged(Text);
        }

        #endregion
        #region Purely conversion functions to Controls.Common

        ///  Set outside unitBody - eg reference to object which does unit conversions.
        /// <param name="unitBody"> Unit Body Interface</param>
        public void SetExternalUnitBody(IUnitBody unitBody) => EditControlEngine.SetExternalUnitBody(unitBody);

        /// <summary>
        /// Get converted double value.
        /// </summary>
        /// <returns>double value</returns>
        public double GetValue() => EditControlEngine.GetValue();
             
        /// <summary>
        /// Get converted list of double values (For complex format)
        /// </summary>
        /// <returns>List of double values</returns> 
        public List<double> GetComplexDoubleValue() => EditControlEngine.GetComplexDoubleValue();

        /// <summary>
        /// Get converted list of string values (For complex format)
        /// </summary>
        /// <returns>List of string values</returns>
        public List<string> GetComplexStringValue() => EditControlEngine.GetComplexStringValue();

        /// <summary>
        /// Get double value in string format, converted from last correct value.
        /// </summary>
        /// <returns>String value</returns>
        public string GetStringValue() => EditControlEngine.GetStringValue();

        /// <summary>
        /// Get actual control state
        /// </summary>
        public EControlState GetState() => EditControlEngine.GetState();

        /// <summary>
        /// Own name first, then each parent up to the root, joined by dots. For example, "txtLen"
        /// in "grpBeam" on "MainForm" gives "txtLen.grpBeam.MainForm". An unnamed control
        /// contributes an empty segment.
        /// </summary>
        public string GetFullName() => GetFullName(this);

        public string GetUniqueName() => guid;

        public string GetLastCorrectValueStr() => EditControlEngine.GetLastCorrectValueStr();

        /// <summary>
        /// Set double value used as data value and update control text. Suitable for Normal data format.
        /// </summary>
        /// <param name="value">Double value to set</param>
        public void SetValue(double value) => EditControlEngine.SetValue(value);

        /// <summary>
        /// Set double value used as data value and update control text. Suitable for Normal and Engineering data format.
        /// </summary>
        /// <param name="value">Double value to set</param>
        public void SetValue(string value) => EditControlEngine.SetValue(value);

        /// <summary>
        /// Set text value to Edit control and make internal double value conversion. Suitable for Complex data format. 
        /// </summary>
        /// <param name="value">text value</param>
        public bool SetComplexValue(string value) => EditControlEngine.SetComplexValue(value);

        /// <summary>
        /// Set list of string values to Edit control and make internal double values conversions. Suitable for Complex data format. 
        /// </summary>
        /// <param name="values">text values</param>
        public void SetComplexValue(List<string> values) => EditControlEngine.SetComplexValue(values);

        /// <summary>
        /// Set list of double values to Edit control and update corresponding text. Suitable for Complex data format. 
        /// </summary>
        /// <param name="values">double values</param>
        public void SetComplexValue(List<double> values) => EditControlEngine.SetComplexValue(values);

        // Function determines if given text is valid - returns false if invalid. This function does not set the actual value, but checks it.
        public bool ValidateValue(double value) => EditControlEngine.ValidateValue(value);

        // For overloading
        public bool ValidateValue(string value) => EditControlEngine.ValidateValue(value);

        // Function determines if given text is valid - returns false if invalid. This function does not set the actual value, but checks it. Suitable for Complex data format.
        public bool ValidateComplexValue(string value) => EditControlEngine.ValidateComplexValue(value);

        // Function determines if given text is valid - returns false if invalid. This function does not set the actual value, but checks it. Suitable for Complex data format.
        public bool ValidateComplexValue(List<string> values) => EditControlEngine.ValidateComplexValue(values);
       
        // Function determines if given text is valid - returns false if invalid. This function does not set the actual value, but checks it. Suitable for Complex data format.
        public bool ValidateComplexValue(List<double> values) => EditControlEngine.ValidateComplexValue(values);

        // Refresh validation status (status is determined externally)
        public void RefreshValidationStatus() => EditControlEngine.RefreshValidationStatus();

        // For data-to-text internal conversion
        public string ValueFormat(double value) => EditControlEngine.ValueFormat(value);
        // For text-to-data internal conversion
        public string ValueFormat(string value) => EditControlEngine.ValueFormat(value);


        // For text-to-data internal conversion
        public double ValueParse(string value) => EditControlEngine.ValueParse(value);

        // Set additional validation function (apart from internal)
        public void SetUserValidation(UserValidation ValidFunction) => EventUserValidate = ValidFunction;

        // Set additional validation function (apart from internal)
        public void SetUserValidationComplex(UserValidationComplex ValidFunction) => EventUserValidateComplex = ValidFunction;

        // Set additional validation function for text (apart from internal)
        public void SetUserTextValidation(UserTextValidation ValidFunction) => EventUserTextValidate = ValidFunction;

        // Reset default value and state
        public void Reset() => EditControlEngine.Reset();

        // refresh input text
        public new void Refresh() => EditControlEngine.Refresh();

        #endregion

        #region Private support methods
        internal void SetEventsToEngine()
        {
            // The engine calls these wrappers, which pass this control rather than the unitObject
            // they receive.
            EditControlEngine.SetUserTextValidation(UserValidateText);
            EditControlEngine.SetUserValidation(UserValidateValue);
            EditControlEngine.SetUserValidationComplex(UserValidateComplexValue);
        }

        private bool UserValidateText(string value, IUnitObject unitObject)
        {
            // With no user function set, the check passes, so an absent user validator never makes
            // a value invalid.
            if (EventUserTextValidate != null) return EventUserTextValidate(value, this);
            return true;
        }

        private bool UserValidateValue(double value, IUnitObject unitObject)
        {
            if (EventUserValidate != null) return EventUserValidate(value, this);
            return true;
        }

        private bool UserValidateComplexValue(List<double> values, IUnitObject unitObject)
        {
            if (EventUserValidateComplex != null) return EventUserValidateComplex(values, this);
            return true;
        }

        /// Handle user actions, check values and fix it if incorrect.
        protected void ValidateControl(bool currentText) => EditControlEngine.ValidateControl(currentText);

        /// Handle user actions for string
        protected bool ValidateControl(string text) => EditControlEngine.ValidateControl(text);

        /// Handle user actions for double 
        protected bool ValidateControl(double val) => EditControlEngine.ValidateControl(val);

        /// Handle user actions for list of doubles
        protected bool ValidateControl(List<double> values) => EditControlEngine.ValidateControl(values);

        // Get full name of control, including its parents
        private string GetFullName(Control c)
        {
            string result = c.Name;
            if (c.Parent != null)
            {
                result += ".";
                result += GetFullName(c.Parent);
            }
            return result;
        }

        /// <summary>
        /// Set edit control from external (eg. for debug)
        /// </summary>
        internal void SetEditControlEngine(REXEditControlEngine<Color> control) => EditControlEngine = control;

        #endregion

        #region IUnitObject
        public void SetEnable(bool enable) => base.Enabled = enable;
        public void SetText(string txt) => base.Text = txt;
        /// <summary>
        /// The argument must be a boxed Color; any other type throws InvalidCastException.
        /// </summary>
        public void SetBackground(object color) => BackColor = (Color)color;
        public bool GetEnable() => Enabled;
        public string GetText() => Text;
        public object GetBackground() => BackColor;

        /// <summary>
        /// Explicit implementation so IUnitObject.Tag maps to the same storage as Control.Tag.
        /// </summary>
        object IUnitObject.Tag
        {
            get { return base.Tag; }
            set { base.Tag = value; }
        }
        #endregion
    }
}
