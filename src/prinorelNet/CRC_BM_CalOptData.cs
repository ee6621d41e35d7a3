/*
 * Keeps the beam module's calculation options and ties them into a CRC_CfgData tree. getTreeData
 * reads them from the tree's BMData slot, and setTreeData stores this instance there, creating
 * BMData when it is missing. Beam plus Calculation is the pair under which CRC_CfgData.ResetData
 * clears that slot.
 */
using System;
using System.Xml.Serialization;
using prinorelNet.Serialization;

namespace prinorelNet
{
    [Serializable]
    public class CRC_BM_CalOptData : CRC_Data
    {
        public CRC_CalOptData m_data { set; get; }

        public CoverDevData m_CoverDeviations { set; get; }

        public override CRC_Data getTreeData(CRC_CfgData treeData)
        {
            if (null != treeData)
            {
                if (null != treeData.BMData)
                    return treeData.BMData.CalculationOptions;
            }

            return null;
        }

        public override bool setTreeData(CRC_CfgData treeData)
        {
            if (null != treeData)
            {
                if (null == treeData.BMData)
                    treeData.BMData = new CRC_BM_Data();

                // Replaces any calculation options already stored; nothing is merged from the
                // previous instance.
                treeData.BMData.CalculationOptions = this;
                return true;
            }

            return false;
        }

        public override ModuleType GetModuleType()
        {
            return ModuleType.Beam;
        }
        public override OptionType GetOptionType()
        {
            return OptionType.Calculation;
        }
    }
}
