/*
 * Groups the six option objects of the ContinuousFooting module. The calculation and detailing
 * option classes create it when it is missing and fill only their own slot.
 */
using System;

namespace prinorelNet {
    [Serializable]
    public class CRC_CF_Data : CRC_Data {
		public CRC_CFootGroundData GroundParameters { get; set; }

        public CRC_GeotOptData GeotechnicOptions { get; set; }

        public CRC_CF_CalcOptData  CalculationOptions { get; set; }

        public CRC_CF_DetOptData  DetialingOptions { get; set; }

        public CRC_CncrtData ConcreteOptions { get; set; }
        
        public Steel SteelOptions { get; set; }

    }	
}
