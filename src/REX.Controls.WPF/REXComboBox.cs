/*
 * Hosts a WPF ComboBox whose text parsing, validation, formatting and colouring are handed to a
 * REXComboEditControlEngine<Brush>. The static constructor registers dependency properties that
 * mirror the engine's settings, and their change callbacks copy each new value onto the engine
 * property of the same name by reflection. The instance constructor does the same copy once, right
 * after the engine is created. Values flow both ways: DoubleValue and ComplexDoubleValue push into
 * the engine, engine events push back, and the ValueSetProcess flag keeps each direction from
 * re-entering the other. Text coercion sends text set outside edit mode through the engine, and
 * keyboard focus starts and ends editing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using REX.Controls.Common;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace REX.Controls.WPF
{
    /// <summary>
    /// The engine is created with this instance as its control, and the IUnitObject region at the
    /// end supplies the text, background, selection and item access that IComboEditControl
    /// requires.
    /// </summary>
    public class REXComboBox : ComboBox, IComboEditControl
    {
        /// <summary>
        /// Generated once in the constructor and returned by GetUniqueName, so the identifier stays
        /// distinct per instance even when Name is empty or repeated.
        /// </summary>
        private string _guid;
        /// <summary>
        /// Width of the first non-toggle element in the template's DockPanel, captured so it can be
        /// restored when TextBoxMode is switched off; -1 means not captured yet, and any value
        /// &lt;= 0 is recaptured on the next pass.
        /// </summary>
        private double _toggleWidth;

        /// <summary>
        /// Every validation, formatting and value call of this control is delegated here;
        /// SetEditControl can swap the instance after construction.
        /// </summary>
        internal REXComboEditControlEngine<Brush> EditControlEngine { get; set; }

        /// <summary>
        /// True only while ForceText runs the engine's parse; SetText ignores incoming text during
        /// that window so the coercion does not start itself again.
        /// </summary>
        private bool freezeTextSet;
        /// <summary>
        /// True while SetText assigns Text, which makes ForceText return the value unchanged
        /// instead of parsing it again.
        /// </summary>
        private bool SettingText;
        /// <summary>
        /// Re-entrancy guard shared by every value-sync path: set while a value moves between the
        /// dependency properties and the engine, so the reverse handler that fires in response does
        /// nothing.
        /// </summary>
        internal bool ValueSetProcess;
        /// <summary>
        /// Runs once per type, before any instance exists, so every registered property is ready
        /// for the instance constructor's reflection copy.
        /// </summary>
        static REXComboBox()
        {
            FrameworkPropertyMetadata textMetaData = new FrameworkPropertyMetadata();
            // Every assignment to Text passes through ForceText before it is stored, then
            // TextChanged runs after a real change.
            textMetaData.CoerceValueCallback = new CoerceValueCallback(ForceText);
            textMetaData.PropertyChangedCallback = new PropertyChangedCallback(TextChanged);
            TextProperty.OverrideMetadata(typeof(REXComboBox), textMetaData);

            FrameworkPropertyMetadata enableMetaData = new FrameworkPropertyMetadata();
            // IsEnabled changes go through UpdateEngineProperty, which forwards the value to an
            // engine property named IsEnabled if one exists and repaints the background.
            enableMetaData.PropertyChangedCallback = new PropertyChangedCallback(UpdateEngineProperty);
            IsEnabledProperty.OverrideMetadata(typeof(REXComboBox), enableMetaData);

            // Built with a null control only to read the engine's own defaults, so the registered
            // defaults below match a fresh engine.
            REXComboEditControlEngine<Brush> dummyEngine = new REXComboEditControlEngine<Brush>(null);

            BackgroundErrorProperty = RegisterDependencyProperty("BackgroundError", typeof(Brush), new PropertyChangedCallback(UpdateEngineProperty), Brushes.LightCoral);
            TextBoxModeProperty = RegisterDependencyProperty("TextBoxMode", typeof(bool), new PropertyChangedCallback(TextBoxModeChanged), false);
            // A null default is skipped by RegisterDependencyProperty, so BackgroundNeutral gets
            // no explicit default here; the constructor sets it when Background is null.
            BackgroundNeutralProperty = RegisterDependencyProperty("BackgroundNeutral", typeof(Brush), new PropertyChangedCallback(UpdateEngineProperty), null);
            BackgroundOKProperty = RegisterDependencyProperty("BackgroundOK", typeof(Brush), new PropertyChangedCallback(UpdateEngineProperty), Brushes.LightGreen);
            BackgroundDisabledHiddenProperty = RegisterDependencyProperty("BackgroundDisabledHidden", typeof(Brush), new PropertyChangedCallback(UpdateEngineProperty), Brushes.LightGray);
            BackgroundDisabledStandardProperty = RegisterDependencyProperty("BackgroundDisabledStandard", typeof(Brush), new PropertyChangedCallback(UpdateEngineProperty), Brushes.LightGray);
            DataTypeProperty = RegisterDependencyProperty("DataType", typeof(EControlType), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.DataType);
            RoundingIncrementProperty = RegisterDependencyProperty("RoundingIncrement", typeof(double), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.RoundingIncrement);
            RoundingFractionalProperty = RegisterDependencyProperty("RoundingFractional", typeof(EFractialRound), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.RoundingFractional);
            SeparatorProperty = RegisterDependencyProperty("Separator", typeof(string), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.Separator);
            RangeMinProperty = RegisterDependencyProperty("RangeMin", typeof(double), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.RangeMin);
            RangeMaxProperty = RegisterDependencyProperty("RangeMax", typeof(double), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.RangeMax);
            UnitSymbolProperty = RegisterDependencyProperty("UnitSymbol", typeof(string), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.UnitSymbol);
            RangeMinCheckProperty = RegisterDependencyProperty("RangeMinCheck", typeof(bool), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.RangeMinCheck);
            RangeMaxCheckProperty = RegisterDependencyProperty("RangeMaxCheck", typeof(bool), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.RangeMaxCheck);
            EngineeringFormatProperty = RegisterDependencyProperty("EngineeringFormat", typeof(bool), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.EngineeringFormat);
            OnDisableActionProperty = RegisterDependencyProperty("OnDisableAction", typeof(EOnDisable), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.OnDisableAction);
            RememberCorrectProperty = RegisterDependencyProperty("RememberCorrect", typeof(bool), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.RememberCorrect);
            CorrectValueProperty = RegisterDependencyProperty("CorrectValue", typeof(string), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.CorrectValue);
            EpsilonProperty = RegisterDependencyProperty("Epsilon", typeof(double), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.Epsilon);
            InvalidCharactersProperty = RegisterDependencyProperty("InvalidCharacters", typeof(string), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.InvalidCharacters);
            ComplexProperty = RegisterDependencyProperty("Complex", typeof(bool), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.Complex);
            ComplexSpaceSeparatorProperty = RegisterDependencyProperty("ComplexSpaceSeparator", typeof(bool), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.ComplexSpaceSeparator);
            ComplexUnitOnEndProperty = RegisterDependencyProperty("ComplexUnitOnEnd", typeof(bool), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.ComplexUnitOnEnd);
            ComplexSeparatorProperty = RegisterDependencyProperty("ComplexSeparator", typeof(string), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.ComplexSeparator);
            MaxTokensProperty = RegisterDependencyProperty("MaxTokens", typeof(int), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.MaxTokens);
            MinTokensProperty = RegisterDependencyProperty("MinTokens", typeof(int), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.MinTokens);
            TokensRangeMinCheckProperty = RegisterDependencyProperty("TokensRangeMinCheck", typeof(bool), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.TokensRangeMinCheck);
            TokensRangeMaxCheckProperty = RegisterDependencyProperty("TokensRangeMaxCheck", typeof(bool), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.RangeMaxCheck);
            OriginalTextOnEnterProperty = RegisterDependencyProperty("OriginalTextOnEnter", typeof(bool), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.OriginalTextOnEnter);
            ListValidationProperty = RegisterDependencyProperty("ListValidation", typeof(bool), new PropertyChangedCallback(UpdateEngineProperty), dummyEngine.ListValidation);

            // The two value properties use UpdateEngineValue rather than UpdateEngineProperty,
            // because they must set the engine's current value, not a same-named setting.
            DoubleValueProperty = RegisterDependencyProperty("DoubleValue", typeof(double), new PropertyChangedCallback(UpdateEngineValue), null);
            ComplexDoubleValueProperty = RegisterDependencyProperty("ComplexDoubleValue", typeof(ObservableCollection<double>), new PropertyChangedCallback(UpdateEngineValue), null);
        }

        /// <summary>
        /// A single ToolTip instance is reused; TextChanged attaches it and keeps its content equal
        /// to Text.
        /// </summary>
        private ToolTip _toolTip = new ToolTip();

        public REXComboBox()
        {
            // Must come first: the property copy, the callbacks and the event subscriptions below
            // all need the engine.
            EditControlEngine = new REXComboEditControlEngine<Brush>(this);
            Guid g = Guid.NewGuid();
            _guid = g.ToString();

            IsDropDownOpen = false;

            // Marks the toggle width as not captured, so the first TextBoxModeChanged pass records
            // the real width.
            _toggleWidth = -1;

            // Transfer the values of the UI properties to the EditControl engine
            foreach (PropertyInfo engineProperty in EditControlEngine.GetType().GetProperties())
            {
                // Only properties with the same name, the same type and a setter on this control
                // are copied, which covers the dependency-property wrappers, so the engine starts
                // with the registered defaults.
                PropertyInfo ownProperty = this.GetType().GetProperty(engineProperty.Name);
                if ((ownProperty != null) && (ownProperty.PropertyType == engineProperty.PropertyType) && ownProperty.CanWrite)
                {
                    engineProperty.SetValue(EditControlEngine, ownProperty.GetValue(this, null), null);
                }
            }

            // If no style or local value has set Background by now, the control falls back to
            // white and uses it as the engine's neutral brush.
            if (Background == null)
            {
                Background = Brushes.White;
                EditControlEngine.BackgroundNeutral = Background;
            }

            // The engine's validation hooks point at private wrappers that look up the handler at
            // call time, so validators set later through the public SetUser... methods take effect
            // without touching the engine again.
            EditControlEngine.SetUserTextValidation(new UserTextValidation(UserValidateText));
            EditControlEngine.SetUserValidation(new UserValidation(UserValidateValue));
            EditControlEngine.SetUserValidationComplex(new UserValidationComplex(UserValidateComplexValue));

            // Engine-side value changes are written back into DoubleValue and ComplexDoubleValue
            // through these handlers.
            EditControlEngine.EventDoubleValueChanged += new DoubleValueChanged(EditControlEngine_EventDoubleValueChanged);
            EditControlEngine.EventComplexDoubleValueChanged += new ComplexDoubleValueChanged(EditControlEngine_EventComplexDoubleValueChanged);
            // Assigning the collection runs UpdateEngineValue, which passes its empty contents to
            // the engine before the handler on the next line is attached.
            ComplexDoubleValue = new ObservableCollection<double>();
            ComplexDoubleValue.CollectionChanged += new NotifyCollectionChangedEventHandler(ComplexDoubleValue_CollectionChanged);
        }

        public void SetExternalUnitBody(IUnitBody unitBody)
        {
            EditControlEngine.SetExternalUnitBody(unitBody);
        }

        /// <summary>
        /// Setting this pushes the number into the engine via UpdateEngineValue, and a value
        /// changed inside the engine is written back here by
        /// EditControlEngine_EventDoubleValueChanged.
        /// </summary>
        public double DoubleValue
        {
            get { return (double)GetValue(DoubleValueProperty); }
            set { SetValue(DoubleValueProperty, value); }
        }

        /// <summary>
        /// Both replacing the collection (UpdateEngineValue) and editing it in place
        /// (ComplexDoubleValue_CollectionChanged) send the full list to the engine.
        /// </summary>
        public ObservableCollection<double> ComplexDoubleValue
        {
            get { return (ObservableCollection<double>)GetValue(ComplexDoubleValueProperty); }
            set { SetValue(ComplexDoubleValueProperty, value); }
        }


        /// <summary>
        /// Read live from the engine on each access and never stored on the control;
        /// Browsable(false) keeps it out of the designer's property grid.
        /// </summary>
        [Browsable(false)]
        public EControlState ControlState { get { return EditControlEngine.ControlState; } }


        /// <summary>
        /// When true, TextBoxModeChanged collapses the drop-down toggle and zeroes the width of its
        /// neighbouring element, so the control looks like a plain text box.
        /// </summary>
        public bool TextBoxMode
        {
            get { return (bool)GetValue(TextBoxModeProperty); }
            set { SetValue(TextBoxModeProperty, value); }
        }

        /// <summary>
        /// The DefaultValue attributes on these wrappers are designer metadata only; the value a
        /// new control actually has is the one registered in the static constructor.
        /// </summary>
        [Browsable(true), DefaultValue(typeof(SystemColors), "Window"), Category("Appearance")]
        public Brush BackgroundNeutral
        {
            get { return (Brush)GetValue(BackgroundNeutralProperty); }
            set { SetValue(BackgroundNeutralProperty, value); }
        }
        [Browsable(true), DefaultValue(typeof(System.Windows.Media.Color), "LightGreen"), Category("Appearance")]
        public Brush BackgroundOK
        {
            get { return (Brush)GetValue(BackgroundOKProperty); }
            set { SetValue(BackgroundOKProperty, value); }
        }

        [Browsable(true), DefaultValue(typeof(System.Windows.Media.Color), "LightCoral"), Category("Appearance")]
        public Brush BackgroundError
        {
            get { return (Brush)GetValue(BackgroundErrorProperty); }
            set { SetValue(BackgroundErrorProperty, value); }
        }
        [Browsable(true), Category("Appearance")]
        public Brush BackgroundDisabledHidden
        {
            get { return (Brush)GetValue(BackgroundDisabledHiddenProperty); }
            set { SetValue(BackgroundDisabledHiddenProperty, value); }
        }
        [Browsable(true), DefaultValue(typeof(System.Windows.Media.Color), "LightBlue"), Category("Appearance")]
        public Brush BackgroundDisabledStandard
        {
            get { return (Brush)GetValue(BackgroundDisabledStandardProperty); }
            set { SetValue(BackgroundDisabledStandardProperty, value); }
        }

        /// <summary>
        /// Like the other engine settings below, a change reaches the engine property of the same
        /// name through UpdateEngineProperty, and is silently dropped if the engine has no such
        /// property.
        /// </summary>
        [Browsable(true), Category("Data")]
        public EControlType DataType
        {
            get { return (EControlType)GetValue(DataTypeProperty); }
            set { SetValue(DataTypeProperty, value); }
        }
        [Browsable(true), Category("Data")]
        public double RoundingIncrement
        {
            get { return (double)GetValue(RoundingIncrementProperty); }
            set { SetValue(RoundingIncrementProperty, value); }
        }

        [Browsable(true), Category("Data")]
        public EFractialRound RoundingFractional
        {
            get { return (EFractialRound)GetValue(RoundingFractionalProperty); }
            set { SetValue(RoundingFractionalProperty, value); }
        }

        [Browsable(true), Category("Data")]
        public string Separator
        {
            get { return (string)GetValue(SeparatorProperty); }
            set { SetValue(SeparatorProperty, value); }
        }
        [Browsable(true), DefaultValue(double.NegativeInfinity), Category("Data")]
        public double RangeMin
        {
            get { return (double)GetValue(RangeMinProperty); }
            set { SetValue(RangeMinProperty, value); }
        }
        [Browsable(true), DefaultValue(double.PositiveInfinity), Category("Data")]
        public double RangeMax
        {
            get { return (double)GetValue(RangeMaxProperty); }
            set { SetValue(RangeMaxProperty, value); }
        }
        [Browsable(true), DefaultValue(""), Category("Data")]
        public string UnitSymbol
        {
            get { return (string)GetValue(UnitSymbolProperty); }
            set { SetValue(UnitSymbolProperty, value); }
        }
        [Browsable(true), DefaultValue(false), Category("Data")]
        public bool RangeMinCheck
        {
            get { return (bool)GetValue(RangeMinCheckProperty); }
            set { SetValue(RangeMinCheckProperty, value); }
        }
        [Browsable(true), DefaultValue(false), Category("Data")]
        public bool RangeMaxCheck
        {
            get { return (bool)GetValue(RangeMaxCheckProperty); }
            set { SetValue(RangeMaxCheckProperty, value); }
        }
        [Browsable(true), DefaultValue(false), Category("Data")]
        public bool EngineeringFormat
        {
            get { return (bool)GetValue(EngineeringFormatProperty); }
            set { SetValue(EngineeringFormatProperty, value); }
        }

        [Browsable(true), Category("Data")]
        public EOnDisable OnDisableAction
        {
            get { return (EOnDisable)GetValue(OnDisableActionProperty); }
            set { SetValue(OnDisableActionProperty, value); }
        }
        [Browsable(true), Category("Data")]
        public bool RememberCorrect
        {
            get { return (bool)GetValue(RememberCorrectProperty); }
            set { SetValue(RememberCorrectProperty, value); }
        }
        public string CorrectValue
        {
            get { return (string)GetValue(CorrectValueProperty); }
            set { SetValue(CorrectValueProperty, value); }
        }


        [Browsable(true)]
        public double Epsilon
        {
            get { return (double)GetValue(EpsilonProperty); }
            set { SetValue(EpsilonProperty, value); }
        }

        [Browsable(true)]
        public string InvalidCharacters
        {
            get { return (string)GetValue(InvalidCharactersProperty); }
            set { SetValue(InvalidCharactersProperty, value); }
        }

        [Browsable(true), Category("Complex")]
        public bool Complex
        {
            get { return (bool)GetValue(ComplexProperty); }
            set { SetValue(ComplexProperty, value); }
        }
        [Browsable(true), Category("Complex")]
        public bool ComplexSpaceSeparator
        {
            get { return (bool)GetValue(ComplexSpaceSeparatorProperty); }
            set { SetValue(ComplexSpaceSeparatorProperty, value); }
        }
        [Browsable(true), Category("Complex")]
        public bool ComplexUnitOnEnd
        {
            get { return (bool)GetValue(ComplexUnitOnEndProperty); }
            set { SetValue(ComplexUnitOnEndProperty, value); }
        }
        [Browsable(true), DefaultValue(";"), Category("Complex")]
        public string ComplexSeparator
        {
            get { return (string)GetValue(ComplexSeparatorProperty); }
            set { SetValue(ComplexSeparatorProperty, value); }
        }
        [Browsable(true), Category("Complex")]
        public int MaxTokens
        {
            get { return (int)GetValue(MaxTokensProperty); }
            set { SetValue(MaxTokensProperty, value); }
        }
        [Browsable(true), Category("Complex")]
        public int MinTokens
        {
            get { return (int)GetValue(MinTokensProperty); }
            set { SetValue(MinTokensProperty, value); }
        }
        [Browsable(true), DefaultValue(false), Category("Complex")]
        public bool TokensRangeMinCheck
        {
            get { return (bool)GetValue(TokensRangeMinCheckProperty); }
            set { SetValue(TokensRangeMinCheckProperty, value); }
        }

        [Browsable(true), DefaultValue(false), Category("Complex")]
        public bool TokensRangeMaxCheck
        {
            get { return (bool)GetValue(TokensRangeMaxCheckProperty); }
            set { SetValue(TokensRangeMaxCheckProperty, value); }
        }

        [Browsable(true), Category("Behavior")]
        public bool OriginalTextOnEnter
        {
            get { return (bool)GetValue(OriginalTextOnEnterProperty); }
            set { SetValue(OriginalTextOnEnterProperty, value); }
        }


        [Browsable(true), DefaultValue(false), Category("Data")]
        public bool ListValidation
        {
            get { return (bool)GetValue(ListValidationProperty); }
            set { SetValue(ListValidationProperty, value); }
        }

        /// <summary>
        /// Assigning with = replaces any earlier handler, so only one validator is held at a time;
        /// passing null removes it and the wrapper then accepts every value.
        /// </summary>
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
        /// Used as single-delegate slots rather than public events: only the SetUser... methods
        /// above assign them.
        /// </summary>
        private event UserValidation EventUserValidate;
        private event UserValidationComplex EventUserValidateComplex;
        private event UserTextValidation EventUserTextValidate;

        /// <summary>
        /// The engine passes its own unit object, but the user handler always receives this control
        /// instead; with no handler set, every text is accepted.
        /// </summary>
        private bool UserValidateText(string value, IUnitObject unitObject)
        {
            if (EventUserTextValidate != null)
            {
                return EventUserTextValidate(value, this);
            }
            return true;
        }

        /// <summary>
        /// Same pattern for a single number: this control is passed to the handler, and the value
        /// is accepted when no handler is set.
        /// </summary>
        private bool UserValidateValue(double value, IUnitObject unitObject)
        {
            if (EventUserValidate != null)
            {
                return EventUserValidate(value, this);
            }
            return true;
        }

        /// <summary>
        /// Same pattern for a list of numbers; the list is handed to the handler as received.
        /// </summary>
        private bool UserValidateComplexValue(List<double> values, IUnitObject unitObject)
        {
            if (EventUserValidateComplex != null)
            {
                return EventUserValidateComplex(values, this);
            }
            return true;
        }

        /// <summary>
        /// Protected pass-throughs so derived controls can trigger engine validation without
        /// reaching the internal engine property.
        /// </summary>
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
        /// Runs for in-place edits such as Add, Remove or item replacement and sends a copy of the
        /// whole collection to the engine; the guard stops the engine's change event from rewriting
        /// the collection while it is being handled.
        /// </summary>
        private void ComplexDoubleValue_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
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
        /// Every registered property sets AffectsRender, so any setting change leads here; template
        /// parts can only be found once the template is applied, which is why the toggle layout and
        /// background are reapplied on each render, with false so rendering never restores the
        /// original text.
        /// </summary>
        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            TextBoxModeChanged(false);
            RefreshBackground();
        }

        /// <summary>
        /// Matches by the dependency property's Name, so for example a RangeMax change sets
        /// engine.RangeMax; only the disabled brushes and IsEnabled repaint right away, while other
        /// brushes show on the next render.
        /// </summary>
        private static void UpdateEngineProperty(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            REXComboBox me = sender as REXComboBox;

            PropertyInfo pi = me.EditControlEngine.GetType().GetProperty(e.Property.Name);
            if (pi != null)
            {
                pi.SetValue(me.EditControlEngine, e.NewValue, null);
            }
            if ((e.Property == BackgroundDisabledHiddenProperty) || (e.Property == BackgroundDisabledStandardProperty) || (e.Property == IsEnabledProperty))
            {
                me.RefreshBackground();
            }
        }

        /// <summary>
        /// Pushes a new DoubleValue or ComplexDoubleValue into the engine under the guard; if the
        /// engine then raises its own change event, the handler sees ValueSetProcess set and does
        /// not write back.
        /// </summary>
        private static void UpdateEngineValue(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            REXComboBox me = sender as REXComboBox;
            if (!me.ValueSetProcess)
            {
                me.ValueSetProcess = true;

                if (e.NewValue is double)
                {
                    // This is the class's one-argument SetValue overload, which forwards to the
                    // engine, not DependencyObject.SetValue.
                    me.SetValue(Convert.ToDouble(e.NewValue));
                    me.OnDoubleValueChanged();
                }
                else if (e.NewValue is ObservableCollection<double>)
                {
                    ObservableCollection<double> obsColl = e.NewValue as ObservableCollection<double>;
                    // Called after the new value is stored, so the collection-changed handler is
                    // attached to the collection just assigned.
                    me.UpdateDoubleObserveCollectionHandlers(obsColl);
                    me.SetComplexValue(new List<double>(obsColl));
                    me.OnComplexDoubleValueChanged();
                }
                me.ValueSetProcess = false;
            }
        }

        /// <summary>
        /// Forwards the flag to the engine first, then redoes the layout and asks the engine to
        /// restore the original text when the value changed.
        /// </summary>
        private static void TextBoxModeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs value)
        {
            UpdateEngineProperty(sender, value); 
            REXComboBox me = sender as REXComboBox;
            if (value.NewValue == null)
            {
                return;
            }
            if (value.OldValue != value.NewValue)
            {
                me.TextBoxModeChanged(true);
            }
        }

        /// <summary>
        /// Expects the ToggleButton's parent to be a Grid with at least three children, the third
        /// being the DockPanel; if the parent is another element type, the cast to Grid throws.
        /// </summary>
        private void TextBoxModeChanged(bool restoreValue)
        {
            ToggleButton tb = WPFCommon.FindChild<ToggleButton>(this, "");
            if(tb != null)
            {
                FrameworkElement tmpElement = tb.Parent as FrameworkElement;
                if (tmpElement != null)
                {
                    DockPanel dp = WPFCommon.FindChild<DockPanel>(tmpElement, "");

                    FrameworkElement notDockElement = null;
                    FrameworkElement buttonElement = ((Grid)tmpElement).Children[0] as FrameworkElement;
                    FrameworkElement tbElement = ((Grid)tmpElement).Children[1] as FrameworkElement;
                    dp = ((Grid)tmpElement).Children[2] as DockPanel;
                    if (dp != null)
                    {
                        // Takes the first child of the DockPanel that is not the toggle itself and
                        // is a FrameworkElement; its width is recorded only while no positive
                        // width has been captured.
                        int cnt = VisualTreeHelper.GetChildrenCount(dp);
                        for (int i = 0; i < cnt; i++)
                        {
                            object o = VisualTreeHelper.GetChild(dp, i);
                            if (o != tb)
                            {
                                notDockElement = o as FrameworkElement;
                                if(notDockElement != null)
                                {
                                    if (_toggleWidth <= 0)
                                    {
                                        _toggleWidth = notDockElement.Width;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    // Example: a neighbouring element 20 wide is recorded as 20, set to 0 when
                    // TextBoxMode turns on, and set back to 20 when it turns off.
                    if (TextBoxMode)
                    {
                        tb.Visibility = System.Windows.Visibility.Collapsed;
                        if(notDockElement != null)
                        {
                            notDockElement.Width = 0;
                        }
                    }
                    else
                    {
                        tb.Visibility = System.Windows.Visibility.Visible;
                        if (notDockElement != null)
                        {
                            notDockElement.Width = _toggleWidth;
                        }
                    }
                }
            }
            // True only from the property-change path, so switching modes resets the engine's
            // text, while renders pass false and leave the text alone.
            if (restoreValue)
            {
                EditControlEngine.RestoreOriginalText();
            }
        }

        private static void TextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            REXComboBox me = (REXComboBox)sender;
            me.TextChanged();
        }

        /// <summary>
        /// Coerces every incoming Text value. Outside edit mode, and when the value does not come
        /// from SetText, the raw value is parsed by the engine while the engine is detached from
        /// the control, and the engine's formatted text is returned in its place. While editing, or
        /// during SetText, the value passes through unchanged, so typing is not reformatted on each
        /// keystroke.
        /// </summary>
        private static object ForceText(DependencyObject sender, object value)
        {
            REXComboBox me = sender as REXComboBox;
            if ((me.EditControlEngine.IsInEditMode() == false) && !me.SettingText)
            {
                // While this flag is set, any SetText call made during the parse is ignored, so
                // Text cannot be reassigned in the middle of its own coercion.
                me.freezeTextSet = true;
                me.EditControlEngine.RefreshItems();
                // Detaching before the parse means the engine's result is read back below and
                // applied by the caller, rather than written straight into this control.
                me.EditControlEngine.SetControl(null);
                me.SetValue(value.ToString());
                me.freezeTextSet = false;
                string txt = me.EditControlEngine.Text;
                Brush bg = me.EditControlEngine.Background;
                // The index is read before reattaching, and for the Unit properties type it is put
                // back afterwards, so the selection is kept across the reattach.
                int index = me.SelectedIndex;
                me.EditControlEngine.SetControl(me);
                if (me.GetPropertiesType() == EComboPropertiesType.Unit)
                {
                    me.SelectedIndex = index;
                }
                me.Background = bg;
                me.RefreshBackground();
                // The returned string is what Text actually stores, so code that sets Text outside
                // editing gets the engine's formatted version.
                return txt;
            }
            return value;
        }

        /// <summary>
        /// The engine is told about the new text only in edit mode, because outside it ForceText
        /// has already run the text through the engine.
        /// </summary>
        internal void TextChanged()
        {
            if (TextBoxMode == false)
            {
                ToolTip = _toolTip;
                _toolTip.Content = Text;
            }

            if (EditControlEngine.IsInEditMode())
            {
                EditControlEngine.TextChanged(Text);
            }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            // The base call runs first so SelectedIndex and SelectedItem are already updated when
            // the engine reacts.
            base.OnSelectionChanged(e);
            EditControlEngine.SelectionChanged();
        }

        private void REXComboBox_SelectedValueChanged(Object sender, EventArgs e)
        {
            EditControlEngine.SelectionChanged();
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            // A disabled control still shows its tooltip, so it is hidden explicitly when the
            // pointer leaves.
            if (!IsEnabled)
            {
                this._toolTip.Visibility = System.Windows.Visibility.Hidden;
            }
            base.OnMouseLeave(e);
        }

        public void AddTextChangedHandler(EventHandler eh)
        {
            // Attaches to TextInput, which fires for typed text composition, not for programmatic
            // Text assignments; eh.Invoke adapts the plain EventHandler to the routed delegate.
            TextInput += new TextCompositionEventHandler(eh.Invoke);
        }

        public void AddLostFocusHandler(EventHandler eh)
        {
            LostFocus += new RoutedEventHandler(eh.Invoke);
        }

        public void AddEnabledChangedHandler(EventHandler eh)
        {
        }

        /// <summary>
        /// Copies the engine's list into the existing ComplexDoubleValue collection under the
        /// guard, so ComplexDoubleValue_CollectionChanged does not send those edits back to the
        /// engine.
        /// </summary>
        void EditControlEngine_EventComplexDoubleValueChanged(List<double> values, object sender)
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
        /// Because dependency-property callbacks run after the store, ComplexDoubleValue already
        /// returns the new collection here; removing before adding keeps this path from attaching
        /// the handler twice, and a null collection skips both steps.
        /// </summary>
        internal void UpdateDoubleObserveCollectionHandlers(ObservableCollection<double> obsColl)
        {
            if (ComplexDoubleValue != null)
            {
                ComplexDoubleValue.CollectionChanged -= new NotifyCollectionChangedEventHandler(ComplexDoubleValue_CollectionChanged);
            }
            if (obsColl != null)
            {
                ComplexDoubleValue.CollectionChanged += new NotifyCollectionChangedEventHandler(ComplexDoubleValue_CollectionChanged);
            }
        }

        /// <summary>
        /// Reads the value from the engine rather than from the event argument, then raises the
        /// subclass hook; the guard stops UpdateEngineValue from pushing it straight back.
        /// </summary>
        void EditControlEngine_EventDoubleValueChanged(double value, object sender)
        {
            if (!ValueSetProcess)
            {
                ValueSetProcess = true;
                DoubleValue = EditControlEngine.GetValue();
                OnDoubleValueChanged();
                ValueSetProcess = false;
            }
        }
        /// <summary>
        /// Hook for derived controls, called after each DoubleValue sync in either direction,
        /// always while ValueSetProcess is still set.
        /// </summary>
        internal virtual void OnDoubleValueChanged()
        {
        }
        /// <summary>
        /// Same hook for the complex collection, also called while ValueSetProcess is set.
        /// </summary>
        internal virtual void OnComplexDoubleValueChanged()
        {
        }

        private void DisplayUnitsControl_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Escape)
            {
                if(Text.Length > 0)
                {
                    EditControlEngine.Refresh();
                }
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Escape with non-empty text asks the engine to refresh before the base ComboBox
            // handles the key.
            if (e.Key == Key.Escape)
            {
                if (Text.Length > 0)
                {
                    EditControlEngine.Refresh();
                }
            }
            base.OnKeyDown(e);
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            // Ends the engine's edit session before the base handling; edit mode decides whether
            // ForceText reformats and whether TextChanged forwards text to the engine.
            EditControlEngine.EndEdit();
            base.OnLostKeyboardFocus(e);
        }
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            // Keyboard-focus events bubble, so this can run more than once per edit as focus moves
            // between parts inside the template.
            EditControlEngine.StartEdit();
            base.OnGotKeyboardFocus(e);
        }


        /// <summary>
        /// The public value, validation and formatting API below forwards to the engine, so results
        /// reflect the engine's current state, not the dependency properties.
        /// </summary>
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

        public EControlState GetState()
        {
            return EditControlEngine.GetState();
        }
        /// <summary>
        /// Walks logical parents that are Controls, separated by dots; example: box "b" in control
        /// "p" inside window "w" gives "b.p.w", while a box whose parent is a Grid gives "b."
        /// because the walk stops at a non-Control parent.
        /// </summary>
        public string GetFullName()
        {
            return GetFullName(this);
        }
        public string GetUniqueName()
        {
            return this._guid;
        }
        public string GetLastCorrectValueStr()
        {
            return EditControlEngine.GetLastCorrectValueStr();
        }
        public void SetValue(double value)
        {
            EditControlEngine.SetValue(value);
        }
        public void SetValue(string value)
        {
            EditControlEngine.SetValue(value);
        }
        public bool SetComplexValue(string value)
        {
            return EditControlEngine.SetComplexValue(value);
        }
        public void SetComplexValue(List<string> values)
        {
            EditControlEngine.SetComplexValue(values);
        }
        public void SetComplexValue(List<double> values)
        {
            EditControlEngine.SetComplexValue(values);
        }
        public bool ValidateValue(double value)
        {
            return EditControlEngine.ValidateValue(value);
        }
        public bool ValidateValue(string value)
        {
            return EditControlEngine.ValidateValue(value);
        }
        public bool ValidateComplexValue(string value)
        {
            return EditControlEngine.ValidateComplexValue(value);
        }
        public bool ValidateComplexValue(List<string> values)
        {
            return EditControlEngine.ValidateComplexValue(values);
        }
        public bool ValidateComplexValue(List<double> values)
        {
            return EditControlEngine.ValidateComplexValue(values);
        }
        public void RefreshValidationStatus()
        {
            EditControlEngine.RefreshValidationStatus();
        }
        public string ValueFormat(double value)
        {
            return EditControlEngine.ValueFormat(value);
        }
        public string ValueFormat(string value)
        {
            return EditControlEngine.ValueFormat(value);
        }
        public double ValueParse(string value)
        {
            return EditControlEngine.ValueParse(value);
        }

        public void SetPropertiesType(EComboPropertiesType propertiesType)
        {
            this.EditControlEngine.SetPropertiesType(propertiesType);
        }

        public EComboPropertiesType GetPropertiesType()
        {
            return this.EditControlEngine.GetPropertiesType();
        }
        public void RestorePropertiesType()
        {
            this.EditControlEngine.RestorePropertiesType();
        }

        /// <summary>
        /// Only swaps the reference: the property copy, validation callbacks and event
        /// subscriptions made in the constructor are not repeated for the new engine.
        /// </summary>
        internal void SetEditControl(REXComboEditControlEngine<Brush> control)
        {
            EditControlEngine = control;
        }
        /// <summary>
        /// Binds a dependency property of this control two-way to the named engine property, with
        /// the current engine as source, so a later SetEditControl does not retarget existing
        /// bindings.
        /// </summary>
        internal void BindDependencyPropertyWithEditBox(DependencyProperty property, string propertyName)
        {
            Binding b = new Binding();
            b.Source = EditControlEngine;
            b.Mode = BindingMode.TwoWay;
            b.Path = new System.Windows.PropertyPath(propertyName);
            this.SetBinding(property, b);
        }

        internal static DependencyProperty RegisterDependencyProperty(string propertyName, Type propertyType)
        {
            return RegisterDependencyProperty(propertyName, propertyType, null, null);
        }

        internal static DependencyProperty RegisterDependencyProperty(string propertyName, Type propertyType, PropertyChangedCallback callBack)
        {
            return RegisterDependencyProperty(propertyName, propertyType, callBack, null);
        }
        internal static DependencyProperty RegisterDependencyProperty(string propertyName, Type propertyType, PropertyChangedCallback callBack, object defaultValue)
        {
            return RegisterDependencyProperty(propertyName, propertyType, callBack, typeof(REXComboBox), defaultValue);
        }

        /// <summary>
        /// Every registration sets AffectsRender, which is what makes OnRender reapply layout and
        /// background after any setting change; a null default leaves the metadata default unset.
        /// </summary>
        internal static DependencyProperty RegisterDependencyProperty(string propertyName, Type propertyType, PropertyChangedCallback callBack, Type objectType, object defaultValue)
        {
            FrameworkPropertyMetadata metaData = new FrameworkPropertyMetadata();
            metaData.AffectsRender = true;
            if (defaultValue != null)
            {
                metaData.DefaultValue = defaultValue;
            }
            if (callBack != null)
            {
                metaData.PropertyChangedCallback = callBack;
            }
            return DependencyProperty.Register(propertyName, propertyType, objectType, metaData);
        }

        /// <summary>
        /// Variant that takes the owner type first and registers no default value.
        /// </summary>
        internal static DependencyProperty RegisterDependencyProperty(Type myType, string propertyName, Type propertyType, PropertyChangedCallback callBack)
        {
            FrameworkPropertyMetadata metaData = new FrameworkPropertyMetadata();
            metaData.AffectsRender = true;
            if (callBack != null)
            {
                metaData.PropertyChangedCallback = callBack;
            }
            return DependencyProperty.Register(propertyName, propertyType, myType, metaData);
        }

        /// <summary>
        /// Assigned once in the static constructor; the CLR wrappers and UpdateEngineProperty
        /// compare against these identities.
        /// </summary>
        public static readonly DependencyProperty DoubleValueProperty;
        public static readonly DependencyProperty ComplexDoubleValueProperty;
        public static readonly DependencyProperty TextBoxModeProperty;
        public static readonly DependencyProperty BackgroundNeutralProperty;
        public static readonly DependencyProperty BackgroundOKProperty;
        public static readonly DependencyProperty BackgroundErrorProperty;
        public static readonly DependencyProperty BackgroundDisabledHiddenProperty;
        public static readonly DependencyProperty BackgroundDisabledStandardProperty;
        public static readonly DependencyProperty DataTypeProperty;
        public static readonly DependencyProperty RoundingIncrementProperty;
        public static readonly DependencyProperty RoundingFractionalProperty;
        public static readonly DependencyProperty SeparatorProperty;
        public static readonly DependencyProperty RangeMinProperty;
        public static readonly DependencyProperty RangeMaxProperty;
        public static readonly DependencyProperty UnitSymbolProperty;
        public static readonly DependencyProperty RangeMinCheckProperty;
        public static readonly DependencyProperty RangeMaxCheckProperty;
        public static readonly DependencyProperty EngineeringFormatProperty;
        public static readonly DependencyProperty OnDisableActionProperty;
        public static readonly DependencyProperty RememberCorrectProperty;
        public static readonly DependencyProperty CorrectValueProperty;
        public static readonly DependencyProperty EpsilonProperty;
        public static readonly DependencyProperty InvalidCharactersProperty;
        public static readonly DependencyProperty ComplexProperty;
        public static readonly DependencyProperty ComplexSpaceSeparatorProperty;
        public static readonly DependencyProperty ComplexUnitOnEndProperty;
        public static readonly DependencyProperty ComplexSeparatorProperty;
        public static readonly DependencyProperty MaxTokensProperty;
        public static readonly DependencyProperty MinTokensProperty;
        public static readonly DependencyProperty TokensRangeMinCheckProperty;
        public static readonly DependencyProperty TokensRangeMaxCheckProperty;
        public static readonly DependencyProperty OriginalTextOnEnterProperty;
        public static readonly DependencyProperty ListValidationProperty;

        public void Reset()
        {
            EditControlEngine.Reset();
        }
        public void Refresh()
        {
            EditControlEngine.Refresh();
        }

        private void RefreshBackground()
        {
            // Called after the background may have changed (render, coercion, disabled brushes,
            // IsEnabled) and hands the control's current Background to the shared helper with this
            // control as root.
            WPFCommon.SetPropertyToAllElements(this, BackgroundProperty, Background);
        }
            
        private string GetFullName(Control c)
        {
            string fullName = c.Name;
            if (c.Parent != null)
            {
                fullName += ".";
                Control tmpControl = c.Parent as Control;
                
                if (tmpControl != null)
                {
                    fullName += GetFullName(tmpControl);
                }
            }
            return fullName;
        }

        #region IUnitObject implementation

        object IUnitObject.Tag
        {
            get { return Tag; }
            set { Tag = value; }
        }

        string IUnitObject.Text
        {
            get { return Text; }
        }

        /// <summary>
        /// Setting IsEnabled runs UpdateEngineProperty through the overridden metadata, which also
        /// refreshes the background.
        /// </summary>
        public void SetEnable(bool enable)
        {
            IsEnabled = enable;
        }
        public bool GetEnable()
        {
            return IsEnabled;
        }
        /// <summary>
        /// SettingText makes ForceText store the text as given; while freezeTextSet is set by a
        /// running coercion, the assignment is skipped entirely.
        /// </summary>
        public void SetText(string txt)
        {
            SettingText = true;
            if (!freezeTextSet)
            {
                Text = txt;
            }
            SettingText = false;
        }
        public string GetText()
        {
            return Text;
        }
        public void SetBackground(object brush)
        {
            // A non-Brush argument throws InvalidCastException; null clears the local background.
            Background = (Brush)brush;
        }
        public object GetBackground()
        {
            return Background;
        }
        public int GetSelectedIndex()
        {
            return SelectedIndex;
        }
        public void SetSelectedIndex(int index)
        {
            SelectedIndex = index;
        }
        /// <summary>
        /// ContentControl items such as ComboBoxItem contribute their Content's text and other
        /// items their own ToString, so an item with null Content, or a null item, throws
        /// NullReferenceException.
        /// </summary>
        public List<string> GetItems()
        {
            List<string> myList = new List<string>();
            foreach (object o in Items)
            {
                ContentControl cc = o as ContentControl;
                if (cc != null)
                {
                    myList.Add(cc.Content.ToString());
                }
                else myList.Add(o.ToString());
            }
            return myList;
        }
        public bool Editable()
        {
            return !IsEditable;
        }
        #endregion
    }

}
