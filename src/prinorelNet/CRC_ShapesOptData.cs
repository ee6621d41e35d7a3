/*
 * Nested in CRC_SL_DetOptData as m_pShapesOpt, this holds three doubles, a flag and a
 * CRC_ShapesInfoData list, and it is saved only as part of its owner.
 */
using System.Collections.Generic;

namespace prinorelNet
{
    using DoubleArray1 = double[];
    using Integer1 = System.Int32[];
    public class CRC_ShapesOptData
    {
        public double m_dAbsHooksLen { get; set; }
        public double m_dLonRelHooksLen { get; set; }
        public double m_dTraRelHooksLen { get; set; }
        public bool m_bHookIfNeeded { get; set; }
        public  List<CRC_ShapesInfoData> m_pShapesList { get; set; }
    }
}
