/*
 * Abstract base for the per-type parsing and formatting strategies that EditBox holds. It stores
 * range limits and their flags, rounding settings, unit symbol, separator, epsilon and invalid
 * characters. It also keeps a State that both its own methods and the control write. CheckRange
 * and CountExpression set State before throwing UnitControlException, so a caller that catches can
 * read why input failed. The overridable Round, CleanUnits, Format and Validate by default return
 * the input unchanged, an empty string or zero. The culture used for default separators and
 * decimals is looked up once and cached.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using static REX.Mathematics.REXCalculator;

namespace REX.Controls.Forms.CREXEditbox
{
  /// <summary>
  /// Represents a body of concrete unit control
  /// </summary>
  public abstract class UnitBody
  {

    /// <summary>
    /// Defaults to "."; if set to null, Separator falls back to the culture's decimal separator.
    /// </summary>
    protected string _separator = ".";

    protected double _range_max;
    protected double _range_min;
    protected double  _rounding_increment;
    protected short _rounding_fractial;
    protected string _display_units = "";

    protected bool _range_max_check;
    protected bool _range_min_check;
    protected bool _engineering;

    /// <summary>
    /// Starts as eEMPTY; EditBox writes it directly as well as the methods here.
    /// </summary>
    protected EControlState _state = EControlState.eEMPTY;
    protected double epsilon;

    protected string inv_characters = "";

    /// <summary>
    /// max
    /// </summary>
    public double RangeMax
    {
      get { return _range_max; }
      set { _range_max = value; }
    }

    /// <summary>
    /// min
    /// </summary>
    public double RangeMin
    {
      get { return _range_min; }
      set { _range_min = value; }
    }
    /// <summary>
    /// oddelovac mohutnosti vstupu
    /// </summary>
    public string Separator
    {
      get 
      {
        if (_separator == null)
          return UserCurrentUICulture.NumberFormat.NumberDecimalSeparator;
        else
          return _separator; 
      }
      set { _separator = value; }
    }
    /// <summary>
    /// inkrement zaokrouhleni
    /// </summary>
    public double RoundingIncrement
    {
      get { return _rounding_increment; }
      set { _rounding_increment = value; }
    }
    /// <summary>
    /// zlomek zaokrouhleni
    /// </summary>
    public short RoundingFractional
    {
      get { return _rounding_fractial; }
      set { _rounding_fractial = value; }
    }
    /// <summary>
    /// Suffix display unit
    /// </summary>
    public string UnitSymbol
    {
      get { return _display_units; }
      set { _display_units = value; }
    }
    /// <summary>
    /// Povoleni omezujiciho intervalu maximalni hodnoty
    /// </summary>
    public bool RangeMaxCheck
    {
      get { return _range_max_check; }
      set { _range_max_check = value; }
    }
    /// <summary>
    /// Povoleni omezujiciho intervalu minimalni hodnoty
    /// </summary>
    public bool RangeMinCheck
    {
      get { return _range_min_check; }
      set { _range_min_check = value; }
    }
    /// <summary>
    /// Povoleni vypoctu jako je racionalni hodnota a zaokrouhleni
    /// </summary>
    public bool EngineeringFormat
    {
      get { return _engineering; }
      set { _engineering = value; }
    }
    /// <summary>
    /// stav kontroly
    /// </summary>
    public EControlState State
    {
      get { return _state; }
      set { _state = value; }
    }

    public double Eps
    {
      get { return epsilon; }
      set { epsilon = value; }
    }

    public string InvalidCharacters
    {
      get { return inv_characters; }
      set { inv_characters = value; }
    }

    /// <summary>
    /// Kontrola rozsahu
    /// </summary>
    /// <param name="val">Hodnota vypoctu</param>
    public void CheckRange(double val)
    {
      // The limits are widened by Eps: with RangeMin 0 and Eps 0.001, -0.0005 passes because
      // -0.0005 + 0.001 > 0, while -0.002 fails. The last two checks apply even when both range
      // checks are off.
      if (RangeMinCheck && val + Eps < RangeMin)
      {
        State = EControlState.eRANGE_MIN;
        throw new UnitControlException();
      }

      if (RangeMaxCheck && val - Eps > RangeMax)
      {
        State = EControlState.eRANGE_MAX;
        throw new UnitControlException();
      }

      if (val < -9.223372036854776E18)
      {
        State = EControlState.eRANGE_MIN;
        throw new UnitControlException();
      }

      if (val > 9.223372036854776E18)
      {
        State = EControlState.eRANGE_MAX;
        throw new UnitControlException();
      } 
    }
    /// <summary>
    /// Fce pro vypocet String formatu na Double
    /// </summary>
    public double CountExpression(string expression)
    {
      // Any ASCII letter is refused as a format error before evaluation. Other text goes with the
      // current Separator to Calculator.CountExpression, State is eOK unless that throws, and any
      // exception from it becomes eUNKNOWN.
      Regex alphabetRegex = new Regex("[a-zA-Z]");

      if (alphabetRegex.IsMatch(expression))
      {
        State = EControlState.eFORMAT;
        throw new UnitControlException();
      }

      try
      {
        State = EControlState.eOK;
        return Calculator.CountExpression(expression, Separator);
      }
      catch (Exception)
      {
        State = EControlState.eUNKNOWN;
        throw new UnitControlException();
      }
    }
    /// <summary>
    /// zaokrouhli _val
    /// </summary>
    /// <param name="val"></param>
    public virtual double Round(double val)
    {
      return val;
    }
    
    /// <summary>
    /// formatuje double
    /// </summary>
    public virtual string Format(double val)
    {     
      return "";
    }

    /// <summary>
    /// vraci cleared units
    /// </summary>
    public virtual string CleanUnits(string text)
    {
      return text;
    }

    public virtual double Validate(string str)
    {
      return 0;
    }

    /// <summary>
    /// format provider
    /// </summary>
    public static CultureInfo UserCurrentUICulture
    {
      get
      {
        // Cached in a static field after the first call, so all bodies share one culture for the
        // process. The system default locale from GetSystemDefaultLCID is tried first; if that
        // call or the CultureInfo built from it throws, the calling thread's CurrentUICulture is
        // used.
        if (CurrentUICultureRef != null)
          return CurrentUICultureRef;
        
        try
        {
          CurrentUICultureRef = new CultureInfo(GetSystemDefaultLCID());

        }
        catch (Exception)
        {
          CurrentUICultureRef = System.Threading.Thread.CurrentThread.CurrentUICulture;
        }

        return CurrentUICultureRef;
      }
    }

    private static CultureInfo CurrentUICultureRef;

    [DllImport("kernel32.dll")]
    [return: MarshalAs(UnmanagedType.I4)]
    private static extern int GetSystemDefaultLCID();
  }
}
