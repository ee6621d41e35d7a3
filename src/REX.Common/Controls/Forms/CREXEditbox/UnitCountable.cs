/*
 * Turns edit-box text into a number. Text starting with '=' is evaluated as an expression; other
 * text is parsed as a plain number using the control's decimal separator. Failures set State and
 * throw UnitControlException.
 */
namespace REX.Controls.Forms.CREXEditbox;

using System;
using System.Globalization;
using REX.Mathematics;

public class UnitCountable : UnitBody
{
    /// <summary>
    /// Returns the value unchanged.
    /// </summary>
    public virtual double RoundDecimal(double val)
    {
        return val;
    }

    /// <summary>
    /// Empty or all-blank text yields NegativeInfinity without touching State.
    /// </summary>
    public override double Validate(string str)
    {
        str = str.Trim();
        if (str.Length == 0)
            return Double.NegativeInfinity;

        double result = 0D;
        // An expression that ends in an operator or '=' returns 0 unevaluated and leaves State as
        // it was; for example "=2+" gives 0.
        if (str[0] == '=')
        {
            str = str.Trim();
            switch (str[str.Length - 1])
            {
                case '*':
                case '+':
                case '-':
                case '/':
                case '=':
                    return result;
            }

            result = CountExpression(str);
            if (double.IsNaN(result) || double.IsInfinity(result) || double.IsNegativeInfinity(result) || double.IsPositiveInfinity(result) ||
                result > Int64.MaxValue || result < Int64.MinValue)
            {
                State = EControlState.eUNKNOWN;
                throw new UnitControlException();
            }

            State = EControlState.eOK;
            return result;
        }

        try
        {
            // With Separator "." and a culture using ",", "1.5" becomes "1,5" before parsing.
            // Spaces become '?', so any inner space makes the parse fail.
            string sep = Separator ?? "";
            string curr = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            str = str.Replace(sep, curr);
            str = str.Replace(" ", "?");
            result = Double.Parse(str);
        }
        catch (Exception)
        {
            State = EControlState.eUNKNOWN;
            throw new UnitControlException();
        }

        if (Double.IsNaN(result))
        {
            State = EControlState.eUNKNOWN;
            throw new UnitControlException();
        }

        // A number past the Int64 range sets eRANGE_MAX or eRANGE_MIN. A successful plain parse
        // leaves State unchanged, while the expression path sets eOK.
        if (result > Int64.MaxValue)
        {
            State = EControlState.eRANGE_MAX;
            throw new UnitControlException();
        }

        if (result < Int64.MinValue)
        {
            State = EControlState.eRANGE_MIN;
            throw new UnitControlException();
        }

        return result;
    }
}
