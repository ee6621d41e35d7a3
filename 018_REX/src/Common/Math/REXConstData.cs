using System;

namespace REX.Common.Math
{
    /// <summary>
    /// Statická třída REXConstData.
    /// </summary>
    internal static class REXConstData
    {
        /// <summary>
        /// Konstanta PI.
        /// </summary>
        public const Double pi = System.Math.PI;

        /// <summary>
        /// Konstanta Epsilon.
        /// </summary>
        public const Double Epsilon = 0.00001;

        /// <summary>
        /// Konstanta přepočtu stupňů na radián.
        /// </summary>
        public const Double DegToRad = System.Math.PI / 180;

        /// <summary>
        /// Konstanta přepočtu radiánů na stupně.
        /// </summary>
        public const Double RadToDeg = 180 / System.Math.PI;

        /// <summary>
        /// Konverze úhlu z radián na stupně.
        /// </summary>
        /// <param name="a">Úhel v radiánech.</param>
        /// <returns>Úhel ve stupních.</returns>
        public static int ToDeg(Double a)
        {
            // The result is rounded to a whole degree, and Math.Round sends halves to the even
            // neighbour. π/4 gives 45, and 2.5° gives 2.
            return (int)System.Math.Round((a * RadToDeg));
        }

        /// <summary>
        /// Konverze úhlu ze stupňů na radián.
        /// </summary>
        /// <param name="a">Úhel ve stupních.</param>
        /// <returns>Úhel v radiánech.</returns>
        public static double ToRad(int a)
        {
            // Only whole degrees are accepted, so fractions are already lost at the caller.
            return a * DegToRad;
        }
    }
}
