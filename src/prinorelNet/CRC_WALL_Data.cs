/*
 * Groups the wall's calculation, detailing, concrete and steel blocks. CRC_CncrtData.writeToTree
 * creates this branch when it is missing for module Wall.
 */
using System;
using System.Xml.Serialization;

namespace prinorelNet
{
	[Serializable]
    public class CRC_WALL_Data: CRC_Data
    {
        public CRC_WALL_CalOptData CalculationOptions { get; set; }
        public CRC_WALL_DetOptData DetailingOptions { get; set; }
        public CRC_CncrtData ConcreteOptions { get; set; }
        public Steel SteelOptions { get; set; }
    }
}
