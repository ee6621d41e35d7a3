/*
 * Column detailing options: bar-layer limits, bar sizes, tie choices, shape codes, a flag-pattern
 * object and additional bar preferences, attached to the configuration tree under
 * CLData.DetailingOptions. setTreeData creates CLData when it is missing and overwrites any
 * earlier detailing options there. getTreeData returns whatever instance the slot holds, or null
 * if the tree or CLData is missing. The class reports itself as a Column detailing option, which
 * sets it apart from the calculation and slender siblings that share the same CLData container.
 */
using System;

namespace prinorelNet {
    [Serializable]
    public class CRC_CL_DetOptData : CRC_Data {
		public short _OptPtrn { get; set; }
		public short _DetPage { get; set; }

		// bars in layer
		public bool _Bael91 { get; set; }
		/// <summary>
		/// Nothing here keeps each minimum at or below its maximum; this class accepts any pair of
		/// values.
		/// </summary>
		public short _MinBarsInLayerX { get; set; }
		public short _MaxBarsInLayerX { get; set; }
		public short _MinBarsInLayerY { get; set; }
		public short _MaxBarsInLayerY { get; set; }
		public short _MinBarsOnCircle { get; set; }
		public bool _GlueTwoLayers { get; set; }
		public double _MaxBarsDist { get; set; }
		public double _MinClearSpc { get; set; }
		/// <summary>
		/// These three are int while the bar counts above are short, so copying a value from here
		/// into those fields needs an explicit narrowing cast.
		/// </summary>
		public int _BarArrangementByNumbers { get; set; }
		public int _BarNumbersBSide { get; set; }
		public int _BarNumbersHSide { get; set; }

		// bar sizes
		public double _BarDiamT { get; set; }
		public double _BarDiamDowel { get; set; }
		public double _MinBarsDiam { get; set; }

		// ties
		public bool _TiesToBeam { get; set; }
		public double _ThickBarLim { get; set; }
		public double _MaxDistNoTie { get; set; }
		public short _MaxBarsByTie { get; set; }
        public bool m_bTieCnstrBars { get; set; }
        public bool _TieDowelBars { get; set; }
		public bool _TieAllMainBars { get; set; }
		public bool _UseDmndLink { get; set; }
		public bool _UseStrpLinks { get; set; }
		public bool _UseMultStrpLinks { get; set; }
		public bool _UseShackles { get; set; }
		public bool _UsePinLinks { get; set; }
		public double _LrMaxSpacing { get; set; }
		public double _LrReducSpacing { get; set; }

		public double _FrstLayerPos { get; set; }
		public double _MinSpanBtmZone { get; set; }
		public double _MinSpanTopZone { get; set; }

		// чертежные характеристики
		public short _BarShapeCode { get; set; }
		public short _BarRot { get; set; }
		public short _DowelBarShapeCode { get; set; }
		public short _DowelBarRot { get; set; }
		public short _StrpCode { get; set; }
		public short _DiamCode { get; set; }
		public short _OpenStrpCode { get; set; }
		public short _PinCode { get; set; }
		public short _ShackleCode { get; set; }
		public short _DblStrpCode { get; set; }
		public short _ExtStrpCode { get; set; }
		public short _CircStrpCode { get; set; }
		public short _Circ2StrpCode { get; set; }
		public short _Circ4StrpCode { get; set; }
		public short _PolyStrpCode { get; set; }

		/// <summary>
		/// Starts null, so readers must test it before touching any of its eight pattern lists.
		/// </summary>
		public CL_DetPatData _Pat { get; set; }
		public double _ConsLen { get; set; }
		public double m_fConsDiamPref { get; set; }
		public double m_fConsHt { get; set; }

		// main bars details
		public double _HookLen { get; set; }
		public int _ConsLenDiam { get; set; }
		public int _HookLenDiam { get; set; }

		// dowel
		public bool m_bConsDiamMain { get; set; }

        /// <summary>
        /// A signed 16-bit value and an unsigned 32-bit one sit side by side; neither is derived
        /// from the other here.
        /// </summary>
        public short m_eDowelBars { get; set; }
        public uint m_unDowelBarsType { get; set; }

        public string _fileName { get; set; }
		#region Additional parameters
		// includes edge and main bars
		public double m_fPrefBarsDiamEdge { get; set; }
		public double m_fPrefBarsDiamMain { get; set; }
		public short m_nMaxLayersEdge { get; set; }
		public short m_nMaxLayersMain { get; set; }
		public bool m_bSingleDiam { get; set; }

		public bool m_bConstBars { get; set; }

		public short m_eBendBars { get; set; }
		public double m_fBendBarsL { get; set; }
		public double m_fBendBarsDv { get; set; }
		public double m_fBendBarsDh { get; set; }

		public bool m_bUseShacker { get; set; }
        #endregion

        /// <summary>
        /// Starts null like the other reference members; CRC_SF_DetOptData declares a member of the
        /// same type and name.
        /// </summary>
        public CRC_ShapesOptData  m_pShapesOpt { get; set; }

        #region CRC_Data implementation
        public override CRC_Data getTreeData(CRC_CfgData treeData)
        {
            return treeData != null ? treeData.CLData != null ? treeData.CLData.DetailingOptions : null : null;
        }

		/// <summary>
		/// Returns false only for a null tree; otherwise it succeeds, replacing any previous column
		/// detailing options and leaving the sibling slots of CLData untouched.
		/// </summary>
		public override bool setTreeData(CRC_CfgData treeData)
        {
            if (treeData != null)
            {
                if (treeData.CLData == null)
                    treeData.CLData = new CRC_CL_Data();
                treeData.CLData.DetailingOptions = this;
                return true;
            }
            return false;
        }

		public override Serialization.ModuleType GetModuleType()
		{
			return Serialization.ModuleType.Column;
		}

		public override Serialization.OptionType GetOptionType()
		{
			return Serialization.OptionType.Detailing;
		}
		#endregion 
    } 
}
