/*
 * Drawing options shared across modules: template mappings, unit labels with coefficients,
 * labelling and scaling switches, widths, table switches and numbering settings. Unlike the module
 * option classes, it sits directly in the tree's DrawingData slot with no intermediate container.
 * It reports ModuleType.Unknown with OptionType.Drawing.
 */
using System;
using System.Collections.Generic;

namespace prinorelNet {
	[Serializable]
	public class CRC_DrawingOptData : CRC_Data {

		public short _creationMode { get; set; }
		/// <summary>
		/// Both template lists start null and are plain lists, so duplicate or conflicting Module
		/// entries are not prevented.
		/// </summary>
		public List<ModuleTemplateData> _mapMod2Templ { get; set; }
		public List<ModuleTemplateData> _mapMod2TemplOpt { get; set; }
		public bool _bCantileverSeparately { get; set; }
		public double _dPlainConcreteH { get; set; }
		public short _units { get; set; }
		/// <summary>
		/// Each unit string is declared next to its own double coefficient; the class does not
		/// derive one from the other.
		/// </summary>
		public string _unit1 { get; set; }
		public double _Coef_1 { get; set; }
		public string _unit2 { get; set; }
		public double _Coef_2 { get; set; }
		public bool _bBarNumber { get; set; }
		public bool _bBarNumberAndDiameter { get; set; }
		public bool _bBarLength { get; set; }
		public bool _bBarSpacing { get; set; }
		public bool _bBarSectDesc { get; set; }
		public short _netsNumbering { get; set; }
		public short _barStraWayOfDrawing { get; set; }
		public short _columnBeam { get; set; }
		public bool _bSectionsToLeft { get; set; }
		public bool _bScaleAllPages { get; set; }
		public bool _bScaleUser { get; set; }
		public bool _bFitEle { get; set; }
		public bool _bFitSec { get; set; }
		public double _dScaleEle { get; set; }
		public double _dScaleSec { get; set; }
		public bool _bScaleElevAndSect { get; set; }
		public bool _bScaleBothDir { get; set; }

		/// <summary>
		/// Starts null; its length is not tied to any other member.
		/// </summary>
		public List<double> _Widths { get; set; }

		public bool _bTableBarNo { get; set; }
		public bool _bTableShapeCode { get; set; }
		public bool _bTableShape { get; set; }
		public bool _bTableSteelType { get; set; }
		public bool _bTableNumberOfItems { get; set; }
		public bool _bLockInCaseOfErrors { get; set; }
		public short _showStirrups { get; set; }

        public string _diamRibbedDesc { get; set; }
        public string _diamPlainDesc { get; set; }

        public bool m_bUseGlobalNumbering { get; set; }

        /// <summary>
        /// A 64-bit unsigned value, so it holds 0 through 2^64-1 and cannot be negative.
        /// </summary>
        public ulong m_dwNumberingPattern { get; set; }
        public string fileName { get; set; }

        #region CRC_Data implementation
        public override CRC_Data getTreeData(CRC_CfgData treeData)
		{
			return treeData != null ? treeData.DrawingData : null;
		}

		/// <summary>
		/// Replaces the tree's current drawing options and returns true, unless the tree is null,
		/// in which case nothing changes.
		/// </summary>
		public override bool setTreeData(CRC_CfgData treeData)
		{
			if (treeData != null)
			{
				treeData.DrawingData = this;
				return true;
			}
			return false;
		}

		public override Serialization.ModuleType GetModuleType()
		{
			return Serialization.ModuleType.Unknown;
		}

		public override Serialization.OptionType GetOptionType()
		{
			return Serialization.OptionType.Drawing;
		}
		#endregion
	}
}
