/*
 * Attaches the inherited detailing options to a configuration tree under CFData.DetialingOptions,
 * creating CFData when it is absent, and tags itself as a ContinuousFooting detailing option.
 */
namespace prinorelNet
{
    public class CRC_CF_DetOptData : CRC_BM_DetOptData
    {
        #region CRC_Data implementation
        public override CRC_Data getTreeData(CRC_CfgData treeData)
        {
            // Yields whatever instance the tree currently holds, which need not be this one, or
            // null when the tree or its CFData is null.
            return treeData != null && treeData.CFData != null ? treeData.CFData.DetialingOptions : null;
        }

        public override bool setTreeData(CRC_CfgData treeData)
        {
            if (treeData != null)
            {
                if (treeData.CFData == null)
                    treeData.CFData = new CRC_CF_Data();
                treeData.CFData.DetialingOptions = this;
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
            return Serialization.OptionType.Detailing;
        }
        #endregion 
    } 
}
