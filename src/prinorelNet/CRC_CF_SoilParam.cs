/*
 * Serializable record of three doubles, a flag, a SoilData reference that starts null, and a long.
 */
namespace prinorelNet {
    [System.Serializable]
    public class CRC_CF_SoilParam : CRC_Data {
        public double m_lfBegin { get; set; }
		public double m_lfEnd { get; set; }
		public double m_lfKz { get; set; }
		public bool m_bUserKz { get; set; }
		public SoilData m_pSoil { get; set; }
		public long m_datservPos { get; set; }
    }
}
