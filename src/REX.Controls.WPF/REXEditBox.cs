using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Autodesk.REX.Framework;
using REX.Controls.Common;
using System.Collections.Specialized;
using System.Reflection;
using System.ComponentModel;

namespace REX.Controls.WPF
{
    public class REXEditBox : TextBox, IUnitObject3, IEditControl
    {

        /// <summary>
        /// This flag is true only inside ForceText. It makes SetText ignore writes so that text
        /// coercion does not recurse.
        /// </summary>
        bool freezeTextSet = false;

        #region Properties

        internal REXEditControlEngine<Brush> EditControlEngine { get; set; }

        string guid;

        #region Value

        // Using a DependencyProperty as the backing store for DoubleValue.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty DoubleValueProperty;

        public double DoubleValue
        {
            get { return (double)GetValue(DoubleValueProperty); }
            set { SetValue(DoubleValueProperty, value); }
        }

        // Using a DependencyProperty as the backing store for DoubleValue.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ComplexDoubleValueProperty;

        public ObservableCollection<double> ComplexDoubleValue
        {
            get { return (ObservableCollection<double>)GetValue(ComplexDoubleValueProperty); }
            set { SetValue(ComplexDoubleValueProperty, value); }
        }

        #endregion

        #region State and Backgrounds

        [Browsable(false)]
        public EControlState ControlState
        {
            get { return EditControlEngine.ControlState; }
        }

        // Using a DependencyProperty as the backing store for BackgroundNeutral.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty BackgroundNeutralProperty;

        [Browsable(true), Category("Appearance"), DefaultValue(typeof(SystemColors), "Window")]
        public Brush BackgroundNeutral
        {
            get { return (Brush)GetValue(BackgroundNeutralProperty); }
            set { SetValue(BackgroundNeutralProperty, value); }
        }

        // Using a DependencyProperty as the backing store for BackgroundOK.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty BackgroundOKProperty;

        [Browsable(true), Category("Appearance"), DefaultValue(typeof(System.Windows.Media.Color), "LightGreen")]
        public Brush BackgroundOK
        {
            get { return (Brush)GetValue(BackgroundOKProperty); }
            set { SetValue(BackgroundOKProperty, value); }
        }

        // Using a DependencyProperty as the backing store for BackgroundError.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty BackgroundErrorProperty;

        [Browsable(true), Category("Appearance"), DefaultValue(typeof(System.Windows.Media.Color), "LightCoral")]
        public Brush BackgroundError
        {
            get { return (Brush)GetValue(BackgroundErrorProperty); }
            set { SetValue(BackgroundErrorProperty, value); }
        }

        // Using a DependencyProperty as the backing store for BackgroundDisabled2.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty BackgroundDisabledHiddenProperty;

        [Browsable(true), Category("Appearance")]
        public Brush BackgroundDisabledHidden
        {
            get { return (Brush)GetValue(BackgroundDisabledHiddenProperty); }
            set { SetValue(BackgroundDisabledHiddenProperty, value); }
        }

        // Using a DependencyProperty as the backing store for BackgroundDisabled1.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty BackgroundDisabledStandardProperty;

        [Browsable(true), Category("Appearance"), DefaultValue(typeof(System.Windows.Media.Color), "LightBlue")]
        public Brush BackgroundDisabledStandard
        {
            get { return (Brush)GetValue(BackgroundDisabledStandardProperty); }
            set { SetValue(BackgroundDisabledStandardProperty, value); }
        }

        #endregion

        #region Validation and Editing

        // Using a DependencyProperty as the backing store for DataType.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty DataTypeProperty;

        [Browsable(true), Category("Data")]
        public EControlType DataType
        {
            get { return (EControlType)GetValue(DataTypeProperty); }
            set { SetValue(DataTypeProperty, value); }
        }

        // Using a DependencyProperty as the backing store for RoundingIncrement.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty RoundingIncrementProperty;

        [Browsable(true), Category("Data")]
        public double RoundingIncrement
        {
            get { return (double)GetValue(RoundingIncrementProperty); }
            set { SetValue(RoundingIncrementProperty, value); }
        }

        // Using a DependencyProperty as the backing store for RoundingFractional.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty RoundingFractionalProperty;

        [Browsable(true), Category("Data")]
        public EFractialRound RoundingFractional
        {
            get { return (EFractialRound)GetValue(RoundingFractionalProperty); }
            set { SetValue(RoundingFractionalProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Separator.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty SeparatorProperty;

        [Browsable(true), Category("Data")]
        public string Separator
        {
            get { return (string)GetValue(SeparatorProperty); }
            set { SetValue(SeparatorProperty, value); }
        }

        // Using a DependencyProperty as the backing store for RangeMin.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty RangeMinProperty;

        [Browsable(true), Category("Data"), DefaultValue(double.NegativeInfinity)]
        public double RangeMin
        {
            get { return (double)GetValue(RangeMinProperty); }
            set { SetValue(RangeMinProperty, value); }
        }

        // Using a DependencyProperty as the backing store for RangeMax.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty RangeMaxProperty;

        [Browsable(true), Category("Data"), DefaultValue(double.PositiveInfinity)]
        public double RangeMax
        {
            get { return (double)GetValue(RangeMaxProperty); }
            set { SetValue(RangeMaxProperty, value); }
        }

        // Using a DependencyProperty as the backing store for UnitSymbol.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty UnitSymbolProperty;

        [Browsable(true), Category("Data"), DefaultValue("")]
        public string UnitSymbol
        {
            get { return (string)GetValue(UnitSymbolProperty); }
            set { SetValue(UnitSymbolProperty, value); }
        }

        // Using a DependencyProperty as the backing store for RangeMinCheck.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty RangeMinCheckProperty;

        [Browsable(true), Category("Data"), DefaultValue(false)]
        public bool RangeMinCheck
        {
            get { return (bool)GetValue(RangeMinCheckProperty); }
            set { SetValue(RangeMinCheckProperty, value); }
        }

        // Using a DependencyProperty as the backing store for RangeMaxCheck.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty RangeMaxCheckProperty;

        [Browsable(true), Category("Data"), DefaultValue(false)]
        public bool RangeMaxCheck
        {
            get { return (bool)GetValue(RangeMaxCheckProperty); }
            set { SetValue(RangeMaxCheckProperty, value); }
        }

        // Using a DependencyProperty as the backing store for EngineeringFormat.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty EngineeringFormatProperty;

        [Browsable(true), Category("Data"), DefaultValue(false)]
        public bool EngineeringFormat
        {
            get { return (bool)GetValue(EngineeringFormatProperty); }
            set { SetValue(EngineeringFormatProperty, value); }
        }

        // Using a DependencyProperty as the backing store for OnDisableAction.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty OnDisableActionProperty;

        [Browsable(true), Category("Data")]
        public EOnDisable OnDisableAction
        {
            get { return (EOnDisable)GetValue(OnDisableActionProperty); }
            set { SetValue(OnDisableActionProperty, value); }
        }

        // Using a DependencyProperty as the backing store for RememberCorrect.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty RememberCorrectProperty;

        [Browsable(true), Category("Data")]
        public bool RememberCorrect
        {
            get { return (bool)GetValue(RememberCorrectProperty); }
            set { SetValue(RememberCorrectProperty, value); }
        }

        // Using a DependencyProperty as the backing store for CorrectValue.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty CorrectValueProperty;

        public string CorrectValue
        {
            get { return (string)GetValue(CorrectValueProperty); }
            set { SetValue(CorrectValueProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Epsilon.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty EpsilonProperty;

        [Browsable(true)]
        public double Epsilon
        {
            get { return (double)GetValue(EpsilonProperty); }
            set { SetValue(EpsilonProperty, value); }
        }

        // Using a DependencyProperty as the backing store for InvalidCharacters.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty InvalidCharactersProperty;

        [Browsable(true)]
        public string InvalidCharacters
        {
            get { return (string)GetValue(InvalidCharactersProperty); }
            set { SetValue(InvalidCharactersProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Complex.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ComplexProperty;

        [Category("Complex"), Browsable(true)]
        public bool Complex
        {
            get { return (bool)GetValue(ComplexProperty); }
            set { SetValue(ComplexProperty, value); }
        }

        // Using a DependencyProperty as the backing store for ComplexSpaceSeparator.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ComplexSpaceSeparatorProperty;

        [Category("Complex"), Browsable(true)]
        public bool ComplexSpaceSeparator
        {
            get { return (bool)GetValue(ComplexSpaceSeparatorProperty); }
            set { SetValue(ComplexSpaceSeparatorProperty, value); }
        }

        // Using a DependencyProperty as the backing store for ComplexUnitOnEnd.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ComplexUnitOnEndProperty;

        [Category("Complex"), Browsable(true)]
        public bool ComplexUnitOnEnd
        {
            get { return (bool)GetValue(ComplexUnitOnEndProperty); }
            set { SetValue(ComplexUnitOnEndProperty, value); }
        }

        // Using a DependencyProperty as the backing store for ComplexSeparator.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ComplexSeparatorProperty;

        [Category("Complex"), Browsable(true), DefaultValue(";")]
        public string ComplexSeparator
        {
            get { return (string)GetValue(ComplexSeparatorProperty); }
            set { SetValue(ComplexSeparatorProperty, value); }
        }

        // Using a DependencyProperty as the backing store for MaxTokens.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty MaxTokensProperty;

        [Category("Complex"), Browsable(true)]
        public int MaxTokens
        {
            get { return (int)GetValue(MaxTokensProperty); }
            set { SetValue(MaxTokensProperty, value); }
        }

        // Using a DependencyProperty as the backing store for MinTokens.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty MinTokensProperty;

        [Category("Complex"), Browsable(true)]
        public int MinTokens
        {
            get { return (int)GetValue(MinTokensProperty); }
            set { SetValue(MinTokensProperty, value); }
        }

        // Using a DependencyProperty as the backing store for TokensRangeMinCheck.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty TokensRangeMinCheckProperty;

        [Category("Complex"), Browsable(true), DefaultValue(false)]
        public bool TokensRangeMinCheck
        {
            get { return (bool)GetValue(TokensRangeMinCheckProperty); }
            set { SetValue(TokensRangeMinCheckProperty, value); }
        }

        // Using a DependencyProperty as the backing store for TokensRangeMaxCheck.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty TokensRangeMaxCheckProperty;

        [Category("Complex"), Browsable(true), DefaultValue(false)]
        public bool TokensRangeMaxCheck
        {
            get { return (bool)GetValue(TokensRangeMaxCheckProperty); }
            set { SetValue(TokensRangeMaxCheckProperty, value); }
        }

        // Using a DependencyProperty as the backing store for OriginalTextOnEnter.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty OriginalTextOnEnterProperty;

        [Browsable(true), Category("Behavior")]
        public bool OriginalTextOnEnter
        {
            get { return (bool)GetValue(OriginalTextOnEnterProperty); }
            set { SetValue(OriginalTextOnEnterProperty, value); }
        }

        #endregion

        #endregion

        #region Construction

        /// <summary>
        /// The engine must exist before anything else runs, because the property callbacks and
        /// ForceText dereference EditControlEngine without a null check.
        /// </summary>
        public REXEditBox()
        {
            EditControlEngine = new REXEditControlEngine<Brush>(this);
            
            //Generate IUnitObject3 interface guid
            guid = Guid.NewGuid().ToString();

            //Set engine properties from custom properties
            PropertyInfo[] engineProperties = EditControlEngine.GetType().GetProperties();
            foreach (PropertyInfo engineProperty in engineProperties)
            {
                PropertyInfo ownProperty = GetType().GetProperty(engineProperty.Name);
                if (ownProperty != null && ownProperty.PropertyType == engineProperty.PropertyType && ownProperty.CanWrite)
                {
                    engineProperty.SetValue(EditControlEngine, ownProperty.GetValue(this, null), null);
                }
            }

            //Check multiple background definitions possibility
            if (Background == null)
            {
                Background = Brushes.White;
                EditControlEngine.BackgroundNeutral = Background;
            }

            // The engine always calls these wrappers. They forward to the caller-supplied
            // delegates and accept the value when none is set, so the delegates can be replaced
            // later without re-registering them with the engine.
            EditControlEngine.SetUserTextValidation(new UserTextValidation(UserValidateText));
            EditControlEngine.SetUserValidation(new UserValidation(UserValidateValue));
            EditControlEngine.SetUserValidationComplex(new UserValidationComplex(UserValidateComplexValue));

            EditControlEngine.EventDoubleValueChanged += EditControlEngine_EventDoubleValueChanged;
            EditControlEngine.EventComplexDoubleValueChanged += EditControlEngine_EventComplexDoubleValueChanged;

            // A fresh collection is assigned per instance, so instances never share one mutable
            // default. Its handler is attached by hand here because the property callback is
            // skipped while ValueSetProcess is false only after the engine exists.
            ComplexDoubleValue = new ObservableCollection<double>();
            ComplexDoubleValue.CollectionChanged += ComplexDoubleValue_CollectionChanged;

        }

        /// <summary>
        /// The engine built with no control serves only as a source of default values for the
        /// dependency properties. This keeps the defaults here identical to the engine's own.
        /// </summary>
        static REXEditBox()
        {
            REXEditControlEngine<Brush> defaults = new REXEditControlEngine<Brush>(null);

            // Override the metadata of an inherited property
            TextProperty.OverrideMetadata(typeof(REXEditBox),
                new FrameworkPropertyMetadata(null, new CoerceValueCallback(ForceText)));

            // IsEnabled is routed through UpdateEngineProperty, so enabling or disabling the
            // control also updates the engine state and refreshes the background.
            IsEnabledProperty.OverrideMetadata(typeof(REXEditBox), new FrameworkPropertyMetadata(new PropertyChangedCallback(UpdateEngineProperty)));

            BackgroundErrorProperty = RegisterDependencyProperty("BackgroundError", typeof(Brush), new PropertyChangedCallback(UpdateEngineProperty), Brushes.LightCoral);
            // No default is given here, so BackgroundNeutral starts as null. The constructor fills
            // the engine's neutral brush only when Background is null.
            BackgroundNeutralProperty = RegisterDependencyProperty("BackgroundNeutral", typeof(Brush), new PropertyChangedCallback(UpdateEngineProperty));
            BackgroundOKProperty = RegisterDependencyProperty("BackgroundOK", typeof(Brush), new PropertyChangedCallback(UpdateEngineProperty), Brushes.LightGreen);
            BackgroundDisabledHiddenProperty = RegisterDependencyProperty("BackgroundDisabledHidden", typeof(Brush), new PropertyChangedCallback(UpdateEngineProperty), Brushes.LightGray);
            BackgroundDisabledStandardProperty = RegisterDependencyProperty("BackgroundDisabledStandard", typeof(Brush), new PropertyChangedCallback(UpdateEngineProperty), Brushes.LightGray);
            DataTypeProperty = RegisterDependencyProperty("DataType", typeof(EControlType), new PropertyChangedCallback(UpdateEngineProperty), defaults.DataType);
            RoundingIncrementProperty = RegisterDependencyProperty("RoundingIncrement", typeof(double), new PropertyChangedCallback(UpdateEngineProperty), defaults.RoundingIncrement);
            RoundingFractionalProperty = RegisterDependencyProperty("RoundingFractional", typeof(EFractialRound), new PropertyChangedCallback(UpdateEngineProperty), defaults.RoundingFractional);
            SeparatorProperty = RegisterDependencyProperty("Separator", typeof(string), new PropertyChangedCallback(UpdateEngineProperty), defaults.Separator);
            RangeMinProperty = RegisterDependencyProperty("RangeMin", typeof(double), new PropertyChangedCallback(UpdateEngineProperty), defaults.RangeMin);
            RangeMaxProperty = RegisterDependencyProperty("RangeMax", typeof(double), new PropertyChangedCallback(UpdateEngineProperty), defaults.RangeMax);
            UnitSymbolProperty = RegisterDependencyProperty("UnitSymbol", typeof(string), new PropertyChangedCallback(UpdateEngineProperty), defaults.UnitSymbol);
            RangeMinCheckProperty = RegisterDependencyProperty("RangeMinCheck", typeof(bool), new PropertyChangedCallback(UpdateEngineProperty), defaults.RangeMinCheck);
            RangeMaxCheckProperty = RegisterDependencyProperty("RangeMaxCheck", typeof(bool), new PropertyChangedCallback(UpdateEngineProperty), defaults.RangeMaxCheck);
            EngineeringFormatProperty = RegisterDependencyProperty("EngineeringFormat", typeof(bool), new PropertyChangedCallback(UpdateEngineProperty), defaults.EngineeringFormat);
            OnDisableActionProperty = RegisterDependencyProperty("OnDisableAction", typeof(EOnDisable), new PropertyChangedCallback(UpdateEngineProperty), defaults.OnDisableAction);
            RememberCorrectProperty = RegisterDependencyProperty("RememberCorrect", typeof(bool), new PropertyChangedCallback(UpdateEngineProperty), defaults.RememberCorrect);
            CorrectValueProperty = RegisterDependencyProperty("CorrectValue", typeof(string), new PropertyChangedCallback(UpdateEngineProperty), defaults.CorrectValue);
            EpsilonProperty = RegisterDependencyProperty("Epsilon", typeof(double), new PropertyChangedCallback(UpdateEngineProperty), defaults.Epsilon);
            InvalidCharactersProperty = RegisterDependencyProperty("InvalidCharacters", typeof(string), new PropertyChangedCallback(UpdateEngineProperty), defaults.InvalidCharacters);
            ComplexProperty = RegisterDependencyProperty("Complex", typeof(bool), new PropertyChangedCallback(UpdateEngineProperty), defaults.Complex);
            ComplexSpaceSeparatorProperty = RegisterDependencyProperty("ComplexSpaceSeparator", typeof(bool), new PropertyChangedCallback(UpdateEngineProperty), defaults.ComplexSpaceSeparator);
            ComplexUnitOnEndProperty = RegisterDependencyProperty("ComplexUnitOnEnd", typeof(bool), new PropertyChangedCallback(UpdateEngineProperty), defaults.ComplexUnitOnEnd);
            ComplexSeparatorProperty = RegisterDependencyProperty("ComplexSeparator", typeof(string), new PropertyChangedCallback(UpdateEngineProperty), defaults.ComplexSeparator);
            MaxTokensProperty = RegisterDependencyProperty("MaxTokens", typeof(int), new PropertyChangedCallback(UpdateEngineProperty), defaults.MaxTokens);
            MinTokensProperty = RegisterDependencyProperty("MinTokens", typeof(int), new PropertyChangedCallback(UpdateEngineProperty), defaults.MinTokens);
            TokensRangeMinCheckProperty = RegisterDependencyProperty("TokensRangeMinCheck", typeof(bool), new PropertyChangedCallback(UpdateEngineProperty), defaults.TokensRangeMinCheck);
            // The token max check takes its default from RangeMaxCheck on the engine, not from a
            // token-specific default.
            TokensRangeMaxCheckProperty = RegisterDependencyProperty("TokensRangeMaxCheck", typeof(bool), new PropertyChangedCallback(UpdateEngineProperty), defaults.RangeMaxCheck);
            OriginalTextOnEnterProperty = RegisterDependencyProperty("OriginalTextOnEnter", typeof(bool), new PropertyChangedCallback(UpdateEngineProperty), defaults.OriginalTextOnEnter);
            // The value properties have no default and use a separate callback. Because they carry
            // values rather than settings, they go through the ValueSetProcess guard instead of
            // the reflection copy.
            DoubleValueProperty = RegisterDependencyProperty("DoubleValue", typeof(double), new PropertyChangedCallback(UpdateEngineValue));
            ComplexDoubleValueProperty = RegisterDependencyProperty("ComplexDoubleValue", typeof(ObservableCollection<double>), new PropertyChangedCallback(UpdateEngineValue));
        }

        public void SetExternalUnitBody(IUnitBody unitBody)
        {
            EditControlEngine.SetExternalUnitBody(unitBody);
        }

        #endregion

        #region User Validation

        /// <summary>
        /// Each event holds at most one validator. The setters below assign rather than add, so a
        /// new function replaces the previous one, and passing null turns the check off.
        /// </summary>
        event UserValidation EventUserValidate;
        event UserValidationComplex EventUserValidateComplex;
        event UserTextValidation EventUserTextValidate;

        public void SetUserValidation(UserValidation ValidFunction)
        {
            EventUserValidate = ValidFunction;
        }

        public void SetUserValidationComplex(UserValidationComplex ValidFunction)
        {
            EventUserValidateComplex = ValidFunction;
        }

        public void SetUserTextValidation(UserTextValidation ValidFunction)
        {
            EventUserTextValidate = ValidFunction;
        }

        /// <summary>
        /// The delegate is given this control instead of the unitObject it receives from the
        /// engine, so validators always see the control.
        /// </summary>
        bool UserValidateText(string value, IUnitObject unitObject)
        {
                return (EventUserTextValidate != null ? EventUserTextValidate(value, this) : true);
        }

        bool UserValidateValue(double value, IUnitObject unitObject)
        {
                return (EventUserValidate != null ? EventUserValidate(value, this) : true);
        }

        bool UserValidateComplexValue(List<double> values, IUnitObject unitObject)
        {
                return (EventUserValidateComplex != null ? EventUserValidateComplex(values, this) : true);
        }

        #endregion

        #region Core 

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

        #endregion

        public void AddTextChangedHandler(System.EventHandler eh)
        {
            this.TextChanged += (sender, textArgs) =>
            {
                eh(sender, textArgs);
            };
        }

        public void AddLostFocusHandler(System.EventHandler eh)
        {
            this.LostFocus += (sender, routArgs) =>
            {
                eh(sender, routArgs);
            };
        }

        public void AddEnabledChangedHandler(System.EventHandler eh)
        {
        }

        #region Text Values

        /// <summary>
        /// Enter refreshes the engine only when there is text. An empty box is left in its current
        /// state instead of being revalidated.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                if (this.Text.Length > 0)
                {
                    EditControlEngine.Refresh();
                }
            }
            base.OnKeyDown(e);
        }

        private void DisplayUnitsControl_Leave(object sender, EventArgs e)
        {
            EditControlEngine.EndEdit();
        }

        private void EditBox_Enter(object sender, EventArgs e)
        {
            EditControlEngine.StartEdit();
        }

        /// <summary>
        /// Leaving the control ends the engine's edit mode. From then on, Text assignments are
        /// coerced and formatted again.
        /// </summary>
        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            EditControlEngine.EndEdit();
            base.OnLostKeyboardFocus(e);
        }

        /// <summary>
        /// Edit mode begins on focus. While it lasts, typed text is passed to the engine raw and
        /// not coerced, so the user's input is not reformatted keystroke by keystroke.
        /// </summary>
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            EditControlEngine.StartEdit();
            base.OnGotKeyboardFocus(e);
        }

        #endregion

        /// <summary>
        /// Coerces every Text assignment made from outside edit mode through the engine, so the
        /// text shown is always the engine's formatted form of the value. SetText raises
        /// SettingText so that text the engine itself pushes is returned unchanged and is not fed
        /// back into the engine.
        /// </summary>
        static object ForceText(DependencyObject sender, object value)
        {
            REXEditBox o = sender as REXEditBox;
            if (!o.EditControlEngine.IsInEditMode() && !o.SettingText)
            {
                // While freezeTextSet is true, SetText ignores any text the engine tries to write
                // back. Without it, the engine would assign Text again during this coercion and
                // re-enter ForceText.
                o.freezeTextSet = true;
                // The engine is detached while the value is set, so it cannot drive this control's
                // Text or Background directly. The formatted text and brush are then read from the
                // engine and applied here.
                o.EditControlEngine.SetControl(null);
                o.SetValue(Convert.ToString(value));
                o.freezeTextSet = false;
                string t = o.EditControlEngine.Text;
                var b = o.EditControlEngine.Background;
                // The engine is reattached before the background is applied, so later state
                // changes reach the control again.
                o.EditControlEngine.SetControl(o);
                o.Background = b;
                o.RefreshBackground();
                // The coerced value replaces what the caller assigned. For example, raw input is
                // returned in the engine's own formatting.
                return t;
            }
            return value;
        }

        /// <summary>
        /// Only text typed while in edit mode is sent to the engine. Programmatic text outside edit
        /// mode has already gone through ForceText.
        /// </summary>
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            if (this.EditControlEngine.IsInEditMode())
            {
                EditControlEngine.TextChanged(this.Text);
            }
            base.OnTextChanged(e);
        }

        /// <summary>
        /// This is a reentrancy guard shared by the value, collection and engine callbacks. Each
        /// handler sets it before pushing a value to the other side, so the resulting echo back is
        /// ignored rather than looping. It is not reset if a handler throws, except in
        /// UpdateEngineValue, which resets it before passing the exception on.
        /// </summary>
        internal bool ValueSetProcess = false;

        /// <summary>
        /// When a bound collection is edited in place, the whole list is copied into the engine.
        /// The engine is given a snapshot, not the live collection.
        /// </summary>
        private void ComplexDoubleValue_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (!ValueSetProcess)
            {
                ValueSetProcess = true;
                EditControlEngine.SetComplexValue(new List<double>(ComplexDoubleValue));
                OnComplexDoubleValueChanged();
                ValueSetProcess = false;
            }

        }

        /// <summary>
        /// When the engine changes the values, ComplexDoubleValue is brought up to date in place
        /// instead of being replaced, so bindings to the same collection instance stay valid.
        /// </summary>
        private void EditControlEngine_EventComplexDoubleValueChanged(List<double> values, object sender)
        {
            if (!ValueSetProcess)
            {
                ValueSetProcess = true;
                WPFCommon.UpdateDoubleObserveCollection(EditControlEngine.GetComplexDoubleValue(), ComplexDoubleValue);
                OnComplexDoubleValueChanged();
                ValueSetProcess = false;
            }
        }

        /// <summary>
        /// Removes and reactives event handers
        /// </summary>
        /// <param name="obsColl"></param>
        internal void UpdateDoubleObserveCollectionHandlers(System.Collections.ObjectModel.ObservableCollection<double> obsColl)
        {
            if (ComplexDoubleValue != null)
            {
                ComplexDoubleValue.CollectionChanged -= ComplexDoubleValue_CollectionChanged;
            }
            if (obsColl != null)
            {
                ComplexDoubleValue.CollectionChanged += ComplexDoubleValue_CollectionChanged;
            }
        }

        /// <summary>
        /// This writes the engine's value back to the DoubleValue dependency property. The guard
        /// stops UpdateEngineValue from sending it straight back to the engine.
        /// </summary>
        private void EditControlEngine_EventDoubleValueChanged(double value, object sender)
        {
            if (!ValueSetProcess)
            {
                ValueSetProcess = true;
                DoubleValue = EditControlEngine.GetValue();
                OnDoubleValueChanged();
                ValueSetProcess = false;
            }
        }

        internal virtual void OnDoubleValueChanged()
        {
        }

        internal virtual void OnComplexDoubleValueChanged()
        {
        }

        /// <summary>
        /// Every registered property shares this callback. It copies the new value to the engine
        /// property with the same name and type through reflection. A dependency property whose
        /// name has no engine counterpart is simply not forwarded, so renaming either side silently
        /// breaks the link.
        /// </summary>
        private static void UpdateEngineProperty(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            REXEditBox reb = sender as REXEditBox;

            PropertyInfo pi = reb.EditControlEngine.GetType().GetProperty(e.Property.Name);
            if (pi != null)
            {
                pi.SetValue(reb.EditControlEngine, e.NewValue, null);
            }

            //If GUI properties, then update BackgroundProperty if Control is in Editing
            if (e.Property == REXEditBox.BackgroundDisabledHiddenProperty ||
               (e.Property == REXEditBox.BackgroundDisabledStandardProperty) ||
               (e.Property == IsEnabledProperty))
            {
                reb.RefreshBackground();
            }

        }

        /// <summary>
        /// This is shared by DoubleValue and ComplexDoubleValue. It tells the two apart by the
        /// runtime type of the new value, so a null collection matches neither branch and the
        /// engine is left untouched.
        /// </summary>
        private static void UpdateEngineValue(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            REXEditBox reb = sender as REXEditBox;

            try
            {
                if (!reb.ValueSetProcess)
                {
                    reb.ValueSetProcess = true;
                    if (e.NewValue is double)
                    {
                        reb.SetValue(Convert.ToDouble(e.NewValue));
                        reb.OnDoubleValueChanged();
                    }
                    else if (e.NewValue is System.Collections.ObjectModel.ObservableCollection<double>)
                    {
                        System.Collections.ObjectModel.ObservableCollection<double> obsColl = e.NewValue as System.Collections.ObjectModel.ObservableCollection<double>;
                        // Handlers are moved to the new collection before its contents are copied,
                        // so edits made to it afterwards reach the engine.
                        reb.UpdateDoubleObserveCollectionHandlers(obsColl);
                        reb.SetComplexValue(new List<double>(obsColl));
                        reb.OnComplexDoubleValueChanged();
                    }
                    reb.ValueSetProcess = false;
                }
            }
            catch
            {
                reb.ValueSetProcess = false;
                throw;
            }
        }

        /// <summary>
        /// Returns an actual double type <see cref="Content"/>
        /// </summary>
        /// <returns>A double type <see cref="Content"/></returns>
        public double GetValue()
        {
            return EditControlEngine.GetValue();
        }

        /// <summary>
        /// Returns a list of double type <see cref="Content"/>
        /// </summary>
        /// <returns>A list of double type <see cref="Content"/></returns>
        public List<double> GetComplexDoubleValue()
        {
            return EditControlEngine.GetComplexDoubleValue();
        }

        /// <summary>
        /// Returns a list of string type <see cref="Content"/>
        /// </summary>
        /// <returns>A list of string type <see cref="Content"/></returns>
        public List<string> GetComplexStringValue()
        {
            return EditControlEngine.GetComplexStringValue();
        }

        /// <summary>
        /// Returns a string type <see cref="Content"/>
        /// </summary>
        /// <returns>A string type <see cref="Content"/></returns>
        public string GetStringValue()
        {
            return EditControlEngine.GetStringValue();
        }

        /// <summary>
        /// Returns the corresponding state of the control.
        /// <see cref="EControlState"/>
        /// </summary>
        /// <returns></returns>
        public EControlState GetState()
        {
            return EditControlEngine.GetState();
        }

        /// <summary>
        /// Returns full name of a control in the TextBox parent hierarchy.
        /// </summary>
        /// <returns></returns>
        public string GetFullName()
        {
            return GetFullName(this);
        }

        /// <summary>
        /// Return uniqueName of this IUnitObject3
        /// </summary>
        /// <returns></returns>
        public string GetUniqueName()
        {
            return guid;
        }

        /// <summary>
        /// Returns a string represention of the last correctly validated text.
        /// </summary>
        /// <returns></returns>
        public string GetLastCorrectValueStr()
        {
            return EditControlEngine.GetLastCorrectValueStr();
        }

        /// <summary>
        /// Sets a double type <see cref="Content"/>.
        /// </summary>
        /// <param name="value">A double type <see cref="Content"/></param>
        public void SetValue(double value)
        {
            EditControlEngine.SetValue(value);
        }

        /// <summary>
        /// Sets a string type <see cref="Content"/>.
        /// </summary>
        /// <param name="value">A string type <see cref="Content"/></param>
        public void SetValue(string value)
        {
            EditControlEngine.SetValue(value);
        }

        /// <summary>
        /// Sets a string type value <see cref="Content"/>.
        /// </summary>
        /// <param name="value">A string type value <see cref="Content"/></param>
        public bool SetComplexValue(string value)
        {
            return EditControlEngine.SetComplexValue(value);
        }

        /// <summary>
        /// Sets a list type <see cref="Content"/>.
        /// </summary>
        /// <param name="values">A list type <see cref="Content"/></param>
        public void SetComplexValue(List<string> values)
        {
            EditControlEngine.SetComplexValue(values);
        }

        /// <summary>
        /// Sets a list type <see cref="Content"/>.
        /// </summary>
        /// <param name="values">A list type <see cref="Content"/></param>
        public void SetComplexValue(List<double> values)
        {
            EditControlEngine.SetComplexValue(values);
        }

        /// <summary>
        /// Validates a <see cref="Content"/> type value.
        /// </summary>
        /// <param name="value">A <see cref="Content"/> type value</param>
        /// <returns>Returns a boolean value.</returns>
        public bool ValidateValue(double value)
        {
            return EditControlEngine.ValidateValue(value);
        }

        /// <summary>
        /// Validates a <see cref="Content"/> type value.
        /// </summary>
        /// <param name="value">A <see cref="Content"/> type value</param>
        /// <returns>Returns a boolean value.</returns>
        public bool ValidateValue(string value)
        {
            return EditControlEngine.ValidateValue(value);
        }

        /// <summary>
        /// Validates a <see cref="ComplexContent"/> type value.
        /// </summary>
        /// <param name="value">A <see cref="ComplexContent"/> type value</param>
        /// <returns>Returns a boolean value.</returns>
        public bool ValidateComplexValue(string value)
        {
            return EditControlEngine.ValidateComplexValue(value);
        }

        /// <summary>
        /// Validates a <see cref="ComplexContent"/> type value.
        /// </summary>
        /// <param name="values">A <see cref="ComplexContent"/> type value</param>
        /// <returns>Returns a boolean value.</returns>
        public bool ValidateComplexValue(List<string> values)
        {
            return EditControlEngine.ValidateComplexValue(values);
        }

        /// <summary>
        /// Validates a <see cref="ComplexContent"/> type value.
        /// </summary>
        /// <param name="values">A <see cref="ComplexContent"/> type value</param>
        /// <returns>Returns a boolean value.</returns>
        public bool ValidateComplexValue(List<double> values)
        {
            return EditControlEngine.ValidateComplexValue(values);
        }

        /// <summary>
        /// Refresh the content, state, and actual backgound color of the control.
        /// </summary>
        public void RefreshValidationStatus()
        {
            EditControlEngine.RefreshValidationStatus();
        }

        /// <summary>
        /// Returns a string from a double value setting the decimals.
        /// </summary>
        /// <param name="value">A double value</param>
        /// <returns>Returns a string with correct decimals</returns>
        public string ValueFormat(double value)
        {
            return EditControlEngine.ValueFormat(value);
        }

        /// <summary>
        /// Returns a string determined by input and output format setted.
        /// </summary>
        /// <param name="value">A string value</param>
        /// <returns>Returns a string with correct decimals</returns>
        public string ValueFormat(string value)
        {
            return EditControlEngine.ValueFormat(value);
        }

        /// <summary>
        /// Returns a double result from a string determined by input and output format and the no-decimal format that correspond the control type setted.
        /// </summary>
        /// <param name="value">A string value</param>
        /// <returns>Returns a <see cref="Content"/> double value</returns>
        public double ValueParse(String value)
        {
            return EditControlEngine.ValueParse(value);
        }

        #region Private Methods

        /// <summary>
        /// The brush is copied to every element inside the template, so inner parts of the control
        /// show the state colour and not just the outer border.
        /// </summary>
        private void RefreshBackground()
        {
            WPFCommon.SetPropertyToAllElements(this, BackgroundProperty, Background);
        }

        /// <summary>
        /// The background is reapplied after each render. Template parts created or replaced since
        /// the last change therefore pick up the state colour too.
        /// </summary>
        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            RefreshBackground();
        }

        /// <summary>
        /// This binds a dependency property two-way to the engine property named propertyName, so
        /// changes on either side flow to the other.
        /// </summary>
        internal void BindDependencyPropertyWithEditBox(DependencyProperty property, string propertyName)
        {
            Binding binding = new Binding();
            binding.Source = EditControlEngine;
            binding.Mode = BindingMode.TwoWay;
            binding.Path = new PropertyPath(propertyName);
            this.SetBinding(property, binding);
        }

        internal static DependencyProperty RegisterDependencyProperty(String propertyName, Type propertyType)
        {
            return RegisterDependencyProperty(propertyName, propertyType, null);
        }

        internal static DependencyProperty RegisterDependencyProperty(String propertyName, Type propertyType, PropertyChangedCallback callBack)
        {
            return RegisterDependencyProperty(propertyName, propertyType, callBack, null);
        }

        internal static DependencyProperty RegisterDependencyProperty(String propertyName, Type propertyType, PropertyChangedCallback callBack, object defaultValue)
        {
            return RegisterDependencyProperty(propertyName, propertyType, callBack, typeof(REXEditBox), defaultValue);
        }

        /// <summary>
        /// Every property registered here affects rendering. Any change reruns OnRender and so
        /// reapplies the background. A null default leaves the type's own default in place, which
        /// for a value type means zero or false.
        /// </summary>
        internal static DependencyProperty RegisterDependencyProperty(String propertyName, Type propertyType, PropertyChangedCallback callBack, Type objectType, object defaultValue)
        {
            FrameworkPropertyMetadata metadata = new FrameworkPropertyMetadata();
            metadata.AffectsRender = true;

            if (defaultValue != null)
            {
                metadata.DefaultValue = defaultValue;
            }

            if (callBack != null)
            {
                metadata.PropertyChangedCallback = callBack;
            }

            return DependencyProperty.Register(propertyName, propertyType, objectType, metadata);
        }

        #endregion

        #region Control members
        /// <summary>
        /// Revert to initial values
        /// </summary>
        public void Reset()
        {
            EditControlEngine.Reset();
        }

        /// <summary>
        /// Refresh the content, state, and actual backgound color of the control
        /// </summary>
        public void Refresh()
        {
            EditControlEngine.Refresh();
        }

        /// <summary>
        /// Recursive method implementation to return the full name of a control in the TextBox parents hierarchy
        /// </summary>
        private string GetFullName(Control c)
        {
            string result = c.Name;

            if (c.Parent != null)
            {
                result += ".";
                Control parentT = c.Parent as Control;
                if (parentT != null)
                {
                    result += GetFullName(parentT);
                }
            }
            return result;
        }

        #endregion

        #region IUnitObject2

        /// <summary>
        /// This maps to IsEnabled, so the change also reaches the engine through the IsEnabled
        /// metadata callback.
        /// </summary>
        public void SetEnable(bool enable)
        {
            IsEnabled = enable;
        }

        public void SetText(string txt)
        {
            SettingText = true;
            if (!freezeTextSet)
            {
                Text = txt;
            }
            SettingText = false;
        }

        /// <summary>
        /// This flag is set while SetText assigns Text, so ForceText passes the text through
        /// instead of reprocessing it.
        /// </summary>
        bool SettingText = false;

        /// <summary>
        /// The brush comes from the engine as an object and must be a WPF Brush, or the cast
        /// throws.
        /// </summary>
        public void SetBackground(object brush)
        {
            this.Background = (System.Windows.Media.Brush)brush;
            RefreshBackground();
        }

        public bool GetEnable()
        {
            return IsEnabled;
        }

        public string GetText()
        {
            return this.Text;
        }

        public object GetBackground()
        {
            return this.Background;
        }

        object IUnitObject.Tag
        {
            get { return this.Tag; }
            set { this.Tag = value; }
        }

        string IUnitObject.Text
        {
            get { return this.Text; }
        }

        #endregion
    }
}
