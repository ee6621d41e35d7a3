/*
 * Holds a list of CRC_CF_SoilParam plus numeric and flag values for the continuous-footing branch
 * of the shared configuration tree. The inherited writeToTree stores the object at
 * CFData.GroundParameters through setTreeData, and the inherited readFromTree fetches it back
 * through getTreeData.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace prinorelNet
{
    [Serializable]
    public class CRC_CFootGroundData : CRC_Data
    {
        public List<CRC_CF_SoilParam> m_vSoils { get; set; }
        public double m_lfRefLevel { get; set; }
        public double m_lfWaterLevel { get; set; }
        public bool m_bIsWaterLevel { get; set; }
        public double m_lfN1 { get; set; }
        public double m_lfN2 { get; set; }
        public bool m_bTwoLevels { get; set; }
        public int m_iMethod { get; set; }
        public bool m_bOrigKzInfinity { get; set; }
        public string fileName { get; set; }
        /// <summary>
        /// A missing tree or CFData branch gives null, so the inherited readFromTree falls back to
        /// reading the file as this type alone.
        /// </summary>
        public override CRC_Data getTreeData(CRC_CfgData treeData)
        {
            if (treeData != null)
            {
                if (treeData.CFData != null)
                    return treeData.CFData.GroundParameters;
                else
                    return null;

            }
            else
                return null;
        }
        /// <summary>
        /// Creates CFData when it is absent, so a first save into an empty tree works. A null tree
        /// gives false, and the inherited writeToTree then saves this object alone.
        /// </summary>
        public override bool setTreeData(CRC_CfgData treeData)
        {
            if (treeData != null)
            {
                if (treeData.CFData == null)
                    treeData.CFData = new CRC_CF_Data();
                treeData.CFData.GroundParameters = this;
                return true;
            }
            else
                return false;
        }
        public override prinorelNet.Serialization.ModuleType GetModuleType()
        {
            return prinorelNet.Serialization.ModuleType.ContinuousFooting;
        }
        public override prinorelNet.Serialization.OptionType GetOptionType()
        {
            return prinorelNet.Serialization.OptionType.Ground;
        }
    }
}
