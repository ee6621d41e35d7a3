/*
 * Holds numeric, flag, SoilData and text values for the Footing branch of the shared configuration
 * tree. The inherited writeToTree stores the object at SFData.GroundParameters through setTreeData
 * and tags the file as Footing and Ground. The inherited readFromTree fetches it back through
 * getTreeData.
 */
using System;
using System.Xml.Serialization;

namespace prinorelNet
{
    [Serializable]
    public class CRC_FootGroundData : CRC_Data
    {
        public double _n1 { get; set; }
        public double _n2 { get; set; }
        public double _na { get; set; }
        public double _nf { get; set; }
        public bool _water { get; set; }
        public double _wmax { get; set; }
        public double _wmin { get; set; }
        public SoilData _pSoil { get; set; }
        public string _baseName { get; set; }
        public short _type { get; set; }
        public short _method { get; set; }
        public string fileName { get; set; }
        /// <summary>
        /// Returns null when the tree or its SFData branch is absent, which sends readFromTree to
        /// the standalone-file fallback.
        /// </summary>
        public override CRC_Data getTreeData(CRC_CfgData treeData)
        {
            if (treeData != null)
            {
                if (treeData.SFData != null)
                    return treeData.SFData.GroundParameters;
                else
                    return null;

            }
            else
                return null;
        }
        /// <summary>
        /// SFData is created if it is missing. A null tree returns false, so writeToTree saves this
        /// object alone.
        /// </summary>
        public override bool setTreeData(CRC_CfgData treeData)
        {
            if (treeData != null)
            {
                if (treeData.SFData == null)
                    treeData.SFData = new CRC_SF_Data();
                treeData.SFData.GroundParameters = this;
                return true;
            }
            else
                return false;
        }
        public override prinorelNet.Serialization.ModuleType GetModuleType()
        {
            return prinorelNet.Serialization.ModuleType.Footing;
        }
        public override prinorelNet.Serialization.OptionType GetOptionType()
        {
            return prinorelNet.Serialization.OptionType.Ground;
        }
    }
}
