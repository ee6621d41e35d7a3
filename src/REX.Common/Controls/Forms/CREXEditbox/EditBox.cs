/*
 * A WinForms text box that parses, checks and reformats a measured value through a UnitBody picked
 * by DataType, and colours its background to show the result. Setting DataType builds the body,
 * and most Data properties pass straight to it; while it is null, their setters do nothing. While
 * the user types, TextChanged validates live. Enter and Leave validate again and replace the text
 * with the body's formatted value, and entering the box strips the unit symbol. orig_text,
 * orig_value and CorrectValue hold the last accepted text and number. SetText raises _ignoreEvent
 * so the control's own writes skip live validation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace REX.Controls.Forms.CREXEditbox
{

  /// <summary>
  /// Summary description for EditBox.
  /// </summary>
  public class EditBox : TextBox
  {
    public enum EControlType
    {
      DECIMAL = 0,
      IMPERIAL_FRACTIONAL_INCHES = 1,
      IMPERIAL_FRACTIONAL_FEET_INCHES = 2,
      TEXT = 3,
    };

    /// <summary>
    /// Chooses what disabling does: eSTANDARD keeps the text and paints ColorBackgroundStandard,
    /// while eHIDE_FOREGROUND blanks the text and paints ColorBackgroundDisabled until the control
    /// is enabled again.
    /// </summary>
    public enum EOnDisable
    {
      eSTANDARD = 0,
      eHIDE_FOREGROUND = 1,
    };

#region Members

    /// <summary>
    /// Set on Enter and cleared by the first MouseUp after it, so the select-all in EditBox_MouseUp
    /// can happen at most once per focus entry.
    /// </summary>
    private bool makesel;

    /// <summary>
    /// Created by Make when DataType is set and null before that; the event handlers and the
    /// SetText and validation paths use it directly, so DataType must be set before the control is
    /// edited.
    /// </summary>
    protected UnitBody body;   

    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Colour for accepted or empty input, taken from the base BackColor in the constructor; later
    /// BackColor changes do not update it.
    /// </summary>
    Color _default_bg_neutral_color;

    /// <summary>
    /// Colour overrides; Color.Empty, their default, means the matching _default_ colour below is
    /// used instead.
    /// </summary>
    Color _bg_color_ok;
    Color _bg_color_error;
    Color _bg_color_disabled;
    Color _bg_color_disabled_standard;

    Color _default_bg_color_ok = Color.LightGreen;
    Color _default_bg_color_error = Color.LightCoral;
    Color _default_bg_disabled_color = Color.LightGray;
    Color _default_bg_disabled_standard_color = Color.LightBlue;

    EControlType _data_type;
    EOnDisable _ondisable;

    bool _remember_correct;

    /// <summary>
    /// Last formatted text accepted by ValidateControl; DoRestoreIfNessesary writes it back when
    /// RememberCorrect is on.
    /// </summary>
    string _correct_value;

    /// <summary>
    /// Last text written through SetText or saved by disableText, used to bring the display back on
    /// enable or in eSTANDARD mode.
    /// </summary>
    string orig_text;

    /// <summary>
    /// Last successfully parsed number; starts at negative infinity, so GetValue returns that until
    /// some value is accepted.
    /// </summary>
    protected double orig_value;

    /// <summary>
    /// _leaving is raised around Leave-time validation and Refresh; _ignoreEvent stops TextChanged
    /// from re-validating while the control writes Text itself.
    /// </summary>
    bool _leaving;
    bool _ignoreEvent;

#endregion  

    public EditBox()
    {
      _correct_value = "";
      orig_text = "";
      orig_value = Double.NegativeInfinity;

      InitializeComponent();

      // Read after InitializeComponent, so it is whatever BackColor the base text box has at
      // construction.
      _default_bg_neutral_color = base.BackColor;      
    }

#region Virtual members

    [Browsable(false)]
    public EControlState ControlState
    {
      get
      {
        if (body == null)
          return EControlState.eEMPTY;
        else
          return body.State;
      }
    }

    UnitBody Make()
    {
      // Each call replaces body with a new instance, so range, symbol, rounding and similar
      // settings made on the old body are lost; set DataType before the other Data properties.
      switch (DataType)
      {
        case EControlType.DECIMAL:
          body = new UnitMetricDecimal();
          break;
        case EControlType.IMPERIAL_FRACTIONAL_FEET_INCHES:
          body = new UnitImperialFractialFeet();
          break;
        case EControlType.IMPERIAL_FRACTIONAL_INCHES:
          body = new UnitImperialFractialInches();
          break;
        case EControlType.TEXT:
          body = new UnitText();
          break;
      }

      return body;
    }

    /// <summary>
    /// Empty text counts as eEMPTY unless a range check is on; then the thrown exception routes it
    /// to eFORMAT. Otherwise body.Validate parses the text, and any exception marks eFORMAT. While
    /// _leaving, the colour stays neutral instead of OK or error.
    /// </summary>
    private void DisplayUnitsControl_TextChanged(object sender, System.EventArgs e)
    {
      if (_ignoreEvent)
        return;

      try
      {
        if (Text.Length == 0)
        {
          if (RangeMaxCheck || RangeMinCheck)
            throw new Exception();
        }

        if (Text.Length == 0)//empty
        {
          SetBackColor(_default_bg_neutral_color);
          body.State = EControlState.eEMPTY;
        }
        else
        {
          // A good parse updates orig_value at once, so GetValue follows the typed text before it
          // is reformatted.
          double d = body.Validate(Text);
          orig_value = d;

          if (!_leaving)
            SetBackColor(ColorBackgroundOK);
          else
            SetBackColor(_default_bg_neutral_color);

          body.State = EControlState.eOK;
        }
      }
      catch (Exception)
      {
        body.State = EControlState.eFORMAT;

        if (!_leaving)
          SetBackColor(ColorBackgroundError);
        else
          SetBackColor(_default_bg_neutral_color);
      }
    }

    protected void ValidateControl()
    {
      // Empty text with no range check is a valid empty state. Empty text with a check goes to
      // ValidateControl(string), which throws on it and so falls into DoRestoreIfNessesary.
      if (Text.Length == 0 && !RangeMinCheck && !RangeMaxCheck)
      {
        SetBackColor(_default_bg_neutral_color);
        body.State = EControlState.eEMPTY;

      }
      else
      {
        ValidateControl(Text);
      }
    }

    /// <summary>
    /// With RememberCorrect, the last accepted text is put back with the neutral colour and parsed
    /// again into orig_value; a parse error there is ignored and the old number kept. Without it,
    /// the control is marked eFORMAT and painted with the error colour.
    /// </summary>
    private void DoRestoreIfNessesary()
    {
      if (RememberCorrect)
      {
        SetBackColor(_default_bg_neutral_color);
        SetText(CorrectValue);
        
        try
        {
          orig_value = body.Validate(CorrectValue);
        }
        catch (Exception)
        {
        }
      }
      else
      {
        body.State = EControlState.eFORMAT;
        SetBackColor(ColorBackgroundError);
      }
    }

    /// <summary>
    /// A finite parsed value inside ±9.223372036854776E18 is stored and shown as body.Format(d).
    /// SetText has just copied that formatted text into orig_text, which then becomes CorrectValue.
    /// NaN or values outside that band restore on leave and show an error otherwise, and parse
    /// exceptions always go to DoRestoreIfNessesary.
    /// </summary>
    protected void ValidateControl(string text)
    {
      try
      {
        if (text.Length == 0)
        {
          if (RangeMaxCheck || RangeMinCheck)
            throw new Exception();
        }

        double d = body.Validate(text);

        if (Double.IsNaN(d) || d > 9.223372036854776E18 ||
            d < -9.223372036854776E18)
        {
          if (_leaving)
            DoRestoreIfNessesary();
          else
          {
            SetBackColor(ColorBackgroundError);
            body.State = EControlState.eFORMAT;
          }
        }
        else
        {
          orig_value = d;
          
          SetText(body.Format(d));
          CorrectValue = orig_text;
          SetBackColor(_default_bg_neutral_color);

       }
      }
      catch (Exception)
      {
        DoRestoreIfNessesary();
      }
    }

    /// <summary>
    /// Same acceptance band as the string overload, but it starts from a number, so no parsing
    /// happens; the formatted string becomes CorrectValue.
    /// </summary>
    protected void ValidateControl(double val)
    {
      try
      {
        if (Double.IsNaN(val) || val > 9.223372036854776E18 ||
            val < -9.223372036854776E18)
        {
          if (_leaving)
            DoRestoreIfNessesary();
          else
          {
            SetBackColor(ColorBackgroundError);
            body.State = EControlState.eFORMAT;
          }
        }
        else
        {
          orig_value = val;

          string str = body.Format(val);
          SetText(str);
          SetBackColor(_default_bg_neutral_color);
          CorrectValue = str;
        }
      }
      catch (Exception)
      {
        DoRestoreIfNessesary();
      }
    }


    private void DisplayUnitsControl_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
    }

    private void DisplayUnitsControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // Enter reformats without leaving the box; empty text is skipped, so Enter in an empty box
      // never reaches the range-check error path.
      if (e.KeyCode == System.Windows.Forms.Keys.Enter && Text.Length > 0)
        ValidateControl();
    }

    private void DisplayUnitsControl_Leave(object sender, System.EventArgs e)
    {
      // Set only for this call, so NaN or out-of-band results go to DoRestoreIfNessesary instead
      // of being shown as errors; resetting it brings live colouring back.
      _leaving = true;
      ValidateControl();
      _leaving = false;
    }

    private void EditBox_Enter(object sender, System.EventArgs e)
    {
      // Strips the unit symbol so the user edits the bare value; Leave reformats through
      // body.Format.
      if (body != null)
        SetText(body.CleanUnits(Text));

      makesel = true;
    }

    private void EditBox_KeyUp(object sender, KeyEventArgs e)
    {


    }

    private void EditBox_GotFocus(object sender, System.EventArgs e)
    {
      this.Select(0, base.Text.Length);
    }

    private void EditBox_MouseUp(object sender, MouseEventArgs e)
    {
      // A click after entering moves the caret and cancels the GotFocus selection. If the caret
      // lands at the end, the whole text is selected again; a click inside the text keeps its
      // caret.
      if (makesel)
      {
        makesel = false;

        if (((TextBox)sender).SelectionStart == ((TextBox)sender).Text.Length)
          ((TextBox)sender).SelectAll(); 
      }
    }

    public void SetValue(double value)
    {         
      ValidateControl(value);
    }

    public void SetValue(string value)
    {
      ValidateControl(value);
    }

    public double GetValue()
    {    
      try
      {
        return orig_value;
      }
      catch (Exception)
      {
        body.State = EControlState.eFORMAT;
        return Double.NegativeInfinity;
      }
    }

    public EControlState GetState()
    {
      return ControlState;
    }

    /// <summary>
    /// Does nothing while enabled; when disabled, it reapplies the current mode's look, and in
    /// eSTANDARD it writes orig_text back with TextChanged suppressed.
    /// </summary>
    private void RefreshDisableState()
    {
      if (OnDisableAction == EOnDisable.eSTANDARD && !Enabled)
      {
        _ignoreEvent = true;
        base.Text = orig_text;
        this.BackColor = ColorBackgroundStandard;
        _ignoreEvent = false;
      }

      if (OnDisableAction == EOnDisable.eHIDE_FOREGROUND
        && !base.Enabled && base.Text != "")
      {
        disableText();
        return;
      }

      if (OnDisableAction == EOnDisable.eHIDE_FOREGROUND
        && !base.Enabled && base.Text == "")
      {
        this.BackColor = ColorBackgroundDisabled;
        return;
      }
      
    }

    /// <summary>
    /// ControlState is saved first because writing base.Text raises TextChanged here, which would
    /// reset the state to empty or format error; the saved state is written back afterwards.
    /// BackColor is set directly because SetBackColor ignores a disabled control.
    /// </summary>
    private void disableText()
    {
      orig_text = Text;

      EControlState state = this.ControlState;

      base.Text = "";
      this.BackColor = ColorBackgroundDisabled;

      body.State = state;
    }

    /// <summary>
    /// Puts back text hidden by disableText, if any; the neutral colour applies only when the
    /// control really is enabled.
    /// </summary>
    private void enableText()
    {
      if (orig_text.Length > 0)
        SetText(orig_text);

      if (Enabled)
        SetBackColor(_default_bg_neutral_color);
        
    }

    /// <summary>
    /// Formats orig_value, so the result follows the last good parse even if the box now holds
    /// invalid text.
    /// </summary>
    public string GetLastCorrectValueStr()
    {
      return body.Format(orig_value);
    }

    /// <summary>
    /// Skipped while disabled so validation cannot paint over the disabled or standard colour set
    /// by the Enabled setter.
    /// </summary>
    private void SetBackColor(System.Drawing.Color col)
    {
      if (Enabled)
        BackColor = col;
    }

    /// <summary>
    /// Single path for programmatic text: it suppresses TextChanged, always records orig_text, and
    /// when disabled in eHIDE_FOREGROUND only records it, so it shows again on enable. It marks the
    /// body eOK whatever the text is.
    /// </summary>
    private void SetText(string val)
    {
      _ignoreEvent = true;

      if (!Enabled)
      {
        orig_text = val;
        if (OnDisableAction == EOnDisable.eSTANDARD)
          base.Text = val;
      }
      else
      {
        orig_text = val;
        base.Text = val;
      }

      body.State = EControlState.eOK;
      _ignoreEvent = false;
    }

    /// <summary>
    /// Rewrites the box from orig_value with the body's current formatting; base.Refresh is not
    /// called.
    /// </summary>
    public override void Refresh()
    {
      _leaving = true;

      SetText(body.Format(orig_value));

      _leaving = false;
    }
#endregion

#region Control App Properties
    /// <summary>
    /// These hide the inherited setters, so code typed as EditBox cannot assign Text or the
    /// multiline and password options; values go in through SetValue.
    /// </summary>
    [Browsable(false)]
    public new string Text
    {
      get { return base.Text; }
    }

    [Browsable(false)]
    public new bool AcceptsTab
    {
      get { return false; }
    }

    [Browsable(false)]
    public new bool Multiline
    {
      get { return base.Multiline; }
    }

    [Browsable(false)]
    public new bool WordWrap
    {
      get { return base.WordWrap; }
    }

    [Browsable(false)]
    public new bool UseSystemPasswordChar
    {
      get { return base.UseSystemPasswordChar; }
    }

    [Browsable(false)]
    public new char PasswordChar
    {
      get { return base.PasswordChar; }
    }

#endregion

#region Color Setups

    [Browsable(true), Category("Appearance"), DefaultValue(typeof(Color), "LightGreen"), Description("test")]
    public Color ColorBackgroundOK
    {
      get
      {
        // Assigning Color.Empty resets this and the other colour properties to their defaults,
        // here LightGreen.
        if (_bg_color_ok.IsEmpty)
          return _default_bg_color_ok;
        else
          return _bg_color_ok;
      }
      set
      {
        _bg_color_ok = value;
      }
    }

    [Browsable(true), Category("Appearance"), DefaultValue(typeof(Color), "LightCoral")]
    public Color ColorBackgroundError
    {
      get
      {
        if (_bg_color_error.IsEmpty)
          return _default_bg_color_error;
        else
          return _bg_color_error;
      }
      set
      {
        _bg_color_error = value;
      }
    }


    [Browsable(true), Category("Appearance")]
    public Color ColorBackgroundDisabled
    {
      get
      {
        if (_bg_color_disabled.IsEmpty)
          return _default_bg_disabled_color;
        else
          return _bg_color_disabled;
      }
      set
      {
        _bg_color_disabled = value;
      }
    }

    [Browsable(true), Category("Appearance"), DefaultValue(typeof(Color), "LightBlue")]
    public Color ColorBackgroundStandard
    {
      get
      {
        if (_bg_color_disabled_standard.IsEmpty)
          return _default_bg_disabled_standard_color;
        else
          return _bg_color_disabled_standard;
      }
      set
      {
        _bg_color_disabled_standard = value;
      }
    }

#endregion

#region Control Data

    [Browsable(true), Category("Data")]
    public EControlType DataType
    {
      get
      {
        return _data_type;
      }
      set 
      {
        _data_type = value; 
        Make();
      }
    }

    [Browsable(true), Category("Data")]
    public double RoundingIncrement
    {
      get
      {
        if (body != null)
          return body.RoundingIncrement;
        else
          return Math.Pow(10, -UnitBody.UserCurrentUICulture.NumberFormat.NumberDecimalDigits);
      }
      // For IMPERIAL_FRACTIONAL_INCHES the value is divided by 12 first, then clamped to [1e-8,
      // 1e18]; for example 0.25 is stored as about 0.0208. Ignored while body is null.
      set
      {
        if (body != null)
        {
          double val = value;

          if (DataType == EControlType.IMPERIAL_FRACTIONAL_INCHES)
            val /= 12.0;

          if (val < 1E-8)
          {
            body.RoundingIncrement = 1E-8;
            return;
          }

          if (val > 1E18)
          {
            body.RoundingIncrement = 1E18;
            return;
          }

          body.RoundingIncrement = val;
        }
      }
    }

    [Browsable(true), Category("Data")]
    public EFractialRound RoundingFractional
    {
      get
      {
        if (body != null)
          return (EFractialRound) body.RoundingFractional;
        else 
          return EFractialRound.ROUNDING_1;
      }
      // Applies only to the two imperial fractional types with a body, and it overwrites
      // RoundingIncrement without the clamp: -1 gives 0.5, -2 gives 1.0, r ≥ 0 gives (1/12)/2^r,
      // for example r = 3 gives 1/96 ≈ 0.0104, and other negative codes give 0.
      set
      {
        if (DataType == EControlType.IMPERIAL_FRACTIONAL_FEET_INCHES || DataType == EControlType.IMPERIAL_FRACTIONAL_INCHES)
        {
          if (body != null)
          {
            body.RoundingFractional = (short)value;
            int r = (int)value;
            double v = 0;

            if (r == -1)
              v = 0.5;
            else if (r == -2)
              v = 1.0;
            else if (r >= 0)
              v = (1.0 / 12.0) / Math.Pow(2, r);

            body.RoundingIncrement = v;
          }
        }
      }
    }

    [Browsable(true), Category("Data")]
    public string Separator
    {
      get 
      {
        if (body != null)
          return body.Separator;
        else
          return UnitBody.UserCurrentUICulture.NumberFormat.NumberDecimalSeparator;
      }
      set
      {
        if (body != null)
          body.Separator = value; 
      }
    }

    [Browsable(true), Category("Data"), DefaultValue(Double.NegativeInfinity)]
    public double RangeMin
    {
      get 
      {
        return (body != null) ? body.RangeMin : 0;
      }
      // Rejects a minimum above an enabled maximum; for example, with RangeMax 10 and
      // RangeMaxCheck on, setting 12 throws. With the check off, any value is stored.
      set
      {
        if (body != null)
        {
          if (body.RangeMax < value && body.RangeMaxCheck)
            throw new Exception("RangeMin cannot be greater than RangeMax");

          body.RangeMin = value;
        }
      }
    }

    [Browsable(true), Category("Data"), DefaultValue(Double.PositiveInfinity)]
    public double RangeMax
    {
      get 
      {
        return (body != null) ? body.RangeMax : 0;
      }
      set
      {
        if (body != null)
        {
          if (body.RangeMin > value && body.RangeMinCheck)
            throw new Exception("RangeMax cannot be lower than RangeMin");

          body.RangeMax = value;
        }
      }
    }

    [Browsable(true), Category("Data"), DefaultValue("")]
    public string UnitSymbol
    {
      get 
      {
        if (body != null)
          return body.UnitSymbol;
        else
          return "";
      }
      // Null clears the symbol. A value whose trimmed form parses as a double in the current
      // culture throws, so " 12 " is refused, while "mm" is stored exactly as given, untrimmed.
      set
      {
        if (body != null)
        {
          if (value == null)
          {
            body.UnitSymbol = "";
            return;
          }

          bool test = false;
          string trimmed = value.Trim();

          try
          {
            Double.Parse(trimmed);
            test = true;
          }
          catch (Exception)
          {
            body.UnitSymbol = value;
          }

          if (test)
            throw new Exception("UnitSymbol cannot be a number");
        }
      }
    }

    [Browsable(true), Category("Data"), DefaultValue(false)]
    public bool RangeMinCheck
    {
      get 
      {
        return (body == null) ? false : body.RangeMinCheck;
      }
      set
      {
        if (body != null)
          body.RangeMinCheck = value;
      }
    }

    [Browsable(true), Category("Data"), DefaultValue(false)]
    public bool RangeMaxCheck
    {
      get 
      {
        return (body == null) ? false : body.RangeMaxCheck;
      }
      set
      {
        if (body != null)
          body.RangeMaxCheck = value;
      }
    }

    [Browsable(true), Category("Data"), DefaultValue(false)]
    public bool EngineeringFormat
    {
      get 
      {
        return (body == null) ? false : body.EngineeringFormat; 
      }
      set
      {
        if (body != null)
          body.EngineeringFormat = value;
      }
    }

    [Browsable(true)]
    new public bool Enabled
    {
      get
      {
        return base.Enabled;
      }
      // Returns early when nothing changes, so enableText and disableText run only on real
      // switches; base.Enabled is set before them because SetText and SetBackColor branch on it.
      set 
      {
        if (value)
        {
          if (base.Enabled)
            return;
        }
        else if (!base.Enabled)
          return;

        if (value)
        {
          base.Enabled = value;
          enableText();
        }
        else
        {
          base.Enabled = value;

          if (OnDisableAction == EOnDisable.eHIDE_FOREGROUND)
            disableText();
          else
            this.BackColor = ColorBackgroundStandard;
        }
      }
    }

    [Browsable(true), Category("Data")]
    public EOnDisable OnDisableAction
    {
      get 
      { 
        return _ondisable; 
      }
      // Going from hide to standard, enableText re-records the hidden text, and
      // RefreshDisableState, seeing eSTANDARD while disabled, writes it back with the standard
      // colour.
      set 
      {
        if (_ondisable == EOnDisable.eHIDE_FOREGROUND && value == EOnDisable.eSTANDARD)
          enableText();
        
        _ondisable = value;
        RefreshDisableState();
      }
    }

    [Browsable(true), Category("Data")]
    public bool RememberCorrect
    {
      get { return _remember_correct; }
      set { _remember_correct = value; }
    }

    [Browsable(false)]
    public string CorrectValue
    {
      get { return _correct_value; }
      set { _correct_value = value; }
    }

    /// <summary>
    /// Tolerance that UnitBody.CheckRange adds to the range limits; reads as 0 without a body.
    /// </summary>
    [Browsable(true)]
    public double Epsilon
    {
      get { return (body != null) ? body.Eps : 0; }
      set { if (body != null) body.Eps = value; }
    }

    [Browsable(true)]
    public string InvalidCharacters
    {
      get { return (body != null) ? body.InvalidCharacters : ""; }
      set { if (body != null) body.InvalidCharacters = value; }
    }

#endregion

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Only wires the event handlers; the constructor runs it before capturing the neutral colour.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // EditBox
      // 
      this.TextChanged += new System.EventHandler(this.DisplayUnitsControl_TextChanged);
      this.GotFocus += new System.EventHandler(this.EditBox_GotFocus);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DisplayUnitsControl_KeyDown);
      this.Leave += new System.EventHandler(this.DisplayUnitsControl_Leave);
      this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.EditBox_KeyUp);
      this.Enter += new System.EventHandler(this.EditBox_Enter);
      this.MouseUp += new MouseEventHandler(EditBox_MouseUp);
      this.ResumeLayout(false);
    }
  }
}
