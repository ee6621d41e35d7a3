/*
 * Binds the inherited calculation options into a configuration tree. It reads from and writes to
 * the CalculationOptions slot of the tree's CFData container, creating that container on demand,
 * and reports itself as a ContinuousFooting calculation option.
 */
namespace prinorelNet
{
    public class CRC_CF_CalcOptData : CRC_BM_CalOptData
	{
		#region CRC_Data implementation
		public override CRC_Data getTreeData(CRC_CfgData treeData)
		{
			return treeData != null && treeData.CFData != null ? treeData.CFData.CalculationOptions : null;
		}

		public override bool setTreeData(CRC_CfgData treeData)
		{
			if (treeData != null)
			{
				if (treeData.CFData == null)
					treeData.CFData = new CRC_CF_Data();
				treeData.CFData.CalculationOptions = this;
				return true;
			}
			return false;
		}

		public override Serialization.ModuleType GetModuleType()
		{
			return Serialization.ModuleType.ContinuousFooting;
		}

		public override Serialization.OptionType GetOptionType()
		{
			return Serialization.OptionType.Calculation;
		}
		#endregion
	} 
}
