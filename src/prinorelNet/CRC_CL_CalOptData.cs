/*
 * Column calculation options: a nested CRC_CalOptData block plus column-specific double limits and
 * cover deviation data, registered in the tree's CLData.CalculationOptions slot. setTreeData
 * creates CLData when it is absent and stores this instance there. getTreeData reads the slot
 * back, returning null if the tree or CLData is missing.
 */
using System;

namespace prinorelNet {
	[Serializable]
	public class CRC_CL_CalOptData : CRC_Data {
        /// <summary>
        /// Starts null. CRC_CalOptData has no base class and no tree methods, so it is stored in
        /// the tree as part of this object rather than in a slot of its own.
        /// </summary>
        public CRC_CalOptData data { get; set; }

		public double _MinSftyMrgn { get; set; }
		public double _OptSftyLimit { get; set; }

		public double _DimInc { get; set; }
		public double _MinB { get; set; }
		public double _MinH { get; set; }
		public double _PrcsMinB { get; set; }
		public double _PrcsMinH { get; set; }

		public double _SeisMinB { get; set; }
		public double _SeisMinH { get; set; }
		public double _SeisMinR { get; set; }
		public double _SeisMinB_HIGH { get; set; }
		public double _SeisMinH_HIGH { get; set; }
		public double _SeisMinR_HIGH { get; set; }

		public double _MinAs { get; set; }
		public double _MaxAs { get; set; }
		public double _MaxAsAtSplc { get; set; }

		public double _SeisMinAs { get; set; }
		public double _SeisMaxAs { get; set; }
		public double _SeisMaxAsAtSplc { get; set; }

		public CoverDevData _CoverDeviations { get; set; }

		#region CRC_Data implementation
        public override CRC_Data getTreeData(CRC_CfgData treeData)
        {
            return treeData != null ? treeData.CLData != null ? treeData.CLData.CalculationOptions : null : null;
        }
		public override bool setTreeData(CRC_CfgData treeData)
		{
			if (treeData != null)
			{
				if (treeData.CLData == null)
					treeData.CLData = new CRC_CL_Data();
				treeData.CLData.CalculationOptions = this;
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
			return Serialization.OptionType.Calculation;
		}
		#endregion
	}

}
