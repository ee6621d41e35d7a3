/*
 * Groups the slab's calculation, detailing, concrete and steel blocks. Blocks that store
 * themselves here create this branch on demand.
 */
using System;
using System.Xml.Serialization;

namespace prinorelNet
{
	[Serializable]
    public class CRC_SL_Data: CRC_Data
    {
        public CRC_SL_CalOptData CalculationOptions { get; set; }
        public CRC_SL_DetOptData DetailingOptions { get; set; }
        public CRC_CncrtData ConcreteOptions { get; set; }
        public Steel SteelOptions { get; set; }
    }
}
