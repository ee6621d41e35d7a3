/*
 * Two wall option containers that place themselves in the Wall section of a CRC_CfgData
 * configuration tree through the CRC_Data overrides getTreeData, setTreeData, GetModuleType and
 * GetOptionType. CRC_WALL_CalOptData wraps a CRC_CalOptData object and is stored as the section's
 * CalculationOptions; CRC_WALL_DetOptData carries a long flat list of values and is stored as
 * DetailingOptions. Both create the Wall section on demand when writing, and both return null when
 * reading from a missing tree or section. Unlike Steel, which switches on a module argument, each
 * class here is bound to Wall by its own overrides.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using prinorelNet.Serialization;

namespace prinorelNet
{
    [Serializable]
    public class CRC_WALL_CalOptData : CRC_Data
    {
        /// <summary>
        /// The calculation settings are held by reference and this class adds only the Wall
        /// placement. Nothing here creates a default, so the value stays null until it is assigned.
        /// </summary>
        public CRC_CalOptData m_data
        {
            get;
            set;
        }

        /// <summary>
        /// This returns null both for a null tree and for a tree without a Wall section, so a
        /// caller cannot tell the two cases apart from the result alone.
        /// </summary>
        public override CRC_Data getTreeData(CRC_CfgData treeData)
        {
            if (treeData != null)
            {
                if (treeData.WALLData != null)
                    return treeData.WALLData.CalculationOptions;
                return null;
            }
            return null;
        }

        /// <summary>
        /// Any CalculationOptions already in the Wall section is replaced, not merged. The method
        /// returns false only when treeData is null, and it changes the tree in memory without
        /// writing it anywhere.
        /// </summary>
        public override bool setTreeData(CRC_CfgData treeData)
        {
            if (treeData != null)
            {
                if (treeData.WALLData == null)
                    treeData.WALLData = new CRC_WALL_Data();
                treeData.WALLData.CalculationOptions = this;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Together with GetOptionType below, this identifies the slot this object belongs to: Wall
        /// and Calculation.
        /// </summary>
        public override ModuleType GetModuleType()
        {
            return ModuleType.Wall;
        }

        public override OptionType GetOptionType()
        {
            return OptionType.Calculation;
        }
    }

    [Serializable]
    public class CRC_WALL_DetOptData : CRC_Data
    {
        public string m_strFileName { get; set; }
        public double m_fBasicBarsMaxLength  { get; set; }
        public double m_fBasicBarsMinDim    { get; set; }
        public double m_fBasicBarsRound     { get; set; }
        public uint m_unBasicColMin         { get; set; }
        public uint m_unBasicColMax         { get; set; }
        public bool m_bBasicCncInLayers  { get; set; }
        public double m_fBasicCncLayerHeight { get; set; }

        public short m_eBasicAntiShrinkRnf      { get; set; }
        public short m_eBasicRnfType { get; set; }

        /// <summary>
        /// Each minimum and maximum distance has a bool with the same stem next to it. The class
        /// stores them side by side and does not check that a minimum stays below its maximum.
        /// </summary>
        public double m_fVerLayerDistanceMin    { get; set; }
        public double m_fVerLayerDistanceMax    { get; set; }
        public bool  m_bVerLayerDistanceMin  { get; set; }
        public bool  m_bVerLayerDistanceMax  { get; set; }

        public double m_fVerBarDistanceMin  { get; set; }
        public double m_fVerBarDistanceMax  { get; set; }
        public bool  m_bVerBarDistanceMin   { get; set; }
        public bool  m_bVerBarDistanceMax   { get; set; }

        public double m_fVerMinZoneWidth       { get; set; }
        public double m_fVerBarDim           { get; set; }
        public short m_eVerAnchorType       { get; set; }
        public double m_fVerAnchorL            { get; set; }
        public double m_fVerAnchorLD           { get; set; }

        public double m_fHorBarDistanceMin  { get; set; }
        public double m_fHorBarDistanceMax  { get; set; }
        public bool  m_bHorBarDistanceMin   { get; set; }
        public bool  m_bHorBarDistanceMax   { get; set; }

        public double m_fHorBarDim           { get; set; }
        public double m_fHorAnchL              { get; set; }
        public double m_fHorAnchLD             { get; set; }
        public short m_eHorAnchType         { get; set; }

        public double m_fTranCvLongDim           { get; set; }
        public double m_fTranCvCrossDim          { get; set; }
        public double m_fTranCvCrossDistance { get; set; }
        public double m_fTranCvD               { get; set; }
        public short m_eCvAnchorType        { get; set; }
        public double m_fCvAnchorL             { get; set; }
        public double m_fCvAnchorLD            { get; set; }

        public double m_fTranChLongDim           { get; set; }
        public double m_fTranChCrossDim          { get; set; }
        public double m_fTranChCrossDistance { get; set; }
        public double m_fTranChCrossL          { get; set; }
        public double m_fTranPinDim              { get; set; }
        public double m_fTranPinDistance     { get; set; }
        public bool  m_bTranPinDistance      { get; set; }
        public short m_eTranChMode          { get; set; }

        public double m_fHoleRvDim           { get; set; }
        public double m_fHoleRvL               { get; set; }
        public double m_fHoleRhDim           { get; set; }
        public double m_fHoleRhL               { get; set; }
        public double m_fHoleSuspDim         { get; set; }
        public double m_fHoleSuspL            { get; set; }
        public double m_fHoleSuspDistance      { get; set; }

        /// <summary>
        /// The hook diameters are held as int while most other sizes here are double, so a
        /// fractional value cannot be stored in them.
        /// </summary>
        public int m_nHookDiamLon           { get; set; }
        public int m_nHookDiamTra           { get; set; }
        public double m_fHookLen                { get; set; }

        public double m_fEdgeVerDim          { get; set; }
        public double m_fEdgeHorDim          { get; set; }
        public double m_fEdgeVerEMin         { get; set; }
        public double m_fEdgeVerEMax         { get; set; }
        public short m_eEdgeHorShapeStrirrupType    { get; set; }
        public short m_eEdgeHorShapePinType         { get; set; }
        public bool  m_bEdgeHorShapeExtraStirrups   { get; set; }
        public bool  m_bEdgeStirrupsForAllbars       { get; set; }
        public short m_eEdgeAnchorType       { get; set; }
        public double m_fEdgeAnchorL            { get; set; }
        public double m_fEdgeAnchorLD           { get; set; }
        public bool  m_bEdgeAnchorLikeVer    { get; set; }
        public bool  m_bEdgeAnchorTied       { get; set; }
        /// <summary>
        /// A list of short codes whose length is not enforced here; it is null on a new instance
        /// until assigned.
        /// </summary>
        public  List<short> m_arBarCode          { get; set; }

        public bool m_bSymetryWall { get; set; }

        /// <summary>
        /// There are eight flags per direction, one for each fraction in the names. They are
        /// independent bools, so any combination can be stored, including none set.
        /// </summary>
        public bool m_bNetDivH_1_5 { get; set; }
        public bool m_bNetDivH_1_4 { get; set; }
        public bool m_bNetDivH_1_3 { get; set; }
        public bool m_bNetDivH_1_2 { get; set; }
        public bool m_bNetDivH_2_3 { get; set; }
        public bool m_bNetDivH_3_4 { get; set; }
        public bool m_bNetDivH_4_5 { get; set; }
        public bool m_bNetDivH_1 { get; set; }

        public bool m_bNetDivV_1_5 { get; set; }
        public bool m_bNetDivV_1_4 { get; set; }
        public bool m_bNetDivV_1_3 { get; set; }
        public bool m_bNetDivV_1_2 { get; set; }
        public bool m_bNetDivV_2_3 { get; set; }
        public bool m_bNetDivV_3_4 { get; set; }
        public bool m_bNetDivV_4_5 { get; set; }
        public bool m_bNetDivV_1 { get; set; }

        public bool m_bNetAllow2Panels { get; set; }
        public bool m_bNetLenTheoV { get; set; }
        public bool m_bNetLenTheoH { get; set; }
        public bool m_bNetHorPanel { get; set; }

        public double m_fNetCritPanels { get; set; }
        public double m_fNetCritWeight { get; set; }
        public double m_fNetCritThunks { get; set; }

        public int m_nLastPage { get; set; }

        /// <summary>
        /// A nested options object held by reference; this class never creates it, so it starts as
        /// null.
        /// </summary>
        public CRC_ShapesOptData m_pShapesOpt { get; set; }

        public override CRC_Data getTreeData(CRC_CfgData treeData)
        {
            if (treeData != null)
            {
                if (treeData.WALLData != null)
                    return treeData.WALLData.DetailingOptions;
                return null;
            }
            return null;
        }

        /// <summary>
        /// This follows the calculation class: it creates the Wall section if it is missing,
        /// overwrites DetailingOptions with this instance and leaves the CalculationOptions slot
        /// untouched.
        /// </summary>
        public override bool setTreeData(CRC_CfgData treeData)
        {
            if (treeData != null)
            {
                if (treeData.WALLData == null)
                    treeData.WALLData = new CRC_WALL_Data();
                treeData.WALLData.DetailingOptions = this;
                return true;
            }
            return false;
        }

        public override ModuleType GetModuleType()
        {
            return ModuleType.Wall;
        }

        public override OptionType GetOptionType()
        {
            return OptionType.Detailing;
        }
    }
}
