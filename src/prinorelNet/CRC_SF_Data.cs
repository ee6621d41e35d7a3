/*
 * Groups the six option objects of the Footing module. CRC_SF_DetOptData creates it on demand and
 * fills only DetailingOptions, leaving the other slots as they were.
 */
using System;

namespace prinorelNet {
    [Serializable]
    public class CRC_SF_Data : CRC_Data {

        public CRC_GeotOptData GeotechnicOptions { get; set; }

        public CRC_FootGroundData GroundParameters { get; set; }

        public CRC_SF_CalOptData CalculationOptions { get; set; }

        public CRC_SF_DetOptData DetailingOptions { get; set; }

        public CRC_CncrtData ConcreteOptions { get; set; }

        public Steel SteelOptions { get; set; }

    }
}
