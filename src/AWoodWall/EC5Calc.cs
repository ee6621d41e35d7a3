/*
 * Static formulas used by the wall calculation, each computed only from its arguments with no
 * shared state. K1 combines the ratios K_ser/S and K_serp/Sp, KredU and KredT return factors, ea
 * combines two coefficients with a, and Kser depends on connector type and diameter.
 */
using System;

namespace REX.AWoodWall
{
    internal class EC5Calc
    {
        public enum PanelsCfg
        {
            Cfg1,
            Cfg2
        }
        public enum WallPanelCfg
        {
            Single,
            Double
        }
        /// <summary>
        /// h and bp are multiplied by 1000 before use. The result is 1/(2/B + 2h²/C), where B and C
        /// are built from the two ratios. An S or Sp of zero makes its ratio infinite.
        /// </summary>
        public static double K1(double h, double K_ser, double S, double K_serp, double Sp, double bp)
        {
            double localA = K_ser / S;
            double localAp = K_serp / Sp;

            double localB = (localA * (bp * 1000 + h * 1000 / 3) + localAp * (h * 1000 / 6));
            double localC = localA * Math.Pow(bp * 1000, 2) * (h * 1000 + bp * 1000 / 3);
                        
            return Math.Pow((2 / localB + (2 * Math.Pow(h * 1000, 2) / localC)), -1);
        }

        /// <summary>
        /// Piecewise in k = ze/faceDim: 0.85 below 1, 1 above 5, and 0.038k + 0.81 in between. For
        /// example, k = 3 gives 0.924, and the line runs from 0.848 at k = 1 to 1.0 at k = 5.
        /// </summary>
        public static double KredU(double ze, double faceDim)
        {
            double localk = ze / faceDim;
            if (localk > 5)
            {
                return 1;
            }
            if (localk < 1)
            {
                return 0.85;
            }
            return 0.038 * localk + 0.81;
        }

        public static double KredT(double CpeD, double CpeE)
        {
            return (0.5 * CpeD - CpeE) / (CpeD - CpeE);
        }

        public static double ea(double CpeD, double CpeE, double a)
        {
            return (CpeD / 3 - CpeE) * a / (2 * (CpeD / 2 - CpeE));
        }

        /// <summary>
        /// Both types use the same formula except for the divisor, 30 for nails and 80 for staples.
        /// diam is scaled by 1000, so a diameter of 0.002 enters as 2.
        /// </summary>
        public static double Kser(Connection.ConnType type, double rom, double diam)
        {
            switch (type)
	        {
                case Connection.ConnType.Nails:
                    return Math.Pow(rom,1.5)*Math.Pow(diam*1000,0.8)/30;
                case Connection.ConnType.Staples:
                    return Math.Pow(rom, 1.5) * Math.Pow(diam * 1000, 0.8) / 80;
                default:
                    return double.NaN;
	        }
        }
    }
}
