/*
 * Holds the five column option objects; the calculation, detailing and slender classes create it
 * on demand and fill their own slots.
 */
using System;

namespace prinorelNet {
    [Serializable]
    public class CRC_CL_Data : CRC_Data {
        public CRC_CL_CalOptData CalculationOptions { get; set; }

		public CRC_CL_DetOptData DetailingOptions { get; set; }

		public CRC_CL_SlenderData SlenderOptions { get; set; }

		public CRC_CncrtData ConcreteOptions { get; set; }

		public Steel SteelOptions { get; set; }
    }
}
