/*
 * Plain serializable record of three short codes, a double and a string, with no behaviour or
 * validation.
 */
using System;

namespace prinorelNet {
    [Serializable]
    public class CRC_BM_DetOptDataPtdZone {
        public short num { get; set; }
        public short flag { get; set; }
        public short sel { get; set; }
        public double spac { get; set; }
        public string len { get; set; }
    }
}
