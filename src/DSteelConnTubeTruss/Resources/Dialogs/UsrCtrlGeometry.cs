/*
 * Builds one page of the tube truss joint dialog: a joint type picker, chord and post bar editors,
 * the e0 and a edit boxes, and a preview picture stacked from bitmap layers. All state lives in
 * the extension's shared Data object (m_Data) plus the two cached enums m_Type and m_ChordType.
 * SetLayout registers aEditBox with m_dfm and hooks the section buttons, and SetDialog and SetData
 * then move values between m_Data and the controls through m_dfm and the bar editors. Picking a
 * joint type runs the JointType setter, which writes m_Data.global.tubeType, updates the sibling
 * diagonal and bracket controls and the layout, then rebuilds the preview. SetProperPicture asks
 * many small Draw methods for layer images, and each returns null when its part does not apply.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using Autodesk.Common.AResourcesControl;
using RobotOM;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Robot;
using REX.Common.Robot.Components;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.DSteelConnTubeTruss.Properties;

namespace REX.DSteelConnTubeTruss.Resources.Dialogs
{
	using Resources = REX.DSteelConnTubeTruss.Properties.Resources;

	/// <summary>
	/// Derives from REXExtensionControl, so base.ThisExtension is the owning extension; it is cast
	/// to Extension throughout to reach Data, DFM, RobotFactory and the sibling CtrlDiagonals and
	/// CtrlBrackets controls.
	/// </summary>
	public class UsrCtrlGeometry : REX.Common.REXExtensionControl
	{
		/// <summary>
		/// Created only when the host product is not Revit and stays null otherwise, so every use
		/// below repeats the same product test.
		/// </summary>
		public UserControlJointNoName m_UsrCtrlRobotJointNoName;

		private Data m_Data;

		/// <summary>
		/// Ties edit boxes to unit types and moves values between them and m_Data through
		/// SetDataBase and GetDataBase.
		/// </summary>
		private REXDFM m_dfm;

		/// <summary>
		/// Last joint type applied by the JointType setter; the setter acts only when the new value
		/// differs from this one.
		/// </summary>
		private Data.TubeType m_Type;

		/// <summary>
		/// Chord category derived from the chord section shape in ChangeProfileChord; it picks the
		/// chord layer and bracket drawings in SetProperPicture.
		/// </summary>
		private Data.ChordProfType m_ChordType;

		/// <summary>
		/// True while SetDialog runs, so that TubeTypeComboBoxImage_VisibleChanged skips redrawing
		/// during loading.
		/// </summary>
		private bool onSetDialogFlag;

		private IContainer components;

		/// <summary>
		/// Target of SetProperPicture; its width and height size the composed bitmap.
		/// </summary>
		private REXPictureBox pictureBox;

		private GroupBox ChordGroupBox;

		private ComboBoxImage TubeTypeComboBoxImage;

		private Label TypeLabel;

		private Label EccentrityLabel;

		private REXEditBox e0EditBox;

		private REXIndexLabel e0IndexLabel;

		private Label RadiusLabel;

		private Label ThickWebLabel;

		private Label NumberLabel;

		private Label ThickFlangeLabel;

		private Label WidthLabel;

		private Label HeightLabel;

		private Label MaterialLabel;

		private Label ProfileLabel;

		private GroupBox PostGroupBox;

		private UsrCtrlBar ChordUsrCtrlBar;

		private UsrCtrlBar PostUsrCtrlBar;

		/// <summary>
		/// Holds the six joint type icons in the fixed order T, Y, X, N, K, KT that the combo
		/// indexes rely on.
		/// </summary>
		private ImageList TubeTypeImageList;

		/// <summary>
		/// Container that receives m_UsrCtrlRobotJointNoName; it stays empty under Revit.
		/// </summary>
		private Panel jointNoNamePanel;

		private REXIndexLabel aIndexLabel;

		private REXEditBox aEditBox;

		private Label BarWeldsLabel;

		private Label LengthLabel;

		/// <summary>
		/// Builds the controls only. m_Data and m_dfm stay null on an instance made this way, so
		/// methods that read them cannot run on it.
		/// </summary>
		public UsrCtrlGeometry()
		{
			InitializeComponent();
			TubeTypeComboBoxImage.AdjustToCurrentResolution();
		}

		public UsrCtrlGeometry(REXExtension Ext)
			: base(Ext)
		{
			// Uses the extension's Data object directly, so every setter in this class writes into
			// the data the other pages read.
			m_Data = ((Extension)Ext).Data;
			// Both enums start at NONE so the first real type or chord category passes the change
			// checks in the JointType and ChordType setters.
			m_Type = Data.TubeType.tube_NONE;
			m_ChordType = Data.ChordProfType.chord_Prof_NONE;
			InitializeComponent();
			// The joint name control is added only outside Revit.
			if (REXInterfaceType.Revit != base.ThisExtension.ThisApplication.Context2.Product.Type)
			{
				m_UsrCtrlRobotJointNoName = new UserControlJointNoName(base.ThisExtension);
				jointNoNamePanel.Controls.Add(m_UsrCtrlRobotJointNoName);
			}
			EUnitType unitType = EUnitType.Dimensions_ConnectionDim;
			m_dfm = ((Extension)base.ThisExtension).DFM;
			// Each bar editor gets its Data part and a callback to ChangeProfileChord or
			// ChangeProfilePost. Both callbacks end in SetProperPicture, so a profile change
			// redraws the preview.
			ChordUsrCtrlBar.Initialize(0, Ext, m_Data.flange, ChangeProfileChord);
			PostUsrCtrlBar.Initialize(3, Ext, m_Data.post, ChangeProfilePost);
			// Registers e0EditBox with the connection dimension unit type, so the m_dfm calls in
			// SetDialog, SetData, SetEccentrity and e0EditBox_Leave can read and write m_Data.e0
			// through it.
			m_dfm.AddUnitObject(e0EditBox, unitType, 1);
			TubeTypeComboBoxImage.AdjustToCurrentResolution();
		}

		/// <summary>
		/// Finishes the setup that needs the bar editors' inner controls. Each call subscribes
		/// OnSectionChanged again, so it runs once per instance. aEditBox is registered only here,
		/// so this runs before SetDialog and SetData use aEditBox.
		/// </summary>
		public void SetLayout()
		{
			m_dfm.AddUnitObject(aEditBox, EUnitType.Dimensions_ConnectionDim, 1);
			// Sets 1E-12 as the minimum base value for aEditBox; e0EditBox gets no such minimum.
			m_dfm.SetBaseMinValue(aEditBox, true, 1E-12);
			if (REXInterfaceType.Revit != base.ThisExtension.ThisApplication.Context2.Product.Type)
			{
				m_UsrCtrlRobotJointNoName.SetLayout();
			}
			ChordUsrCtrlBar.SetLayout();
			PostUsrCtrlBar.SetLayout();
			// A click on either bar's section button recomputes the diagonal gaps and redraws,
			// because a new section changes the widths and shapes the pictures depend on.
			ChordUsrCtrlBar.m_CtrlRobotElem.usrCtrlProfile.sectionButton.Click += new EventHandler(OnSectionChanged);
			PostUsrCtrlBar.m_CtrlRobotElem.usrCtrlProfile.sectionButton.Click += new EventHandler(OnSectionChanged);
		}

		/// <summary>
		/// Loads m_Data and the given joint and profile info into the controls; jointInfo goes to
		/// both bar editors, chord to the chord bar and post to the post bar.
		/// </summary>
		public void SetDialog(RJointConnectionInfo jointInfo, RJointProfile chord, RJointProfile post)
		{
			onSetDialogFlag = true;
			// Resetting m_Type makes the SelectedIndex assignment below pass the JointType
			// setter's change check even when the stored type equals the previous one, so the
			// dependent controls and picture are always refreshed.
			m_Type = Data.TubeType.tube_NONE;
			if (REXInterfaceType.Revit != base.ThisExtension.ThisApplication.Context2.Product.Type)
			{
				m_UsrCtrlRobotJointNoName.SetDialog();
			}
			// Rebuilds the icon list and combo items on each call, so the combo starts without a
			// selection before the switch below picks one.
			TubeTypeComboInitialize();
			m_dfm.SetDataBase(e0EditBox, m_Data.e0);
			m_dfm.SetDataBase(aEditBox, m_Data.a);
			ChordUsrCtrlBar.SetDialog(jointInfo, chord);
			// The joint type cannot be changed when m_Data.global.isFromStructure is set.
			TubeTypeComboBoxImage.Enabled = !m_Data.global.isFromStructure;
			PostUsrCtrlBar.SetDialog(jointInfo, post);
			// Index order matches TubeTypeComboInitialize and
			// TubeTypeComboBoxImage_SelectedIndexChanged. Setting SelectedIndex fires that handler
			// and so the JointType setter. tube_NONE or any unlisted type sets no index and runs
			// no setter.
			switch (m_Data.global.tubeType)
			{
			case Data.TubeType.tube_T:
				TubeTypeComboBoxImage.SelectedIndex = 0;
				break;
			case Data.TubeType.tube_Y:
				TubeTypeComboBoxImage.SelectedIndex = 1;
				break;
			case Data.TubeType.tube_X:
				TubeTypeComboBoxImage.SelectedIndex = 2;
				break;
			case Data.TubeType.tube_N:
				TubeTypeComboBoxImage.SelectedIndex = 3;
				break;
			case Data.TubeType.tube_K:
				TubeTypeComboBoxImage.SelectedIndex = 4;
				break;
			case Data.TubeType.tube_KT:
				TubeTypeComboBoxImage.SelectedIndex = 5;
				break;
			}
			onSetDialogFlag = false;
		}

		/// <summary>
		/// Writes control values back into m_Data: e0 and a through m_dfm, then each bar editor its
		/// own part. Outside Revit the joint name control is saved first.
		/// </summary>
		public void SetData()
		{
			if (REXInterfaceType.Revit != base.ThisExtension.ThisApplication.Context2.Product.Type)
			{
				m_UsrCtrlRobotJointNoName.SetData();
			}
			m_Data.e0 = m_dfm.GetDataBase(e0EditBox);
			m_Data.a = m_dfm.GetDataBase(aEditBox);
			ChordUsrCtrlBar.SetData();
			PostUsrCtrlBar.SetData();
		}

		private Image DrawEccentricityForTypeK()
		{
			Image image = null;
			// A combined gap below 1E-06, meaning zero or negative, picks the overlap drawing. Any
			// positive total picks the gap drawing. The two branches test noGap in opposite
			// senses but give the same mapping.
			bool noGap = m_Data.diagLeft.g + m_Data.diagRight.g < 1E-06;
			// A present horizontal bracket (bracketH) selects the _Move set of drawings here and
			// in every Draw method below.
			if (m_Data.brackets.bracketH.exist)
			{
				image = ((!noGap) ? Resources.BMP_Geom_e0_Move_TypeK_With_Gap : Resources.BMP_Geom_e0_Move_TypeK_With_Overlap);
			}
			else
			{
				image = (noGap ? Resources.BMP_Geom_e0_TypeK_With_Overlap : Resources.BMP_Geom_e0_TypeK_With_Gap);
			}
			return image;
		}

		/// <summary>
		/// Only the right diagonal's gap decides here. For example, diagRight.g = 0 or -0.01 gives
		/// the overlap drawing, and 0.002 gives the gap drawing.
		/// </summary>
		private Image DrawEccentricityForTypeN()
		{
			Image image = null;
			bool noGap = m_Data.diagRight.g < 1E-06;
			if (m_Data.brackets.bracketH.exist)
			{
				image = ((!noGap) ? Resources.BMP_Geom_e0_Move_TypeN_With_Gap : Resources.BMP_Geom_e0_Move_TypeN_With_Overlap);
			}
			else
			{
				image = (noGap ? Resources.BMP_Geom_e0_TypeN_With_Overlap : Resources.BMP_Geom_e0_TypeN_With_Gap);
			}
			return image;
		}

		/// <summary>
		/// K uses its own drawing, and KT shares the N drawing. T, Y, X and NONE return null, so
		/// the preview gets no eccentricity layer.
		/// </summary>
		private Image DrawEccentricity()
		{
			Image result = null;
			switch (m_Data.global.tubeType)
			{
			case Data.TubeType.tube_K:
				result = DrawEccentricityForTypeK();
				break;
			case Data.TubeType.tube_KT:
			case Data.TubeType.tube_N:
				result = DrawEccentricityForTypeN();
				break;
			}
			return result;
		}

		/// <summary>
		/// Returns a post layer only for KT, N and NONE, the same types for which the JointType
		/// setter enables the post group.
		/// </summary>
		private Image DrawPost()
		{
			Image result = null;
			if (m_Data.global.tubeType == Data.TubeType.tube_KT || m_Data.global.tubeType == Data.TubeType.tube_N || m_Data.global.tubeType == Data.TubeType.tube_NONE)
			{
				// A post shape of kTRC or code 93 gets the O drawing; any other shape gets the R
				// drawing.
				if (m_Data.post.section.shapeType == EShapeType.kTRC || m_Data.post.section.shapeType == 93)
				{
					if (m_Data.brackets.bracketH.exist)
					{
						result = Resources.BMP_Geom_Post_Prof_O_Move;
					}
					else
					{
						result = Resources.BMP_Geom_Post_Prof_O;
					}
				}
				else if (m_Data.brackets.bracketH.exist)
				{
					result = Resources.BMP_Geom_Post_Prof_R_Move;
				}
				else
				{
					result = Resources.BMP_Geom_Post_Prof_R;
				}
			}
			return result;
		}

		/// <summary>
		/// Same type filter as DrawPost, so post and post axis layers appear together.
		/// </summary>
		private Image DrawAxisPost()
		{
			Image result = null;
			if (m_Data.global.tubeType == Data.TubeType.tube_KT || m_Data.global.tubeType == Data.TubeType.tube_N || m_Data.global.tubeType == Data.TubeType.tube_NONE)
			{
				result = Resources.BMP_Axis_Post;
			}
			return result;
		}

		/// <summary>
		/// Depends only on the isStiffWebChordPost flag and not on the joint type, unlike DrawPost.
		/// </summary>
		private Image DrawStiffWebPost()
		{
			Image result = null;
			if (m_Data.isStiffWebChordPost)
			{
				result = Resources.BMP_Geom_StiffWeb_Post;
			}
			return result;
		}

		/// <summary>
		/// Three tests in priority order: section shape (kTRC or 93 gives O, else R), bracketH for
		/// the _Move set, then a transverse plate overrides the gap test. Only without a plate does
		/// noGap choose the Without_Trans_Plate drawing over the plain one.
		/// </summary>
		private Image DrawDiagLeftForTypeK()
		{
			Image result = null;
			bool isRoundSection = m_Data.diagLeft.bar.section.shapeType == EShapeType.kTRC || m_Data.diagLeft.bar.section.shapeType == 93;
			// Uses the sum of both gaps. For example, diagLeft.g = 0.01 and diagRight.g = -0.02
			// give -0.01, which is below 1E-06, so the no-gap drawings are used even though the
			// left gap alone is positive.
			bool noGap = m_Data.diagLeft.g + m_Data.diagRight.g < 1E-06;
			if (isRoundSection)
			{
				if (m_Data.brackets.bracketH.exist)
				{
					if (m_Data.transversePlate.exist)
					{
						result = Resources.BMP_Geom_DiagLeft_Prof_O_Move_TypeK_With_Trans_Plate;
					}
					else if (noGap)
					{
						result = Resources.BMP_Geom_DiagLeft_Prof_O_Move_TypeK_Without_Trans_Plate;
					}
					else
					{
						result = Resources.BMP_Geom_DiagLeft_Prof_O_Move;
					}
				}
				else if (m_Data.transversePlate.exist)
				{
					result = Resources.BMP_Geom_DiagLeft_Prof_O_TypeK_With_Trans_Plate;
				}
				else if (noGap)
				{
					result = Resources.BMP_Geom_DiagLeft_Prof_O_TypeK_Without_Trans_Plate;
				}
				else
				{
					result = Resources.BMP_Geom_DiagLeft_Prof_O;
				}
			}
			else if (m_Data.brackets.bracketH.exist)
			{
				if (m_Data.transversePlate.exist)
				{
					result = Resources.BMP_Geom_DiagLeft_Prof_R_Move_TypeK_With_Trans_Plate;
				}
				else if (noGap)
				{
					result = Resources.BMP_Geom_DiagLeft_Prof_R_Move_TypeK_Without_Trans_Plate;
				}
				else
				{
					result = Resources.BMP_Geom_DiagLeft_Prof_R_Move;
				}
			}
			else if (m_Data.transversePlate.exist)
			{
				result = Resources.BMP_Geom_DiagLeft_Prof_R_TypeK_With_Trans_Plate;
			}
			else if (noGap)
			{
				result = Resources.BMP_Geom_DiagLeft_Prof_R_TypeK_Without_Trans_Plate;
			}
			else
			{
				result = Resources.BMP_Geom_DiagLeft_Prof_R;
			}
			return result;
		}

		/// <summary>
		/// Follows the same bracketH, transverse plate and summed-gap tree as DrawDiagLeftForTypeK,
		/// so the axis layer always matches the chosen diagonal drawing.
		/// </summary>
		private Image DrawAxisDiagLeftForTypeK()
		{
			Image result = null;
			bool noGap = m_Data.diagLeft.g + m_Data.diagRight.g < 1E-06;
			if (m_Data.brackets.bracketH.exist)
			{
				if (m_Data.transversePlate.exist)
				{
					result = Resources.BMP_Axis_DiagLeft_Move_TypeK_With_Trans_Plate;
				}
				else if (noGap)
				{
					result = Resources.BMP_Axis_DiagLeft_Move_TypeK_Without_Trans_Plate;
				}
				else
				{
					result = Resources.BMP_Axis_DiagLeft_Move;
				}
			}
			else if (m_Data.transversePlate.exist)
			{
				result = Resources.BMP_Axis_DiagLeft_TypeK_With_Trans_Plate;
			}
			else if (noGap)
			{
				result = Resources.BMP_Axis_DiagLeft_TypeK_Without_Trans_Plate;
			}
			else
			{
				result = Resources.BMP_Axis_DiagLeft;
			}
			return result;
		}

		/// <summary>
		/// Same tree again for the stiffened-web layer; DrawStiffWebDiagLeft calls it only when
		/// isStiffWebChordDiagLeft is set.
		/// </summary>
		private Image DrawStiffWebDiagLeftForTypeK()
		{
			Image result = null;
			bool noGap = m_Data.diagLeft.g + m_Data.diagRight.g < 1E-06;
			if (m_Data.brackets.bracketH.exist)
			{
				if (m_Data.transversePlate.exist)
				{
					result = Resources.BMP_Geom_StiffWeb_DiagLeft_Move_TypeK_With_Trans_Plate;
				}
				else if (noGap)
				{
					result = Resources.BMP_Geom_StiffWeb_DiagLeft_Move_TypeK_Without_Trans_Plate;
				}
				else
				{
					result = Resources.BMP_Geom_StiffWeb_DiagLeft_Move;
				}
			}
			else if (m_Data.transversePlate.exist)
			{
				result = Resources.BMP_Geom_StiffWeb_DiagLeft_TypeK_With_Trans_Plate;
			}
			else if (noGap)
			{
				result = Resources.BMP_Geom_StiffWeb_DiagLeft_TypeK_Without_Trans_Plate;
			}
			else
			{
				result = Resources.BMP_Geom_StiffWeb_DiagLeft;
			}
			return result;
		}

		/// <summary>
		/// For X the left member is diagLeftLower, matching the diagLeftLower passed to
		/// CtrlDiagonals in the JointType setter. Gaps and plates play no part here.
		/// </summary>
		private Image DrawDiagLeftForTypeX()
		{
			Image result = null;
			if (m_Data.diagLeftLower.bar.section.shapeType == EShapeType.kTRC || m_Data.diagLeftLower.bar.section.shapeType == 93)
			{
				result = ((!m_Data.brackets.bracketH.exist) ? Resources.BMP_Geom_DiagLeftLower_Prof_O : Resources.BMP_Geom_DiagLeftLower_Prof_O_Move);
			}
			else
			{
				result = ((!m_Data.brackets.bracketH.exist) ? Resources.BMP_Geom_DiagLeftLower_Prof_R : Resources.BMP_Geom_DiagLeftLower_Prof_R_Move);
			}
			return result;
		}

		/// <summary>
		/// Only bracketH matters for the X left axis.
		/// </summary>
		private Image DrawAxisDiagLeftForTypeX()
		{
			Image result = null;
			if (m_Data.brackets.bracketH.exist)
			{
				result = Resources.BMP_Axis_DiagLeft_Move_TypeX;
			}
			else
			{
				result = Resources.BMP_Axis_DiagLeft_TypeX;
			}
			return result;
		}

		private Image DrawStiffWebDiagLeftForTypeX()
		{
			Image result = null;
			if (m_Data.brackets.bracketH.exist)
			{
				result = Resources.BMP_Geom_StiffWeb_DiagLeft_Move_TypeX;
			}
			else
			{
				result = Resources.BMP_Geom_StiffWeb_DiagLeft_TypeX;
			}
			return result;
		}

		/// <summary>
		/// Same shape and bracketH test as the X case, but on diagLeft and with the plain DiagLeft
		/// drawings.
		/// </summary>
		private Image DrawDiagLeftForRest()
		{
			Image result = null;
			if (m_Data.diagLeft.bar.section.shapeType == EShapeType.kTRC || m_Data.diagLeft.bar.section.shapeType == 93)
			{
				result = ((!m_Data.brackets.bracketH.exist) ? Resources.BMP_Geom_DiagLeft_Prof_O : Resources.BMP_Geom_DiagLeft_Prof_O_Move);
			}
			else
			{
				result = ((!m_Data.brackets.bracketH.exist) ? Resources.BMP_Geom_DiagLeft_Prof_R : Resources.BMP_Geom_DiagLeft_Prof_R_Move);
			}
			return result;
		}

		/// <summary>
		/// KT reads the left diagonal's own gap and the tranPlateDiagLeftPost plate, not
		/// transversePlate and the summed gap used for K.
		/// </summary>
		private Image DrawDiagLeftForTypeKT()
		{
			Image result = null;
			bool isRoundSection = m_Data.diagLeft.bar.section.shapeType == EShapeType.kTRC || m_Data.diagLeft.bar.section.shapeType == 93;
			// For example, diagLeft.g = 0 selects the Without_Trans_Plate drawing when no left
			// plate exists, whatever diagRight.g is.
			bool noGap = m_Data.diagLeft.g < 1E-06;
			if (isRoundSection)
			{
				if (m_Data.brackets.bracketH.exist)
				{
					if (m_Data.tranPlateDiagLeftPost.exist)
					{
						result = Resources.BMP_Geom_DiagLeft_Prof_O_Move_TypeKT_With_Trans_Plate;
					}
					else if (noGap)
					{
						result = Resources.BMP_Geom_DiagLeft_Prof_O_Move_TypeKT_Without_Trans_Plate;
					}
					else
					{
						result = Resources.BMP_Geom_DiagLeft_Prof_O_Move;
					}
				}
				else if (m_Data.tranPlateDiagLeftPost.exist)
				{
					result = Resources.BMP_Geom_DiagLeft_Prof_O_TypeKT_With_Trans_Plate;
				}
				else if (noGap)
				{
					result = Resources.BMP_Geom_DiagLeft_Prof_O_TypeKT_Without_Trans_Plate;
				}
				else
				{
					result = Resources.BMP_Geom_DiagLeft_Prof_O;
				}
			}
			else if (m_Data.brackets.bracketH.exist)
			{
				if (m_Data.tranPlateDiagLeftPost.exist)
				{
					result = Resources.BMP_Geom_DiagLeft_Prof_R_Move_TypeKT_With_Trans_Plate;
				}
				else if (noGap)
				{
					result = Resources.BMP_Geom_DiagLeft_Prof_R_Move_TypeKT_Without_Trans_Plate;
				}
				else
				{
					result = Resources.BMP_Geom_DiagLeft_Prof_R_Move;
				}
			}
			else if (m_Data.tranPlateDiagLeftPost.exist)
			{
				result = Resources.BMP_Geom_DiagLeft_Prof_R_TypeKT_With_Trans_Plate;
			}
			else if (noGap)
			{
				result = Resources.BMP_Geom_DiagLeft_Prof_R_TypeKT_Without_Trans_Plate;
			}
			else
			{
				result = Resources.BMP_Geom_DiagLeft_Prof_R;
			}
			return result;
		}

		/// <summary>
		/// Axis layer for KT using the same tranPlateDiagLeftPost and diagLeft.g tree as
		/// DrawDiagLeftForTypeKT.
		/// </summary>
		private Image DrawAxisDiagLeftForTypeKT()
		{
			Image result = null;
			bool noGap = m_Data.diagLeft.g < 1E-06;
			if (m_Data.brackets.bracketH.exist)
			{
				if (m_Data.tranPlateDiagLeftPost.exist)
				{
					result = Resources.BMP_Axis_DiagLeft_Move_TypeKT_With_Trans_Plate;
				}
				else if (noGap)
				{
					result = Resources.BMP_Axis_DiagLeft_Move_TypeKT_Without_Trans_Plate;
				}
				else
				{
					result = Resources.BMP_Axis_DiagLeft_Move;
				}
			}
			else if (m_Data.tranPlateDiagLeftPost.exist)
			{
				result = Resources.BMP_Axis_DiagLeft_TypeKT_With_Trans_Plate;
			}
			else if (noGap)
			{
				result = Resources.BMP_Axis_DiagLeft_TypeKT_Without_Trans_Plate;
			}
			else
			{
				result = Resources.BMP_Axis_DiagLeft;
			}
			return result;
		}

		/// <summary>
		/// Stiffened-web layer for KT with the same tree, called only when isStiffWebChordDiagLeft
		/// is set.
		/// </summary>
		private Image DrawStiffWebDiagLeftForTypeKT()
		{
			Image result = null;
			bool noGap = m_Data.diagLeft.g < 1E-06;
			if (m_Data.brackets.bracketH.exist)
			{
				if (m_Data.tranPlateDiagLeftPost.exist)
				{
					result = Resources.BMP_Geom_StiffWeb_DiagLeft_Move_TypeKT_With_Trans_Plate;
				}
				else if (noGap)
				{
					result = Resources.BMP_Geom_StiffWeb_DiagLeft_Move_TypeKT_Without_Trans_Plate;
				}
				else
				{
					result = Resources.BMP_Geom_StiffWeb_DiagLeft_Move;
				}
			}
			else if (m_Data.tranPlateDiagLeftPost.exist)
			{
				result = Resources.BMP_Geom_StiffWeb_DiagLeft_TypeKT_With_Trans_Plate;
			}
			else if (noGap)
			{
				result = Resources.BMP_Geom_StiffWeb_DiagLeft_TypeKT_Without_Trans_Plate;
			}
			else
			{
				result = Resources.BMP_Geom_StiffWeb_DiagLeft;
			}
			return result;
		}

		/// <summary>
		/// Only K, X and KT get a left diagonal layer; T, Y, N and NONE return null.
		/// </summary>
		private Image DrawDiagLeft()
		{
			Image result = null;
			switch (m_Data.global.tubeType)
			{
			case Data.TubeType.tube_K:
				result = DrawDiagLeftForTypeK();
				break;
			case Data.TubeType.tube_X:
				result = DrawDiagLeftForTypeX();
				break;
			case Data.TubeType.tube_KT:
				result = DrawDiagLeftForTypeKT();
				break;
			}
			return result;
		}

		/// <summary>
		/// Same type filter as DrawDiagLeft, so the left axis appears exactly when the left
		/// diagonal does.
		/// </summary>
		private Image DrawAxisDiagLeft()
		{
			Image result = null;
			switch (m_Data.global.tubeType)
			{
			case Data.TubeType.tube_K:
				result = DrawAxisDiagLeftForTypeK();
				break;
			case Data.TubeType.tube_KT:
				result = DrawAxisDiagLeftForTypeKT();
				break;
			case Data.TubeType.tube_X:
				result = DrawAxisDiagLeftForTypeX();
				break;
			}
			return result;
		}

		/// <summary>
		/// The isStiffWebChordDiagLeft flag gates all types. With the flag set, N, T and Y still
		/// get nothing because no case covers them.
		/// </summary>
		private Image DrawStiffWebDiagLeft()
		{
			Image result = null;
			if (m_Data.isStiffWebChordDiagLeft)
			{
				switch (m_Data.global.tubeType)
				{
				case Data.TubeType.tube_K:
					result = DrawStiffWebDiagLeftForTypeK();
					break;
				case Data.TubeType.tube_X:
					result = DrawStiffWebDiagLeftForTypeX();
					break;
				case Data.TubeType.tube_KT:
					result = DrawStiffWebDiagLeftForTypeKT();
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Mirror of DrawDiagLeftForTypeK on diagRight's shape, with the same summed-gap and
		/// transversePlate rules, so both K diagonals switch drawings together.
		/// </summary>
		private Image DrawDiagRightForTypeK()
		{
			Image result = null;
			bool isRoundSection = m_Data.diagRight.bar.section.shapeType == EShapeType.kTRC || m_Data.diagRight.bar.section.shapeType == 93;
			bool noGap = m_Data.diagLeft.g + m_Data.diagRight.g < 1E-06;
			if (isRoundSection)
			{
				if (m_Data.brackets.bracketH.exist)
				{
					if (m_Data.transversePlate.exist)
					{
						result = Resources.BMP_Geom_DiagRight_Prof_O_Move_TypeK_With_Trans_Plate;
					}
					else if (noGap)
					{
						result = Resources.BMP_Geom_DiagRight_Prof_O_Move_TypeK_Without_Trans_Plate;
					}
					else
					{
						result = Resources.BMP_Geom_DiagRight_Prof_O_Move;
					}
				}
				else if (m_Data.transversePlate.exist)
				{
					result = Resources.BMP_Geom_DiagRight_Prof_O_TypeK_With_Trans_Plate;
				}
				else if (noGap)
				{
					result = Resources.BMP_Geom_DiagRight_Prof_O_TypeK_Without_Trans_Plate;
				}
				else
				{
					result = Resources.BMP_Geom_DiagRight_Prof_O;
				}
			}
			else if (m_Data.brackets.bracketH.exist)
			{
				if (m_Data.transversePlate.exist)
				{
					result = Resources.BMP_Geom_DiagRight_Prof_R_Move_TypeK_With_Trans_Plate;
				}
				else if (noGap)
				{
					result = Resources.BMP_Geom_DiagRight_Prof_R_Move_TypeK_Without_Trans_Plate;
				}
				else
				{
					result = Resources.BMP_Geom_DiagRight_Prof_R_Move;
				}
			}
			else if (m_Data.transversePlate.exist)
			{
				result = Resources.BMP_Geom_DiagRight_Prof_R_TypeK_With_Trans_Plate;
			}
			else if (noGap)
			{
				result = Resources.BMP_Geom_DiagRight_Prof_R_TypeK_Without_Trans_Plate;
			}
			else
			{
				result = Resources.BMP_Geom_DiagRight_Prof_R;
			}
			return result;
		}

		/// <summary>
		/// K right axis, following the same bracketH, transversePlate and summed-gap tree as
		/// DrawDiagRightForTypeK.
		/// </summary>
		private Image DrawAxisDiagRightForTypeK()
		{
			Image result = null;
			bool noGap = m_Data.diagLeft.g + m_Data.diagRight.g < 1E-06;
			if (m_Data.brackets.bracketH.exist)
			{
				if (m_Data.transversePlate.exist)
				{
					result = Resources.BMP_Axis_DiagRight_Move_TypeK_With_Trans_Plate;
				}
				else if (noGap)
				{
					result = Resources.BMP_Axis_DiagRight_Move_TypeK_Without_Trans_Plate;
				}
				else
				{
					result = Resources.BMP_Axis_DiagRight_Move;
				}
			}
			else if (m_Data.transversePlate.exist)
			{
				result = Resources.BMP_Axis_DiagRight_TypeK_With_Trans_Plate;
			}
			else if (noGap)
			{
				result = Resources.BMP_Axis_DiagRight_TypeK_Without_Trans_Plate;
			}
			else
			{
				result = Resources.BMP_Axis_DiagRight;
			}
			return result;
		}

		/// <summary>
		/// K right stiffened-web layer with the same tree, called only when
		/// isStiffWebChordDiagRight is set.
		/// </summary>
		private Image DrawStiffWebDiagRightForTypeK()
		{
			Image result = null;
			bool noGap = m_Data.diagLeft.g + m_Data.diagRight.g < 1E-06;
			if (m_Data.brackets.bracketH.exist)
			{
				if (m_Data.transversePlate.exist)
				{
					result = Resources.BMP_Geom_StiffWeb_DiagRight_Move_TypeK_With_Trans_Plate;
				}
				else if (noGap)
				{
					result = Resources.BMP_Geom_StiffWeb_DiagRight_Move_TypeK_Without_Trans_Plate;
				}
				else
				{
					result = Resources.BMP_Geom_StiffWeb_DiagRight_Move;
				}
			}
			else if (m_Data.transversePlate.exist)
			{
				result = Resources.BMP_Geom_StiffWeb_DiagRight_TypeK_With_Trans_Plate;
			}
			else if (noGap)
			{
				result = Resources.BMP_Geom_StiffWeb_DiagRight_TypeK_Without_Trans_Plate;
			}
			else
			{
				result = Resources.BMP_Geom_StiffWeb_DiagRight;
			}
			return result;
		}

		/// <summary>
		/// Serves both N and KT. It checks transversePlate and diagRight.g alone, so under KT the
		/// right side follows transversePlate while the left side follows tranPlateDiagLeftPost.
		/// </summary>
		private Image DrawDiagRightForTypeN()
		{
			Image result = null;
			bool isRoundSection = m_Data.diagRight.bar.section.shapeType == EShapeType.kTRC || m_Data.diagRight.bar.section.shapeType == 93;
			bool noGap = m_Data.diagRight.g < 1E-06;
			if (isRoundSection)
			{
				if (m_Data.brackets.bracketH.exist)
				{
					if (m_Data.transversePlate.exist)
					{
						result = Resources.BMP_Geom_DiagRight_Prof_O_Move_TypeN_With_Trans_Plate;
					}
					else if (noGap)
					{
						result = Resources.BMP_Geom_DiagRight_Prof_O_Move_TypeN_Without_Trans_Plate;
					}
					else
					{
						result = Resources.BMP_Geom_DiagRight_Prof_O_Move;
					}
				}
				else if (m_Data.transversePlate.exist)
				{
					result = Resources.BMP_Geom_DiagRight_Prof_O_TypeN_With_Trans_Plate;
				}
				else if (noGap)
				{
					result = Resources.BMP_Geom_DiagRight_Prof_O_TypeN_Without_Trans_Plate;
				}
				else
				{
					result = Resources.BMP_Geom_DiagRight_Prof_O;
				}
			}
			else if (m_Data.brackets.bracketH.exist)
			{
				if (m_Data.transversePlate.exist)
				{
					result = Resources.BMP_Geom_DiagRight_Prof_R_Move_TypeN_With_Trans_Plate;
				}
				else if (noGap)
				{
					result = Resources.BMP_Geom_DiagRight_Prof_R_Move_TypeN_Without_Trans_Plate;
				}
				else
				{
					result = Resources.BMP_Geom_DiagRight_Prof_R_Move;
				}
			}
			else if (m_Data.transversePlate.exist)
			{
				result = Resources.BMP_Geom_DiagRight_Prof_R_TypeN_With_Trans_Plate;
			}
			else if (noGap)
			{
				result = Resources.BMP_Geom_DiagRight_Prof_R_TypeN_Without_Trans_Plate;
			}
			else
			{
				result = Resources.BMP_Geom_DiagRight_Prof_R;
			}
			return result;
		}

		/// <summary>
		/// N and KT right axis, with the same tree as DrawDiagRightForTypeN.
		/// </summary>
		private Image DrawAxisDiagRightForTypeN()
		{
			Image result = null;
			bool noGap = m_Data.diagRight.g < 1E-06;
			if (m_Data.brackets.bracketH.exist)
			{
				if (m_Data.transversePlate.exist)
				{
					result = Resources.BMP_Axis_DiagRight_Move_TypeN_With_Trans_Plate;
				}
				else if (noGap)
				{
					result = Resources.BMP_Axis_DiagRight_Move_TypeN_Without_Trans_Plate;
				}
				else
				{
					result = Resources.BMP_Axis_DiagRight_Move;
				}
			}
			else if (m_Data.transversePlate.exist)
			{
				result = Resources.BMP_Axis_DiagRight_TypeN_With_Trans_Plate;
			}
			else if (noGap)
			{
				result = Resources.BMP_Axis_DiagRight_TypeN_Without_Trans_Plate;
			}
			else
			{
				result = Resources.BMP_Axis_DiagRight;
			}
			return result;
		}

		/// <summary>
		/// N and KT right stiffened-web layer with the same tree, gated by isStiffWebChordDiagRight
		/// in DrawStiffWebDiagRight.
		/// </summary>
		private Image DrawStiffWebDiagRightForTypeN()
		{
			Image result = null;
			bool noGap = m_Data.diagRight.g < 1E-06;
			if (m_Data.brackets.bracketH.exist)
			{
				if (m_Data.transversePlate.exist)
				{
					result = Resources.BMP_Geom_StiffWeb_DiagRight_Move_TypeN_With_Trans_Plate;
				}
				else if (noGap)
				{
					result = Resources.BMP_Geom_StiffWeb_DiagRight_Move_TypeN_Without_Trans_Plate;
				}
				else
				{
					result = Resources.BMP_Geom_StiffWeb_DiagRight_Move;
				}
			}
			else if (m_Data.transversePlate.exist)
			{
				result = Resources.BMP_Geom_StiffWeb_DiagRight_TypeN_With_Trans_Plate;
			}
			else if (noGap)
			{
				result = Resources.BMP_Geom_StiffWeb_DiagRight_TypeN_Without_Trans_Plate;
			}
			else
			{
				result = Resources.BMP_Geom_StiffWeb_DiagRight;
			}
			return result;
		}

		/// <summary>
		/// For X the right member is diagRight but is drawn with the DiagRightUpper images; gaps
		/// and plates play no part.
		/// </summary>
		private Image DrawDiagRightForTypeX()
		{
			Image result = null;
			if (m_Data.diagRight.bar.section.shapeType == EShapeType.kTRC || m_Data.diagRight.bar.section.shapeType == 93)
			{
				result = ((!m_Data.brackets.bracketH.exist) ? Resources.BMP_Geom_DiagRightUpper_Prof_O : Resources.BMP_Geom_DiagRightUpper_Prof_O_Move);
			}
			else
			{
				result = ((!m_Data.brackets.bracketH.exist) ? Resources.BMP_Geom_DiagRightUpper_Prof_R : Resources.BMP_Geom_DiagRightUpper_Prof_R_Move);
			}
			return result;
		}

		private Image DrawAxisDiagRightForTypeX()
		{
			Image result = null;
			if (m_Data.brackets.bracketH.exist)
			{
				result = Resources.BMP_Axis_DiagRight_Move_TypeX;
			}
			else
			{
				result = Resources.BMP_Axis_DiagRight_TypeX;
			}
			return result;
		}

		private Image DrawStiffWebDiagRightForTypeX()
		{
			Image result = null;
			if (m_Data.brackets.bracketH.exist)
			{
				result = Resources.BMP_Geom_StiffWeb_DiagRight_Move_TypeX;
			}
			else
			{
				result = Resources.BMP_Geom_StiffWeb_DiagRight_TypeX;
			}
			return result;
		}

		/// <summary>
		/// Used only for Y, where there is a single diagonal with no gap or plate choice.
		/// </summary>
		private Image DrawDiagRightForRest()
		{
			Image result = null;
			if (m_Data.diagRight.bar.section.shapeType == EShapeType.kTRC || m_Data.diagRight.bar.section.shapeType == 93)
			{
				result = ((!m_Data.brackets.bracketH.exist) ? Resources.BMP_Geom_DiagRight_Prof_O : Resources.BMP_Geom_DiagRight_Prof_O_Move);
			}
			else
			{
				result = ((!m_Data.brackets.bracketH.exist) ? Resources.BMP_Geom_DiagRight_Prof_R : Resources.BMP_Geom_DiagRight_Prof_R_Move);
			}
			return result;
		}

		private Image DrawAxisDiagRightForRest()
		{
			Image result = null;
			if (m_Data.brackets.bracketH.exist)
			{
				result = Resources.BMP_Axis_DiagRight_Move;
			}
			else
			{
				result = Resources.BMP_Axis_DiagRight;
			}
			return result;
		}

		private Image DrawStiffWebDiagRightForRest()
		{
			Image result = null;
			if (m_Data.brackets.bracketH.exist)
			{
				result = Resources.BMP_Geom_StiffWeb_DiagRight_Move;
			}
			else
			{
				result = Resources.BMP_Geom_StiffWeb_DiagRight;
			}
			return result;
		}

		/// <summary>
		/// Only T and NONE return null here, so Y is the one type with a right diagonal and no left
		/// one.
		/// </summary>
		private Image DrawDiagRight()
		{
			Image result = null;
			switch (m_Data.global.tubeType)
			{
			case Data.TubeType.tube_K:
				result = DrawDiagRightForTypeK();
				break;
			case Data.TubeType.tube_N:
			case Data.TubeType.tube_KT:
				result = DrawDiagRightForTypeN();
				break;
			case Data.TubeType.tube_X:
				result = DrawDiagRightForTypeX();
				break;
			case Data.TubeType.tube_Y:
				result = DrawDiagRightForRest();
				break;
			}
			return result;
		}

		/// <summary>
		/// Same type mapping as DrawDiagRight.
		/// </summary>
		private Image DrawAxisDiagRight()
		{
			Image result = null;
			switch (m_Data.global.tubeType)
			{
			case Data.TubeType.tube_K:
				result = DrawAxisDiagRightForTypeK();
				break;
			case Data.TubeType.tube_N:
			case Data.TubeType.tube_KT:
				result = DrawAxisDiagRightForTypeN();
				break;
			case Data.TubeType.tube_X:
				result = DrawAxisDiagRightForTypeX();
				break;
			case Data.TubeType.tube_Y:
				result = DrawAxisDiagRightForRest();
				break;
			}
			return result;
		}

		/// <summary>
		/// Gated by isStiffWebChordDiagRight first; with the flag set, T and NONE still get no
		/// layer.
		/// </summary>
		private Image DrawStiffWebDiagRight()
		{
			Image result = null;
			if (m_Data.isStiffWebChordDiagRight)
			{
				switch (m_Data.global.tubeType)
				{
				case Data.TubeType.tube_K:
					result = DrawStiffWebDiagRightForTypeK();
					break;
				case Data.TubeType.tube_N:
				case Data.TubeType.tube_KT:
					result = DrawStiffWebDiagRightForTypeN();
					break;
				case Data.TubeType.tube_X:
					result = DrawStiffWebDiagRightForTypeX();
					break;
				case Data.TubeType.tube_Y:
					result = DrawStiffWebDiagRightForRest();
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Checks only tranPlateDiagLeftPost and not the joint type; for KT this plate is also what
		/// DrawDiagLeftForTypeKT tests.
		/// </summary>
		private Image DrawTransPlateLeft()
		{
			Image result = null;
			if (m_Data.tranPlateDiagLeftPost.exist)
			{
				result = ((!m_Data.brackets.bracketH.exist) ? Resources.BMP_Diagonal_Trans_Plate_Left_TypeKT : Resources.BMP_Diagonal_Trans_Plate_Left_Move_TypeKT);
			}
			return result;
		}

		/// <summary>
		/// A transverse plate is drawn only for K, N and KT; for T, Y, X and NONE the result stays
		/// null even when transversePlate.exist is set.
		/// </summary>
		private Image DrawTransPlate()
		{
			Image result = null;
			if (m_Data.transversePlate.exist)
			{
				if (m_Data.brackets.bracketH.exist)
				{
					switch (m_Data.global.tubeType)
					{
					case Data.TubeType.tube_K:
						result = Resources.BMP_Diagonal_Trans_Plate_Move_TypeK;
						break;
					case Data.TubeType.tube_N:
					case Data.TubeType.tube_KT:
						result = Resources.BMP_Diagonal_Trans_Plate_Move_TypeN;
						break;
					}
				}
				else
				{
					switch (m_Data.global.tubeType)
					{
					case Data.TubeType.tube_K:
						result = Resources.BMP_Diagonal_Trans_Plate_TypeK;
						break;
					case Data.TubeType.tube_N:
					case Data.TubeType.tube_KT:
						result = Resources.BMP_Diagonal_Trans_Plate_TypeN;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Rebuilds the preview from scratch into a new bitmap and assigns it to pictureBox. Later
		/// layers are drawn over earlier ones at (0,0) without scaling, so the resource images are
		/// assumed to share one frame and the call order fixes what covers what.
		/// </summary>
		public void SetProperPicture()
		{
			Image post = null;
			Image chord = null;
			Image diagLeft = null;
			Image diagRight = null;
			Image transPlateLeft = null;
			Image transPlate = null;
			Image axisPost = null;
			Image axisDiagLeft = null;
			Image axisDiagRight = null;
			Image stiffWebDiagRight = null;
			Image eccentricity = null;
			Image stiffWebPost = null;
			Image stiffWebDiagLeft = null;
			// chord_Prof_NONE matches no case, so no chord layer is drawn until ChangeProfileChord
			// sets a category. X uses its own TypeX chord drawings.
			switch (m_ChordType)
			{
			case Data.ChordProfType.chord_Prof_O:
				if (m_Data.global.tubeType == Data.TubeType.tube_X)
				{
					chord = Resources.BMP_Geom_TypeX_Chord_Prof_O;
				}
				else
				{
					chord = Resources.BMP_Geom_Chord_Prof_O;
				}
				break;
			case Data.ChordProfType.chord_Prof_R:
				if (m_Data.global.tubeType == Data.TubeType.tube_X)
				{
					chord = Resources.BMP_Geom_TypeX_Chord_Prof_R;
				}
				else
				{
					chord = Resources.BMP_Geom_Chord_Prof_R;
				}
				break;
			case Data.ChordProfType.chord_Prof_I:
				if (m_Data.global.tubeType == Data.TubeType.tube_X)
				{
					chord = Resources.BMP_Geom_TypeX_Chord_Prof_I;
				}
				else
				{
					chord = Resources.BMP_Geom_Chord_Prof_I;
				}
				break;
			}
			if (m_Data != null)
			{
				// Sized to the picture box; parts of larger images beyond this size are cut off.
				Bitmap image = new Bitmap(pictureBox.Width, pictureBox.Height);
				Graphics graphics = Graphics.FromImage(image);
				if (chord != null)
				{
					graphics.DrawImage(chord, 0, 0);
				}
				// All layer images are chosen before drawing starts. Each Draw method reads only
				// m_Data, so the order of these calls does not matter, unlike the DrawImage order
				// below.
				post = DrawPost();
				diagLeft = DrawDiagLeft();
				diagRight = DrawDiagRight();
				axisPost = DrawAxisPost();
				axisDiagLeft = DrawAxisDiagLeft();
				axisDiagRight = DrawAxisDiagRight();
				stiffWebPost = DrawStiffWebPost();
				stiffWebDiagLeft = DrawStiffWebDiagLeft();
				stiffWebDiagRight = DrawStiffWebDiagRight();
				transPlateLeft = DrawTransPlateLeft();
				transPlate = DrawTransPlate();
				eccentricity = DrawEccentricity();
				// Layer order: post group, left diagonal group, right diagonal group, plates,
				// brackets, chord axis, then eccentricity on top.
				if (post != null)
				{
					graphics.DrawImage(post, 0, 0);
				}
				if (axisPost != null)
				{
					graphics.DrawImage(axisPost, 0, 0);
				}
				if (stiffWebPost != null)
				{
					graphics.DrawImage(stiffWebPost, 0, 0);
				}
				if (diagLeft != null)
				{
					graphics.DrawImage(diagLeft, 0, 0);
				}
				if (axisDiagLeft != null)
				{
					graphics.DrawImage(axisDiagLeft, 0, 0);
				}
				if (stiffWebDiagLeft != null)
				{
					graphics.DrawImage(stiffWebDiagLeft, 0, 0);
				}
				if (diagRight != null)
				{
					graphics.DrawImage(diagRight, 0, 0);
				}
				if (axisDiagRight != null)
				{
					graphics.DrawImage(axisDiagRight, 0, 0);
				}
				if (stiffWebDiagRight != null)
				{
					graphics.DrawImage(stiffWebDiagRight, 0, 0);
				}
				if (transPlateLeft != null)
				{
					graphics.DrawImage(transPlateLeft, 0, 0);
				}
				if (transPlate != null)
				{
					graphics.DrawImage(transPlate, 0, 0);
				}
				// X uses its own vertical bracket and chord axis drawings and never draws the
				// horizontal bracket, even when bracketH exists.
				if (m_Data.global.tubeType == Data.TubeType.tube_X)
				{
					if (m_Data.brackets.bracketV.exist)
					{
						if (m_ChordType == Data.ChordProfType.chord_Prof_I)
						{
							graphics.DrawImage(Resources.BMP_Geom_BracketV_TypeX_Chord_Prof_I, 0, 0);
						}
						else
						{
							graphics.DrawImage(Resources.BMP_Geom_BracketV_TypeX_Chord_Prof_R, 0, 0);
						}
					}
					// The chord axis is drawn for every joint type, including NONE.
					graphics.DrawImage(Resources.BMP_Axis_TypeX_Chord, 0, 0);
				}
				else
				{
					if (m_Data.brackets.bracketV.exist)
					{
						// Any chord category other than I, including NONE, gets the R bracket
						// drawing.
						if (m_ChordType == Data.ChordProfType.chord_Prof_I)
						{
							graphics.DrawImage(Resources.BMP_Geom_BracketV_Chord_Prof_I, 0, 0);
						}
						else
						{
							graphics.DrawImage(Resources.BMP_Geom_BracketV_Chord_Prof_R, 0, 0);
						}
					}
					if (m_Data.brackets.bracketH.exist)
					{
						if (m_ChordType == Data.ChordProfType.chord_Prof_I)
						{
							graphics.DrawImage(Resources.BMP_Geom_BracketH_Chord_Prof_I, 0, 0);
						}
						else
						{
							graphics.DrawImage(Resources.BMP_Geom_BracketH_Chord_Prof_R, 0, 0);
						}
					}
					graphics.DrawImage(Resources.BMP_Axis_Chord, 0, 0);
				}
				// Eccentricity goes last so its markings stay visible over all other layers.
				if (eccentricity != null)
				{
					graphics.DrawImage(eccentricity, 0, 0);
				}
				pictureBox.Image = image;
			}
		}

		/// <summary>
		/// Refreshes e0EditBox from m_Data.e0, for use when e0 has been changed outside this page.
		/// </summary>
		public void SetEccentrity()
		{
			m_dfm.SetDataBase(e0EditBox, m_Data.e0);
		}

		/// <summary>
		/// Setting a new category pushes it to the diagonal and bracket controls, updates the
		/// extension layout, then redraws; setting the same value does nothing.
		/// </summary>
		public Data.ChordProfType ChordType
		{
			get
			{
				return m_ChordType;
			}
			set
			{
				if (m_ChordType != value)
				{
					m_ChordType = value;
					((Extension)base.ThisExtension).CtrlDiagonals.ChordType = m_ChordType;
					((Extension)base.ThisExtension).CtrlBrackets.ChordType = m_ChordType;
					base.ThisExtension.Layout.Update();
					SetProperPicture();
				}
			}
		}

		/// <summary>
		/// Applying a new type writes m_Data.global.tubeType, enables or disables the post and
		/// eccentricity inputs, reloads the diagonal editors for the type, shows or hides the
		/// Diagonals layout item, and redraws. Assigning the current type does nothing.
		/// </summary>
		public Data.TubeType JointType
		{
			get
			{
				return m_Type;
			}
			set
			{
				bool enable = true;
				if (m_Type != value)
				{
					m_Type = value;
					m_Data.global.tubeType = m_Type;
					RobotTubeTrussFactory robotFactory = ((Extension)base.ThisExtension).RobotFactory;
					// The post can be edited only for NONE, KT and N, the same types DrawPost
					// draws.
					bool enable2 = m_Type == Data.TubeType.tube_NONE || m_Type == Data.TubeType.tube_KT || m_Type == Data.TubeType.tube_N;
					PostGroupBox.Enabled = enable2;
					PostUsrCtrlBar.SetEnabled(enable2);
					((Extension)base.ThisExtension).CtrlDiagonals.JointType = m_Type;
					((Extension)base.ThisExtension).CtrlBrackets.JointType = m_Type;
					// X edits diagLeftLower with DiagLeftLowerProfile in place of diagLeft,
					// matching the members DrawDiagLeftForTypeX and DrawDiagRightForTypeX read.
					if (m_Type == Data.TubeType.tube_X)
					{
						((Extension)base.ThisExtension).CtrlDiagonals.SetDiagonalsParams(m_Data.diagLeftLower, m_Data.diagRight, robotFactory.DiagLeftLowerProfile, robotFactory.DiagRightProfile);
					}
					else
					{
						((Extension)base.ThisExtension).CtrlDiagonals.SetDiagonalsParams(m_Data.diagLeft, m_Data.diagRight, robotFactory.DiagLeftProfile, robotFactory.DiagRightProfile);
					}
					// The post bar is reloaded and written back right away, so its Data part
					// agrees with its new enabled state before CtrlDiagonals saves.
					PostUsrCtrlBar.SetDialog();
					PostUsrCtrlBar.SetData();
					((Extension)base.ThisExtension).CtrlDiagonals.SetData();
					// e0 can be edited only for K, KT and N, the types that get an eccentricity
					// drawing and a gap update in e0EditBox_Leave.
					enable = m_Type == Data.TubeType.tube_K || m_Type == Data.TubeType.tube_KT || m_Type == Data.TubeType.tube_N;
					EccentrityLabel.Enabled = enable;
					e0EditBox.Enabled = enable;
					// When disabled, the e0 box is hidden rather than shown read-only.
					e0EditBox.OnDisableAction = enable ? EOnDisable.ReadOnly : EOnDisable.Hidden;
					EccentrityLabel.Enabled = enable;
					e0IndexLabel.Enabled = enable;
					// The Diagonals page is hidden only while the type is NONE.
					base.ThisExtension.Layout.GetItem("Diagonals").Visible = m_Type != Data.TubeType.tube_NONE;
					base.ThisExtension.Layout.Update();
					SetProperPicture();
				}
			}
		}

		/// <summary>
		/// Maps the chord section's numeric shape code to one of three chord categories through the
		/// ChordType setter. An unlisted code leaves the category as it was.
		/// </summary>
		private void ChangeProfileChord()
		{
			switch (m_Data.flange.section.shapeType)
			{
			case 36:
			case 93:
				ChordType = Data.ChordProfType.chord_Prof_O;
				break;
			case 10:
			case 11:
			case 12:
			case 13:
			case 14:
			case 15:
			case 20:
			case 21:
			case 22:
			case 23:
			case 24:
			case 25:
			case 30:
			case 50:
			case 51:
			case 52:
			case 88:
			case 89:
			case 90:
			case 94:
				ChordType = Data.ChordProfType.chord_Prof_I;
				break;
			case 31:
			case 35:
			case 47:
			case 91:
			case 92:
				ChordType = Data.ChordProfType.chord_Prof_R;
				break;
			}
			// Redraws even when the category is unchanged, because the ChordType setter redraws
			// only on change and the section itself may still differ.
			SetProperPicture();
		}

		/// <summary>
		/// A post profile change only affects the preview, so it just redraws.
		/// </summary>
		private void ChangeProfilePost()
		{
			SetProperPicture();
		}

		/// <summary>
		/// Images and items are added in the fixed order T, Y, X, N, K, KT. Each ImageComboItem's
		/// number is its icon index, and the index switches in SetDialog and the selection handler
		/// assume this order.
		/// </summary>
		private void TubeTypeComboInitialize()
		{
			TubeTypeImageList.Images.Clear();
			TubeTypeImageList.Images.Add(Resources.Combo_TubeType_T);
			TubeTypeImageList.Images.Add(Resources.Combo_TubeType_Y);
			TubeTypeImageList.Images.Add(Resources.Combo_TubeType_X);
			TubeTypeImageList.Images.Add(Resources.Combo_TubeType_N);
			TubeTypeImageList.Images.Add(Resources.Combo_TubeType_K);
			TubeTypeImageList.Images.Add(Resources.Combo_TubeType_KT);
			TubeTypeComboBoxImage.ImageList = TubeTypeImageList;
			TubeTypeComboBoxImage.Items.Clear();
			TubeTypeComboBoxImage.Items.Add(new ImageComboItem(0));
			TubeTypeComboBoxImage.Items.Add(new ImageComboItem(1));
			TubeTypeComboBoxImage.Items.Add(new ImageComboItem(2));
			TubeTypeComboBoxImage.Items.Add(new ImageComboItem(3));
			TubeTypeComboBoxImage.Items.Add(new ImageComboItem(4));
			TubeTypeComboBoxImage.Items.Add(new ImageComboItem(5));
		}

		/// <summary>
		/// Turns the combo index into a joint type with the same order as TubeTypeComboInitialize;
		/// an index of -1 matches no case and changes nothing.
		/// </summary>
		private void TubeTypeComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch ((sender as ComboBox).SelectedIndex)
			{
			case 0:
				JointType = Data.TubeType.tube_T;
				break;
			case 1:
				JointType = Data.TubeType.tube_Y;
				break;
			case 2:
				JointType = Data.TubeType.tube_X;
				break;
			case 3:
				JointType = Data.TubeType.tube_N;
				break;
			case 4:
				JointType = Data.TubeType.tube_K;
				break;
			case 5:
				JointType = Data.TubeType.tube_KT;
				break;
			}
		}

		/// <summary>
		/// Stores the new e0 and, for N, KT and K, recomputes both diagonal gaps from it, then has
		/// CtrlDiagonals show them. Example with angles in radians: chord h = 0.2, e0 = 0 and no
		/// bracket give height 0.1; a right diagonal with h = 0.1 at pi/4 gives half width
		/// 0.1/(2*0.7071) = 0.0707. For K with no post, g = 0.1/1 - 0 - 0.0707 = 0.0293.
		/// </summary>
		private void e0EditBox_Leave(object sender, EventArgs e)
		{
			m_Data.e0 = m_dfm.GetDataBase(e0EditBox);
			double rightHalfWidth = m_Data.diagRight.bar.section.Dimens.h / (Math.Sin(m_Data.diagRight.alpha) * 2.0);
			// The left angle is offset by pi/2 before use, so a diagLeft.alpha of 3pi/4 is treated
			// like pi/4 on the right side.
			double leftHalfWidth = m_Data.diagLeft.bar.section.Dimens.h / (Math.Sin(m_Data.diagLeft.alpha - 1.5707963267948966) * 2.0);
			// K has no post, so no post half depth is subtracted. For N with post h = 0.1, the
			// example above gives 0.1 - 0.05 - 0.0707 = -0.0207, a negative gap, which the Draw
			// methods show as the no-gap case.
			double halfPostDepth = ((JointType != Data.TubeType.tube_K) ? (m_Data.post.section.Dimens.h / 2.0) : 0.0);
			// A horizontal bracket raises the point where the diagonals meet by its thickness.
			double bracketThick = (m_Data.brackets.bracketH.exist ? m_Data.brackets.bracketH.thick : 0.0);
			double intersectionHeight = m_Data.flange.section.Dimens.h / 2.0 + m_Data.e0 + bracketThick;
			// For T, Y and X only e0 is stored and the existing gaps are left unchanged.
			if (JointType == Data.TubeType.tube_N || JointType == Data.TubeType.tube_KT || JointType == Data.TubeType.tube_K)
			{
				m_Data.diagRight.g = intersectionHeight / Math.Tan(m_Data.diagRight.alpha) - halfPostDepth - rightHalfWidth;
				m_Data.diagLeft.g = intersectionHeight / Math.Tan(m_Data.diagLeft.alpha - 1.5707963267948966) - halfPostDepth - leftHalfWidth;
				((Extension)base.ThisExtension).CtrlDiagonals.SetGaps();
			}
		}

		/// <summary>
		/// A new section changes the widths the gaps depend on, so the diagonal controls update
		/// their gaps before the preview is rebuilt.
		/// </summary>
		private void OnSectionChanged(object sender, EventArgs e)
		{
			((Extension)base.ThisExtension).CtrlDiagonals.SetGaps();
			SetProperPicture();
		}

		/// <summary>
		/// Redraws when the combo's visibility changes, except during SetDialog, where the
		/// JointType setter already redraws.
		/// </summary>
		private void TubeTypeComboBoxImage_VisibleChanged(object sender, EventArgs e)
		{
			if (!onSetDialogFlag)
			{
				SetProperPicture();
			}
		}

		/// <summary>
		/// Disposes the designer components container (which owns TubeTypeImageList) only on
		/// explicit disposal, then lets the base class dispose the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and places the child controls from the designer resources and hooks
		/// e0EditBox.Leave and the combo's selection and visibility events. It must run before any
		/// other member touches a control, which is why both constructors call it first.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(UsrCtrlGeometry));
			pictureBox = new REXPictureBox();
			ChordGroupBox = new GroupBox();
			ChordUsrCtrlBar = new UsrCtrlBar();
			TypeLabel = new Label();
			EccentrityLabel = new Label();
			e0EditBox = new REXEditBox();
			RadiusLabel = new Label();
			ThickWebLabel = new Label();
			NumberLabel = new Label();
			ThickFlangeLabel = new Label();
			WidthLabel = new Label();
			HeightLabel = new Label();
			MaterialLabel = new Label();
			ProfileLabel = new Label();
			PostGroupBox = new GroupBox();
			PostUsrCtrlBar = new UsrCtrlBar();
			TubeTypeImageList = new ImageList(components);
			jointNoNamePanel = new Panel();
			aEditBox = new REXEditBox();
			BarWeldsLabel = new Label();
			LengthLabel = new Label();
			aIndexLabel = new REXIndexLabel();
			e0IndexLabel = new REXIndexLabel();
			TubeTypeComboBoxImage = new ComboBoxImage();
			((ISupportInitialize)pictureBox).BeginInit();
			ChordGroupBox.SuspendLayout();
			PostGroupBox.SuspendLayout();
			SuspendLayout();
			// pictureBox
			pictureBox.BackColor = Color.White;
			resources.ApplyResources(pictureBox, "pictureBox");
			pictureBox.BorderStyle = BorderStyle.FixedSingle;
			pictureBox.Name = "pictureBox";
			pictureBox.TabStop = false;
			// ChordGroupBox
			ChordGroupBox.Controls.Add(ChordUsrCtrlBar);
			resources.ApplyResources(ChordGroupBox, "ChordGroupBox");
			ChordGroupBox.Name = "ChordGroupBox";
			ChordGroupBox.TabStop = false;
			// ChordUsrCtrlBar
			ChordUsrCtrlBar.BackColor = SystemColors.Control;
			resources.ApplyResources(ChordUsrCtrlBar, "ChordUsrCtrlBar");
			ChordUsrCtrlBar.Name = "ChordUsrCtrlBar";
			ChordUsrCtrlBar.ThisExtension = null;
			// TypeLabel
			resources.ApplyResources(TypeLabel, "TypeLabel");
			TypeLabel.Name = "TypeLabel";
			// EccentrityLabel
			resources.ApplyResources(EccentrityLabel, "EccentrityLabel");
			EccentrityLabel.Name = "EccentrityLabel";
			// e0EditBox
			e0EditBox.BackColor = SystemColors.Window;
			e0EditBox.ColorBackgroundDisabled = Color.LightGray;
			e0EditBox.ColorBackgroundNeutral = SystemColors.Window;
			e0EditBox.ColorBackgroundStandard = SystemColors.Control;
			e0EditBox.Complex = false;
			e0EditBox.ComplexSeparator = ",";
			e0EditBox.ComplexSpaceSeparator = false;
			e0EditBox.ComplexUnitOnEnd = false;
			e0EditBox.CorrectValue = "";
			e0EditBox.DataType = (EControlType)3;
			e0EditBox.Epsilon = 0.0;
			e0EditBox.InvalidCharacters = "";
			resources.ApplyResources(e0EditBox, "e0EditBox");
			e0EditBox.MaxTokens = 0;
			e0EditBox.MinTokens = 0;
			e0EditBox.Name = "e0EditBox";
			e0EditBox.OnDisableAction = EOnDisable.ReadOnly;
			e0EditBox.OriginalTextOnEnter = true;
			e0EditBox.RangeMax = 0.0;
			e0EditBox.RangeMin = 0.0;
			e0EditBox.RememberCorrect = true;
			e0EditBox.RoundingFractional = EFractialRound.None;
			e0EditBox.RoundingIncrement = 1E-08;
			e0EditBox.Separator = ".";
			e0EditBox.Leave += new EventHandler(e0EditBox_Leave);
			// RadiusLabel
			resources.ApplyResources(RadiusLabel, "RadiusLabel");
			RadiusLabel.Name = "RadiusLabel";
			// ThickWebLabel
			resources.ApplyResources(ThickWebLabel, "ThickWebLabel");
			ThickWebLabel.Name = "ThickWebLabel";
			// NumberLabel
			resources.ApplyResources(NumberLabel, "NumberLabel");
			NumberLabel.Name = "NumberLabel";
			// ThickFlangeLabel
			resources.ApplyResources(ThickFlangeLabel, "ThickFlangeLabel");
			ThickFlangeLabel.Name = "ThickFlangeLabel";
			// WidthLabel
			resources.ApplyResources(WidthLabel, "WidthLabel");
			WidthLabel.Name = "WidthLabel";
			// HeightLabel
			resources.ApplyResources(HeightLabel, "HeightLabel");
			HeightLabel.Name = "HeightLabel";
			// MaterialLabel
			resources.ApplyResources(MaterialLabel, "MaterialLabel");
			MaterialLabel.Name = "MaterialLabel";
			// ProfileLabel
			resources.ApplyResources(ProfileLabel, "ProfileLabel");
			ProfileLabel.Name = "ProfileLabel";
			// PostGroupBox
			PostGroupBox.Controls.Add(PostUsrCtrlBar);
			resources.ApplyResources(PostGroupBox, "PostGroupBox");
			PostGroupBox.Name = "PostGroupBox";
			PostGroupBox.TabStop = false;
			// PostUsrCtrlBar
			PostUsrCtrlBar.BackColor = SystemColors.Control;
			resources.ApplyResources(PostUsrCtrlBar, "PostUsrCtrlBar");
			PostUsrCtrlBar.Name = "PostUsrCtrlBar";
			PostUsrCtrlBar.ThisExtension = null;
			// TubeTypeImageList
			TubeTypeImageList.ColorDepth = ColorDepth.Depth24Bit;
			resources.ApplyResources(TubeTypeImageList, "TubeTypeImageList");
			TubeTypeImageList.TransparentColor = Color.Transparent;
			// jointNoNamePanel
			resources.ApplyResources(jointNoNamePanel, "jointNoNamePanel");
			jointNoNamePanel.Name = "jointNoNamePanel";
			// aEditBox
			aEditBox.BackColor = SystemColors.Window;
			aEditBox.ColorBackgroundDisabled = Color.LightGray;
			aEditBox.ColorBackgroundNeutral = SystemColors.Window;
			aEditBox.ColorBackgroundStandard = SystemColors.Control;
			aEditBox.Complex = false;
			aEditBox.ComplexSeparator = ",";
			aEditBox.ComplexSpaceSeparator = false;
			aEditBox.ComplexUnitOnEnd = false;
			aEditBox.CorrectValue = "";
			aEditBox.DataType = (EControlType)3;
			aEditBox.Epsilon = 0.0;
			aEditBox.InvalidCharacters = "";
			resources.ApplyResources(aEditBox, "aEditBox");
			aEditBox.MaxTokens = 0;
			aEditBox.MinTokens = 0;
			aEditBox.Name = "aEditBox";
			aEditBox.OnDisableAction = EOnDisable.ReadOnly;
			aEditBox.OriginalTextOnEnter = true;
			aEditBox.RangeMax = 0.0;
			aEditBox.RangeMin = 0.0;
			aEditBox.RememberCorrect = true;
			aEditBox.RoundingFractional = EFractialRound.None;
			aEditBox.RoundingIncrement = 1E-08;
			aEditBox.Separator = ".";
			// BarWeldsLabel
			resources.ApplyResources(BarWeldsLabel, "BarWeldsLabel");
			BarWeldsLabel.Name = "BarWeldsLabel";
			// LengthLabel
			resources.ApplyResources(LengthLabel, "LengthLabel");
			LengthLabel.Name = "LengthLabel";
			// aIndexLabel
			resources.ApplyResources(aIndexLabel, "aIndexLabel");
			aIndexLabel.IndexCoeff = 0.9;
			aIndexLabel.LeftAlign = false;
			aIndexLabel.Name = "aIndexLabel";
			// e0IndexLabel
			resources.ApplyResources(e0IndexLabel, "e0IndexLabel");
			e0IndexLabel.IndexCoeff = 0.9;
			e0IndexLabel.LeftAlign = false;
			e0IndexLabel.Name = "e0IndexLabel";
			// TubeTypeComboBoxImage
			TubeTypeComboBoxImage.DrawMode = DrawMode.OwnerDrawFixed;
			TubeTypeComboBoxImage.DropDownStyle = ComboBoxStyle.DropDownList;
			TubeTypeComboBoxImage.DropDownWidth = 57;
			TubeTypeComboBoxImage.FormattingEnabled = true;
			resources.ApplyResources(TubeTypeComboBoxImage, "TubeTypeComboBoxImage");
			TubeTypeComboBoxImage.Name = "TubeTypeComboBoxImage";
			TubeTypeComboBoxImage.SelectedIndexChanged += new EventHandler(TubeTypeComboBoxImage_SelectedIndexChanged);
			TubeTypeComboBoxImage.VisibleChanged += new EventHandler(TubeTypeComboBoxImage_VisibleChanged);
			// UsrCtrlGeometry
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(LengthLabel);
			Controls.Add(aIndexLabel);
			Controls.Add(aEditBox);
			Controls.Add(BarWeldsLabel);
			Controls.Add(jointNoNamePanel);
			Controls.Add(PostGroupBox);
			Controls.Add(RadiusLabel);
			Controls.Add(ThickWebLabel);
			Controls.Add(NumberLabel);
			Controls.Add(ThickFlangeLabel);
			Controls.Add(WidthLabel);
			Controls.Add(HeightLabel);
			Controls.Add(MaterialLabel);
			Controls.Add(ProfileLabel);
			Controls.Add(e0IndexLabel);
			Controls.Add(e0EditBox);
			Controls.Add(EccentrityLabel);
			Controls.Add(TypeLabel);
			Controls.Add(TubeTypeComboBoxImage);
			Controls.Add(ChordGroupBox);
			Controls.Add(pictureBox);
			Name = "UsrCtrlGeometry";
			((ISupportInitialize)pictureBox).EndInit();
			ChordGroupBox.ResumeLayout(false);
			PostGroupBox.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
