/*
 * Defines CoverDevData, a plain group of numeric and flag values with no persistence methods, and
 * the slab calculation block that stores itself at SLData.CalculationOptions of the configuration
 * tree. CoverDevData is saved only as a nested element of a block that owns it: _CoverDeviations
 * here and m_CoverDeviations in CRC_SF_CalOptData.
 */
namespace prinorelNet
{
	public class CoverDevData
	{
		public double dCoverDeltaCdur { get; set; }
		public double dCoverDeltaCdev { get; set; }
		public double dCoverK1 { get; set; }
		public double dCoverK2 { get; set; }
		public bool bIsSurfaceType { get; set; }
		public short iSurfaceType { get; set; }
	}
	public class CRC_SL_CalOptData: CRC_Data
	{
		public double _CalcLenAxes { get; set; }
		
		public double _Cover { get; set; }
		public double _CoverP { get; set; }
		public short _CoverDef { get; set; }
		public double _CoverL { get; set; }
		public double _CoverLP { get; set; }
		public bool _IsCoverP { get; set; }
		public double _DeflLimitAbs { get; set; }
		public double _DeflLimitRel { get; set; }
		public double _DeflRnf { get; set; }
		public bool _IsCoverFixed { get; set; }
		public bool _IsCoverLFixed { get; set; }
		public bool _IsDeflLimitAbs { get; set; }
		public bool _IsDeflLimitRel { get; set; }
		public short _NPoint { get; set; }
		public short _OptPage { get; set; }
		public bool _RedAuto { get; set; }
		public double _RedCf { get; set; }
		public double _RelCapacity { get; set; }
		public bool _Surf { get; set; }
		public bool _BiaxialLd { get; set; }
		public short _FireRes { get; set; }
		public short _RnfLevel { get; set; }
		public short _SeisProv { get; set; }
		public bool _Slender { get; set; }
		public bool _CalcPuncture { get; set; }
		public string _strFileName { get; set; }
		public short _Norm { get; set; }
		/// <summary>
		/// This nested CoverDevData is omitted by XmlSerializer when it is null.
		/// </summary>
		public CoverDevData _CoverDeviations { get; set; }
        /// <summary>
        /// Returns null when the tree or its SLData branch is absent, and the inherited
        /// readFromTree then tries the file as this type alone.
        /// </summary>
        public override CRC_Data getTreeData(CRC_CfgData treeData)
        {
            if (treeData != null)
            {
                if (treeData.SLData != null)
                    return treeData.SLData.CalculationOptions;
                else
                    return null;
                
            }
            else
                return null;
        }
        /// <summary>
        /// Creates SLData on demand, so calculation options can be stored before the slab's other
        /// blocks. A null tree returns false, and the object is then written alone.
        /// </summary>
        public override bool setTreeData(CRC_CfgData treeData)
        {
            if(treeData!= null)
            {
                if(treeData.SLData==null)
                    treeData.SLData = new CRC_SL_Data();
                treeData.SLData.CalculationOptions = this;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// The inherited writeToTree passes Slab together with Calculation to SetContent.
        /// </summary>
        public override prinorelNet.Serialization.ModuleType GetModuleType()
        {
            return prinorelNet.Serialization.ModuleType.Slab;
        }
        public override prinorelNet.Serialization.OptionType GetOptionType()
        {
            return prinorelNet.Serialization.OptionType.Calculation;
        }
    }
    
}
