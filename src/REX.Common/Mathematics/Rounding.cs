using System;

namespace REX.Mathematics
{
    public static partial class REXCalculator
    {
        /// <summary>
        /// Rounding of values to a step.
        /// </summary>
        public static class Rounding
        {
            /// <summary>The value rounded to the nearest multiple of increment (halves away from zero); a zero
            /// increment leaves it as it is.</summary>
            public static double RoundDecimal(double value, double increment)
            {
                if (increment == 0)
                {
                    return value;
                }
                increment = Math.Abs(increment);
                return Math.Round(value / increment, MidpointRounding.AwayFromZero) * increment;
            }
        }
    }
}
