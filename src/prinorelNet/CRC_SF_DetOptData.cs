/*
 * Footing detailing settings: Bot and Top values with their check flags; contFoot, trans and
 * socket dimensions and counts; bar shape codes; splice and block settings; and steel groups. The
 * object is stored in the configuration tree at SFData.DetailingOptions. setTreeData creates the
 * SFData container when it is absent, and getTreeData reads the slot, yielding null if the tree or
 * SFData is missing. The type reports ModuleType.Footing with OptionType.Detailing.
 */
namespace prinorelNet
{
    public class CRC_SF_DetOptData : CRC_Data
    {
        public short _DetPage { get; set; }

        public string fileName { get; set; }

        public short cutMidBot { get; set; }
        public short cutSideBot { get; set; }
        public double eMin1Bot { get; set; }
        public double eMax1Bot { get; set; }
        public double eMin2Bot { get; set; }
        public double eMax2Bot { get; set; }
        public double d1Bot { get; set; }
        public double d2Bot { get; set; }
        /// <summary>
        /// Each check flag is declared beside a value of matching name above. The class itself
        /// never reads a flag, so the value keeps its content whether the flag is true or false.
        /// </summary>
        public bool checkEMin1Bot { get; set; }
        public bool checkEMax1Bot { get; set; }
        public bool checkEMin2Bot { get; set; }
        public bool checkEMax2Bot { get; set; }

        public double d1Top { get; set; }
        public double d2Top { get; set; }
        /// <summary>
        /// A short rather than a bool, so it can carry more than two states; this class gives no
        /// meaning to any of them.
        /// </summary>
        public short topSpacAsBot { get; set; }

        public short topRnfChoice { get; set; }
        public short topRnfFoot { get; set; }
        public short topRnfWall { get; set; }

        public short contFoot { get; set; }
        public short contFootMainBarSpac { get; set; }
        public double contFootTransD1 { get; set; }
        public double contFootTransE1 { get; set; }

        public double transD1 { get; set; }
        public double transD2 { get; set; }
        public double transH1 { get; set; }
        public double transE1 { get; set; }
        public double transE1d { get; set; }
        public double transE2 { get; set; }

        public double socketRP1 { get; set; }
        public double socketRP2 { get; set; }
        public double socketH1 { get; set; }
        public double socketH2 { get; set; }
        public double socketE1 { get; set; }
        public double socketE2 { get; set; }
        public double socketKeyL { get; set; }
        public double socketKeyDiam { get; set; }
        public double socketKeyH { get; set; }
        public double socketD1 { get; set; }
        public double socketD2 { get; set; }

        /// <summary>
        /// Counts are shorts, capped at 32767; nothing here keeps them non-negative.
        /// </summary>
        public short transN1 { get; set; }
        public short transN2 { get; set; }
        public short transStr { get; set; }
        public short transOstr { get; set; }
        public short transBstr { get; set; }

        public short transWallStr { get; set; }
        public short transWallOstr { get; set; }
        public short transWallNoStr { get; set; }

        public short socketN1 { get; set; }
        public short socketN2 { get; set; }
        public short socketVMode { get; set; }
        public short socketHMode { get; set; }

        /// <summary>
        /// Shape and rotation codes are raw shorts that this class neither validates nor maps.
        /// </summary>
        public short barCode { get; set; }
        public short consBarCode { get; set; }
        public short consBarRot { get; set; }
        public short strpCode { get; set; }
        public short openStrpCode { get; set; }
        public short socketCode { get; set; }

        public short hookIfNeed { get; set; }

        public short baseSpliceBarCode { get; set; }
        public short baseSpliceBarRot { get; set; }

        public double consLen { get; set; }
        public double diam { get; set; }
        public short consDiamLen { get; set; }

        public short dowelsAuto { get; set; }
        public short stirruped { get; set; }
        public short strCount { get; set; }
        public short dowelsCount { get; set; }

        /// <summary>
        /// baseSpliceBars and the base values after it are independent properties; changing one
        /// never resets the others.
        /// </summary>
        public bool baseSpliceBars { get; set; }

        public double baseDiam { get; set; }
        public double baseEx { get; set; }
        public double baseEy { get; set; }
        public bool baseCheckEx { get; set; }
        public bool baseCheckEy { get; set; }

        public bool blockSpliceBars { get; set; }
        /// <summary>
        /// blockBarsType and blockShrinkNbrLevels are int while blockDiamLen is short, so copying
        /// between them needs an explicit cast.
        /// </summary>
        public int blockBarsType { get; set; }
        public double blockDiam { get; set; }
        public double blockLen { get; set; }
        public bool blockLenCheck { get; set; }
        public short blockDiamLen { get; set; }
        public bool blockDiamLenCheck { get; set; }
        public bool blockSrinkRnf { get; set; }
        public double blockShrinkEx { get; set; }
        public double blockShrinkEy { get; set; }
        public int blockShrinkNbrLevels { get; set; }

        public bool vibratorCuring { get; set; }
        public short steelGroupPierHor { get; set; }
        public short steelGroupPierVer { get; set; }
        public short steelGroupDowel { get; set; }
        /// <summary>
        /// Starts null; CRC_CL_DetOptData declares a member of the same type and name.
        /// </summary>
        public CRC_ShapesOptData m_pShapesOpt { get; set; }

        #region CRC_Data implementation
        public override CRC_Data getTreeData(CRC_CfgData treeData)
        {
            return treeData != null ? treeData.SFData != null ? treeData.SFData.DetailingOptions : null : null;
        }
        /// <summary>
        /// Returns false only for a null tree; otherwise it overwrites SFData.DetailingOptions and
        /// leaves the other five SFData slots alone.
        /// </summary>
        public override bool setTreeData(CRC_CfgData treeData)
        {
            if (treeData != null)
            {
                if (treeData.SFData == null)
                    treeData.SFData = new CRC_SF_Data();
                treeData.SFData.DetailingOptions = this;
                return true;
            }
            return false;
        }

        public override Serialization.ModuleType GetModuleType()
        {
            return Serialization.ModuleType.Footing;
        }

        public override Serialization.OptionType GetOptionType()
        {
            return Serialization.OptionType.Detailing;
        }
        #endregion 
    }
}
