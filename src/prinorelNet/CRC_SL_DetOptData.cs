/*
 * Holds many numeric and flag values plus a list of doubles and a nested CRC_ShapesOptData block.
 * The inherited writeToTree places the object at SLData.DetailingOptions through setTreeData,
 * tagged Slab and Detailing. The inherited readFromTree reads it back through getTreeData and
 * falls back to a standalone file when that slot is empty.
 */
using System.Collections.Generic;

namespace prinorelNet
{
    public class CRC_SL_DetOptData : CRC_Data
    {
        public string m_strFileName { get; set; }
        /// <summary>
        /// Every property is public read/write, so XmlSerializer writes each one as its own element
        /// named after the property. Renaming one leaves its value at the default when files
        /// written under the old name are read.
        /// </summary>
        public int mSpanBySpanRnf { get; set; }
        public int mNetRnf { get; set; }
        public bool mIdenticalUpDownRnf { get; set; }
        public bool mRnfUpDistXIs { get; set; }
        public bool mRnfUpDistYIs { get; set; }
        public bool mRnfDownDistXIs { get; set; }
        public bool mRnfDownDistYIs { get; set; }
        public double mRnfUpDistX { get; set; }
        public double mRnfUpDistY { get; set; }
        public double mRnfDownDistX { get; set; }
        public double mRnfDownDistY { get; set; }
        public double mStraBarMaxLen { get; set; }
        public double mStraBarMinDiam { get; set; }
        public double mStraBarModLen { get; set; }
        public bool mEnableTwoDiam { get; set; }
        public bool mIsBendBar { get; set; }
        public double mRnfUpDiamX { get; set; }
        public double mRnfUpDiamY { get; set; }
        public double mRnfDownDiamX { get; set; }
        public double mRnfDownDiamY { get; set; }
        public int mRnfDownType { get; set; }
        public int mRnfUpType { get; set; }
        public bool mRnfDistMaxIsX { get; set; }
        public bool mRnfDistMinIsX { get; set; }
        public double mRnfDistMaxX { get; set; }
        public double mRnfDistMinX { get; set; }
        public bool mRnfDistMaxIsY { get; set; }
        public bool mRnfDistMinIsY { get; set; }
        public double mRnfDistMaxY { get; set; }
        public double mRnfDistMinY { get; set; }
        public double mDistBeamSupp { get; set; }
        public bool mBeamSupRnf { get; set; }
        public double mDiamBeamSupp { get; set; }
        public short mOverColRnfType { get; set; }
        public short mOverColRnfTypeForBars { get; set; }
        public bool mIsDistList { get; set; }
        /// <summary>
        /// XmlSerializer writes each entry as a separate element in list order. A null list is
        /// omitted, and reading a file without it leaves the property null.
        /// </summary>
        public List<double> mDistList { get; set; }
        public double mAvailDistStep { get; set; }
        public bool mAllow2Panels { get; set; }
        public bool mNetPanelHor { get; set; }
        public bool mUseNetPieces { get; set; }
        public double mMinNetSurf { get; set; }
        public double mMinNetDim { get; set; }
        public bool mNetHLenTheor { get; set; }
        /// <summary>
        /// The H and V groups are separate bool properties, so each is stored on its own, and
        /// nothing here stops several of them from being true at once.
        /// </summary>
        public bool mNetH_1_1 { get; set; }
        public bool mNetH_1_2 { get; set; }
        public bool mNetH_1_3 { get; set; }
        public bool mNetH_1_4 { get; set; }
        public bool mNetH_1_5 { get; set; }
        public bool mNetH_2_3 { get; set; }
        public bool mNetH_3_4 { get; set; }
        public bool mNetH_4_5 { get; set; }
        public bool mNetVLenTheor { get; set; }
        public bool mNetV_1_1 { get; set; }
        public bool mNetV_1_2 { get; set; }
        public bool mNetV_1_3 { get; set; }
        public bool mNetV_1_4 { get; set; }
        public bool mNetV_1_5 { get; set; }
        public bool mNetV_2_3 { get; set; }
        public bool mNetV_3_4 { get; set; }
        public bool mNetV_4_5 { get; set; }
        public int mRnfNetType { get; set; }

        public bool mSkipSmallHoles { get; set; }
        public double mMaxHoleSize { get; set; }
        public short mHolesRnfType { get; set; }
        public double mDimIgnoredHole { get; set; }
        public int mNoInsert { get; set; }
        public double mInsertLen { get; set; }
        public double mDiamBarHole { get; set; }
        public int mRnfHoleType { get; set; }
        public bool mInsertLenIs { get; set; }
        public bool mDimIgnoredHoleIs { get; set; }
        public bool mDistSteelEnable { get; set; }
        public double mDistSteelDiam { get; set; }
        public double mDistSteelSpac { get; set; }
        public short mBarCode { get; set; }
        public short mDistBarCode { get; set; }
        public double mHookL { get; set; }
        public double mHookD { get; set; }
        public bool mHookIfNeed { get; set; }


        /// <summary>
        /// This nested block is serialized with its own list of CRC_ShapesInfoData entries, and it
        /// is left out of the file when null.
        /// </summary>
        public CRC_ShapesOptData m_pShapesOpt { get; set; }
        /// <summary>
        /// Returns null for a missing tree or SLData branch, which makes readFromTree try the file
        /// as this type alone.
        /// </summary>
        public override CRC_Data getTreeData(CRC_CfgData treeData)
        {
            if (treeData != null)
            {
                if (treeData.SLData != null)
                    return treeData.SLData.DetailingOptions;
                else
                    return null;

            }
            else
                return null;
        }
        /// <summary>
        /// Creates SLData when it is absent and replaces any DetailingOptions already there. The
        /// method returns false only for a null tree.
        /// </summary>
        public override bool setTreeData(CRC_CfgData treeData)
        {
            if (treeData != null)
            {
                if (treeData.SLData == null)
                    treeData.SLData = new CRC_SL_Data();
                treeData.SLData.DetailingOptions = this;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Together with Detailing, this is the pair the inherited writeToTree passes to
        /// SetContent.
        /// </summary>
        public override prinorelNet.Serialization.ModuleType GetModuleType()
        {
            return prinorelNet.Serialization.ModuleType.Slab;
        }
        public override prinorelNet.Serialization.OptionType GetOptionType()
        {
            return prinorelNet.Serialization.OptionType.Detailing;
        }
    }
}
