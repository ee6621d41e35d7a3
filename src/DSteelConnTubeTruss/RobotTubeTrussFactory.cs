/*
 * Moves the parameters of one tube truss joint between the current Robot project and the
 * extension's Data object, in both directions. The constructor caches the project's connection
 * server and calls Load, which records the active steel-joint code and keeps the current
 * connection only if it is an RJointTube. ReadData, reached through Create or Reload, fills Data
 * from the joint through the SetData overloads, converting units and correcting rectangular
 * section orientation. WriteData, reached through Run, fills the joint from Data through the
 * GetData overloads and then commits it with SetToRobot. Errors go out through FactoryErrors,
 * which is wired to the extension only during those calls.
 */
using Autodesk.REX.Framework;

using REX.Common;
using REX.Common.Robot.Tools;
using RObj = RobotOM;

using System;


namespace REX.DSteelConnTubeTruss
{
	internal class RobotTubeTrussFactory : REXExtensionObject
	{
		public delegate void FacotryEventHandler(string descError, REXErrorLevel level);
		public event FacotryEventHandler FactoryErrors;
		/// <summary>
		/// Passes the message to every handler on FactoryErrors; with no subscriber the message is
		/// dropped. Handlers are attached only inside Create, Run and Reload, so a call made
		/// outside them reaches nobody unless some caller has subscribed.
		/// </summary>
		public void AddError(string text, REXErrorLevel level)
		{
			if ( FactoryErrors != null )
			{
				FactoryErrors(text, level);
			}
		}

		#region Fields

		/// <summary>
		/// Set in the constructor through an 'as' cast and dereferenced there at once; every Robot
		/// access in this class goes through it.
		/// </summary>
		public RObj.RobotApplication m_RobotApp = null;

		/// <summary>
		/// Read in Load from the project preferences; ReadData and WriteData switch on it to choose
		/// the code-specific step.
		/// </summary>
		private Data.JointCodeNumber m_CodeNumber;
		private string m_CodeName;

		private RObj.RJointConnectionServer m_JointServer;
		private RObj.RJointTube m_JointTube;
		/// <summary>
		/// Info for the current connection; its Node and DefType are passed to every section read,
		/// and WriteData refreshes it after committing.
		/// </summary>
		private RObj.RJointConnectionInfo m_JointInfo;

		private string[] m_AvailableMaterials;
		/// <summary>
		/// Unit type passed to every conversion in this class, so all lengths in Data and on the
		/// joint are converted with this one setting.
		/// </summary>
		public EUnitType enumUnits = EUnitType.kU_MM;

		/// <summary>
		/// The Robot joint objects hold Exist flags as ints; these two values encode bools when
		/// writing, and when reading only a value equal to 1 counts as true.
		/// </summary>
		private const int TRUE = 1;
		private const int FALSE = 0;

		#endregion


		#region [Constructor]

		public RobotTubeTrussFactory( REX.Common.REXExtension Extension )
			: base(Extension)
		{
			// The connection server is cached once here, but the joint itself is fetched by Load,
			// so a later Reload can pick up whatever connection Robot then reports.
			m_RobotApp = Extension.Robot.RobotApplication as RObj.RobotApplication;

			RObj.RobotProject project = m_RobotApp.Project;
			m_JointServer = project.Connections;

			Load();
		}

		#endregion


		#region [Getters]

		public RObj.RJointTube JointTube
		{
			get
			{
				return m_JointTube;
			}
		}

		public string CodeName
		{
			get
			{
				return m_CodeName;
			}
		}

		/// <summary>
		/// These profile getters dereference m_JointTube directly, so they throw
		/// NullReferenceException while it is still null, as after a failed first Load.
		/// </summary>
		public RObj.RJointProfile ChordProfile
		{
			get
			{
				return m_JointTube.Flange.Profile;
			}
		}

		public RObj.RJointProfile PostProfile
		{
			get
			{
				return m_JointTube.PostUpper.Profile;
			}
		}

		public RObj.RJointProfile DiagLeftProfile
		{
			get
			{
				return m_JointTube.DiagLeftUpper.Profile;
			}
		}

		public RObj.RJointProfile DiagLeftLowerProfile
		{
			get
			{
				return m_JointTube.DiagLeftLower.Profile;
			}
		}

		public RObj.RJointProfile DiagRightProfile
		{
			get
			{
				return m_JointTube.DiagRightUpper.Profile;
			}
		}

		public RObj.RJointConnectionInfo JointInfo
		{
			get
			{
				return m_JointInfo;
			}
		}

		public string[] AvailableMaterials
		{
			get
			{
				return m_AvailableMaterials;
			}
		}

		#endregion


		#region [Methods]

		/// <summary>
		/// Fills Data from the loaded joint. The handler is attached only for the duration of
		/// ReadData so that errors raised there reach the extension; ReadData's false result, given
		/// when no tube joint is loaded, is not passed on.
		/// </summary>
		public void Create()
		{
			Extension extension = (Extension)ThisExtension;
			FactoryErrors += extension.GenerateError;
			ReadData();
			FactoryErrors -= extension.GenerateError;
		}

		public void CheckData()
		{
			Extension extension = (Extension)ThisExtension;
			Data data = extension.Data;
		}

		/// <summary>
		/// Pushes Data into the joint and commits it to Robot, with errors routed to the extension
		/// only while WriteData runs.
		/// </summary>
		public void Run()
		{
			Extension extension = (Extension) ThisExtension;
			
			FactoryErrors += extension.GenerateError;
			WriteData();
			FactoryErrors -= extension.GenerateError;
		}

		/// <summary>
		/// Re-fetches the code and connection, then reads into Data only when Load succeeded.
		/// Returns false when there is no connection server, when the connection is not a tube
		/// joint, or when ReadData finds no joint.
		/// </summary>
		public bool Reload()
		{
			Extension extension = (Extension)ThisExtension;
			FactoryErrors += extension.GenerateError;

			bool loaded = Load();
			if ( loaded )
				loaded = ReadData();

			FactoryErrors -= extension.GenerateError;
			return loaded;
		}


		#region Get/Set Data: RObj.RJointTube

		/// <summary>
		/// Writes Data's tube type onto the joint with one case for each of the six Data values,
		/// where tube_KT maps to I_TJTT_KK. Any other value leaves the joint's TubeType as it was.
		/// </summary>
		private void GetData( Data.GlobalParams global, RObj.RJointTube jointTube )
		{
			REXUnits uc = ThisExtension.Units;

			switch ( global.tubeType )
			{
				case Data.TubeType.tube_T:
					jointTube.TubeType = RObj.IRJointTubeType.I_TJTT_T;
					break;
				case Data.TubeType.tube_Y:
					jointTube.TubeType = RObj.IRJointTubeType.I_TJTT_Y;
					break;
				case Data.TubeType.tube_X:
					jointTube.TubeType = RObj.IRJointTubeType.I_TJTT_X;
					break;
				case Data.TubeType.tube_N:
					jointTube.TubeType = RObj.IRJointTubeType.I_TJTT_N;
					break;
				case Data.TubeType.tube_K:
					jointTube.TubeType = RObj.IRJointTubeType.I_TJTT_K;
					break;
				case Data.TubeType.tube_KT:
					jointTube.TubeType = RObj.IRJointTubeType.I_TJTT_KK;
					break;
			}
		}

		/// <summary>
		/// Reverse of the mapping above; a joint type outside the six cases leaves global.tubeType
		/// unchanged.
		/// </summary>
		private void SetData( Data.GlobalParams global, RObj.RJointTube jointTube )
		{
			REXUnits uc = ThisExtension.Units;

			switch ( jointTube.TubeType )
			{
				case RObj.IRJointTubeType.I_TJTT_T:
					global.tubeType = Data.TubeType.tube_T;
					break;
				case RObj.IRJointTubeType.I_TJTT_Y:
					global.tubeType = Data.TubeType.tube_Y;
					break;
				case RObj.IRJointTubeType.I_TJTT_X:
					global.tubeType = Data.TubeType.tube_X;
					break;
				case RObj.IRJointTubeType.I_TJTT_N:
					global.tubeType = Data.TubeType.tube_N;
					break;
				case RObj.IRJointTubeType.I_TJTT_K:
					global.tubeType = Data.TubeType.tube_K;
					break;
				case RObj.IRJointTubeType.I_TJTT_KK:
					global.tubeType = Data.TubeType.tube_KT;
					break;
			}
		}

		/// <summary>
		/// Writes both brackets: bracketV goes to StiffLateral with StiffMaterial, and bracketH
		/// goes to StiffHoriz with StiffHBracketMaterial. The Data height is stored as the Robot
		/// Width, and the shared weld thickness ab goes to WeldStiff.
		/// </summary>
		private void GetData( Data.BracketsParams brackets, RObj.RJointTube jointTube )
		{
			EUnitType UNIT = enumUnits;
			REXUnits uc = ThisExtension.Units;

			jointTube.StiffLateral.Length = uc.Interface(brackets.bracketV.length, UNIT, 1, REXInterfaceType.iRPIM);
			jointTube.StiffLateral.Width = uc.Interface(brackets.bracketV.height, UNIT, 1, REXInterfaceType.iRPIM);
			jointTube.StiffLateral.Thick = uc.Interface(brackets.bracketV.thick, UNIT, 1, REXInterfaceType.iRPIM);
			jointTube.StiffMaterial = brackets.bracketV.materialName;

			jointTube.StiffHoriz.Length = uc.Interface(brackets.bracketH.length, UNIT, 1, REXInterfaceType.iRPIM);
			jointTube.StiffHoriz.Width = uc.Interface(brackets.bracketH.height, UNIT, 1, REXInterfaceType.iRPIM);
			jointTube.StiffHoriz.Thick = uc.Interface(brackets.bracketH.thick, UNIT, 1, REXInterfaceType.iRPIM);
			jointTube.StiffHBracketMaterial = brackets.bracketH.materialName;

			jointTube.WeldStiff.Thick = uc.Interface(brackets.ab, UNIT, 1, REXInterfaceType.iRPIM);

			jointTube.StiffLateral.Exist = brackets.bracketV.exist ? TRUE : FALSE;
			jointTube.StiffHoriz.Exist = brackets.bracketH.exist ? TRUE : FALSE;
		}

		private void SetData( Data.BracketsParams brackets, RObj.RJointTube jointTube )
		{
			REXUnits uc = ThisExtension.Units;
			// Any read value below tol, zero or negative included, is replaced by a fallback given
			// in interface units and converted to base: 80 for height, 500 for length, 10 for
			// thickness and 5 for ab. For example, a StiffLateral.Width of 0 gives a
			// bracketV.height of 80 interface units.
			double tol = 1.0E-9;

			brackets.bracketV.height = uc.BaseFromInterface(jointTube.StiffLateral.Width, enumUnits);
			if ( brackets.bracketV.height < tol )
				brackets.bracketV.height = uc.BaseFromInterface(80.0, enumUnits);

			brackets.bracketV.length = uc.BaseFromInterface(jointTube.StiffLateral.Length, enumUnits);
			if ( brackets.bracketV.length < tol )
				brackets.bracketV.length = uc.BaseFromInterface(500.0, enumUnits);

			brackets.bracketV.thick = uc.BaseFromInterface(jointTube.StiffLateral.Thick, enumUnits);
			if ( brackets.bracketV.thick < tol )
				brackets.bracketV.thick = uc.BaseFromInterface(10.0, enumUnits);

			brackets.bracketV.materialName = jointTube.StiffMaterial;

			brackets.bracketH.height = uc.BaseFromInterface(jointTube.StiffHoriz.Width, enumUnits);
			if ( brackets.bracketH.height < tol )
				brackets.bracketH.height = uc.BaseFromInterface(80.0, enumUnits);

			brackets.bracketH.length = uc.BaseFromInterface(jointTube.StiffHoriz.Length, enumUnits);
			if ( brackets.bracketH.length < tol )
				brackets.bracketH.length = uc.BaseFromInterface(500.0, enumUnits);

			brackets.bracketH.thick = uc.BaseFromInterface(jointTube.StiffHoriz.Thick, enumUnits);
			if ( brackets.bracketH.thick < tol )
				brackets.bracketH.thick = uc.BaseFromInterface(10.0, enumUnits);

			brackets.bracketH.materialName = jointTube.StiffHBracketMaterial;

			brackets.bracketH.exist = jointTube.StiffHoriz.Exist == TRUE;
			brackets.bracketV.exist = jointTube.StiffLateral.Exist == TRUE;

			brackets.ab = uc.BaseFromInterface(jointTube.WeldStiff.Thick, enumUnits);
			if ( brackets.ab < tol )
				brackets.ab = uc.BaseFromInterface(5.0, enumUnits);
		}

		#endregion

		#region Get/Set Data: Transverse Plate

		/// <summary>
		/// parLeft maps to TransversePlateLeft and par maps to TransversePlate, each with its own
		/// material and Exist flag; the Data height is stored as the Robot Width.
		/// </summary>
		private void GetData( Data.Plate parLeft, Data.Plate par, RObj.RJointTube jointTube )
		{
			REXUnits uc = ThisExtension.Units;

			jointTube.TransversePlateLeft.Length = uc.Interface(parLeft.length, enumUnits, 1, REXInterfaceType.iRPIM);
			jointTube.TransversePlateLeft.Width = uc.Interface(parLeft.height, enumUnits, 1, REXInterfaceType.iRPIM);
			jointTube.TransversePlateLeft.Thick = uc.Interface(parLeft.thick, enumUnits, 1, REXInterfaceType.iRPIM);
			jointTube.TransversePlateLeftMaterial = parLeft.materialName;
			jointTube.TransversePlateLeft.Exist = parLeft.exist ? TRUE : FALSE;

			jointTube.TransversePlate.Length = uc.Interface(par.length, enumUnits, 1, REXInterfaceType.iRPIM);
			jointTube.TransversePlate.Width = uc.Interface(par.height, enumUnits, 1, REXInterfaceType.iRPIM);
			jointTube.TransversePlate.Thick = uc.Interface(par.thick, enumUnits, 1, REXInterfaceType.iRPIM);
			jointTube.TransversePlateMaterial = par.materialName;
			jointTube.TransversePlate.Exist = par.exist ? TRUE : FALSE;
		}

		/// <summary>
		/// Unlike the bracket read, no fallback is applied here, so zero plate dimensions stay zero
		/// in Data.
		/// </summary>
		private void SetData( Data.Plate parLeft, Data.Plate par, RObj.RJointTube jointTube )
		{
			REXUnits uc = ThisExtension.Units;

			parLeft.length = uc.BaseFromInterface(jointTube.TransversePlateLeft.Length, enumUnits);
			parLeft.height = uc.BaseFromInterface(jointTube.TransversePlateLeft.Width, enumUnits);
			parLeft.thick = uc.BaseFromInterface(jointTube.TransversePlateLeft.Thick, enumUnits);
			parLeft.materialName = jointTube.TransversePlateLeftMaterial;
			parLeft.exist = jointTube.TransversePlateLeft.Exist == TRUE;

			par.length = uc.BaseFromInterface(jointTube.TransversePlate.Length, enumUnits);
			par.height = uc.BaseFromInterface(jointTube.TransversePlate.Width, enumUnits);
			par.thick = uc.BaseFromInterface(jointTube.TransversePlate.Thick, enumUnits);
			par.materialName = jointTube.TransversePlateMaterial;
			par.exist = jointTube.TransversePlate.Exist == TRUE;
		}

		#endregion

		#region Get/Set Data: RObj.RJointTubeFlangeProfile

		private void GetData( REX.Common.Robot.Tools.SectionParams par, RObj.RJointTubeFlangeProfile jointFlange )
		{
			REXUnits uc = ThisExtension.Units;

			jointFlange.Profile.Material = par.materialName;
			jointFlange.Profile.Section = par.name;
		}

		private void SetData( REX.Common.Robot.Tools.SectionParams par, RObj.RJointTubeFlangeProfile jointFlange )
		{
			REXUnits uc = ThisExtension.Units;

			par.materialName = jointFlange.Profile.Material;
			par.name = jointFlange.Profile.Section;

			RobotDataManagers.ReadSectionData(m_JointInfo.Node, jointFlange.Profile, ref par, m_RobotApp, uc, m_JointInfo.DefType);
		}

		#endregion

		#region Get/Set Data: RObj.RJointTubeDiagProfile

		/// <summary>
		/// WriteData passes index 1 for the two left diagonals and 0 for the right one. Any other
		/// index leaves alpha at 0.0 before it is written.
		/// </summary>
		private void GetData( Data.TubeType t, int index, Data.DiagonalParams par, RObj.RJointTubeDiagProfile jointDiag )
		{
			REXUnits uc = ThisExtension.Units;

			jointDiag.Profile.Material = par.bar.section.materialName;
			jointDiag.Profile.Section = par.bar.section.name;

			double alpha = 0.0;

			// Inverse of the conversion in the matching SetData. For X joints a design alpha of
			// 2pi/3 becomes -(pi - 2pi/3) = -pi/3, and reading it back gives pi + (-pi/3) = 2pi/3;
			// for other joint types index 1 writes pi - alpha, which pi - alpha on read undoes.
			switch (index)
			{
				case 0:
					alpha = par.alpha;
					break;
				case 1:
					if ( t == Data.TubeType.tube_X )
					{
						alpha = -(Math.PI - par.alpha);
					}
					else
					{
						alpha = Math.PI - par.alpha;
					}
					break;
			}
		
			// The angle is set on the profile in radians, and the profile's resulting Angle is
			// then copied to the diagonal's own Angle, so both hold the same value.
			jointDiag.Profile.set_AngleExt(RObj.IRJointAngleUnit.I_AU_RADIANS, alpha);
			jointDiag.Angle = jointDiag.Profile.Angle;

			jointDiag.Length = uc.Interface(par.bar.L, enumUnits, 1, REXInterfaceType.iRPIM);
			jointDiag.Gap = uc.Interface(par.g, enumUnits, 1, REXInterfaceType.iRPIM);
			jointDiag.Overlap = uc.Interface(par.h, enumUnits, 1, REXInterfaceType.iRPIM);
		}

		/// <summary>
		/// Reads material and section name first, because ReadSectionData looks the section up by
		/// these two values before the orientation swap and the angle conversion.
		/// </summary>
		private void SetData( Data.TubeType t, int index, Data.DiagonalParams par, RObj.RJointTubeDiagProfile jointDiag )
		{
			REXUnits uc = ThisExtension.Units;

			par.bar.section.materialName = jointDiag.Profile.Material;
			par.bar.section.name = jointDiag.Profile.Section;

			RobotDataManagers.ReadSectionData(jointDiag.Profile.Section, jointDiag.Profile.Material, ref par.bar.section, m_RobotApp, uc, m_JointInfo.DefType);

			double angleGamma = jointDiag.Gamma;

			// For shape types 31, 35, 47, 91 and 92, when Gamma is an odd multiple of 90 (see
			// IsSectRectRotate), h and b swap and bf takes the old h. For example, h=200 and b=100
			// become b=200, bf=200 and h=100. Other shape types keep their dimensions as read.
			switch (par.bar.section.shapeType)
			{
				case 31:
				case 35:
				case 47:
				case 91:
				case 92:
					if ( IsSectRectRotate(angleGamma) )
					{
						double temp = par.bar.section.Dimens.h;
						double temp1 = par.bar.section.Dimens.b;
						par.bar.section.Dimens.b = temp;
						par.bar.section.Dimens.bf = temp;
						par.bar.section.Dimens.h = temp1;
					}
					break;
			}

			// The angle is read in radians. For a non-X joint at index 1, a Robot angle of pi/4
			// becomes pi - pi/4 = 3pi/4 in Data; at index 0 it passes through unchanged.
			double alpha = jointDiag.Profile.get_AngleExt(RObj.IRJointAngleUnit.I_AU_RADIANS);

			switch (index)
			{
				case 0:
					break;
				case 1:
					if ( t == Data.TubeType.tube_X )
					{
						alpha = Math.PI + alpha;
					}
					else
					{
						alpha = Math.PI - alpha;
					}
					break;
			}

			par.alpha = alpha;
			par.bar.L = uc.BaseFromInterface(jointDiag.Length, enumUnits);
			par.g = uc.BaseFromInterface(jointDiag.Gap, enumUnits);
			par.h = uc.BaseFromInterface(jointDiag.Overlap, enumUnits);
		}

		#endregion

		#region Get/Set Data: RObj.RJointTubePostProfile

		/// <summary>
		/// Writes the upper post's material, section name and length.
		/// </summary>
		private void GetData( Data.BarParams par, RObj.RJointTubePostProfile jointPost )
		{
			REXUnits uc = ThisExtension.Units;

			jointPost.Profile.Material = par.section.materialName;
			jointPost.Profile.Section = par.section.name;

			jointPost.Length = uc.Interface(par.L, enumUnits, 1, REXInterfaceType.iRPIM);
		}

		/// <summary>
		/// Exist is copied as read, and the section is looked up after its name and material are
		/// set, followed by the same orientation swap used for diagonals.
		/// </summary>
		private void SetData( Data.BarParams par, RObj.RJointTubePostProfile jointPost )
		{
			REXUnits uc = ThisExtension.Units;

			par.section.materialName = jointPost.Profile.Material;
			par.section.name = jointPost.Profile.Section;

			par.L = uc.BaseFromInterface(jointPost.Length, enumUnits);
			par.exist = jointPost.Exist;

			RobotDataManagers.ReadSectionData(jointPost.Profile.Section, jointPost.Profile.Material, ref par.section, m_RobotApp, uc, m_JointInfo.DefType);

			double angleGamma = jointPost.Gamma;
			switch (par.section.shapeType)
			{
				case 31:
				case 35:
				case 47:
				case 91:
				case 92:
					if ( IsSectRectRotate(angleGamma) )
					{
						double temp = par.section.Dimens.h;
						double temp1 = par.section.Dimens.b;
						par.section.Dimens.b = temp;
						par.section.Dimens.bf = temp;
						par.section.Dimens.h = temp1;
					}
					break;
			}
		}

		#endregion

		#region Check Parameters

		public void CheckData( ref Data.Plate par )
		{
			return;
		}

		#endregion

		#endregion


		#region Load Data From Robot

		/// <summary>
		/// Reads the active steel-joint code name and number, then fetches the connection at index
		/// -1 and its info. m_JointInfo is replaced even when false is returned. When there is no
		/// server, or the connection is not an RJointTube, m_JointTube keeps its earlier value,
		/// which is null after a failed first call.
		/// </summary>
		private bool Load()
		{
			Extension extension = (Extension)ThisExtension;

			if ( m_JointServer != null )
			{
				m_CodeName = m_RobotApp.Project.Preferences.GetActiveCode(RObj.IRobotCodeType.I_CT_STEEL_JOINT);
				m_CodeNumber = (Data.JointCodeNumber)m_RobotApp.Project.Preferences.GetActiveCodeNumber(RObj.IRobotCodeType.I_CT_STEEL_JOINT);


				m_JointInfo = m_JointServer.GetInfo(-1);

				RObj.IRJointConnection jointCon = m_JointServer.Get(-1);

				if ( jointCon is RObj.RJointTube )
				{
					m_JointTube = jointCon as RObj.RJointTube;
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

		#endregion

		private bool LoadMaterials()
		{
			m_AvailableMaterials = new string[] {"default"};

			RObj.RobotLabelServer labels = m_RobotApp.Project.Structure.Labels;
			RObj.RobotNamesArray available = labels.GetAvailableNames(RObj.IRobotLabelType.I_LT_MATERIAL);

			int count = available.Count;
			string[] nameArray = new string[count];

			int j = 0;
			for ( int i = 1; i <= count; i++ )
			{
				string name = available.Get(i);
				RObj.IRobotLabel label = labels.Create(RObj.IRobotLabelType.I_LT_MATERIAL, name);

				if ( label != null )
				{
					RObj.IRobotMaterialData material = label.Data as RObj.IRobotMaterialData;

					if ( material != null )
					{
						if ( material.Type == RObj.IRobotMaterialType.I_MT_STEEL || material.Type == RObj.IRobotMaterialType.I_MT_GENERIC )
						{
							nameArray[j++] = name;
						}
					}
				}
			}

			if ( j > 0 )
			{
				m_AvailableMaterials = new string[j];

				while ( j > 0 )
				{
					m_AvailableMaterials[j - 1] = nameArray[j - 1];
					j--;
				}
			}
			else
			{
				return false;
			}

			return true;
		}

		#region Read all data from Robot

		/// <summary>
		/// Returns false without touching Data when no tube joint is loaded. Otherwise the flange
		/// section is read and corrected first, then each Data group is filled through its SetData
		/// overload.
		/// </summary>
		private bool ReadData()
		{
			Extension extension = (Extension)ThisExtension;
			Data data = extension.Data;

			if ( m_JointTube == null )
			{
				return false;
			}

			#region Initial data - from structure or from user

			// isFromStructure is true for every definition type except manual.
			data.global.isFromStructure = m_JointInfo.DefType != RObj.IRJointConnectionDefType.I_CDT_MANUALLY;
			data.global.code = m_CodeNumber;
			RobotDataManagers.LoadSteelMaterials(ref data.global.availableMaterials, m_RobotApp);
			RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_JointTube.Flange.Profile, ref data.flange.section, m_RobotApp, ThisExtension.Units, m_JointInfo.DefType);

			#region [ Correct chord section orientation]

			// Same orientation correction as for diagonals and posts, this time using the chord's
			// Gamma.
			double angleGamma = m_JointTube.Flange.Gamma;

			REXUnits uc = ThisExtension.Units;

			switch (data.flange.section.shapeType)
			{
				case 31:
				case 35:
				case 47:
				case 91:
				case 92:
					if ( IsSectRectRotate(angleGamma) )
					{
						double temp = data.flange.section.Dimens.h;
						double temp1 = data.flange.section.Dimens.b;
						data.flange.section.Dimens.b = temp;
						data.flange.section.Dimens.bf = temp;
						data.flange.section.Dimens.h = temp1;
					}
					break;
			}

			#endregion

			data.flange.L = uc.BaseFromInterface(m_JointTube.Flange.Length, enumUnits);

			#endregion

			#region Global

			// Must run before the diagonal reads, which take data.global.tubeType to choose
			// between the X and non-X angle rule; a stale type would convert the left diagonal
			// angles with the wrong rule.
			SetData(data.global, m_JointTube);

			#endregion

			#region Brackets

			SetData(data.brackets, m_JointTube);

			#endregion

			#region Diags

			// The left upper and left lower diagonals use index 1, whose angle is mirrored, and
			// the right upper diagonal uses index 0, whose angle is kept as stored.
			SetData(data.global.tubeType, 1, data.diagLeft, m_JointTube.DiagLeftUpper);
			SetData(data.global.tubeType, 1, data.diagLeftLower, m_JointTube.DiagLeftLower);
			SetData(data.global.tubeType, 0, data.diagRight, m_JointTube.DiagRightUpper);

			#endregion

			#region Post

			SetData(data.post, m_JointTube.PostUpper);

			#endregion

			#region Other

			data.e0 = uc.BaseFromInterface(m_JointTube.Flange.Excentr, enumUnits);
			data.a = uc.BaseFromInterface(m_JointTube.WeldDiag.Thick, enumUnits);
			// A diagonal weld thickness below 1e-7 falls back to 3 interface units; the other weld
			// thicknesses read below get no fallback.
			if ( data.a < 1.0E-7 )
				data.a = uc.BaseFromInterface(3.0, enumUnits);

            SetData(data.tranPlateDiagLeftPost, data.transversePlate, m_JointTube);

			data.thStiffs = uc.BaseFromInterface(m_JointTube.ThickStiffWebChord, enumUnits);
			data.thWeldsStiffs = uc.BaseFromInterface(m_JointTube.WeldStiffWebChord.Thick, enumUnits);

			data.isStiffWebChordDiagLeft = m_JointTube.IsStiffWebChordDiagLeft;
			data.isStiffWebChordDiagRight = m_JointTube.IsStiffWebChordDiagRight;
			data.isStiffWebChordPost = m_JointTube.IsStiffWebChordPost;

			data.isEccentricityTake = m_JointTube.IsEccentricityTake;

			data.thWeldsTranPlateLeft = uc.BaseFromInterface(m_JointTube.WeldTransPlateLeft.Thick, enumUnits);
			data.thWeldsTranPlate = uc.BaseFromInterface(m_JointTube.WeldTransPlate.Thick, enumUnits);

			#endregion

			#region Complete data for specific code

			// Chosen by the code number read in Load: CM66 and the four EURO2004 variants each
			// have a helper, and every other code skips this step.
			switch ( m_CodeNumber )
			{
				case Data.JointCodeNumber.CM66:
					ReadData_CM66(ref m_JointTube);
					break;
				case Data.JointCodeNumber.EURO2004:
				case Data.JointCodeNumber.EURO2004_POL:
				case Data.JointCodeNumber.EURO2004_FRA:
				case Data.JointCodeNumber.EURO2004_SWE:
					ReadData_EURO2004(ref m_JointTube);
					break;
				default:
					break;
			}

			#endregion

			return true;
		}

		/// <summary>
		/// Reverse of ReadData: each GetData overload copies one Data group onto m_JointTube, and
		/// the joint is then committed. Returns false and writes nothing when no tube joint is
		/// loaded.
		/// </summary>
		private bool WriteData()
		{
			Extension extension = (Extension)ThisExtension;
			Data data = extension.Data;

			if ( m_JointTube == null )
			{
				return false;
			}

			REXUnits uc = ThisExtension.Units;

			#region Initial data - from structure or from user

			// The tube type is written first; the diagonal writes below take it from
			// data.global.tubeType, not from the joint.
			GetData(data.global, m_JointTube);
			GetData(data.flange.section, m_JointTube.Flange);
			m_JointTube.Flange.Length = uc.Interface(data.flange.L, enumUnits, 1, REXInterfaceType.iRPIM);

			#endregion

			#region Global

			// do nothing - `GetData()` method was called above

			#endregion

			#region Post

			GetData(data.post, m_JointTube.PostUpper);

			#endregion

			#region Diags

			// Uses the same indices as ReadData, so a read followed by a write gives back the
			// original Robot angles.
			GetData(data.global.tubeType, 1, data.diagLeft, m_JointTube.DiagLeftUpper);
			GetData(data.global.tubeType, 1, data.diagLeftLower, m_JointTube.DiagLeftLower);
			GetData(data.global.tubeType, 0, data.diagRight, m_JointTube.DiagRightUpper);

			#endregion

			#region Brackets

			GetData(data.brackets, m_JointTube);

			#endregion

			#region Other

			m_JointTube.Flange.Excentr = uc.Interface(data.e0, enumUnits, 1, REXInterfaceType.iRPIM);
			m_JointTube.WeldDiag.Thick = uc.Interface(data.a, enumUnits, 1, REXInterfaceType.iRPIM);

			GetData(data.tranPlateDiagLeftPost, data.transversePlate, m_JointTube);

			m_JointTube.ThickStiffWebChord = uc.Interface(data.thStiffs, enumUnits, 1, REXInterfaceType.iRPIM);
			m_JointTube.WeldStiffWebChord.Thick = uc.Interface(data.thWeldsStiffs, enumUnits, 1, REXInterfaceType.iRPIM);

			m_JointTube.IsStiffWebChordDiagLeft = data.isStiffWebChordDiagLeft;
			m_JointTube.IsStiffWebChordDiagRight = data.isStiffWebChordDiagRight;
			m_JointTube.IsStiffWebChordPost = data.isStiffWebChordPost;

			m_JointTube.IsEccentricityTake = data.isEccentricityTake;

			m_JointTube.WeldTransPlateLeft.Thick = uc.Interface(data.thWeldsTranPlateLeft, enumUnits, 1, REXInterfaceType.iRPIM);
			m_JointTube.WeldTransPlate.Thick = uc.Interface(data.thWeldsTranPlate, enumUnits, 1, REXInterfaceType.iRPIM);

			#endregion

			#region Complete data for specific code

			switch ( m_CodeNumber )
			{
				case Data.JointCodeNumber.CM66:
					WriteData_CM66(ref m_JointTube);
					break;
				case Data.JointCodeNumber.EURO2004:
				case Data.JointCodeNumber.EURO2004_POL:
				case Data.JointCodeNumber.EURO2004_FRA:
				case Data.JointCodeNumber.EURO2004_SWE:
					WriteData_EURO2004(ref m_JointTube);
					break;
				case Data.JointCodeNumber.PN03200:
					break;
				default:
					break;
			}

			#endregion

			// These checks come after every field has been set on m_JointTube, so a false result
			// here leaves the joint object updated but not sent to Robot. When m_JointInfo is
			// null, nothing is sent and true is still returned.
			if ( m_JointServer == null )
			{
				return false;
			}

			if ( m_JointInfo != null )
			{
				// When the geometry control reports a change, its JointInfo replaces the stored
				// one and becomes the target of SetToRobot.
				if ( extension.m_CtrlGeometry.m_UsrCtrlRobotJointNoName.WasChanged )
				{
					m_JointInfo = extension.m_CtrlGeometry.m_UsrCtrlRobotJointNoName.JointInfo;
				}

				m_JointTube.SetToRobot(m_JointInfo);
				// Info is fetched again after the write so that later reads use the state Robot
				// now holds.
				m_JointInfo = m_RobotApp.Project.Connections.GetInfo(-1);
			}

			return true;
		}

		#endregion


		private bool ReadData_EURO2004( ref RObj.RJointTube jointTube )
		{
			Extension extension = (Extension)ThisExtension;
			Data data = extension.Data;

			return true;
		}

		private bool WriteData_EURO2004( ref RObj.RJointTube jointTube )
		{
			Extension extension = (Extension)ThisExtension;
			Data data = extension.Data;

			return true;
		}

		private bool ReadData_CM66( ref RObj.RJointTube jointTube )
		{
			Extension extension = (Extension)ThisExtension;
			Data data = extension.Data;

			return true;
		}

		private bool WriteData_CM66( ref RObj.RJointTube jointTube )
		{
			Extension extension = (Extension)ThisExtension;
			Data data = extension.Data;

			return true;
		}


		#region Privates

		/// <summary>
		/// Returns true when gamma lies within 0.001 of an odd multiple of 90. k2 and k3 are the
		/// lower and upper multiples, and only the nearer one is tested. For example, 90 gives
		/// k2=k3=1 and c2=0, odd, so true; 180 gives 2, even, so false; 89.9995 gives k3=1 with
		/// c2=0.0005, so true; 45 gives c1=c2=45, so false.
		/// </summary>
		private bool IsSectRectRotate(double gamma)
		{
			bool isRotate = false;

			double k1 = (gamma / 90.0);
			double k2 = Math.Floor(k1);
			double k3 = Math.Ceiling(k1);

			double a1 = k2 * 90.0;
			double a2 = k3 * 90.0;

			double c1 = Math.Abs(gamma - a1);
			double c2 = Math.Abs(gamma - a2);

			// On a tie, as when gamma is an exact multiple and a1 equals a2, the else branch tests
			// k3. For -90, k3 is -1 and -1 % 2 is -1 in C#, so the result is true.
			if ( c1 < c2 )
			{
				if ( (c1 < 0.001) && (k2 % 2 != 0) )
				{
					isRotate = true;
				}
			}
			else
			{
				if ( (c2 < 0.001) && (k3 % 2 != 0) )
				{
					isRotate = true;
				}
			}
			return isRotate;
		}

		#endregion
	}
}
