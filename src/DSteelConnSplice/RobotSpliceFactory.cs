/*
 * Moves a steel splice joint's settings between a Robot project and the extension's Data object,
 * in both directions. Load reads the active steel-joint code and the project's current connection
 * and its info. ReadData then copies the bar sections, general flags, five plates, six bolt sets
 * and welds into Data through the SetData overloads, converting lengths to base units. WriteData
 * pushes Data back through the GetData overloads, converting lengths to interface units, and then
 * calls SetToRobot. The fields m_JointSplice and m_JointInfo are the shared state: many methods
 * return false or do nothing while they are null, and the selection overrides replace them.
 * Create, Run and Reload attach the extension's GenerateError to FactoryErrors only while their
 * work runs.
 */
using System;
using System.IO;
using System.Text;
using Autodesk.REX.Framework;
using RobotOM;
using REX.Common;
using REX.Common.Robot;
using REX.Common.Robot.Tools;
using REX.Common.Steel.Connections;
using REX.DSteelConnSplice.Properties;
using REX.Common.Robot.Layout;

namespace REX.DSteelConnSplice
{
	/// <summary>
	/// Holds the Robot application handle and the splice being edited. The base factory supplies
	/// ThisExtension, ThisData and ThisMainExtension, which are used throughout.
	/// </summary>
	class RobotSpliceFactory : REXConnectionBaseFactory<Data, Extension>
	{
		public enum TypeSec { I, R };
		/// <summary>
		/// Subscribers receive an error text and its level. Create, Run and Reload subscribe the
		/// extension's GenerateError for as long as they run.
		/// </summary>
		public delegate void FacotryEventHandler(string descError, REXErrorLevel level);
		public event FacotryEventHandler FactoryErrors;
		/// <summary>
		/// Raises FactoryErrors. When nothing is subscribed, the null check drops the message
		/// instead of throwing.
		/// </summary>
		public void AddError(string text, REXErrorLevel level)
		{
			if(FactoryErrors != null) FactoryErrors(text, level);
		}

		#region Fields
		/// <summary>
		/// Set in the constructor from the extension's Robot wrapper and replaceable through
		/// SetApplication. Every project access in this class goes through it.
		/// </summary>
		public RobotApplication m_RobotApp;
		/// <summary>
		/// Mirrors the splice subtype from the last Load that found a splice. It is left unchanged
		/// when the subtype is neither beam-to-beam nor column-to-column.
		/// </summary>
		private Data.GeneralParams.SubType m_SubType;
		/// <summary>
		/// True only while WriteData is inside SetToRobot. A RASS:Refresh command arriving while it
		/// is true is not handled, so no Reload runs in the middle of the write.
		/// </summary>
		private bool m_SetToRobotFlag;
		/// <summary>
		/// Active steel-joint code number and name. Load reads them and ReadData copies them into
		/// Data.
		/// </summary>
		private REX.Common.Steel.Connections.JointCodeNumber m_CodeNumber;
		private string m_CodeName;

		/// <summary>
		/// The splice being edited and its connection info (node, elements, number, definition
		/// type). Both stay null until Load or a selection override fills them.
		/// </summary>
		private RJointSplice m_JointSplice;
		private RJointConnectionInfo m_JointInfo;

		/// <summary>
		/// Unit type used for every length conversion in the SetData and GetData overloads. The
		/// bolt slip factor and Ks use UT_NUMBER instead.
		/// </summary>
		public EUnitType enumUnits = EUnitType.UT_LENGTH;

		/// <summary>
		/// Robot exposes flags as integers. Writes use 1 and 0, while reads treat any value above 0
		/// as true.
		/// </summary>
		private const int TRUE = 1;
		private const int FALSE = 0;
		#endregion

		#region Constructor
		/// <summary>
		/// Takes the Robot application from the passed extension and calls Load at once. When
		/// construction ends, the code and joint fields reflect the project's current connection,
		/// or stay unset if it has none.
		/// </summary>
		public RobotSpliceFactory(REX.Common.REXExtension Extension)
			: base(Extension)
		{
			Extension tExt = (Extension)base.ThisExtension;
			m_RobotApp = Extension.Robot.RobotApplication as RobotApplication;
			Load();
		}
		#endregion

		#region Data Access Methods
		public string CodeName
		{
			get { return m_CodeName; }
		}
		public Data.GeneralParams.SubType SubType
		{
			get { return m_SubType; }
		}
		/// <summary>
		/// Exposes the loaded state read-only. JointSplice and JointInfo may be null when Load
		/// found no splice or no info.
		/// </summary>
		public RJointSplice JointSplice
		{
			get { return m_JointSplice; } 
		}
		public RJointConnectionInfo JointInfo
		{
			get { return m_JointInfo; }
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Initial load path: fills the available materials, converts the bolt name lists, then
		/// reads the joint into Data. LoadBolts must come before ReadData, because the bolt SetData
		/// searches the diam and cls arrays that LoadBolts prepares. Removing a new delegate with
		/// the same target and method unsubscribes the one added above, since delegate removal
		/// matches by equality.
		/// </summary>
		public void Create()
		{
			Extension tExt = (Extension)base.ThisExtension;
			FactoryErrors += new FacotryEventHandler(tExt.GenerateError);

			LoadDB();
			LoadBolts();
			ReadData();

			FactoryErrors -= new FacotryEventHandler(tExt.GenerateError);
		}
		public void CheckData()
		{
			Data tData = ((Extension)base.ThisExtension).ThisData;
		}
		/// <summary>
		/// Writes Data into the splice and sends it to Robot with on_run true. A joint picked in
		/// the geometry control can replace m_JointInfo, and the info is re-read from the project
		/// afterwards.
		/// </summary>
		public void Run()
		{
			Extension tExt = (Extension)base.ThisExtension;
			FactoryErrors += new FacotryEventHandler(tExt.GenerateError);

			WriteData(true);

			FactoryErrors -= new FacotryEventHandler(tExt.GenerateError);
		}
		/// <summary>
		/// Maps a Robot section shape code to a section family. Example: a value equal to
		/// I_BSST_TREC returns R. Any code outside the five listed cases, including integers
		/// outside the enumeration, falls through to I.
		/// </summary>
		public static TypeSec SpliceTypeSec(int shapeType)
		{
			switch ((IRobotBarSectionShapeType)shapeType)
			{
				case IRobotBarSectionShapeType.I_BSST_TRON:
				case IRobotBarSectionShapeType.I_BSST_TREC:
				case IRobotBarSectionShapeType.I_BSST_TCAR:
				case IRobotBarSectionShapeType.I_BSST_USER_TUBE:
				case IRobotBarSectionShapeType.I_BSST_USER_RECT: return RobotSpliceFactory.TypeSec.R;
			}
			return RobotSpliceFactory.TypeSec.I;
		}
		/// <summary>
		/// Re-reads the project's current joint into Data. ReadData runs only if Load succeeded,
		/// but layouts are refreshed either way. Unlike Create, it does not call LoadBolts, so the
		/// bolt name arrays prepared earlier are the ones searched.
		/// </summary>
		public bool Reload()
		{
			Extension tExt = (Extension)base.ThisExtension;
			FactoryErrors += new FacotryEventHandler(tExt.GenerateError);

			bool ok = Load();
			if(ok) ok = ReadData();
			tExt.SetVisibleLayouts();

			FactoryErrors -= new FacotryEventHandler(tExt.GenerateError);
			return ok;
		}
		/// <summary>
		/// Runs Converter.Convert from the splice's bolt diameter-name and class vectors into each
		/// bolt entry's diam and cls arrays. The SetData and GetData overloads then index these
		/// arrays by diam_idx and cls_idx. Returns false without touching Data when no splice is
		/// loaded.
		/// </summary>
		public bool LoadBolts()
		{
			Data tData = ((Extension)base.ThisExtension).ThisData;
			if (m_JointSplice == null) return false;

			foreach(Data.BoltsParams par in tData.Bolts)
			{
				Converter.Convert(m_JointSplice.BoltsDimensionNamesVector, ref par.diam);
				Converter.Convert(m_JointSplice.BoltsClassVector, ref par.cls);
			}
			return true;
		}
		#endregion

		#region Data Control Methods
		/// <summary>
		/// Copies the splice's general settings from Robot into Data. An unknown subtype shares the
		/// default label and so becomes beam2beam. isFromStructure reads m_JointInfo, so that field
		/// must be set before this runs.
		/// </summary>
		private void SetData(ref Data.GeneralParams par, RJointSplice jointSplice)
		{
			REXUnits thisUnits = base.ThisExtension.Units;

			switch (jointSplice.SubType)
			{
				case IRJointSpliceType.JST_BEAM_2_BEAM:
				default:
					par.subType = Data.GeneralParams.SubType.beam2beam; break;
				case IRJointSpliceType.JST_COLUMN_2_COLUMN:
					par.subType = Data.GeneralParams.SubType.column2column; break;
			}
			// True for every definition type other than JCDT_DEF_POSITION.
			par.isFromStructure = (m_JointInfo.DefType != IRJointConnectionDefType.JCDT_DEF_POSITION);
			par.symmetrical = (jointSplice.Symmetrical > 0);
			par.alignUpperBarsEdge = (jointSplice.AlignUpperBarsEdge > 0);
			par.theSameMaterialForAllComponents = (jointSplice.TheSameMaterialForAllComponents > 0);
			par.theSameSettingsForAllBolts = (jointSplice.TheSameSettingsForAllBolts > 0);
			par.theSameThicknessForWebWelds = (jointSplice.TheSameThicknessForFlangeWelds > 0);
			par.theSameThicknessForFlangeWelds = (jointSplice.TheSameThicknessForWebWelds > 0);
			// Base converts a Robot value in enumUnits to base units. GetData applies Interface
			// with the same unit, factor and interface type when writing back.
			par.distanceBetweenBarsEdge = thisUnits.Base(jointSplice.DistanceBetweenBarsEdge, enumUnits, 1, REXInterfaceType.CODES);
			par.distanceFromBarAxis = thisUnits.Base(jointSplice.DistanceFromBarAxis, enumUnits, 1, REXInterfaceType.CODES);

			// Each of the six plate sets is mapped on its own. A joint type other than BOLTED or
			// WELDED leaves the matching Data field as it was.
			switch (jointSplice.get_PlateJointType(IRJointSplicePlatesSetType.JSPST_PRIMARY_WEB_SET))
			{
				case IRJointSplicePlateJointType.JSPJT_BOLTED: par.primaryWebJointType = Data.GeneralParams.JointType.Bolted; break;
				case IRJointSplicePlateJointType.JSPJT_WELDED: par.primaryWebJointType = Data.GeneralParams.JointType.Welded; break;
			}
			switch (jointSplice.get_PlateJointType(IRJointSplicePlatesSetType.JSPST_SECONDARY_WEB_SET))
			{
				case IRJointSplicePlateJointType.JSPJT_BOLTED: par.secondaryWebJointType = Data.GeneralParams.JointType.Bolted; break;
				case IRJointSplicePlateJointType.JSPJT_WELDED: par.secondaryWebJointType = Data.GeneralParams.JointType.Welded; break;
			}
			switch (jointSplice.get_PlateJointType(IRJointSplicePlatesSetType.JSPST_PRIMARY_LOWER_FLANGE_SET))
			{
				case IRJointSplicePlateJointType.JSPJT_BOLTED: par.primaryLowerFlangeJointType = Data.GeneralParams.JointType.Bolted; break;
				case IRJointSplicePlateJointType.JSPJT_WELDED: par.primaryLowerFlangeJointType = Data.GeneralParams.JointType.Welded; break;
			}
			switch (jointSplice.get_PlateJointType(IRJointSplicePlatesSetType.JSPST_SECONDARY_LOWER_FLANGE_SET))
			{
				case IRJointSplicePlateJointType.JSPJT_BOLTED: par.secondaryLowerFlangeJointType = Data.GeneralParams.JointType.Bolted; break;
				case IRJointSplicePlateJointType.JSPJT_WELDED: par.secondaryLowerFlangeJointType = Data.GeneralParams.JointType.Welded; break;
			}
			switch (jointSplice.get_PlateJointType(IRJointSplicePlatesSetType.JSPST_PRIMARY_UPPER_FLANGE_SET))
			{
				case IRJointSplicePlateJointType.JSPJT_BOLTED: par.primaryUpperFlangeJointType = Data.GeneralParams.JointType.Bolted; break;
				case IRJointSplicePlateJointType.JSPJT_WELDED: par.primaryUpperFlangeJointType = Data.GeneralParams.JointType.Welded; break;
			}
			switch (jointSplice.get_PlateJointType(IRJointSplicePlatesSetType.JSPST_SECONDARY_UPPER_FLANGE_SET))
			{
				case IRJointSplicePlateJointType.JSPJT_BOLTED: par.secondaryUpperFlangeJointType = Data.GeneralParams.JointType.Bolted; break;
				case IRJointSplicePlateJointType.JSPJT_WELDED: par.secondaryUpperFlangeJointType = Data.GeneralParams.JointType.Welded; break;
			}
		}
		/// <summary>
		/// Writes Data's general settings onto the splice, the reverse of the general SetData.
		/// Subtype and isFromStructure are not written here; the subtype is set when a splice is
		/// created in CreateConnectionOnSelection.
		/// </summary>
		private void GetData(Data.GeneralParams par, RJointSplice jointSplice)
		{
			REXUnits thisUnits = base.ThisExtension.Units;

			jointSplice.Symmetrical = par.symmetrical ? TRUE : FALSE;
			jointSplice.AlignUpperBarsEdge = par.alignUpperBarsEdge ? TRUE : FALSE;
			jointSplice.TheSameMaterialForAllComponents = par.theSameMaterialForAllComponents ? TRUE : FALSE;
			jointSplice.TheSameSettingsForAllBolts = par.theSameSettingsForAllBolts ? TRUE : FALSE;
			jointSplice.TheSameThicknessForFlangeWelds = par.theSameThicknessForWebWelds ? TRUE : FALSE;
			jointSplice.TheSameThicknessForWebWelds = par.theSameThicknessForFlangeWelds ? TRUE : FALSE;
			jointSplice.DistanceBetweenBarsEdge = thisUnits.Interface(par.distanceBetweenBarsEdge, enumUnits, 1, REXInterfaceType.CODES);
			jointSplice.DistanceFromBarAxis = thisUnits.Interface(par.distanceFromBarAxis, enumUnits, 1, REXInterfaceType.CODES);

			// A Data joint type that is neither Bolted nor Welded leaves that plate set's type on
			// the splice untouched. The same holds for the five switches that follow.
			switch (par.primaryWebJointType)
			{
				case Data.GeneralParams.JointType.Bolted:
					jointSplice.set_PlateJointType(IRJointSplicePlatesSetType.JSPST_PRIMARY_WEB_SET, IRJointSplicePlateJointType.JSPJT_BOLTED); break;
				case Data.GeneralParams.JointType.Welded:
					jointSplice.set_PlateJointType(IRJointSplicePlatesSetType.JSPST_PRIMARY_WEB_SET, IRJointSplicePlateJointType.JSPJT_WELDED); break;
			}
			switch (par.secondaryWebJointType)
			{
				case Data.GeneralParams.JointType.Bolted:
					jointSplice.set_PlateJointType(IRJointSplicePlatesSetType.JSPST_SECONDARY_WEB_SET, IRJointSplicePlateJointType.JSPJT_BOLTED); break;
				case Data.GeneralParams.JointType.Welded:
					jointSplice.set_PlateJointType(IRJointSplicePlatesSetType.JSPST_SECONDARY_WEB_SET, IRJointSplicePlateJointType.JSPJT_WELDED); break;
			}
			switch (par.primaryLowerFlangeJointType)
			{
				case Data.GeneralParams.JointType.Bolted:
					jointSplice.set_PlateJointType(IRJointSplicePlatesSetType.JSPST_PRIMARY_LOWER_FLANGE_SET, IRJointSplicePlateJointType.JSPJT_BOLTED); break;
				case Data.GeneralParams.JointType.Welded:
					jointSplice.set_PlateJointType(IRJointSplicePlatesSetType.JSPST_PRIMARY_LOWER_FLANGE_SET, IRJointSplicePlateJointType.JSPJT_WELDED); break;
			}
			switch (par.secondaryLowerFlangeJointType)
			{
				case Data.GeneralParams.JointType.Bolted:
					jointSplice.set_PlateJointType(IRJointSplicePlatesSetType.JSPST_SECONDARY_LOWER_FLANGE_SET, IRJointSplicePlateJointType.JSPJT_BOLTED); break;
				case Data.GeneralParams.JointType.Welded:
					jointSplice.set_PlateJointType(IRJointSplicePlatesSetType.JSPST_SECONDARY_LOWER_FLANGE_SET, IRJointSplicePlateJointType.JSPJT_WELDED); break;
			}
			switch (par.primaryUpperFlangeJointType)
			{
				case Data.GeneralParams.JointType.Bolted:
					jointSplice.set_PlateJointType(IRJointSplicePlatesSetType.JSPST_PRIMARY_UPPER_FLANGE_SET, IRJointSplicePlateJointType.JSPJT_BOLTED); break;
				case Data.GeneralParams.JointType.Welded:
					jointSplice.set_PlateJointType(IRJointSplicePlatesSetType.JSPST_PRIMARY_UPPER_FLANGE_SET, IRJointSplicePlateJointType.JSPJT_WELDED); break;
			}
			switch (par.secondaryUpperFlangeJointType)
			{
				case Data.GeneralParams.JointType.Bolted:
					jointSplice.set_PlateJointType(IRJointSplicePlatesSetType.JSPST_SECONDARY_UPPER_FLANGE_SET, IRJointSplicePlateJointType.JSPJT_BOLTED); break;
				case Data.GeneralParams.JointType.Welded:
					jointSplice.set_PlateJointType(IRJointSplicePlatesSetType.JSPST_SECONDARY_UPPER_FLANGE_SET, IRJointSplicePlateJointType.JSPJT_WELDED); break;
			}
		}

		/// <summary>
		/// Writes one plate's settings. The Data plate type picks the Robot plate type, and Web is
		/// also used for any unlisted value. Data's left and right distances go to Robot's
		/// secondary and primary bar edge distances, and all lengths are converted to interface
		/// units.
		/// </summary>
		private void GetData(Data.PlateParams par, RJointSplicePlate jointSplicePlate)
		{
			REXUnits thisUnits = base.ThisExtension.Units;

			switch (par.plateType)
			{
				case Data.PlateParams.PlateType.Web:
				default: jointSplicePlate.Type = IRJointSplicePlateType.JSPT_WEB; break;
				case Data.PlateParams.PlateType.UpperFlangeExternal: jointSplicePlate.Type = IRJointSplicePlateType.JSPT_UPPER_FLANGE_EXTERNAL; break;
				case Data.PlateParams.PlateType.UpperFlangeInternal: jointSplicePlate.Type = IRJointSplicePlateType.JSPT_UPPER_FLANGE_INTERNAL; break;
				case Data.PlateParams.PlateType.LowerFlangeExternal: jointSplicePlate.Type = IRJointSplicePlateType.JSPT_LOWER_FLANGE_EXTERNAL; break;
				case Data.PlateParams.PlateType.LowerFlangeInternal: jointSplicePlate.Type = IRJointSplicePlateType.JSPT_LOWER_FLANGE_INTERNAL; break;
			}
			jointSplicePlate.Exist = (par.exist ? TRUE : FALSE);
			jointSplicePlate.Center = (par.center ? TRUE : FALSE);
			jointSplicePlate.OneSided = (par.oneSided ? TRUE : FALSE);
			jointSplicePlate.Length = thisUnits.Interface(par.length, enumUnits, 1, REXInterfaceType.CODES);
			jointSplicePlate.Width = thisUnits.Interface(par.width, enumUnits, 1, REXInterfaceType.CODES);
			jointSplicePlate.Thick = thisUnits.Interface(par.thick, enumUnits, 1, REXInterfaceType.CODES);
			jointSplicePlate.DistanceFromEdgeOrPrimaryBarAxis = thisUnits.Interface(par.distanceFromEdgeOrRightBarAxis, enumUnits, 1, REXInterfaceType.CODES);
			jointSplicePlate.DistanceFromSecondaryBarEdge = thisUnits.Interface(par.distanceFromLeftBarEdge, enumUnits, 1, REXInterfaceType.CODES);
			jointSplicePlate.DistanceFromPrimaryBarEdge = thisUnits.Interface(par.distanceFromRightBarEdge, enumUnits, 1, REXInterfaceType.CODES);
			jointSplicePlate.Material = par.materialName;
		}
		/// <summary>
		/// Reverse of the plate GetData. Any unrecognized Robot plate type reads as Web, flags are
		/// true when above zero, and lengths are converted to base units.
		/// </summary>
		private void SetData(ref Data.PlateParams par, RJointSplicePlate jointSplicePlate)
		{
			REXUnits thisUnits = base.ThisExtension.Units;

			switch (jointSplicePlate.Type)
			{
				case IRJointSplicePlateType.JSPT_WEB:
				default: par.plateType = Data.PlateParams.PlateType.Web; break;
				case IRJointSplicePlateType.JSPT_UPPER_FLANGE_EXTERNAL: par.plateType = Data.PlateParams.PlateType.UpperFlangeExternal; break;
				case IRJointSplicePlateType.JSPT_UPPER_FLANGE_INTERNAL: par.plateType = Data.PlateParams.PlateType.UpperFlangeInternal; break;
				case IRJointSplicePlateType.JSPT_LOWER_FLANGE_EXTERNAL: par.plateType = Data.PlateParams.PlateType.LowerFlangeExternal; break;
				case IRJointSplicePlateType.JSPT_LOWER_FLANGE_INTERNAL: par.plateType = Data.PlateParams.PlateType.LowerFlangeInternal; break;
			}
			par.exist = (jointSplicePlate.Exist > 0);
			par.center = (jointSplicePlate.Center > 0);
			par.oneSided = (jointSplicePlate.OneSided > 0);
			par.length = thisUnits.Base(jointSplicePlate.Length, enumUnits, 1, REXInterfaceType.CODES);
			par.width = thisUnits.Base(jointSplicePlate.Width, enumUnits, 1, REXInterfaceType.CODES);
			par.thick = thisUnits.Base(jointSplicePlate.Thick, enumUnits, 1, REXInterfaceType.CODES);
			par.distanceFromEdgeOrRightBarAxis = thisUnits.Base(jointSplicePlate.DistanceFromEdgeOrPrimaryBarAxis, enumUnits, 1, REXInterfaceType.CODES);
			par.distanceFromLeftBarEdge = thisUnits.Base(jointSplicePlate.DistanceFromSecondaryBarEdge, enumUnits, 1, REXInterfaceType.CODES);
			par.distanceFromRightBarEdge = thisUnits.Base(jointSplicePlate.DistanceFromPrimaryBarEdge, enumUnits, 1, REXInterfaceType.CODES);
			par.materialName = jointSplicePlate.Material;
		}

		/// <summary>
		/// Writes one bolt set. Diameter and class names are written only when their index lies
		/// inside the name arrays. An index of -1, which SetData leaves when the Robot name was not
		/// found, therefore keeps the splice's current name. Example: diam_idx 2 with a three-entry
		/// diam array writes diam[2], while diam_idx 3 writes nothing.
		/// </summary>
		private void GetData(Data.BoltsParams par, RJointSpliceBolts jointSpliceBolts)
		{
			REXUnits thisUnits = base.ThisExtension.Units;

			switch (par.boltsSetType)
			{
				case Data.BoltsParams.BoltsSetType.BoltsWebLeft: jointSpliceBolts.SetType = IRJointSpliceBoltsSetType.JSBST_WEB_LEFT; break;
				case Data.BoltsParams.BoltsSetType.BoltsWebRight: jointSpliceBolts.SetType = IRJointSpliceBoltsSetType.JSBST_WEB_RIGHT; break;
				case Data.BoltsParams.BoltsSetType.BoltsUpperFlangeLeft: jointSpliceBolts.SetType = IRJointSpliceBoltsSetType.JSBST_UPPER_FLANGE_LEFT; break;
				case Data.BoltsParams.BoltsSetType.BoltsUpperFlangeRight: jointSpliceBolts.SetType = IRJointSpliceBoltsSetType.JSBST_UPPER_FLANGE_RIGHT; break;
				case Data.BoltsParams.BoltsSetType.BoltsLowerFlangeLeft: jointSpliceBolts.SetType = IRJointSpliceBoltsSetType.JSBST_LOWER_FLANGE_LEFT; break;
				case Data.BoltsParams.BoltsSetType.BoltsLowerFlangeRight: jointSpliceBolts.SetType = IRJointSpliceBoltsSetType.JSBST_LOWER_FLANGE_RIGHT; break;
			}

			if(par.diam_idx >= 0 && par.diam_idx < par.diam.Length) jointSpliceBolts.DiameterName = par.diam[par.diam_idx];
			if(par.cls_idx >= 0 && par.cls_idx < par.cls.Length) jointSpliceBolts.ClassName = par.cls[par.cls_idx];

			switch (par.shearPortion)
			{
				case Data.BoltsParams.ShearPortionType.Unthreaded: jointSpliceBolts.ShearPortion = IRJointBoltShearPortion.BSP_UNTHREADED; break;
				case Data.BoltsParams.ShearPortionType.Threaded: jointSpliceBolts.ShearPortion = IRJointBoltShearPortion.BSP_THREADED; break;
			}

			// Data keeps the category as a letter. Any character other than 'A', 'B' or 'C' leaves
			// the splice's category unchanged.
			switch (par.category)
			{
				case 'A': jointSpliceBolts.ConnectionCategory = IRJointSpliceBoltsConnectionCategory.JSBCC_A; break;
				case 'B': jointSpliceBolts.ConnectionCategory = IRJointSpliceBoltsConnectionCategory.JSBCC_B; break;
				case 'C': jointSpliceBolts.ConnectionCategory = IRJointSpliceBoltsConnectionCategory.JSBCC_C; break;
			}
			
			// Slip factor and Ks are plain numbers, so they pass through UT_NUMBER rather than the
			// length unit.
			jointSpliceBolts.SlipFactor = thisUnits.Interface(par.mi, EUnitType.UT_NUMBER, 1, REXInterfaceType.CODES);
			jointSpliceBolts.Ks = thisUnits.Interface(par.ks, EUnitType.UT_NUMBER, 1, REXInterfaceType.CODES);
			
			jointSpliceBolts.Center = (par.center ? TRUE : FALSE);
			// Rows and columns are counts and are copied without conversion.
			jointSpliceBolts.Rows = par.rows;
			jointSpliceBolts.Cols = par.cols;
			jointSpliceBolts.DistanceFromHorizontalEdge = thisUnits.Interface(par.height1, enumUnits, 1, REXInterfaceType.CODES);
			jointSpliceBolts.DistanceFromVerticalEdge = thisUnits.Interface(par.width1, enumUnits, 1, REXInterfaceType.CODES);
			jointSpliceBolts.SpacingH = thisUnits.Interface(par.spacingH, enumUnits, 1, REXInterfaceType.CODES);
			jointSpliceBolts.SpacingV = thisUnits.Interface(par.spacingV, enumUnits, 1, REXInterfaceType.CODES);
		}
		/// <summary>
		/// Reads one bolt set into Data. The numeric diameter is converted to base units. The
		/// diameter and class names are matched by exact string comparison against the arrays
		/// LoadBolts prepared, and the first match sets both the index and the selected name.
		/// </summary>
		private void SetData(ref Data.BoltsParams par, RJointSpliceBolts jointSpliceBolts)
		{
			REXUnits thisUnits = base.ThisExtension.Units;

			switch (jointSpliceBolts.SetType)
			{
				case IRJointSpliceBoltsSetType.JSBST_WEB_LEFT: par.boltsSetType = Data.BoltsParams.BoltsSetType.BoltsWebLeft; break;
				case IRJointSpliceBoltsSetType.JSBST_WEB_RIGHT: par.boltsSetType = Data.BoltsParams.BoltsSetType.BoltsWebRight; break;
				case IRJointSpliceBoltsSetType.JSBST_UPPER_FLANGE_LEFT: par.boltsSetType = Data.BoltsParams.BoltsSetType.BoltsUpperFlangeLeft; break;
				case IRJointSpliceBoltsSetType.JSBST_UPPER_FLANGE_RIGHT: par.boltsSetType = Data.BoltsParams.BoltsSetType.BoltsUpperFlangeRight; break;
				case IRJointSpliceBoltsSetType.JSBST_LOWER_FLANGE_LEFT: par.boltsSetType = Data.BoltsParams.BoltsSetType.BoltsLowerFlangeLeft; break;
				case IRJointSpliceBoltsSetType.JSBST_LOWER_FLANGE_RIGHT: par.boltsSetType = Data.BoltsParams.BoltsSetType.BoltsLowerFlangeRight; break;
			}
			par.diameter = thisUnits.Base(jointSpliceBolts.Diameter, enumUnits, 1, REXInterfaceType.CODES);
			// -1 marks a name that is not in the list, and in that case diam_selected keeps its
			// previous value. Example: with diam {"x","y"} and a Robot name "y", diam_idx becomes
			// 1 and diam_selected becomes "y".
			par.diam_idx = -1;
			for(int i = 0; i < par.diam.Length; i++)
				if(par.diam[i] == jointSpliceBolts.DiameterName)
				{
					par.diam_idx = i;
					par.diam_selected = jointSpliceBolts.DiameterName;
					break;
				}
			// Same lookup for the bolt class: -1 when no entry equals ClassName, and cls_selected
			// then keeps its previous value.
			par.cls_idx = -1;
			for (int i = 0; i < par.cls.Length; i++)
				if (par.cls[i] == jointSpliceBolts.ClassName)
				{
					par.cls_idx = i;
					par.cls_selected = jointSpliceBolts.ClassName;
					break;
				}
			// An unrecognized shear portion or category from Robot leaves the matching Data field
			// as it was.
			switch (jointSpliceBolts.ShearPortion)
			{
				case IRJointBoltShearPortion.BSP_THREADED: par.shearPortion = Data.BoltsParams.ShearPortionType.Threaded; break;
				case IRJointBoltShearPortion.BSP_UNTHREADED: par.shearPortion = Data.BoltsParams.ShearPortionType.Unthreaded; break;
			}
			switch (jointSpliceBolts.ConnectionCategory)
			{
				case IRJointSpliceBoltsConnectionCategory.JSBCC_A: par.category = 'A'; break;
				case IRJointSpliceBoltsConnectionCategory.JSBCC_B: par.category = 'B'; break;
				case IRJointSpliceBoltsConnectionCategory.JSBCC_C: par.category = 'C'; break;
			}
			par.mi = thisUnits.Base(jointSpliceBolts.SlipFactor, EUnitType.UT_NUMBER, 1, REXInterfaceType.CODES);
			par.ks = thisUnits.Base(jointSpliceBolts.Ks, EUnitType.UT_NUMBER, 1, REXInterfaceType.CODES);
			par.center = (jointSpliceBolts.Center > 0);
			par.rows = jointSpliceBolts.Rows;
			par.cols = jointSpliceBolts.Cols;
			par.height1 = thisUnits.Base(jointSpliceBolts.DistanceFromHorizontalEdge, enumUnits, 1, REXInterfaceType.CODES);
			par.width1 = thisUnits.Base(jointSpliceBolts.DistanceFromVerticalEdge, enumUnits, 1, REXInterfaceType.CODES);
			par.spacingH = thisUnits.Base(jointSpliceBolts.SpacingH, enumUnits, 1, REXInterfaceType.CODES);
			par.spacingV = thisUnits.Base(jointSpliceBolts.SpacingV, enumUnits, 1, REXInterfaceType.CODES);
		}

		/// <summary>
		/// Copies the ten weld thicknesses from Robot into Data. Robot's secondary side maps to
		/// Data's Left fields and the primary side to the Right fields.
		/// </summary>
		private void SetData(ref Data.WeldsParams par, RJointSpliceWelds jointSpliceWelds)
		{
			REXUnits thisUnits = base.ThisExtension.Units;
			par.webThicknessLeft = thisUnits.Base(jointSpliceWelds.WebThicknessSecondary, enumUnits, 1, REXInterfaceType.CODES);
			par.webThicknessRight = thisUnits.Base(jointSpliceWelds.WebThicknessPrimary, enumUnits, 1, REXInterfaceType.CODES);
			par.upperFlangeExternalThicknessLeft = thisUnits.Base(jointSpliceWelds.UpperFlangeExternalThicknessSecondary, enumUnits, 1, REXInterfaceType.CODES);
			par.upperFlangeExternalThicknessRight = thisUnits.Base(jointSpliceWelds.UpperFlangeExternalThicknessPrimary, enumUnits, 1, REXInterfaceType.CODES);
			par.upperFlangeInternalThicknessLeft = thisUnits.Base(jointSpliceWelds.UpperFlangeInternalThicknessSecondary, enumUnits, 1, REXInterfaceType.CODES);
			par.upperFlangeInternalThicknessRight = thisUnits.Base(jointSpliceWelds.UpperFlangeInternalThicknessPrimary, enumUnits, 1, REXInterfaceType.CODES);
			par.lowerFlangeExternalThicknessLeft = thisUnits.Base(jointSpliceWelds.LowerFlangeExternalThicknessSecondary, enumUnits, 1, REXInterfaceType.CODES);
			par.lowerFlangeExternalThicknessRight = thisUnits.Base(jointSpliceWelds.LowerFlangeExternalThicknessPrimary, enumUnits, 1, REXInterfaceType.CODES);
			par.lowerFlangeInternalThicknessLeft = thisUnits.Base(jointSpliceWelds.LowerFlangeInternalThicknessSecondary, enumUnits, 1, REXInterfaceType.CODES);
			par.lowerFlangeInternalThicknessRight = thisUnits.Base(jointSpliceWelds.LowerFlangeInternalThicknessPrimary, enumUnits, 1, REXInterfaceType.CODES);

		}
		/// <summary>
		/// Reverse of the weld SetData with the same pairing of Left with secondary and Right with
		/// primary, converting to interface units.
		/// </summary>
		private void GetData(Data.WeldsParams par, RJointSpliceWelds jointSpliceWelds)
		{
			REXUnits thisUnits = base.ThisExtension.Units;
			jointSpliceWelds.WebThicknessSecondary = thisUnits.Interface(par.webThicknessLeft, enumUnits, 1, REXInterfaceType.CODES);
			jointSpliceWelds.WebThicknessPrimary = thisUnits.Interface(par.webThicknessRight, enumUnits, 1, REXInterfaceType.CODES);
			jointSpliceWelds.UpperFlangeExternalThicknessSecondary = thisUnits.Interface(par.upperFlangeExternalThicknessLeft, enumUnits, 1, REXInterfaceType.CODES);
			jointSpliceWelds.UpperFlangeExternalThicknessPrimary = thisUnits.Interface(par.upperFlangeExternalThicknessRight, enumUnits, 1, REXInterfaceType.CODES);
			jointSpliceWelds.UpperFlangeInternalThicknessSecondary = thisUnits.Interface(par.upperFlangeInternalThicknessLeft, enumUnits, 1, REXInterfaceType.CODES);
			jointSpliceWelds.UpperFlangeInternalThicknessPrimary = thisUnits.Interface(par.upperFlangeInternalThicknessRight, enumUnits, 1, REXInterfaceType.CODES);
			jointSpliceWelds.LowerFlangeExternalThicknessSecondary = thisUnits.Interface(par.lowerFlangeExternalThicknessLeft, enumUnits, 1, REXInterfaceType.CODES);
			jointSpliceWelds.LowerFlangeExternalThicknessPrimary = thisUnits.Interface(par.lowerFlangeExternalThicknessRight, enumUnits, 1, REXInterfaceType.CODES);
			jointSpliceWelds.LowerFlangeInternalThicknessSecondary = thisUnits.Interface(par.lowerFlangeInternalThicknessLeft, enumUnits, 1, REXInterfaceType.CODES);
			jointSpliceWelds.LowerFlangeInternalThicknessPrimary = thisUnits.Interface(par.lowerFlangeInternalThicknessRight, enumUnits, 1, REXInterfaceType.CODES);
		}
		#endregion

		#region Properties Control Methods
		/// <summary>
		/// Reads the active steel-joint code, then the project's current connection info and
		/// connection. Returns false if either is null or the connection is not a splice; in those
		/// cases m_JointSplice keeps its previous value. m_JointInfo is overwritten by the GetInfo
		/// result even when that result is null.
		/// </summary>
		private bool Load()
		{
			// The integer code number is cast directly to JointCodeNumber, with no range check.
			m_CodeNumber = (REX.Common.Steel.Connections.JointCodeNumber)m_RobotApp.Project.Preferences.GetActiveCodeNumber(IRobotCodeType.I_CT_STEEL_JOINTS);
			m_CodeName = m_RobotApp.Project.Preferences.GetActiveCode(IRobotCodeType.I_CT_STEEL_JOINTS);

			m_JointInfo = m_RobotApp.Project.Connections.GetInfo();
			if (m_JointInfo == null)
				return false;

			RJointConnection Joint = m_RobotApp.Project.Connections.Get();
			if (Joint == null)
				return false;
			RJointSplice jointSplice = Joint as RJointSplice;
			if (jointSplice == null) return false;
			m_JointSplice = jointSplice;			
			
			switch(m_JointSplice.SubType)
			{
				case IRJointSpliceType.JST_BEAM_2_BEAM: m_SubType = Data.GeneralParams.SubType.beam2beam; break;
				case IRJointSpliceType.JST_COLUMN_2_COLUMN: m_SubType = Data.GeneralParams.SubType.column2column; break;
			}
			return true;
		}
		/// <summary>
		/// Fills Data from the loaded splice in fixed slot order. Plates 0 to 4 are web, upper
		/// flange external, upper flange internal, lower flange external and lower flange internal.
		/// Bolts 0 to 5 are web, upper flange and lower flange, each left then right. Data.Plates
		/// and Data.Bolts therefore need at least five and six entries. m_JointInfo must be set,
		/// because its Node and DefType are passed to ReadSectionData.
		/// </summary>
		private bool ReadData()
		{
			Extension tExt = (Extension)base.ThisExtension;
			Data tData = tExt.ThisData;

			if (m_JointSplice == null) return false;

			tData.code = m_CodeNumber;
			tData.CodeName = m_CodeName;

			RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_JointSplice.PrimaryProfile, ref tData.PrimaryBar.Section, m_RobotApp, tExt.Units, m_JointInfo.DefType);
			RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_JointSplice.SecondaryProfile, ref tData.SecondaryBar.Section, m_RobotApp, tExt.Units, m_JointInfo.DefType);

			SetData(ref tData.General, m_JointSplice);
			SetData(ref tData.Plates[0], m_JointSplice.get_Plate(IRJointSplicePlateType.JSPT_WEB));
			SetData(ref tData.Plates[1], m_JointSplice.get_Plate(IRJointSplicePlateType.JSPT_UPPER_FLANGE_EXTERNAL));
			SetData(ref tData.Plates[2], m_JointSplice.get_Plate(IRJointSplicePlateType.JSPT_UPPER_FLANGE_INTERNAL));
			SetData(ref tData.Plates[3], m_JointSplice.get_Plate(IRJointSplicePlateType.JSPT_LOWER_FLANGE_EXTERNAL));
			SetData(ref tData.Plates[4], m_JointSplice.get_Plate(IRJointSplicePlateType.JSPT_LOWER_FLANGE_INTERNAL));
			SetData(ref tData.Bolts[0], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.JSBST_WEB_LEFT));
			SetData(ref tData.Bolts[1], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.JSBST_WEB_RIGHT));
			SetData(ref tData.Bolts[2], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.JSBST_UPPER_FLANGE_LEFT));
			SetData(ref tData.Bolts[3], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.JSBST_UPPER_FLANGE_RIGHT));
			SetData(ref tData.Bolts[4], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.JSBST_LOWER_FLANGE_LEFT));
			SetData(ref tData.Bolts[5], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.JSBST_LOWER_FLANGE_RIGHT));
			// Reads Welds through the JointSplice property, which returns m_JointSplice.
			SetData(ref tData.Welds, JointSplice.Welds);
			return true;
		}
		/// <summary>
		/// Pushes Data into the splice in the same slot order ReadData uses, then sends it to Robot
		/// when connection info exists. Returns false only when no splice is loaded. Without joint
		/// info, the splice objects are updated but SetToRobot is not called.
		/// </summary>
		private bool WriteData(bool on_run)
		{
			Extension tExt = (Extension)base.ThisExtension;
			Data tData = tExt.ThisData;

			if (m_JointSplice == null) return false;

			// Bar materials are written only for joints defined by position. For other definition
			// types the profile materials stay as Robot has them.
			if(m_JointInfo != null && m_JointInfo.DefType == IRJointConnectionDefType.JCDT_DEF_POSITION)
			{
				m_JointSplice.PrimaryProfile.Material = tData.PrimaryBar.Section.materialName;
				m_JointSplice.SecondaryProfile.Material = tData.SecondaryBar.Section.materialName;
			}

			GetData(tData.General, m_JointSplice);
			GetData(tData.Plates[0], m_JointSplice.get_Plate(IRJointSplicePlateType.JSPT_WEB));
			GetData(tData.Plates[1], m_JointSplice.get_Plate(IRJointSplicePlateType.JSPT_UPPER_FLANGE_EXTERNAL));
			GetData(tData.Plates[2], m_JointSplice.get_Plate(IRJointSplicePlateType.JSPT_UPPER_FLANGE_INTERNAL));
			GetData(tData.Plates[3], m_JointSplice.get_Plate(IRJointSplicePlateType.JSPT_LOWER_FLANGE_EXTERNAL));
			GetData(tData.Plates[4], m_JointSplice.get_Plate(IRJointSplicePlateType.JSPT_LOWER_FLANGE_INTERNAL));
			GetData(tData.Bolts[0], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.JSBST_WEB_LEFT));
			GetData(tData.Bolts[1], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.JSBST_WEB_RIGHT));
			GetData(tData.Bolts[2], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.JSBST_UPPER_FLANGE_LEFT));
			GetData(tData.Bolts[3], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.JSBST_UPPER_FLANGE_RIGHT));
			GetData(tData.Bolts[4], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.JSBST_LOWER_FLANGE_LEFT));
			GetData(tData.Bolts[5], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.JSBST_LOWER_FLANGE_RIGHT));
			GetData(tData.Welds, JointSplice.Welds);

			if (m_JointInfo != null)
			{
				// On run, a joint chosen in the geometry control replaces the info that the splice
				// is sent with.
				if (on_run && tExt.m_ControlGeom.controlRobotJointNoName.WasChanged)
					m_JointInfo = tExt.m_ControlGeom.controlRobotJointNoName.JointInfo;
				// The flag brackets SetToRobot so that OnCommand skips RASS:Refresh during the
				// write.
				m_SetToRobotFlag = true;
				m_JointSplice.SetToRobot(m_JointInfo);
				m_SetToRobotFlag = false;
				// After a run, the info is re-read from the project's current connection.
				if (on_run) m_JointInfo = m_RobotApp.Project.Connections.GetInfo();
			}
			return true;
		}
		#endregion

		#region Control Layout Methods
		/// <summary>
		/// Gets the dialog position from RobotLayout with save false, storing it in Data.Location,
		/// then moves the main form there.
		/// </summary>
		public void LocateComponent()
		{
			RobotLayout.DialogLocation(m_RobotApp, ref base.ThisData.Location, false);
			ThisMainExtension.GetForm().Location = new System.Drawing.Point(base.ThisData.Location.X, base.ThisData.Location.Y);
		}
		#endregion

		#region Overriding
		public override void LoadDB()
		{
			// Loads Robot's steel materials into Data's available list before the base loading
			// runs.
			RobotDataManagers.LoadSteelMaterials(ref base.ThisData.availableMaterials, m_RobotApp);
			base.LoadDB();
		}
		
		/// <summary>
		/// Returns null when no splice or no joint info is loaded. Otherwise it returns the joint number; since
		/// on_run is false, that is the number held before the write.
		/// </summary>
		public override object Execute()
		{
			if (!WriteData(false) || m_JointInfo == null) return null;
			return m_JointInfo.Number;
		}
		/// <summary>
		/// Turns the stored info into a new selection-defined splice: number 0, splice type, a
		/// fixed name, and a new splice connection created in the project. SetSelection must
		/// already have run with elements true, because GetSpliceTypeOnSelection reads elements 1
		/// and 2. Bolt name arrays are converted before ReadData so that its name lookups have
		/// arrays to search.
		/// </summary>
		public override bool CreateConnectionOnSelection()
		{
			if (m_JointInfo == null) return false;
			m_JointInfo.Number = 0;
			m_JointInfo.DefType = IRJointConnectionDefType.JCDT_DEF_SELECTION;
			m_JointInfo.Type = IRJointConnectionType.JCT_SPLICE;
			m_JointInfo.Name = "Splice";
			RJointConnection jointSplice = m_RobotApp.Project.Connections.Create(IRJointConnectionType.JCT_SPLICE);
			if (jointSplice == null) return false;
			m_JointSplice = jointSplice as RJointSplice;
			if (m_JointSplice != null) 
			{
				IRJointSpliceType subtype = GetSpliceTypeOnSelection();
				m_JointSplice.SubType = subtype;
				LoadBolts();
				return ReadData();
			}
			return false;
		}

		/// <summary>
		/// Builds a new Data from ThisData and converts it with the main extension's content
		/// converter before returning it.
		/// </summary>
		public override Object GetConnectionData()
		{
			Data tData = new Data(ThisData);
			tData.ConvertContent2General(ThisMainExtension.ContentConverter);
			return tData;
		}
		/// <summary>
		/// Replaces the application. An object that is not a RobotApplication makes the as cast
		/// yield null, and m_RobotApp becomes null.
		/// </summary>
		public override void SetApplication(Object app)
		{
			m_RobotApp = app as RobotApplication;
		}
		/// <summary>
		/// Updates the main extension's data from the given Data, then converts the content back to
		/// context form. Returns false and changes nothing when the argument is not a Data.
		/// </summary>
		public override bool SetConnectionData(Object data)
		{
			Data tData = data as Data;
			if (tData != null)
			{
				ThisMainExtension.ThisData.ActualizeParameters(tData);
				ThisData.ConvertContent2Context(ThisMainExtension.ContentConverter);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Creates connection info on first use. With elements true, the node is cleared and the
		/// first two selection entries become the element list. Otherwise the first entry is taken
		/// as a connection number. Entries must be boxed ints, because they are unboxed by cast.
		/// </summary>
		public override void SetSelection(object[] selection, bool elements)
		{
			if (m_JointInfo == null) m_JointInfo = m_RobotApp.Project.Connections.CreateInfo();
			if (m_JointInfo == null) return;
			if (elements)
			{
				m_JointInfo.Node = 0;
				m_JointInfo.Elements.Clear();
				m_JointInfo.Elements.AddOne((int)selection[0]);
				m_JointInfo.Elements.AddOne((int)selection[1]);
			}
			else m_JointInfo.Number = (int)selection[0];
		}
		/// <summary>
		/// Returns elements 1 and 2 of the info, the same pair SetSelection adds. m_JointInfo must
		/// be set before this is called.
		/// </summary>
		public override object[] GetConnectionElements()
		{
			return new object[2] {m_JointInfo.Elements.Get(1), m_JointInfo.Elements.Get(2)};
		}

		/// <summary>
		/// Re-fetches the info and the connection by the stored number, which SetSelection sets
		/// when elements is false. If that number has no info, m_JointInfo becomes null. Only a
		/// splice connection is read into Data, after its bolt name arrays are converted.
		/// </summary>
		public override bool ReadConnectionFromSelection()
		{
			if (m_JointInfo == null) return false;
			m_JointInfo = m_RobotApp.Project.Connections.GetInfo(m_JointInfo.Number);
			if (m_JointInfo == null) return false;

			RJointConnection Joint = m_RobotApp.Project.Connections.Get(m_JointInfo.Number);
			if (Joint == null) return false;

			m_JointSplice = Joint as RJointSplice;
			if (m_JointSplice != null)
			{
				LoadBolts();
				return ReadData();
			}
			return false;
		}
		/// <summary>
		/// Deletes the connection whose number is in the stored info. Nothing happens when there is
		/// no info.
		/// </summary>
		public override void RemoveConnection()
		{
			if (m_JointInfo == null) return;
			m_RobotApp.Project.Connections.Delete(m_JointInfo.Number);
		}
		/// <summary>
		/// Drops the connection info so that the next SetSelection creates fresh info. The splice
		/// reference is kept.
		/// </summary>
		public override void Reset()
		{
			if (m_JointInfo == null) return;
			m_JointInfo = null;
		}

		/// <summary>
		/// Picks the subtype from the two selected elements. When both are bars that share any end
		/// node, the splice is beam-to-beam; otherwise it is column-to-column. Example: bar 1 from
		/// node 3 to 7 and bar 2 from node 7 to 9 share node 7, giving beam-to-beam, while nodes
		/// 3-7 and 8-9 give column-to-column. If either element is not an existing bar,
		/// beam-to-beam is returned.
		/// </summary>
		private IRJointSpliceType GetSpliceTypeOnSelection()
		{
			RobotStructure structure = m_RobotApp.Project.Structure;
			if(structure.Bars.Exist(m_JointInfo.Elements.Get(1)) != 0 && structure.Bars.Exist(m_JointInfo.Elements.Get(2)) != 0)
			{
				RobotBar bar1 = structure.Bars.Get(m_JointInfo.Elements.Get(1)) as RobotBar;
				RobotBar bar2 = structure.Bars.Get(m_JointInfo.Elements.Get(2)) as RobotBar;
				int bar1_start_node = bar1.StartNode;
				int bar1_end_node = bar1.EndNode;
				int bar2_start_node = bar2.StartNode;
				int bar2_end_node = bar2.EndNode;

				if(bar1_start_node == bar2_start_node || bar1_start_node == bar2_end_node ||
				   bar1_end_node == bar2_start_node || bar1_end_node == bar2_end_node)
				{
					return IRJointSpliceType.JST_BEAM_2_BEAM;
				}
				else return IRJointSpliceType.JST_COLUMN_2_COLUMN;
			}
			return IRJointSpliceType.JST_BEAM_2_BEAM;
		}
		#endregion

		#region Overriding Event Handlers
		public override void OnCreate()
		{
			Create();
		}
		public override void OnRun()
		{
			Run();
		}
		/// <summary>
		/// Runs CheckData, then asks the main extension to refresh its code-dependent data.
		/// </summary>
		public override void OnSetData()
		{
			CheckData();
			ThisMainExtension.SetCodeDependentData();
		}

		/// <summary>
		/// Answers availability queries and handles Robot's RASS general commands. For
		/// RC_GET_AVAILABILITY with the string UserInterface, ASD products allow the interface only
		/// in the ASDCreate or ASDModify run contexts, and the generic product only in an empty
		/// context. Any other product gets null. Every other path returns false.
		/// </summary>
		public override object OnCommand(ref REXCommand CommandStruct)
		{
			if (CommandStruct.Command == REXCommandType.RC_GET_AVAILABILITY)
			{
				// The type check comes before the cast, so a command object that is not a string
				// is skipped rather than cast.
				if (CommandStruct.CommandObject.GetType().Equals(typeof(String)) && (string)CommandStruct.CommandObject == "UserInterface")
				{
					if (ThisApplication.Context2.Product.Type == REXInterfaceType.ASD)
					{
						if (ThisMainExtension.ExtensionContext.Control.RunContext == "ASDCreate" ||
							ThisMainExtension.ExtensionContext.Control.RunContext == "ASDModify") return true;
						else return false;
					}
					else if (ThisApplication.Context2.Product.Type == REXInterfaceType.GENERIC)
					{
						if (ThisMainExtension.ExtensionContext.Control.RunContext == "") return true;
						else return false;
					}
					else return null;
				}
			}
			if (CommandStruct.Command == REXCommandType.RC_GENERAL_COMMAND)
			{
				// Refresh is ignored while WriteData is sending data to Robot. Otherwise it
				// reloads, then refreshes the image list by the symmetry flag, the dialogs and the
				// position.
				if (!m_SetToRobotFlag && (string)CommandStruct.CommandObject == "RASS:Refresh")
				{
					Reload();
					ThisMainExtension.MainControl().SetImageList(ThisData.General.symmetrical);
					ThisMainExtension.SetDialogs();
					LocateComponent();
				}
				else if ((string)CommandStruct.CommandObject == "RASS:UpdateParams")
				{
					Reload();
					ThisMainExtension.SetDialogs();
				}
				else if ((string)CommandStruct.CommandObject == "RASS:CodeChanged")
				{
					Reload();
					JointCodeNumber codeNumber = ThisMainExtension.CodeNumber;
					// After the reload, code-dependent dialogs, data and layout are rebuilt only
					// for the seven listed codes. Any other code returns false with only the
					// reload done.
					if (codeNumber != JointCodeNumber.SteelCodeAISC &&
						codeNumber != JointCodeNumber.SteelCodeEC3 && codeNumber != JointCodeNumber.SteelCodeCanadaCAN &&
						codeNumber != JointCodeNumber.SteelCodeBrazilABNT && codeNumber != JointCodeNumber.SteelCodeIndiaIS &&
						codeNumber != JointCodeNumber.SteelCodeEC3_NF && codeNumber != JointCodeNumber.SteelCodeAISC_ASD) return false;
					ThisMainExtension.CreateCodeDependentDialogs();
					ThisMainExtension.SetCodeDependentDialogs();
					ThisMainExtension.SetCodeDependentData();
					ThisMainExtension.CreateCodeDependentLayout();
				}
				else if ((string)CommandStruct.CommandObject == "RASS:MaterialsChanged")
				{
					// Reloads the materials into ThisData and refreshes the dialogs without
					// reading the joint again.
					RobotDataManagers.LoadSteelMaterials(ref ThisData.availableMaterials, m_RobotApp);
					ThisMainExtension.SetDialogs();
				}
				else if ((string)CommandStruct.CommandObject == "RASS:BoltsChanged") { }
				else if ((string)CommandStruct.CommandObject == "RASS:UnitsChanged") ThisMainExtension.OnPreferencesChanged();
				else if ((string)CommandStruct.CommandObject == "RASS:UpdateJointsNoName") ThisMainExtension.ControlGeom.controlRobotJointNoName.UpdateJointsNoName();
			}
			return false;
		}
		public override void OnCreateLayout()
		{
			// ORs a fixed option mask into the layout options, then hides the print and
			// calculation commands and turns off regional settings support.
			ThisMainExtension.Layout.ConstOptions |= (uint)32832;
			ThisMainExtension.UI.HideCommand("ToolStripSeparatorBPrint");
			ThisMainExtension.UI.HideCommand("ToolStripMenuItemPrint");
			ThisMainExtension.UI.HideCommand("toolStripSeparator7");
			ThisMainExtension.UI.HideCommand("MenuItemPrint");
			ThisMainExtension.UI.HideCommand("MenuItemCalculations");
			ThisMainExtension.ExtensionContext.Control.RegionalSettingsSupport = false;
		}
		public override void OnSetDialogs()
		{
			LocateComponent();
		}
		/// <summary>
		/// Passes the save flag to RobotLayout.DialogLocation with Data.Location by ref.
		/// LocateComponent makes the same call with false.
		/// </summary>
		public override void LocateDialog(bool save)
		{
			RobotLayout.DialogLocation(m_RobotApp, ref base.ThisData.Location, save);
		}
		/// <summary>
		/// Returns the code number that ReadData copied from Load, not a fresh read from the
		/// project.
		/// </summary>
		public override REX.Common.Steel.Connections.JointCodeNumber GetCodeNumber()
		{
			return ThisData.code;
		}
		#endregion
	}
}
