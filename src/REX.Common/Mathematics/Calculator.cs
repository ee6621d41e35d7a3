/*
 * Evaluates arithmetic text by recursive descent. CountExpression cleans the text, hands it to a
 * Parser and requires the whole text to be read. Each precedence level of the Parser reads its own
 * operators and calls the next tighter level: Sum (+ -), Product (* /), Power (^), Unary (signs
 * and brackets), Number. All levels share one Position that only moves forward, so every call
 * continues where the previous one stopped.
 */
using System;
using System.Globalization;

namespace REX.Mathematics
{
    /// <summary>
    /// The calculators of the unit engine.
    /// </summary>
    public static partial class REXCalculator
    {
        /// <summary>
        /// Evaluates arithmetic expressions such as "(212-32)*5/9+273.15".
        /// </summary>
        public static class Calculator
        {
            /// <summary>
            /// Numbers are written with the given decimal separator; the operators are + - * / and ^
            /// (power, binding tighter than the others and from the right), with unary minus and
            /// brackets. Spaces and a leading '=' (the edit boxes' mark of an expression) are ignored. An expression that can't be read throws FormatException.
            /// </summary>
            public static double CountExpression(string Expression, string DecimalSeparator)
            {
                // All spaces are removed, so "2 ^ 3" reads as "2^3", and TrimStart drops any
                // number of leading '=' characters.
                Parser Reader = new Parser(Expression.Replace(" ", "").TrimStart('='), DecimalSeparator);
                double Result = Reader.Sum();
                // Sum returns at the first character it can't use. For "2)", Sum gives 2 with
                // Position 1 against Length 2, so the leftover ')' is reported here instead of
                // being ignored.
                if (Reader.Position != Reader.Text.Length)
                {
                    throw new FormatException("Unexpected '" + Reader.Text[Reader.Position] + "' in " + Expression);
                }
                return Result;
            }

            private class Parser
            {
                public readonly string Text;
                public int Position;
                private readonly string Separator;

                public Parser(string Text, string Separator)
                {
                    this.Text = Text;
                    // An empty separator would match at every position with length 0 and never
                    // advance the scan in Number, so "." stands in for it.
                    this.Separator = string.IsNullOrEmpty(Separator) ? "." : Separator;
                }

                /// <summary>
                /// Consumes the character only when it matches; on a mismatch or at the end of the
                /// text, Position stays where it is.
                /// </summary>
                private bool Take(char C)
                {
                    if (Position < Text.Length && Text[Position] == C)
                    {
                        Position++;
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// The loop applies operators from left to right: "8-3-2" gives (8-3)-2 = 3.
                /// </summary>
                public double Sum()
                {
                    double Value = Product();
                    while (true)
                    {
                        if (Take('+')) Value += Product();
                        else if (Take('-')) Value -= Product();
                        else return Value;
                    }
                }

                /// <summary>
                /// Division follows double arithmetic, so "1/0" gives Infinity rather than an
                /// exception.
                /// </summary>
                private double Product()
                {
                    double Value = Power();
                    while (true)
                    {
                        if (Take('*')) Value *= Power();
                        else if (Take('/')) Value /= Power();
                        else return Value;
                    }
                }

                /// <summary>
                /// The recursive call on the right makes ^ right-associative: "2^3^2" is 2^9 = 512.
                /// Because Unary reads the base, "-2^2" is (-2)^2 = 4, and "2^-1" is 0.5.
                /// </summary>
                private double Power()
                {
                    double Value = Unary();
                    if (Take('^'))
                    {
                        return Math.Pow(Value, Power());
                    }
                    return Value;
                }

                private double Unary()
                {
                    // Signs can be stacked: "--3" is 3 and "-+3" is -3.
                    if (Take('-')) return -Unary();
                    if (Take('+')) return Unary();
                    if (Take('('))
                    {
                        // The bracket content starts again at the lowest level, so a full
                        // expression fits inside.
                        double Value = Sum();
                        if (!Take(')'))
                        {
                            throw new FormatException("Missing ')' in " + Text);
                        }
                        return Value;
                    }
                    return Number();
                }

                private double Number()
                {
                    // Scans a run of digits, separators and exponents. With separator ",", "1,5"
                    // is read whole and becomes 1.5. 'E' counts only after at least one character,
                    // so a bare "E" is not read as a number.
                    int Start = Position;
                    while (Position < Text.Length)
                    {
                        char C = Text[Position];
                        if (char.IsDigit(C))
                        {
                            Position++;
                        }
                        else if (string.CompareOrdinal(Text, Position, Separator, 0, Separator.Length) == 0)
                        {
                            Position += Separator.Length;
                        }
                        else if ((C == 'E' || C == 'e') && Position > Start)
                        {
                            // An exponent may carry its own sign: 1.5E-3.
                            Position++;
                            if (Position < Text.Length && (Text[Position] == '-' || Text[Position] == '+'))
                            {
                                Position++;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    // Nothing was read. This covers an empty expression ("Number expected at 0"),
                    // "*2", and "2*".
                    if (Position == Start)
                    {
                        throw new FormatException("Number expected at " + Start + " in " + Text);
                    }
                    // The separator becomes '.' so that the invariant parse reads it. A run such
                    // as "1.2.3" or "1E" reaches double.Parse unchanged and throws FormatException
                    // there.
                    string Digits = Text.Substring(Start, Position - Start).Replace(Separator, ".");
                    return double.Parse(Digits, NumberStyles.Float, CultureInfo.InvariantCulture);
                }
            }
        }
    }
}
