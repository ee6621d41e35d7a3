/*
 * Beam branch of CRC_CfgData.BMData, with four option slots that stay null until set, for example
 * by setTreeData.
 */
using System;
using System.Xml.Serialization;

namespace prinorelNet
{
    [Serializable]
    public class CRC_BM_Data : CRC_Data
    {
        public CRC_BM_CalOptData CalculationOptions { set; get; }
        public CRC_BM_DetOptData DetialingOptions { set; get; }
        public CRC_CncrtData ConcreteOptions { set; get; }
        public Steel SteelOptions { set; get; }
    }
}
