/*
 * Holds Footing calculation values and a CoverDevData block. The inherited writeToTree places the
 * object at SFData.CalculationOptions through setTreeData, tagged Footing and Calculation, and the
 * inherited readFromTree fetches it through getTreeData.
 */
namespace prinorelNet
{
    using DoubleArray2 = double[][];
    public class CRC_SF_CalOptData: CRC_Data
    {
        public string fileName { get; set; }
        public short optPage { get; set; }
        public short verSei { get; set; }
        public short minStress { get; set; }
        public short fragile { get; set; }
        public short verPunchShear { get; set; }
        public short canModRnfForPunching { get; set; }
        public double footCov { get; set; }
        public double pierCov { get; set; }
        public double verPunchShearCf { get; set; }
        public double pierFrictionCf { get; set; }
        /// <summary>
        /// This is serialized as a nested element. If it is left null, it is omitted from the file
        /// and comes back null.
        /// </summary>
        public CoverDevData m_CoverDeviations { get; set; }
        public short calcLoadTreat { get; set; }
        public double calcFactorSLSToULS { get; set; }
        public short _Norm { get; set; }
        public short _NormRnf { get; set; }
        /// <summary>
        /// Returns null for a missing tree or SFData branch, which triggers the standalone-file
        /// fallback in readFromTree.
        /// </summary>
        public override CRC_Data getTreeData(CRC_CfgData treeData)
        {
            if (treeData != null)
            {
                if (treeData.SFData != null)
                    return treeData.SFData.CalculationOptions;
                else
                    return null;

            }
            else
                return null;
        }
        /// <summary>
        /// Builds SFData when it is absent, so this can be the first block saved for the Footing
        /// module. The method returns false only for a null tree.
        /// </summary>
        public override bool setTreeData(CRC_CfgData treeData)
        {
            if (treeData != null)
            {
                if (treeData.SFData == null)
                    treeData.SFData = new CRC_SF_Data();
                treeData.SFData.CalculationOptions = this;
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
            return prinorelNet.Serialization.OptionType.Calculation;
        }
    }
}
