/*
 * Moves the parameters of a cross gusset bracing joint between the extension's Data model and a
 * Robot joint object. Load, run by the constructor and by Reload, fetches the Robot application,
 * the connections server, the active joint code, and the joint at index -1, which must be an
 * RJointGussetCross. Create fills the material and bolt catalogues and then runs ReadData, which
 * copies Robot values into Data through the SetData overloads. Run calls WriteData, which copies
 * Data back through the GetData overloads and pushes the joint to Robot. The public entry points
 * attach the extension's GenerateError to FactoryErrors only while they run.
 */
using System;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Robot;
using REX.Common.Robot.Tools;
using REX.Common.Steel.Connections;
using REX.DSteelConnGuss;
using static REX.DSteelConnGuss.Data;
using RobotOM;

namespace REX.DSteelConnGussBracing
{
	internal class RobotGussBracingFactory : REXExtensionObject
	{
		#region Public Variables
		/// <summary>
		/// Set by Load from the extension's Robot application. It is used for material loading, for
		/// reading section data and for the GetInfo refresh after a write.
		/// </summary>
		public RobotApplication m_RobotApp;
		#endregion
		#region Private Variables
		/// <summary>
		/// The active joint code number, cast to JointCodeNumber. ReadData copies it into
		/// globalParams.code.
		/// </summary>
		private JointCodeNumber m_CodeNumber;
		/// <summary>
		/// The project's connections server. Load gives up when it is null, and WriteData returns
		/// false without pushing when it is null.
		/// </summary>
		private RJointConnectionServer m_JointServer;
		/// <summary>
		/// The info of the joint at index -1. Load sets it before it checks the joint's type, and
		/// WriteData replaces it after each push.
		/// </summary>
		private RJointConnectionInfo m_JointInfo;
		/// <summary>
		/// The cross gusset joint that every read and write works on. It stays null until a Load
		/// succeeds, and a failed Load leaves it unchanged.
		/// </summary>
		private RJointGussetCross m_JointGusset;
		#endregion

		#region Constants
		private const int TRUE = 1;
		private const int FALSE = 0;
		#endregion

		#region Public Delegates
		public delegate void FacotryEventHandler(string descError, REXErrorLevel level);

		#endregion

		#region Public Events

		/// <summary>
		/// Raised through AddError. Create, Run and Reload attach the extension's GenerateError
		/// only for the time they run.
		/// </summary>
		public event FacotryEventHandler FactoryErrors;

		#endregion

		#region Public Methods

		/// <summary>
		/// Sends the message to the current subscribers. Outside Create, Run and Reload nothing is
		/// attached, so the call does nothing.
		/// </summary>
		public void AddError(string text, REXErrorLevel level)
		{
			if (FactoryErrors != null)
			{
				FactoryErrors(text, level);
			}
		}
		#endregion

		#region Public Variables
		/// <summary>
		/// The unit type passed to every length conversion below. The bolt spacing conversions do
		/// not use it; they always pass I_MILIMETRE.
		/// </summary>
		public EUnitType enumUnits = EUnitType.I_MILIMETRE;
		#endregion

		#region Private Varialbes
		private string m_CodeName;
		#endregion

		#region Constructor
		/// <summary>
		/// The result of Load is discarded. The object is still built when no cross gusset joint is
		/// found, and ReadData and WriteData then return false.
		/// </summary>
		public RobotGussBracingFactory(REXExtension Extension)
			: base(Extension)
		{
			Load();
		}
		#endregion

		#region Public Properties

		public RJointGussetCross JointGusset => m_JointGusset;
		public string CodeName => m_CodeName;

		public JointCodeNumber CodeNumber => m_CodeNumber;

		public RJointConnectionInfo JointInfo => m_JointInfo;

		#endregion

		#region Public Methods

		/// <summary>
		/// LoadBolts must run before ReadData. The connector SetData looks up each bolt diameter in
		/// boltsDimensionsVector, which LoadBolts fills. The results of LoadBolts and ReadData are
		/// not returned.
		/// </summary>
		public void Create()
		{
			Extension e = (Extension)ThisExtension;
			FactoryErrors += e.GenerateError;
			RobotDataManagers.LoadSteelMaterials(ref e.Data.globalParams.availableMaterials, m_RobotApp);
			LoadBolts();
			ReadData();
			FactoryErrors -= e.GenerateError;
			return;
		}
		public void CheckData()
		{
			Data ud = ((Extension)ThisExtension).Data;
		}

		/// <summary>
		/// Writes Data into the Robot joint and pushes it. The bool from WriteData is discarded.
		/// </summary>
		public void Run()
		{
			Extension e = (Extension)ThisExtension;
			FactoryErrors += e.GenerateError;
			WriteData();
			FactoryErrors -= e.GenerateError;
		}
		/// <summary>
		/// The &amp;&amp; skips ReadData when Load fails. Materials and bolt catalogues are not
		/// reloaded here.
		/// </summary>
		public bool Reload()
		{
			Extension e = (Extension)ThisExtension;
			FactoryErrors += e.GenerateError;
			bool ret = Load();
			ret = ret && ReadData();
			FactoryErrors -= e.GenerateError;
			return ret;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// The Get overloads copy from Data into the Robot object, and the Set overloads copy the
		/// other way. For a bar, only the exist flag is copied.
		/// </summary>
		private void GetData(BarParams par, RJointGussetDiagonale jointDiagonal)
		{
			jointDiagonal.Exist = par.exist;
		}
		private void SetData(ref BarParams par, RJointGussetDiagonale jointDiagonal)
		{
			par.exist = jointDiagonal.Exist;
		}

		/// <summary>
		/// I_GFT_PLATE_CAPACITY maps to barCapacity, and any other Robot value maps to
		/// gussetCapacity.
		/// </summary>
		private void SetData(ref BarParams par, IRJointGussetFixType jointFixType)
		{
			par.fixType = jointFixType == IRJointGussetFixType.I_GFT_PLATE_CAPACITY ? FixTypeParams.barCapacity : FixTypeParams.gussetCapacity;
		}

		/// <summary>
		/// A cutting value not listed here leaves profileCut unchanged.
		/// </summary>
		private void SetData(ref GussetCrossParams par, IRJointGussetCrossProfileCutting jointProfCutting)
		{
			switch (jointProfCutting)
			{
				case IRJointGussetCrossProfileCutting.I_CPC_CUTTED_UPPER_LEFT_LOWER_RIGHT:
					par.profileCut = GussCrossProfCutParams.UperLeft_LowerRight;
					break;
				case IRJointGussetCrossProfileCutting.I_CPC_CUTTED_LOWER_LEFT_UPPER_RIGHT:
					par.profileCut = GussCrossProfCutParams.LowerLeft_UperRight;
					break;
				case IRJointGussetCrossProfileCutting.I_CPC_ALL_CUTTED:
					par.profileCut = GussCrossProfCutParams.allCutted;
					break;
				default:
					return;
			}
		}
		/// <summary>
		/// Writes the plate's material and its lengths into Robot. Each length is converted from
		/// base units with Interface, using metre as the length unit.
		/// </summary>
		private void GetData(PlateParams par, RJointGussetCrossPlate jointPlate)
		{
			REXUnits u = ThisExtension.Units;
			jointPlate.Material = par.materialName;
			jointPlate.Length = u.Interface(par.lp, enumUnits, (int)ELengthUnit.I_LU_M);
			jointPlate.Height = u.Interface(par.hp, enumUnits, (int)ELengthUnit.I_LU_M);
			jointPlate.Thick = u.Interface(par.tp, enumUnits, (int)ELengthUnit.I_LU_M);
			jointPlate.CutH1 = u.Interface(par.h1, enumUnits, (int)ELengthUnit.I_LU_M);
			jointPlate.CutH2 = u.Interface(par.h2, enumUnits, (int)ELengthUnit.I_LU_M);
			jointPlate.CutH3 = u.Interface(par.h3, enumUnits, (int)ELengthUnit.I_LU_M);
			jointPlate.CutH4 = u.Interface(par.h4, enumUnits, (int)ELengthUnit.I_LU_M);

			jointPlate.CutV1 = u.Interface(par.v1, enumUnits, (int)ELengthUnit.I_LU_M);
			jointPlate.CutV2 = u.Interface(par.v2, enumUnits, (int)ELengthUnit.I_LU_M);
			jointPlate.CutV3 = u.Interface(par.v3, enumUnits, (int)ELengthUnit.I_LU_M);
			jointPlate.CutV4 = u.Interface(par.v4, enumUnits, (int)ELengthUnit.I_LU_M);
			jointPlate.VOffset = u.Interface(par.ev, enumUnits, (int)ELengthUnit.I_LU_M);
			jointPlate.HOffset = u.Interface(par.eh, enumUnits, (int)ELengthUnit.I_LU_M);
		}
		/// <summary>
		/// Reads the plate from Robot, converting each length back to base units with
		/// BaseFromInterface.
		/// </summary>
		private void SetData(ref PlateParams par, RJointGussetCrossPlate jointPlate)
		{
			REXUnits u = ThisExtension.Units;
			par.materialName = jointPlate.Material;
			par.lp = u.BaseFromInterface(jointPlate.Length, enumUnits);
			par.hp = u.BaseFromInterface(jointPlate.Height, enumUnits);
			par.tp = u.BaseFromInterface(jointPlate.Thick, enumUnits);
			par.h1 = u.BaseFromInterface(jointPlate.CutH1, enumUnits);
			par.h2 = u.BaseFromInterface(jointPlate.CutH2, enumUnits);
			par.h3 = u.BaseFromInterface(jointPlate.CutH3, enumUnits);
			par.h4 = u.BaseFromInterface(jointPlate.CutH4, enumUnits);

			par.v1 = u.BaseFromInterface(jointPlate.CutV1, enumUnits);
			par.v2 = u.BaseFromInterface(jointPlate.CutV2, enumUnits);
			par.v3 = u.BaseFromInterface(jointPlate.CutV3, enumUnits);
			par.v4 = u.BaseFromInterface(jointPlate.CutV4, enumUnits);
			par.ev = u.BaseFromInterface(jointPlate.VOffset, enumUnits);
			par.eh = u.BaseFromInterface(jointPlate.HOffset, enumUnits);
		}
		/// <summary>
		/// Reads the end distance and the section, then maps the Robot position onto a DiagPosition
		/// that depends on the profile shape. For example, a channel profile at
		/// I_GDPT_LEFT_UP_RIGHT_DOWN gives web. Unknown positions fall into the last case.
		/// </summary>
		private void SetData(ref DiagParams par, RJointGussetDiagonale jointDiag)
		{
			par.ec = ThisExtension.Units.BaseFromInterface(jointDiag.DistanceEC, enumUnits);

			Common.Robot.Tools.RobotDataManagers.ReadSectionData(jointDiag.Profile, ref par.section, m_RobotApp, ((Extension)ThisExtension).Units, m_JointInfo.DefType);
			bool isChannelPosition = Common.Robot.Tools.RobotDataManagers.IsChannelProfile(par.section);
			// Channels are excluded from the isosceles check, so at most one of the two overrides
			// changes the position.
			bool issIsosceles = Common.Robot.Tools.RobotDataManagers.IsIsoscelesProfile(par.section) && !isChannelPosition;

			switch (jointDiag.Position)
			{
				case IRJointGussetDiagonalePositionType.I_GDPT_LEFT_UP_RIGHT_DOWN:
					par.diagPosition = DiagPosition.long_arm;
					if (issIsosceles)
					{
						par.diagPosition = DiagPosition.isosceles;
					}
					if (isChannelPosition)
					{
						par.diagPosition = DiagPosition.web;
					}
					break;
				case IRJointGussetDiagonalePositionType.I_GDPT_LEFT_UP_RIGHT_DOWN_ROTATE:
					par.diagPosition = isChannelPosition ? DiagPosition.flange_rot : DiagPosition.long_arm_rot;
					if (issIsosceles)
					{
						par.diagPosition = DiagPosition.isosceles_rot;
					}
					break;
				case IRJointGussetDiagonalePositionType.I_GDPT_LEFT_DOWN_RIGHT_UP:
					par.diagPosition = DiagPosition.short_arm;
					if (issIsosceles)
					{
						par.diagPosition = DiagPosition.isosceles;
					}
					if (isChannelPosition)
					{
						par.diagPosition = DiagPosition.flange;
					}
					break;
				case IRJointGussetDiagonalePositionType.I_GDPT_LEFT_DOWN_RIGHT_UP_ROTATE:
				default:
					par.diagPosition = DiagPosition.short_arm_rot;
					if (issIsosceles)
					{
						par.diagPosition = DiagPosition.isosceles_rot;
					}
					if (isChannelPosition)
					{
						par.diagPosition = DiagPosition.flange_rot;
					}
					break;
			}
		}
		/// <summary>
		/// Several DiagPosition values share one Robot position. isosceles and web both give
		/// I_GDPT_LEFT_UP_RIGHT_DOWN, so a read after a write chooses again from the profile shape.
		/// Only the profile material is written, not the section.
		/// </summary>
		private void GetData(DiagParams par, RJointGussetDiagonale jointDiag)
		{
			jointDiag.DistanceEC = ThisExtension.Units.Interface(par.ec, enumUnits, (int)ELengthUnit.I_LU_M);
			jointDiag.Profile.Material = par.section.materialName;
			switch (par.diagPosition)
			{
				case DiagPosition.long_arm:
					jointDiag.Position = IRJointGussetDiagonalePositionType.I_GDPT_LEFT_UP_RIGHT_DOWN;
					break;
				case DiagPosition.long_arm_rot:
					jointDiag.Position = IRJointGussetDiagonalePositionType.I_GDPT_LEFT_UP_RIGHT_DOWN_ROTATE;
					break;
				case DiagPosition.short_arm:
					jointDiag.Position = IRJointGussetDiagonalePositionType.I_GDPT_LEFT_DOWN_RIGHT_UP;
					break;
				case DiagPosition.short_arm_rot:
					jointDiag.Position = IRJointGussetDiagonalePositionType.I_GDPT_LEFT_DOWN_RIGHT_UP_ROTATE;
					break;
				case DiagPosition.isosceles:
					jointDiag.Position = IRJointGussetDiagonalePositionType.I_GDPT_LEFT_UP_RIGHT_DOWN;
					break;
				case DiagPosition.isosceles_rot:
					jointDiag.Position = IRJointGussetDiagonalePositionType.I_GDPT_LEFT_UP_RIGHT_DOWN_ROTATE;
					break;
				case DiagPosition.web:
					jointDiag.Position = IRJointGussetDiagonalePositionType.I_GDPT_LEFT_UP_RIGHT_DOWN;
					break;
				case DiagPosition.flange:
					jointDiag.Position = IRJointGussetDiagonalePositionType.I_GDPT_LEFT_DOWN_RIGHT_UP;
					break;
				case DiagPosition.flange_rot:
					jointDiag.Position = IRJointGussetDiagonalePositionType.I_GDPT_LEFT_DOWN_RIGHT_UP_ROTATE;
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Reads the bolt and weld data of one diagonal. Spacing converts Rows - 1 values, one gap
		/// between each pair of rows, so 3 rows give 2 spacings.
		/// </summary>
		private void SetData(ref ConnectorParams par, RJointGussetDiagonale jointDiag)
		{
			Converter.Convert(jointDiag.BoltsDiag.Spacing, ref par.spacing, jointDiag.BoltsDiag.Rows - 1, EUnitType.I_MILIMETRE, ThisExtension);

			par.a = ThisExtension.Units.BaseFromInterface(jointDiag.WeldsDiag.ThickFlange, enumUnits);

			par.b = ThisExtension.Units.BaseFromInterface(jointDiag.WeldsDiag.ThickCorner, enumUnits);
			// A corner weld thickness of zero or less means there is no corner weld. b is then set
			// to 0.003 so that the field still holds a positive value. GetData writes -1 in place
			// of it when b_weld_exist is false.
			par.b_weld_exist = (par.b > 0);
			if (par.b <= 0) { par.b = 0.003; }

			par.l1 = ThisExtension.Units.BaseFromInterface(jointDiag.WeldsDiag.Length1, enumUnits);
			par.l2 = ThisExtension.Units.BaseFromInterface(jointDiag.WeldsDiag.Length2, enumUnits);

			par.nb = jointDiag.BoltsDiag.Rows;
			par.e1 = ThisExtension.Units.BaseFromInterface(jointDiag.BoltsDiag.DistanceH1, enumUnits);
			par.e2 = ThisExtension.Units.BaseFromInterface(jointDiag.BoltsDiag.BoltAxisShift, enumUnits);

			par.cls = jointDiag.BoltsDiag.ClassName;
			par.diameter = ThisExtension.Units.BaseFromInterface(jointDiag.BoltsDiag.Diameter, enumUnits);

			// Finds the index of the first catalogue diameter within 1e-12 of the bolt's diameter.
			// If none matches, diam_idx stays 0.
			var dims = ((Extension)ThisExtension).Data.globalParams.boltsDimensionsVector;
			par.diam_idx = 0;
			for (int i = 0; i < dims.Count; i++)
			{
				if (Math.Abs(dims[i] - par.diameter) < 1e-12)
				{
					par.diam_idx = i;
					break;
				}
			}
			// A shear portion not listed here leaves par.shearPortion unchanged.
			switch (jointDiag.BoltsDiag.ShearPortion)
			{
				case IRJointBoltShearPortion.I_BSP_THREADED:
					par.shearPortion = ShearPortionType.threaded;
					break;
				case IRJointBoltShearPortion.I_BSP_UNTHREADED:
					par.shearPortion = ShearPortionType.unthreaded;
					break;
			}

		}
		/// <summary>
		/// Writes the welds and bolts of one diagonal into Robot.
		/// </summary>
		private void GetData(ConnectorParams par, RJointGussetDiagonale jointDiag)
		{
			jointDiag.WeldsDiag.ThickFlange = ThisExtension.Units.Interface(par.a, enumUnits, (int)ELengthUnit.I_LU_M);

			jointDiag.WeldsDiag.ThickCorner = ThisExtension.Units.Interface(par.b, enumUnits, (int)ELengthUnit.I_LU_M);
			jointDiag.WeldsDiag.Length1 = ThisExtension.Units.Interface(par.l1, enumUnits, (int)ELengthUnit.I_LU_M);
			jointDiag.WeldsDiag.Length2 = ThisExtension.Units.Interface(par.l2, enumUnits, (int)ELengthUnit.I_LU_M);

			// Overwrites the converted corner thickness with -1. The connector SetData reads -1 as
			// b <= 0, so the missing weld survives a round trip.
			if (par.b_weld_exist == false)
			{
				jointDiag.WeldsDiag.ThickCorner = -1;
			}

			jointDiag.BoltsDiag.Rows = par.nb;
			jointDiag.BoltsDiag.DistanceH1 = ThisExtension.Units.Interface(par.e1, enumUnits, (int)ELengthUnit.I_LU_M);
			jointDiag.BoltsDiag.BoltAxisShift = ThisExtension.Units.Interface(par.e2, enumUnits, (int)ELengthUnit.I_LU_M);
			jointDiag.BoltsDiag.Diameter = ThisExtension.Units.Interface(par.diameter, enumUnits, (int)ELengthUnit.I_LU_M);
			// The spacing values go into the Robot spacing collection in millimetres.
			Converter.Convert(par.spacing, jointDiag.BoltsDiag.Spacing, EUnitType.I_MILIMETRE, ThisExtension);
			jointDiag.BoltsDiag.ClassName = par.cls;
			switch (par.shearPortion)
			{
				case ShearPortionType.unthreaded:
					jointDiag.BoltsDiag.ShearPortion = IRJointBoltShearPortion.I_BSP_UNTHREADED;
					break;
				case ShearPortionType.threaded:
					jointDiag.BoltsDiag.ShearPortion = IRJointBoltShearPortion.I_BSP_THREADED;
					break;
				default:
					break;
			}

		}

		/// <summary>
		/// Copies the bolt classes, the dimension names and the converted dimension values from the
		/// joint into globalParams. The count comes from the joint's own vector. Returns false when
		/// no joint is loaded.
		/// </summary>
		public bool LoadBolts()
		{
			Extension e = (Extension)ThisExtension;
			var d = e.Data;
			if (m_JointGusset == null)
			{
				return false;
			}
			Converter.Convert(m_JointGusset.BoltsClassVector, ref d.globalParams.boltsClassVector);
			Converter.Convert(m_JointGusset.BoltsDimensionNamesVector, ref d.globalParams.boltsDimensionNamesVector);
			Converter.Convert(m_JointGusset.BoltsDimensionsVector, ref d.globalParams.boltsDimensionsVector, m_JointGusset.BoltsDimensionsVector.Count, enumUnits, ThisExtension);
			return true;
		}

		//true = everthing was loaded ok, false = otherwise
		private bool Load()
		{
			// Returns false when the server is null, when there is no joint at index -1, or when
			// that joint is not an RJointGussetCross. The code number is read before any of these
			// checks.
			Extension e = (Extension)ThisExtension;
			m_RobotApp = e.Robot.RobotApplication as RobotApplication;

			var project = m_RobotApp.Project;
			m_JointServer = project.Connections;
			m_CodeNumber = (JointCodeNumber)project.Preferences.GetActiveCodeNumber(IRobotCodeType.I_CT_JOINT);
			if (m_JointServer != null)
			{
				m_CodeName = project.Preferences.GetActiveCode(IRobotCodeType.I_CT_JOINT);
				m_JointInfo = m_JointServer.GetInfo(-1);

				//load data of the joint
				IRJointConnection robJoint = m_JointServer.Get(-1);
				if (robJoint != null)
				{
					var j = robJoint as RJointGussetCross;
					if (j == null)
					{
						return false;
					}
					m_JointGusset = j;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Makes sure every diagonal has a profile before ReadData reads the sections. A profile
		/// counts as complete when both its material and its section are non-empty. Later checks
		/// override earlier ones, so the source profile is taken in this order of priority: right
		/// upper, right lower, left upper, left lower. If only the left lower profile is complete,
		/// every other diagonal gets a copy of it.
		/// </summary>
		private void setDefaultProfile()
		{
			var m = m_JointGusset.DiagRightUpper.Profile; //ref
			//uses the last viable default profile
			if (m_JointGusset.DiagLeftLower.Profile.Material != "" &&
				 m_JointGusset.DiagLeftLower.Profile.Section != "")
			{
				m = m_JointGusset.DiagLeftLower.Profile;
			}
			if (m_JointGusset.DiagLeftUpper.Profile.Material != "" &&
				 m_JointGusset.DiagLeftUpper.Profile.Section != "")
			{
				m = m_JointGusset.DiagLeftUpper.Profile;
			}
			if (m_JointGusset.DiagRightLower.Profile.Material != "" &&
				 m_JointGusset.DiagRightLower.Profile.Section != "")
			{
				m = m_JointGusset.DiagRightLower.Profile;
			}
			if (m_JointGusset.DiagRightUpper.Profile.Material != "" &&
				 m_JointGusset.DiagRightUpper.Profile.Section != "")
			{
				m = m_JointGusset.DiagRightUpper.Profile;
			}

			//default profiles
			if (m_JointGusset.DiagLeftUpper.Profile.Material == "" ||
				 m_JointGusset.DiagLeftUpper.Profile.Section == "")
			{
				// An incomplete diagonal receives the source material and section, a fixed angle,
				// and a DistanceEC of 100. The angles are -45 degrees for left upper, -135 for
				// left lower, 135 for right lower and 45 for right upper.
				m_JointGusset.DiagLeftUpper.Profile.Material = m.Material;
				m_JointGusset.DiagLeftUpper.Profile.Section = m.Section;
				m_JointGusset.DiagLeftUpper.Profile.AngleExt[IRJointAngleUnit.I_AUNIT_DEGREES] = -45;
				m_JointGusset.DiagLeftUpper.DistanceEC = 100;
			}

			if (m_JointGusset.DiagLeftLower.Profile.Material == "" ||
				 m_JointGusset.DiagLeftLower.Profile.Section == "")
			{
				m_JointGusset.DiagLeftLower.Profile.Material = m.Material;
				m_JointGusset.DiagLeftLower.Profile.Section = m.Section;
				m_JointGusset.DiagLeftLower.Profile.AngleExt[IRJointAngleUnit.I_AUNIT_DEGREES] = -135;
				m_JointGusset.DiagLeftLower.DistanceEC = 100;
			}

			if (m_JointGusset.DiagRightLower.Profile.Material == "" ||
				 m_JointGusset.DiagRightLower.Profile.Section == "")
			{
				m_JointGusset.DiagRightLower.Profile.Material = m.Material;
				m_JointGusset.DiagRightLower.Profile.Section = m.Section;
				m_JointGusset.DiagRightLower.Profile.AngleExt[IRJointAngleUnit.I_AUNIT_DEGREES] = 135;
				m_JointGusset.DiagRightLower.DistanceEC = 100;
			}

			if (m_JointGusset.DiagRightUpper.Profile.Material == "" ||
				 m_JointGusset.DiagRightUpper.Profile.Section == "")
			{
				m_JointGusset.DiagRightUpper.Profile.Material = m.Material;
				m_JointGusset.DiagRightUpper.Profile.Section = m.Section;
				m_JointGusset.DiagRightUpper.Profile.AngleExt[IRJointAngleUnit.I_AUNIT_DEGREES] = 45;
				m_JointGusset.DiagRightUpper.DistanceEC = 100;
			}
		}
		/// <summary>
		/// Copies the Robot joint into Data and returns false when no joint is loaded. It changes
		/// the Robot joint in place through setDefaultProfile before the SetData calls read from
		/// it.
		/// </summary>
		private bool ReadData()
		{
			Data ud = ((Extension)ThisExtension).Data;
			if (m_JointGusset == null)
			{
				return false;
			}
			ud.globalParams.isAllShearPortion = m_JointGusset.IsShearPortionAllBolts;
			switch (m_JointGusset.ShearPortionAllBolts)
			{
				case IRJointBoltShearPortion.I_BSP_THREADED:
					ud.globalParams.allShearPortion = ShearPortionType.threaded;
					break;
				case IRJointBoltShearPortion.I_BSP_UNTHREADED:
					ud.globalParams.allShearPortion = ShearPortionType.unthreaded;
					break;
				default:
					break;
			}

			setDefaultProfile();

			// true only when the joint is defined from structure members.
			ud.globalParams.isFromStructure = (m_JointInfo.DefType == IRJointConnectionDefType.I_JDT_MEMBERS) ? true : false;
			ud.globalParams.connectionType = GlobalParams.ConnectionType.cross;
			ud.globalParams.code = CodeNumber;

			SetData(ref ud.diagonalUpperLeft, m_JointGusset.DiagLeftUpper);
			SetData(ref ud.diagonalUpperRight, m_JointGusset.DiagRightUpper);
			SetData(ref ud.diagonalLowerRight, m_JointGusset.DiagRightLower);
			SetData(ref ud.diagonalLowerLeft, m_JointGusset.DiagLeftLower);

			// The fix type of each diagonal goes into the DiagonalParams for the same corner.
			SetData(ref ud.diagonalUpperLeft, m_JointGusset.FixType_LeftUpper);
			SetData(ref ud.diagonalLowerRight, m_JointGusset.FixType_RightLower);
			SetData(ref ud.diagonalLowerLeft, m_JointGusset.FixType_LeftLower);
			SetData(ref ud.diagonalUpperRight, m_JointGusset.FixType_RightUpper);

			SetData(ref ud.diagonalLowerLeft.bar, m_JointGusset.DiagLeftLower);
			SetData(ref ud.diagonalUpperLeft.bar, m_JointGusset.DiagLeftUpper);
			SetData(ref ud.diagonalLowerRight.bar, m_JointGusset.DiagRightLower);
			SetData(ref ud.diagonalUpperRight.bar, m_JointGusset.DiagRightUpper);

			// These lookups need boltsDimensionsVector, which LoadBolts fills.
			SetData(ref ud.diagonalLowerLeft.connector, m_JointGusset.DiagLeftLower);
			SetData(ref ud.diagonalUpperLeft.connector, m_JointGusset.DiagLeftUpper);
			SetData(ref ud.diagonalLowerRight.connector, m_JointGusset.DiagRightLower);
			SetData(ref ud.diagonalUpperRight.connector, m_JointGusset.DiagRightUpper);

			SetData(ref ud.gussetCross, m_JointGusset.ProfileCutting);

			SetData(ref ud.gussetPlate, m_JointGusset.GussetPlate);

			//Correction angles - it is different in robot coordinate system than local system

			ud.diagonalLowerLeft.bar.alfa = Math.PI + m_JointGusset.DiagLeftLower.Profile.AngleExt[IRJointAngleUnit.I_AUNIT_RADIANS];
			// Converts each Robot angle into the local angle alfa. With the default angles, left
			// lower gives 180 - 135 = 45 degrees, left upper gives 180 + 45 = 225, right lower
			// gives -135, and right upper gives 45.
			ud.diagonalUpperLeft.bar.alfa = Math.PI - m_JointGusset.DiagLeftUpper.Profile.AngleExt[IRJointAngleUnit.I_AUNIT_RADIANS];
			ud.diagonalLowerRight.bar.alfa = -m_JointGusset.DiagRightLower.Profile.AngleExt[IRJointAngleUnit.I_AUNIT_RADIANS];
			ud.diagonalUpperRight.bar.alfa = m_JointGusset.DiagRightUpper.Profile.AngleExt[IRJointAngleUnit.I_AUNIT_RADIANS];

			return true;
		}
		/// <summary>
		/// Copies Data into the Robot joint, then pushes it. The Robot object is already changed
		/// before the server check, so a false result can still leave the object changed. When
		/// m_JointInfo is null, nothing is pushed, yet the method returns true.
		/// </summary>
		private bool WriteData()
		{
			Extension e = (Extension)ThisExtension;
			Data ud = e.Data;
			if (m_JointGusset == null)
			{
				return false;
			}
			m_JointGusset.IsShearPortionAllBolts = ud.globalParams.isAllShearPortion;
			switch (ud.globalParams.allShearPortion)
			{
				case ShearPortionType.threaded:
					m_JointGusset.ShearPortionAllBolts = IRJointBoltShearPortion.I_BSP_THREADED;
					break;
				case ShearPortionType.unthreaded:
					m_JointGusset.ShearPortionAllBolts = IRJointBoltShearPortion.I_BSP_UNTHREADED;
					break;
				default:
					break;
			}

			GetData(ud.diagonalUpperLeft, m_JointGusset.DiagLeftUpper);
			GetData(ud.diagonalUpperRight, m_JointGusset.DiagRightUpper);
			GetData(ud.diagonalLowerRight, m_JointGusset.DiagRightLower);
			GetData(ud.diagonalLowerLeft, m_JointGusset.DiagLeftLower);
			// Any fix type other than gussetCapacity is written as I_GFT_PLATE_CAPACITY.
			m_JointGusset.FixType_LeftLower = ud.diagonalLowerLeft.fixType == FixTypeParams.gussetCapacity ? IRJointGussetFixType.I_GFT_GUSSET_CAPACITY : IRJointGussetFixType.I_GFT_PLATE_CAPACITY;
			m_JointGusset.FixType_LeftUpper = ud.diagonalUpperLeft.fixType == FixTypeParams.gussetCapacity ? IRJointGussetFixType.I_GFT_GUSSET_CAPACITY : IRJointGussetFixType.I_GFT_PLATE_CAPACITY;
			m_JointGusset.FixType_RightLower = ud.diagonalLowerRight.fixType == FixTypeParams.gussetCapacity ? IRJointGussetFixType.I_GFT_GUSSET_CAPACITY : IRJointGussetFixType.I_GFT_PLATE_CAPACITY;
			m_JointGusset.FixType_RightUpper = ud.diagonalUpperRight.fixType == FixTypeParams.gussetCapacity ? IRJointGussetFixType.I_GFT_GUSSET_CAPACITY : IRJointGussetFixType.I_GFT_PLATE_CAPACITY;

			switch (ud.gussetCross.profileCut)
			{
				case GussCrossProfCutParams.UperLeft_LowerRight:
					m_JointGusset.ProfileCutting = IRJointGussetCrossProfileCutting.I_CPC_CUTTED_UPPER_LEFT_LOWER_RIGHT;
					break;
				case GussCrossProfCutParams.LowerLeft_UperRight:
					m_JointGusset.ProfileCutting = IRJointGussetCrossProfileCutting.I_CPC_CUTTED_LOWER_LEFT_UPPER_RIGHT;
					break;
				case GussCrossProfCutParams.allCutted:
					m_JointGusset.ProfileCutting = IRJointGussetCrossProfileCutting.I_CPC_ALL_CUTTED;
					break;
				default:
					break;
			}

			GetData(ud.diagonalLowerLeft.bar, m_JointGusset.DiagLeftLower);
			GetData(ud.diagonalUpperLeft.bar, m_JointGusset.DiagLeftUpper);
			GetData(ud.diagonalLowerRight.bar, m_JointGusset.DiagRightLower);
			GetData(ud.diagonalUpperRight.bar, m_JointGusset.DiagRightUpper);

			GetData(ud.diagonalLowerLeft.connector, m_JointGusset.DiagLeftLower);
			GetData(ud.diagonalUpperLeft.connector, m_JointGusset.DiagLeftUpper);
			GetData(ud.diagonalLowerRight.connector, m_JointGusset.DiagRightLower);
			GetData(ud.diagonalUpperRight.connector, m_JointGusset.DiagRightUpper);

			GetData(ud.gussetPlate, m_JointGusset.GussetPlate);
			//Correction angles - it is different in robot coordinate system than local system
			m_JointGusset.DiagLeftLower.Profile.AngleExt[IRJointAngleUnit.I_AUNIT_RADIANS] = ud.diagonalLowerLeft.bar.alfa - Math.PI;
			// These undo the ReadData corrections. For example, a left lower alfa of 45 degrees is
			// written back as 45 - 180 = -135.
			m_JointGusset.DiagLeftUpper.Profile.AngleExt[IRJointAngleUnit.I_AUNIT_RADIANS] = Math.PI - ud.diagonalUpperLeft.bar.alfa;
			m_JointGusset.DiagRightLower.Profile.AngleExt[IRJointAngleUnit.I_AUNIT_RADIANS] = -ud.diagonalLowerRight.bar.alfa;
			m_JointGusset.DiagRightUpper.Profile.AngleExt[IRJointAngleUnit.I_AUNIT_RADIANS] = ud.diagonalUpperRight.bar.alfa;

			if (m_JointServer == null)
			{
				return false;
			}
			if (m_JointInfo != null)
			{
				// When the geometry control reports a change, the control's joint info replaces
				// the stored info before the push.
				if (e.m_CtrlGeom.m_UsrCtrlRobotJointNoName.WasChanged)
				{
					m_JointInfo = e.m_CtrlGeom.m_UsrCtrlRobotJointNoName.JointInfo;
				}
				m_JointGusset.SetToRobot(m_JointInfo);
				// Reads the info again after SetToRobot, so the next write starts from the state
				// Robot now holds.
				m_JointInfo = m_RobotApp.Project.Connections.GetInfo(-1);
			}
			return true;
		}
		#endregion
	}
}
