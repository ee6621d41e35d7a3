using System;
using System.Collections.Generic;
using System.Globalization;

namespace REX.Controls.Common
{
    /// <summary>
    /// The engine behind the REX edit boxes of both UI generations. It reads the text of its control,
    /// parses and checks it (invalid characters, user text check, number or text data, range, token
    /// count, list, user value check), keeps the last correct value, writes the formatted text back
    /// and shows the state as the control's background. T is the background type of the control:
    /// Color for WinForms, Brush for WPF.
    ///
    /// An edit session runs from StartEdit to EndEdit: while it lasts, typed text is checked on each
    /// change and shown in the OK or error colour without being rewritten; EndEdit (and Refresh)
    /// commit it, writing the formatted text, or on an invalid text put back the last correct one
    /// when RememberCorrect is set. Without a control (SetControl(null)) the engine works on its own
    /// Text and Background, which the caller reads back.
    /// </summary>
    public class REXEditControlEngine<T>
    {
        #region fields

        private IEditControl control;
        private IUnitBody body = new UnitBody();

        private EControlType dataType = EControlType.Double;
        private double rangeMin = double.NegativeInfinity;
        private double rangeMax = double.PositiveInfinity;
        private bool rangeMinCheck;
        private bool rangeMaxCheck;
        private double epsilon;
        private string unitSymbol = "";
        private double roundingIncrement = 0.00001;
        private EFractialRound roundingFractional = EFractialRound.None;
        private string separator = ".";
        private bool engineeringFormat;

        private bool isEnabled = true;
        private EOnDisable onDisableAction = EOnDisable.ReadOnly;

        private double value;
        private List<double> complexValues = new List<double>();
        private List<string> complexStrings = new List<string>();
        private string textValue = "";

        private bool editMode;
        /// <summary>
        /// Text of the control when the edit session started; RestoreOriginalText puts it back.
        /// </summary>
        private string originalText;
        /// <summary>
        /// Text as the user typed it for the last committed value, before it was formatted.
        /// </summary>
        private string typedText;
        /// <summary>
        /// Text held while the control is disabled with EOnDisable.Hidden.
        /// </summary>
        private string hiddenText;
        /// <summary>
        /// True while the engine writes its control's text, so the resulting TextChanged and
        /// SelectionChanged calls are not taken for input.
        /// </summary>
        private bool writing;

        private UserValidation userValidation;
        private UserValidationComplex userValidationComplex;
        private UserTextValidation userTextValidation;

        public event DoubleValueChanged EventDoubleValueChanged;
        public event ComplexDoubleValueChanged EventComplexDoubleValueChanged;

        #endregion

        /// <summary>
        /// control may be null: such an engine only gives the default property values, or works on
        /// its own Text until SetControl gives it one.
        /// </summary>
        public REXEditControlEngine(IEditControl control)
        {
            this.control = control;
            ControlState = EControlState.eEMPTY;
            Text = "";
            CorrectValue = "";
            InvalidCharacters = "";
            ComplexSeparator = ";";
            MinTokens = 0;
            MaxTokens = int.MaxValue;
            PushToBody();
        }

        #region properties

        public EControlState ControlState { get; private set; }

        /// <summary>
        /// Text the engine last read or wrote; the control's text when it has one.
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// Background the engine last gave the control.
        /// </summary>
        public T Background { get; private set; }

        public T BackgroundNeutral { get; set; }

        public T BackgroundOK { get; set; }

        public T BackgroundError { get; set; }

        public T BackgroundDisabledHidden { get; set; }

        public T BackgroundDisabledStandard { get; set; }

        public EControlType DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        public double RoundingIncrement
        {
            get { return roundingIncrement; }
            set { roundingIncrement = value; PushToBody(); }
        }

        public EFractialRound RoundingFractional
        {
            get { return roundingFractional; }
            set { roundingFractional = value; PushToBody(); }
        }

        public string Separator
        {
            get { return separator; }
            set { separator = value; PushToBody(); }
        }

        public double RangeMin
        {
            get { return rangeMin; }
            set { rangeMin = value; PushToBody(); }
        }

        public double RangeMax
        {
            get { return rangeMax; }
            set { rangeMax = value; PushToBody(); }
        }

        public string UnitSymbol
        {
            get { return unitSymbol; }
            set { unitSymbol = value ?? ""; PushToBody(); }
        }

        public bool RangeMinCheck
        {
            get { return rangeMinCheck; }
            set { rangeMinCheck = value; PushToBody(); }
        }

        public bool RangeMaxCheck
        {
            get { return rangeMaxCheck; }
            set { rangeMaxCheck = value; PushToBody(); }
        }

        public bool EngineeringFormat
        {
            get { return engineeringFormat; }
            set { engineeringFormat = value; PushToBody(); }
        }

        public double Epsilon
        {
            get { return epsilon; }
            set { epsilon = value; PushToBody(); }
        }

        /// <summary>
        /// Disabling shows the disabled background of OnDisableAction; with Hidden the text is
        /// taken out and put back on enable.
        /// </summary>
        public bool IsEnabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value)
                    return;
                if (value)
                {
                    isEnabled = true;
                    ShowEnabled();
                }
                else
                {
                    Disable();
                }
            }
        }

        public EOnDisable OnDisableAction
        {
            get { return onDisableAction; }
            set
            {
                if (onDisableAction == value)
                    return;
                if (!isEnabled)
                {
                    // Shown again as enabled under the old action, then disabled under the new one.
                    isEnabled = true;
                    ShowEnabled();
                    onDisableAction = value;
                    Disable();
                }
                else
                {
                    onDisableAction = value;
                }
            }
        }

        /// <summary>
        /// When set, committing an invalid text puts back CorrectValue instead of showing the error.
        /// </summary>
        public bool RememberCorrect { get; set; }

        /// <summary>
        /// Formatted text of the last committed correct value.
        /// </summary>
        public string CorrectValue { get; set; }

        /// <summary>
        /// Characters that make any text containing one of them invalid.
        /// </summary>
        public string InvalidCharacters { get; set; }

        /// <summary>
        /// The text holds several values separated by ComplexSeparator (and blanks when
        /// ComplexSpaceSeparator is set), for example "1.5; 2; 3 m".
        /// </summary>
        public bool Complex { get; set; }

        public bool ComplexSpaceSeparator { get; set; }

        /// <summary>
        /// The unit symbol is written once after the last value instead of after each one.
        /// </summary>
        public bool ComplexUnitOnEnd { get; set; }

        public string ComplexSeparator { get; set; }

        public int MaxTokens { get; set; }

        public int MinTokens { get; set; }

        public bool TokensRangeMinCheck { get; set; }

        public bool TokensRangeMaxCheck { get; set; }

        /// <summary>
        /// On StartEdit the control shows the text as the user typed it for the current value (for
        /// example "2.34567") instead of its formatted form ("2.35 m").
        /// </summary>
        public bool OriginalTextOnEnter { get; set; }

        #endregion

        #region control and body

        public void SetControl(IEditControl control)
        {
            this.control = control;
        }

        public void SetExternalUnitBody(IUnitBody unitBody)
        {
            body = unitBody ?? new UnitBody();
            PushToBody();
        }

        public void SetUserValidation(UserValidation validFunction)
        {
            userValidation = validFunction;
        }

        public void SetUserValidationComplex(UserValidationComplex validFunction)
        {
            userValidationComplex = validFunction;
        }

        public void SetUserTextValidation(UserTextValidation validFunction)
        {
            userTextValidation = validFunction;
        }

        #endregion

        #region edit session

        public bool IsInEditMode()
        {
            return editMode;
        }

        public void StartEdit()
        {
            editMode = true;
            originalText = CurrentText();
            if (OriginalTextOnEnter && typedText != null && ControlState == EControlState.eOK && typedText != originalText)
            {
                WriteText(typedText);
            }
        }

        public void EndEdit()
        {
            editMode = false;
            Commit(CurrentText(), Complex, true);
        }

        /// <summary>
        /// Checks a text that changed in the control. Nothing is rewritten: a valid text becomes the
        /// value and shows the OK colour while editing, an invalid one the error colour.
        /// </summary>
        public void TextChanged(string text)
        {
            if (writing)
                return;
            Text = text ?? "";
            Parsed parsed = new Parsed();
            EControlState state = Evaluate(Text, Complex, parsed);
            Store(state, parsed);
            ShowState(editMode);
        }

        /// <summary>
        /// Commits the control's text again with the current properties.
        /// </summary>
        public void Refresh()
        {
            Commit(CurrentText(), Complex, true);
        }

        /// <summary>
        /// Checks the control's text and shows the state as the background, without rewriting it.
        /// </summary>
        public void RefreshValidationStatus()
        {
            Parsed parsed = new Parsed();
            EControlState state = Evaluate(CurrentText(), Complex, parsed);
            Store(state, parsed);
            ShowState(false);
        }

        /// <summary>
        /// Restarts the StartEdit - change - EndEdit transaction: no session, no value, no correct
        /// text, empty state. The control's text stays.
        /// </summary>
        public void Reset()
        {
            editMode = false;
            originalText = null;
            typedText = null;
            value = 0;
            complexValues = new List<double>();
            complexStrings = new List<string>();
            textValue = "";
            CorrectValue = "";
            ControlState = EControlState.eEMPTY;
            ShowState(false);
        }

        /// <summary>
        /// Puts back the text the control had when the edit session started.
        /// </summary>
        public void RestoreOriginalText()
        {
            if (originalText == null)
                return;
            WriteText(originalText);
            Parsed parsed = new Parsed();
            Store(Evaluate(originalText, Complex, parsed), parsed);
            ShowState(false);
        }

        #endregion

        #region values

        public double GetValue()
        {
            return value;
        }

        public List<double> GetComplexDoubleValue()
        {
            return new List<double>(complexValues);
        }

        public List<string> GetComplexStringValue()
        {
            return new List<string>(complexStrings);
        }

        /// <summary>
        /// The last correct value without the unit symbol: the text itself for text data.
        /// </summary>
        public string GetStringValue()
        {
            if (Complex)
                return FormatComplex(complexValues, complexStrings, false);
            if (DataType == EControlType.Text)
                return textValue;
            return FormatNumber(value, false);
        }

        /// <summary>
        /// The last correct value as the control shows it, with the unit symbol.
        /// </summary>
        public string GetLastCorrectValueStr()
        {
            if (Complex)
                return FormatComplex(complexValues, complexStrings, true);
            if (DataType == EControlType.Text)
                return textValue;
            return FormatNumber(value, true);
        }

        public EControlState GetState()
        {
            return ControlState;
        }

        public void SetValue(double value)
        {
            ValidateControl(value);
        }

        public void SetValue(string value)
        {
            ValidateControl(value);
        }

        public bool SetComplexValue(string value)
        {
            return Commit(value, true, true);
        }

        public void SetComplexValue(List<string> values)
        {
            Commit(JoinTokens(values), true, true);
        }

        public void SetComplexValue(List<double> values)
        {
            ValidateControl(values);
        }

        public bool ValidateValue(double value)
        {
            return EvaluateValue(value) == EControlState.eOK;
        }

        public bool ValidateValue(string value)
        {
            return Evaluate(value, Complex, new Parsed()) == EControlState.eOK;
        }

        public bool ValidateComplexValue(string value)
        {
            return Evaluate(value, true, new Parsed()) == EControlState.eOK;
        }

        public bool ValidateComplexValue(List<string> values)
        {
            return Evaluate(JoinTokens(values), true, new Parsed()) == EControlState.eOK;
        }

        public bool ValidateComplexValue(List<double> values)
        {
            return EvaluateValues(values) == EControlState.eOK;
        }

        /// <summary>
        /// The value as the control would show it, with the unit symbol.
        /// </summary>
        public string ValueFormat(double value)
        {
            return FormatNumber(value, true);
        }

        /// <summary>
        /// A typed text in the form the control would show it, for example "2,5cm" in a box in mm
        /// with separator "," gives "25 mm". A text that does not parse comes back as it is.
        /// </summary>
        public string ValueFormat(string value)
        {
            Parsed parsed = new Parsed();
            EControlState state = Evaluate(value, Complex, parsed);
            if (state != EControlState.eOK)
                return value;
            return FormatParsed(parsed, true);
        }

        /// <summary>
        /// The value of a typed text; blank text gives double.NegativeInfinity. Throws
        /// FormatException for a text that is no number.
        /// </summary>
        public double ValueParse(string value)
        {
            return body.Validate(value, false);
        }

        #endregion

        #region validation

        /// <summary>
        /// currentText: commits the control's text; otherwise writes the last correct value again
        /// with the current properties.
        /// </summary>
        public void ValidateControl(bool currentText)
        {
            if (currentText)
                Commit(CurrentText(), Complex, true);
            else if (Complex)
                ValidateControl(complexValues);
            else if (DataType == EControlType.Text)
                Commit(textValue, false, true);
            else
                ValidateControl(value);
        }

        public bool ValidateControl(string text)
        {
            return Commit(text, Complex, true);
        }

        public bool ValidateControl(double val)
        {
            if (Complex)
                return ValidateControl(new List<double> { val });
            if (DataType == EControlType.Text)
                return Commit(FormatNumber(val, false), false, true);

            EControlState state = EvaluateValue(val);
            Parsed parsed = new Parsed { Value = val };
            return Apply(state, parsed, null, true);
        }

        public bool ValidateControl(List<double> values)
        {
            List<double> list = values == null ? new List<double>() : new List<double>(values);
            EControlState state = EvaluateValues(list);
            Parsed parsed = new Parsed { Complex = true, Values = list };
            foreach (double v in list)
                parsed.Tokens.Add(FormatNumber(v, false));
            return Apply(state, parsed, null, true);
        }

        #endregion

        #region implementation

        /// <summary>
        /// Result of parsing a text or taking a value.
        /// </summary>
        protected class Parsed
        {
            public bool Complex;
            public bool Item;
            public double Value;
            public string Text = "";
            public List<double> Values = new List<double>();
            public List<string> Tokens = new List<string>();
        }

        protected IEditControl Control
        {
            get { return control; }
        }

        protected IUnitBody Body
        {
            get { return body; }
        }

        /// <summary>
        /// Parses a text and checks it; nothing is stored.
        /// </summary>
        protected EControlState Evaluate(string text, bool complex, Parsed result)
        {
            text = text ?? "";
            result.Complex = complex;
            result.Text = text;

            foreach (char c in InvalidCharacters ?? "")
            {
                if (text.IndexOf(c) >= 0)
                    return EControlState.eFORMAT;
            }
            if (userTextValidation != null && !userTextValidation(text, control))
                return EControlState.eFORMAT;

            string trimmed = text.Trim();
            if (trimmed.Length == 0)
                return EControlState.eEMPTY;

            if (complex)
                return EvaluateComplex(trimmed, result);

            if (DataType == EControlType.Text)
            {
                result.Text = trimmed;
                return InList(trimmed) ? EControlState.eOK : EControlState.eFORMAT;
            }

            double val;
            EControlState state = EvaluateNumber(trimmed, out val);
            // an item of a combo's list that names its entry ("Interior <3.0 cm>") is chosen as it stands, the value kept
            if (state == EControlState.eFORMAT && IsItem(trimmed))
            {
                result.Value = value;
                result.Text = trimmed;
                result.Item = true;
                return EControlState.eOK;
            }
            if (state != EControlState.eOK)
                return state;
            if (userValidation != null && !userValidation(val, control))
                return EControlState.eUNKNOWN;
            result.Value = val;
            return EControlState.eOK;
        }

        private EControlState EvaluateComplex(string text, Parsed result)
        {
            if (ComplexUnitOnEnd && UnitSymbol.Length > 0 && text.EndsWith(UnitSymbol, StringComparison.Ordinal))
                text = text.Substring(0, text.Length - UnitSymbol.Length);

            List<string> tokens = SplitTokens(text);
            if (tokens.Count == 0)
                return EControlState.eEMPTY;
            if (TokensRangeMinCheck && tokens.Count < MinTokens)
                return EControlState.eRANGE_MIN;
            if (TokensRangeMaxCheck && tokens.Count > MaxTokens)
                return EControlState.eRANGE_MAX;

            List<double> values = new List<double>();
            foreach (string token in tokens)
            {
                if (DataType == EControlType.Text)
                {
                    if (!InList(token))
                        return EControlState.eFORMAT;
                    continue;
                }
                double val;
                EControlState state = EvaluateNumber(token, out val);
                if (state != EControlState.eOK)
                    return state == EControlState.eEMPTY ? EControlState.eFORMAT : state;
                values.Add(val);
            }
            if (DataType != EControlType.Text && userValidationComplex != null && !userValidationComplex(values, control))
                return EControlState.eUNKNOWN;

            result.Values = values;
            result.Tokens = tokens;
            return EControlState.eOK;
        }

        private EControlState EvaluateNumber(string text, out double val)
        {
            try
            {
                val = body.Validate(text, false);
            }
            catch (Exception)
            {
                val = 0;
                return EControlState.eFORMAT;
            }
            if (double.IsNegativeInfinity(val))
                return EControlState.eEMPTY;
            return CheckNumber(val);
        }

        /// <summary>
        /// Checks a number, typed or given: finite, whole for integer data, within the checked
        /// range and in the list.
        /// </summary>
        private EControlState CheckNumber(double val)
        {
            if (double.IsNaN(val) || double.IsInfinity(val))
                return EControlState.eFORMAT;
            if (DataType == EControlType.Integer && val != Math.Floor(val))
                return EControlState.eFORMAT;
            EControlState state = RangeState(val);
            if (state != EControlState.eOK)
                return state;
            return InList(val) ? EControlState.eOK : EControlState.eFORMAT;
        }

        /// <summary>
        /// Checks a value given as a number, as a typed one would be.
        /// </summary>
        private EControlState EvaluateValue(double val)
        {
            EControlState state = CheckNumber(val);
            if (state != EControlState.eOK)
                return state;
            if (userValidation != null && !userValidation(val, control))
                return EControlState.eUNKNOWN;
            return EControlState.eOK;
        }

        private EControlState EvaluateValues(List<double> values)
        {
            if (values == null || values.Count == 0)
                return EControlState.eEMPTY;
            if (TokensRangeMinCheck && values.Count < MinTokens)
                return EControlState.eRANGE_MIN;
            if (TokensRangeMaxCheck && values.Count > MaxTokens)
                return EControlState.eRANGE_MAX;
            foreach (double val in values)
            {
                EControlState state = CheckNumber(val);
                if (state != EControlState.eOK)
                    return state;
            }
            if (userValidationComplex != null && !userValidationComplex(values, control))
                return EControlState.eUNKNOWN;
            return EControlState.eOK;
        }

        /// <summary>
        /// eRANGE_MIN or eRANGE_MAX for a value past a checked bound by more than Epsilon.
        /// </summary>
        private EControlState RangeState(double val)
        {
            if (RangeMinCheck && val + Epsilon < RangeMin)
                return EControlState.eRANGE_MIN;
            if (RangeMaxCheck && val - Epsilon > RangeMax)
                return EControlState.eRANGE_MAX;
            return EControlState.eOK;
        }

        /// <summary>
        /// A text that is an item of the control's list; the plain engine has no list.
        /// </summary>
        protected virtual bool IsItem(string text)
        {
            return false;
        }

        /// <summary>
        /// List check of a text; the plain engine has no list.
        /// </summary>
        protected virtual bool InList(string text)
        {
            return true;
        }

        /// <summary>
        /// List check of a value; the plain engine has no list.
        /// </summary>
        protected virtual bool InList(double val)
        {
            return true;
        }

        /// <summary>
        /// Parses and checks a text and stores it when valid, writing its formatted form; an
        /// invalid text shows the error colour, or with RememberCorrect gives way to the last
        /// correct text. True when the text was taken.
        /// </summary>
        private bool Commit(string text, bool complex, bool rewrite)
        {
            text = text ?? "";
            Parsed parsed = new Parsed();
            EControlState state = Evaluate(text, complex, parsed);
            return Apply(state, parsed, text, rewrite);
        }

        /// <summary>
        /// Commits a text that is already in the control, without rewriting it.
        /// </summary>
        protected bool Take(string text)
        {
            return Commit(text, Complex, false);
        }

        /// <summary>
        /// Stores a checked result, writes its text and shows its state. typed is the text the
        /// user gave, null for a value set as a number.
        /// </summary>
        private bool Apply(EControlState state, Parsed parsed, string typed, bool rewrite)
        {
            bool accepted = state == EControlState.eOK || (state == EControlState.eEMPTY && !EmptyIsError());
            if (accepted)
            {
                Store(state, parsed);
                if (state == EControlState.eOK)
                {
                    string formatted = FormatParsed(parsed, true);
                    typedText = typed;
                    CorrectValue = formatted;
                    if (rewrite)
                        WriteText(formatted);
                }
                else if (rewrite)
                {
                    WriteText("");
                }
                ShowState(false);
                return true;
            }

            if (RememberCorrect)
            {
                // The last correct text is put back and read again, which also restores its value.
                string correct = CorrectValue ?? "";
                WriteText(correct);
                Parsed restored = new Parsed();
                Store(Evaluate(correct, Complex, restored), restored);
                ShowState(false);
                return false;
            }

            // The rejected text stays in view in the error colour.
            ControlState = state;
            if (typed != null && rewrite)
                WriteText(typed);
            ShowState(false);
            return false;
        }

        /// <summary>
        /// Keeps the values of a valid result; an empty one clears a text and keeps the last numbers
        /// (as 018's edit box keeps orig_value); any other result only sets the state.
        /// </summary>
        private void Store(EControlState state, Parsed parsed)
        {
            ControlState = state;
            if (state == EControlState.eEMPTY)
            {
                textValue = "";
                if (parsed.Complex && DataType == EControlType.Text)
                    SetComplex(new List<double>(), new List<string>());
                return;
            }
            if (state != EControlState.eOK)
                return;

            if (parsed.Complex)
            {
                SetComplex(parsed.Values, parsed.Tokens);
            }
            else if (DataType == EControlType.Text)
            {
                textValue = parsed.Text;
            }
            else if (value != parsed.Value)
            {
                value = parsed.Value;
                if (EventDoubleValueChanged != null)
                    EventDoubleValueChanged(value, control);
            }
        }

        private void SetComplex(List<double> values, List<string> tokens)
        {
            bool changed = values.Count != complexValues.Count;
            for (int i = 0; !changed && i < values.Count; i++)
                changed = values[i] != complexValues[i];
            complexValues = new List<double>(values);
            complexStrings = new List<string>();
            if (DataType == EControlType.Text)
                complexStrings.AddRange(tokens);
            else
                foreach (double v in values)
                    complexStrings.Add(FormatNumber(v, false));
            if (changed && EventComplexDoubleValueChanged != null)
                EventComplexDoubleValueChanged(GetComplexDoubleValue(), control);
        }

        private bool EmptyIsError()
        {
            return DataType != EControlType.Text && (RangeMinCheck || RangeMaxCheck);
        }

        private string FormatParsed(Parsed parsed, bool unit)
        {
            if (parsed.Complex)
                return FormatComplex(parsed.Values, parsed.Tokens, unit);
            if (DataType == EControlType.Text || parsed.Item)
                return parsed.Text;
            return FormatNumber(parsed.Value, unit);
        }

        private string FormatNumber(double val, bool unit)
        {
            if (DataType == EControlType.Integer)
                val = Math.Round(val);
            return body.Format(val, unit);
        }

        /// <summary>
        /// Values joined by the separator and a blank: "1; 2.5; 3 m" with ComplexUnitOnEnd, else
        /// "1 m; 2.5 m; 3 m".
        /// </summary>
        private string FormatComplex(List<double> values, List<string> tokens, bool unit)
        {
            List<string> parts = new List<string>();
            if (DataType == EControlType.Text)
            {
                parts.AddRange(tokens);
            }
            else
            {
                foreach (double v in values)
                    parts.Add(FormatNumber(v, unit && !ComplexUnitOnEnd));
            }
            string text = string.Join(ComplexSeparator + " ", parts.ToArray());
            if (unit && ComplexUnitOnEnd && DataType != EControlType.Text && UnitSymbol.Length > 0 && parts.Count > 0)
                text += " " + UnitSymbol;
            return text;
        }

        private List<string> SplitTokens(string text)
        {
            List<string> tokens = new List<string>();
            string[] parts = string.IsNullOrEmpty(ComplexSeparator)
                ? new string[] { text }
                : text.Split(new string[] { ComplexSeparator }, StringSplitOptions.None);
            foreach (string part in parts)
            {
                if (ComplexSpaceSeparator)
                {
                    foreach (string piece in part.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                        tokens.Add(piece);
                }
                else if (part.Trim().Length > 0)
                {
                    tokens.Add(part.Trim());
                }
            }
            return tokens;
        }

        private string JoinTokens(List<string> values)
        {
            return values == null ? "" : string.Join(ComplexSeparator ?? ";", values.ToArray());
        }

        /// <summary>
        /// The control's text, the held text while hidden, or the engine's own text without a
        /// control.
        /// </summary>
        protected string CurrentText()
        {
            if (!isEnabled && onDisableAction == EOnDisable.Hidden)
                return hiddenText ?? "";
            if (control != null)
                Text = control.GetText() ?? "";
            return Text;
        }

        /// <summary>
        /// Writes the control's text without taking it for input. While the control is disabled
        /// and hidden, the text is only held.
        /// </summary>
        protected void WriteText(string text)
        {
            if (!isEnabled && onDisableAction == EOnDisable.Hidden)
            {
                hiddenText = text;
                return;
            }
            Text = text;
            if (control == null)
                return;
            writing = true;
            try
            {
                WriteToControl(text);
            }
            finally
            {
                writing = false;
            }
        }

        protected virtual void WriteToControl(string text)
        {
            control.SetText(text);
        }

        protected bool IsWriting
        {
            get { return writing; }
        }

        /// <summary>
        /// Background for the state: the disabled colour of OnDisableAction while disabled, the
        /// error colour for an invalid text (and for an empty one under a range check), the OK
        /// colour for a valid text while typing, else the neutral colour.
        /// </summary>
        private void ShowState(bool typing)
        {
            T color;
            if (!isEnabled)
                color = onDisableAction == EOnDisable.Hidden ? BackgroundDisabledHidden : BackgroundDisabledStandard;
            else if (ControlState == EControlState.eEMPTY)
                color = EmptyIsError() ? BackgroundError : BackgroundNeutral;
            else if (ControlState != EControlState.eOK)
                color = BackgroundError;
            else
                color = typing ? BackgroundOK : BackgroundNeutral;
            SetBackground(color);
        }

        private void SetBackground(T color)
        {
            Background = color;
            if (control != null)
                control.SetBackground(color);
        }

        private void ShowDisabled()
        {
            if (onDisableAction == EOnDisable.Hidden)
            {
                string text = CurrentText();
                WriteText("");
                hiddenText = text;
                SetBackground(BackgroundDisabledHidden);
            }
            else
            {
                SetBackground(BackgroundDisabledStandard);
            }
        }

        /// <summary>
        /// Disables as OnDisableAction says; EnableAndSelectAll keeps the control enabled instead,
        /// with all its text selected.
        /// </summary>
        private void Disable()
        {
            if (onDisableAction == EOnDisable.EnableAndSelectAll)
            {
                System.Windows.Forms.TextBoxBase Box = control as System.Windows.Forms.TextBoxBase;
                if (Box != null)
                {
                    Box.Enabled = true;
                    Box.SelectAll();
                }
                return;
            }
            ShowDisabled();
            isEnabled = false;
        }

        private void ShowEnabled()
        {
            if (onDisableAction == EOnDisable.Hidden && hiddenText != null)
            {
                string text = hiddenText;
                hiddenText = null;
                WriteText(text);
            }
            ShowState(false);
        }

        private void PushToBody()
        {
            body.RangeMin = rangeMin;
            body.RangeMax = rangeMax;
            body.RangeMinCheck = rangeMinCheck;
            body.RangeMaxCheck = rangeMaxCheck;
            body.Epsilon = epsilon;
            body.UnitSymbol = unitSymbol;
            body.RoundingIncrement = roundingIncrement;
            body.RoundingFractional = roundingFractional;
            body.Separator = separator;
            body.EngineeringFormat = engineeringFormat;
        }

        #endregion
    }
}
