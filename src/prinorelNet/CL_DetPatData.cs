/*
 * Holds eight independent lists of flags for a column detailing option set. Each list starts null,
 * and nothing ties the length of one list to another.
 */
using System;
using System.Collections.Generic;

namespace prinorelNet {

    [Serializable]
    public class CL_DetPatData : CRC_Data {
		public List<bool> patR { get; set; }

		public List<bool> patL { get; set; }

		public List<bool> patT { get; set; }

		public List<bool> patZ { get; set; }

		public List<bool> patC { get; set; }

		public List<bool> patC2 { get; set; }

		public List<bool> patC4 { get; set; }

		public List<bool> patP { get; set; }
	}
}
