/*
 * One entry of CRC_ShapesOptData.m_pShapesList, holding a string, two lists of doubles and two
 * integers, which XmlSerializer writes as nested elements.
 */
using System.Collections.Generic;

namespace prinorelNet
{
    using DoubleArray1 = double[];
    using Integer1 = System.Int32[];
    public class CRC_ShapesInfoData
    {
        public string m_strShape { get; set; }
        public List<double> m_pLengths { get; set; }
        public List<double> m_pAngles { get; set; }
        public int m_pHooksLeft { get; set; }
        public int m_pHooksRight { get; set; }
    }
}
