/*
 * Column slender options in two directions, Y and Z, plus bracing, building and output settings.
 * They are stored in the configuration tree under CLData.SlenderOptions and tagged as a Column
 * slender option. setTreeData creates the CLData container on first use; getTreeData reads the
 * slot back and returns null when either level is missing.
 */
using System;

namespace prinorelNet {
    [Serializable]
    public class CRC_CL_SlenderData : CRC_Data {
        public short Indx_Y { get; set; }
		public bool sway_Y { get; set; }
		public short Indx_Z { get; set; }
		public bool sway_Z { get; set; }
		public double Coef_Y { get; set; }
		public double Lcol_Y { get; set; }
		public double Coef_Z { get; set; }
		public double Lcol_Z { get; set; }
		public double _LambdaY { get; set; }
		public double _LambdaZ { get; set; }
		public bool _bBracingSystem { get; set; }
		public double bldgH { get; set; }
        public int m_nVertElemCount { get; set; }
        // output options
        public ushort slndCheck { get; set; }
		public double OrgLcol { get; set; }
        public double _lambda_lim { get; set; }
        public string m_strFileName { get; set; }

        #region CRC_Data implementation
        public override CRC_Data getTreeData(CRC_CfgData treeData)
        {
            return treeData != null ? treeData.CLData != null ? treeData.CLData.SlenderOptions : null : null;
        }
        /// <summary>
        /// Storing this instance leaves the calculation and detailing slots of CLData untouched and
        /// replaces only an earlier slender object.
        /// </summary>
        public override bool setTreeData(CRC_CfgData treeData)
        {
            if (treeData != null)
            {
                if (treeData.CLData == null)
                    treeData.CLData = new CRC_CL_Data();
                treeData.CLData.SlenderOptions = this;
                return true;
            }
            return false;
        }

        public override Serialization.ModuleType GetModuleType()
        {
            return Serialization.ModuleType.Column;
        }

        public override Serialization.OptionType GetOptionType()
        {
            return Serialization.OptionType.Slender;
        }
        #endregion
    }
}
