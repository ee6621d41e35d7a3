/*
 * Edits one side's connection plate: height, length, thickness, offset distance, one-sided and
 * centred flags, material, and how the plate is fixed to the beam. SetLayout registers the four
 * length boxes with the extension's form manager and fills the material list. SetDialog then loads
 * the plate fields into the controls, and SetData reads them back. Between those calls the change
 * handlers write single fields of m_Plate at once and ask the bitmap manager to redraw, so the
 * sketch follows an edit before SetData runs. Centring derives the distance from this side's beam
 * height and the plate height.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using REX.Controls.Forms;
using REX.Common.Robot.Tools;
using REX.Common;
using REX.DSteelConnBeamData;
using Autodesk.REX.Framework;
using REX.Common.Engine.Controls;
using REX.Controls.Common;

namespace REX.DSteelConnComponents
{
	public class UsrCtrlPlate : REXExtensionControl, RassExtensionDialInterface	
	{
		private Data m_Data;
		private Data.PlateParams m_Plate;
		private REXDFM dfm;
		private BitmapManagerPlate bMgr;
		/// <summary>
		/// Chooses which beam's height CenterPlate uses, and gates both EnableControls and the
		/// symmetric copy on show.
		/// </summary>
		private bool m_IsLeft;
		/// <summary>
		/// True while SetDialog loads values, so the change handlers neither write back nor redraw.
		/// </summary>
		private bool SetDialogFlag = false;
		private System.Resources.ResourceManager m_ResourceManager;
		private IContainer components = null;
		private GroupBox TittleGroupBox;
		private REXIndexLabel tpIndexLabel;
		private REXIndexLabel lpIndexLabel;
		private REXIndexLabel hpIndexLabel;
		private Label DistanceLabel;
		private REXEditBox hpEditBox;
		private REXEditBox lpEditBox;
		private REXEditBox tpEditBox;
		private ComboBox MaterialComboBox;
		private Label MaterialLabel;
		private Label ThickLabel;
		private Label LengthLabel;
		private Label HeightLabel;
		private CheckBox OneSidedCheckBox;
		private REXEditBox dEditBox;
		private CheckBox CentralCheckBox;
		private Label Conn2BeamLabel;
		private ComboBoxImage Conn2BeamComboBoxImage;
		private REXIndexLabel dpIndexLabel;

		/// <summary>
		/// InitializeComponent runs first so the image combo exists when AdjustToCurrentResolution
		/// is called on it.
		/// </summary>
		internal UsrCtrlPlate(REXExtension Ext, BitmapManagerPlate bMgr, 
							 ref Data.PlateParams plate_data, 
							 ref Data data, 
							 bool isLeft, 
							 System.Resources.ResourceManager ResourceManager)
								: base(Ext)
		{
			InitializeComponent();

			m_Plate = plate_data;
			m_Data = data;
			m_IsLeft = isLeft;
			m_ResourceManager = ResourceManager;
			this.dfm = ThisExtension.DFM;
			this.bMgr = bMgr;
            Conn2BeamComboBoxImage.AdjustToCurrentResolution();
		}

		/// <summary>
		/// Each call adds one more Click handler, so hooking the same button twice re-centres twice
		/// per click.
		/// </summary>
		public void SetProperties(Button button)
		{			
			button.Click += new System.EventHandler(sectionButton_Click);
		}

		/// <summary>
		/// Re-centres from the stored flag, reading the current beam height.
		/// </summary>
		private void sectionButton_Click(object sender, System.EventArgs e)
		{
            CenterPlate(m_Plate.center);
        }

		public void SetLayout()
		{			
			REXTools.UpdateUnitName(ThisExtension, this);

			// Registers the four boxes as lengths with the form manager, which SetDialog and
			// SetData then use to load and read them.
			dfm.AddUnitObject(hpEditBox, 
				EUnitType.utLength, 1);
			dfm.AddUnitObject(lpEditBox,
				EUnitType.utLength, 1);
			dfm.AddUnitObject(tpEditBox,
				EUnitType.utLength, 1);
			dfm.AddUnitObject(dEditBox,
				EUnitType.utLength, 1);

			// Lower bound just above zero, in base units, for all four lengths.
			dfm.SetBaseMinValue(hpEditBox, true, 0.000000000001);
			dfm.SetBaseMinValue(lpEditBox, true, 0.000000000001);
			dfm.SetBaseMinValue(tpEditBox, true, 0.000000000001);
			dfm.SetBaseMinValue(dEditBox, true, 0.000000000001);

			// Clearing first keeps repeated SetLayout calls from listing each material twice.
			MaterialComboBox.Items.Clear();
			// SetLayout must run before SetDialog, or the material set there has no entry to match.
			MaterialComboBox.Items.AddRange(m_Data.Global.availableMaterials);			
		}

		public void SetDialog()
		{		
			// Set before anything is loaded, because setting Checked and SelectedIndex below
			// raises the change handlers.
			SetDialogFlag = true;

			// Fills the image combo before its index is set below.
			bMgr.Initialize(ref Conn2BeamComboBoxImage, m_Data, m_Plate);
			dfm.SetDataBase(hpEditBox, m_Plate.height.val);
			dfm.SetDataBase(lpEditBox, m_Plate.length);
			dfm.SetDataBase(tpEditBox, m_Plate.thick);
			dfm.SetDataBase(dEditBox, m_Plate.dist);
			OneSidedCheckBox.Checked = m_Plate.oneSided;
			CentralCheckBox.Checked = m_Plate.center;
			MaterialComboBox.Text = m_Plate.materialName; 
			// Index 0 is weld and 1 bolted, as in SetData; the round trip holds only if WELD is
			// the zero value.
			Conn2BeamComboBoxImage.SelectedIndex = m_Plate.joint2beam == 0 ? 0 : 1;

			// When centred, this overwrites the distance loaded just above.
			CenterPlate(m_Plate.center);

			SetDialogFlag = false;
		}

		/// <summary>
		/// There is no flag check here; when centred, the disabled distance box holds the value
		/// CenterPlate computed, and that value is stored.
		/// </summary>
		public void SetData()
		{			
			m_Plate.height.val = dfm.GetDataBase(hpEditBox);
			m_Plate.length = dfm.GetDataBase(lpEditBox);
			m_Plate.thick = dfm.GetDataBase(tpEditBox);
			m_Plate.dist = dfm.GetDataBase(dEditBox);

			m_Plate.oneSided = OneSidedCheckBox.Checked;
			m_Plate.center = CentralCheckBox.Checked;

			m_Plate.joint2beam = (Conn2BeamComboBoxImage.SelectedIndex == 0) ? 
				Data.FixType.WELD : Data.FixType.BOLTED;
			// Read from Text, so a typed name that is not in the list is stored as is.
			m_Plate.materialName = MaterialComboBox.Text;
		}

		public void EnableControls(bool enable)
		{
			// Only the left panel's group box is toggled; the right one keeps its state.
			if (m_IsLeft)
			{
				TittleGroupBox.Enabled = enable;
			}
		}

		/// <summary>
		/// Unchecked only re-enables the box and keeps the current distance.
		/// </summary>
		private void CenterPlate(bool check)
		{
			// Disabling the box while centred keeps a typed value from overriding the computed
			// one.
			dEditBox.Enabled = (!check);

			if (check)
			{
				// Centres on this side's beam: beam h 0.30 and plate 0.20 give 0.05. A plate
				// taller than the beam gives a negative distance.
				m_Plate.dist = ((m_IsLeft ? m_Data.BeamLeft.Dimens.h : m_Data.BeamRight.Dimens.h) - m_Plate.height.val) / 2;
				// Writing the result back to the box keeps it equal to m_Plate.dist, so a later
				// SetData stores the same number.
				dfm.SetDataBase(dEditBox, m_Plate.dist);
			}
		}

		/// <summary>
		/// Writes the flag before ManageBitmaps runs, so the field already holds the new state when
		/// the sketch is redrawn.
		/// </summary>
		private void OneSidedCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (SetDialogFlag)
				return;

			CheckBox cbox;
			cbox = sender as CheckBox;
			m_Plate.oneSided = cbox.Checked;

			bMgr.ManageBitmaps();
		}

		private void Conn2BeamComboBoxImage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (SetDialogFlag)
				return;

			ComboBoxImage cbImage;
			cbImage = sender as ComboBoxImage;
			
			m_Plate.joint2beam = (cbImage.SelectedIndex == 0) ?
				Data.FixType.WELD : Data.FixType.BOLTED;

			// The extension is asked to refresh its visible layouts only after joint2beam and the
			// sketch are updated.
			bMgr.ManageBitmaps();
			((RassExtensionInterface)ThisExtension).SetVisibleLayouts();
		}

		/// <summary>
		/// Runs on both show and hide. The cast needs the third ancestor to be UsrCtrlAngles and
		/// throws otherwise.
		/// </summary>
		new private void UsrCtrlPlate_VisibleChanged(object sender, System.EventArgs e)
		{
			if (SetDialogFlag)
				return;

			// For the left panel of a symmetrical selection, the right side's values are copied
			// over before the redraw.
			if (m_IsLeft && m_Data.Selection.symmetrical)
			{
				((UsrCtrlAngles)this.Parent.Parent.Parent).CopyRightToLeft();
			}

			bMgr.ManageBitmaps();
		}

		private void CentralCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if(SetDialogFlag)
				return;

			CheckBox cbChecked;
			cbChecked = sender as CheckBox;
			// center is stored first, so a later section-button click re-centres with the same
			// flag.
			m_Plate.center = cbChecked.Checked;
			
			CenterPlate(cbChecked.Checked);
		}

		/// <summary>
		/// Runs on leaving the box, not on each keystroke, so a half-typed height is not used.
		/// </summary>
		private void hpEditBox_Leave(object sender, System.EventArgs e)
		{
			if (SetDialogFlag)
				return;

			// Stored first so CenterPlate uses the new height before SetE1 runs.
			m_Plate.height.val = dfm.GetDataBase(hpEditBox);
			CenterPlate(m_Plate.center);

			((RassExtensionInterface)ThisExtension).SetE1();
        }

		//--------------------------------------------------------------------------------------------------------

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Designer layout; captions and positions come from the class resources through
		/// ApplyResources, and the handlers above are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlPlate));
			this.TittleGroupBox = new System.Windows.Forms.GroupBox();
			this.dpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
			this.Conn2BeamComboBoxImage = new REX.Common.Engine.Controls.ComboBoxImage();
			this.Conn2BeamLabel = new System.Windows.Forms.Label();
			this.CentralCheckBox = new System.Windows.Forms.CheckBox();
			this.dEditBox = new REX.Controls.Forms.REXEditBox();
			this.DistanceLabel = new System.Windows.Forms.Label();
			this.tpEditBox = new REX.Controls.Forms.REXEditBox();
			this.lpEditBox = new REX.Controls.Forms.REXEditBox();
			this.MaterialComboBox = new System.Windows.Forms.ComboBox();
			this.MaterialLabel = new System.Windows.Forms.Label();
			this.ThickLabel = new System.Windows.Forms.Label();
			this.LengthLabel = new System.Windows.Forms.Label();
			this.HeightLabel = new System.Windows.Forms.Label();
			this.hpEditBox = new REX.Controls.Forms.REXEditBox();
			this.OneSidedCheckBox = new System.Windows.Forms.CheckBox();
			this.tpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
			this.lpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
			this.hpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
			this.TittleGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// TittleGroupBox
			// 
			this.TittleGroupBox.Controls.Add(this.dpIndexLabel);
			this.TittleGroupBox.Controls.Add(this.Conn2BeamComboBoxImage);
			this.TittleGroupBox.Controls.Add(this.Conn2BeamLabel);
			this.TittleGroupBox.Controls.Add(this.CentralCheckBox);
			this.TittleGroupBox.Controls.Add(this.dEditBox);
			this.TittleGroupBox.Controls.Add(this.DistanceLabel);
			this.TittleGroupBox.Controls.Add(this.tpEditBox);
			this.TittleGroupBox.Controls.Add(this.lpEditBox);
			this.TittleGroupBox.Controls.Add(this.MaterialComboBox);
			this.TittleGroupBox.Controls.Add(this.MaterialLabel);
			this.TittleGroupBox.Controls.Add(this.ThickLabel);
			this.TittleGroupBox.Controls.Add(this.LengthLabel);
			this.TittleGroupBox.Controls.Add(this.HeightLabel);
			this.TittleGroupBox.Controls.Add(this.hpEditBox);
			this.TittleGroupBox.Controls.Add(this.OneSidedCheckBox);
			this.TittleGroupBox.Controls.Add(this.tpIndexLabel);
			this.TittleGroupBox.Controls.Add(this.lpIndexLabel);
			this.TittleGroupBox.Controls.Add(this.hpIndexLabel);
			resources.ApplyResources(this.TittleGroupBox, "TittleGroupBox");
			this.TittleGroupBox.Name = "TittleGroupBox";
			this.TittleGroupBox.TabStop = false;
			// 
			// dpIndexLabel
			// 
			resources.ApplyResources(this.dpIndexLabel, "dpIndexLabel");
			this.dpIndexLabel.IndexCoeff = 0.9;
			this.dpIndexLabel.LeftAlign = false;
			this.dpIndexLabel.Name = "dpIndexLabel";
			// 
			// Conn2BeamComboBoxImage
			// 
			this.Conn2BeamComboBoxImage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.Conn2BeamComboBoxImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Conn2BeamComboBoxImage.FormattingEnabled = true;
			resources.ApplyResources(this.Conn2BeamComboBoxImage, "Conn2BeamComboBoxImage");
			this.Conn2BeamComboBoxImage.Name = "Conn2BeamComboBoxImage";
			this.Conn2BeamComboBoxImage.SelectedIndexChanged += new System.EventHandler(this.Conn2BeamComboBoxImage_SelectedIndexChanged);
			// 
			// Conn2BeamLabel
			// 
			resources.ApplyResources(this.Conn2BeamLabel, "Conn2BeamLabel");
			this.Conn2BeamLabel.Name = "Conn2BeamLabel";
			// 
			// CentralCheckBox
			// 
			resources.ApplyResources(this.CentralCheckBox, "CentralCheckBox");
			this.CentralCheckBox.Name = "CentralCheckBox";
			this.CentralCheckBox.UseVisualStyleBackColor = true;
			this.CentralCheckBox.CheckedChanged += new System.EventHandler(this.CentralCheckBox_CheckedChanged);
			// 
			// dEditBox
			// 
			this.dEditBox.BackColor = System.Drawing.SystemColors.Window;
			this.dEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.dEditBox.Complex = false;
			this.dEditBox.ComplexSeparator = ",";
			this.dEditBox.ComplexSpaceSeparator = false;
			this.dEditBox.ComplexUnitOnEnd = false;
			this.dEditBox.CorrectValue = "";
			this.dEditBox.DataType = REX.Controls.Common.EControlType.cTypeDistance;
			this.dEditBox.Epsilon = 0D;
			this.dEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.dEditBox, "dEditBox");
			this.dEditBox.MaxTokens = 0;
			this.dEditBox.MinTokens = 0;
			this.dEditBox.Name = "dEditBox";
			this.dEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.cEditClear;
			this.dEditBox.OriginalTextOnEnter = true;
			this.dEditBox.RangeMax = 0D;
			this.dEditBox.RangeMin = 0D;
			this.dEditBox.RememberCorrect = true;
			this.dEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.cFractialCentesimal;
			this.dEditBox.RoundingIncrement = 1E-08D;
			this.dEditBox.Separator = ".";
			// 
			// DistanceLabel
			// 
			resources.ApplyResources(this.DistanceLabel, "DistanceLabel");
			this.DistanceLabel.Name = "DistanceLabel";
			// 
			// tpEditBox
			// 
			this.tpEditBox.BackColor = System.Drawing.SystemColors.Window;
			this.tpEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.tpEditBox.Complex = false;
			this.tpEditBox.ComplexSeparator = ",";
			this.tpEditBox.ComplexSpaceSeparator = false;
			this.tpEditBox.ComplexUnitOnEnd = false;
			this.tpEditBox.CorrectValue = "";
			this.tpEditBox.DataType = REX.Controls.Common.EControlType.cTypeDistance;
			this.tpEditBox.Epsilon = 0D;
			this.tpEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.tpEditBox, "tpEditBox");
			this.tpEditBox.MaxTokens = 0;
			this.tpEditBox.MinTokens = 0;
			this.tpEditBox.Name = "tpEditBox";
			this.tpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.cEditClear;
			this.tpEditBox.OriginalTextOnEnter = true;
			this.tpEditBox.RangeMax = 0D;
			this.tpEditBox.RangeMin = 0D;
			this.tpEditBox.RememberCorrect = true;
			this.tpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.cFractialCentesimal;
			this.tpEditBox.RoundingIncrement = 1E-08D;
			this.tpEditBox.Separator = ".";
			// 
			// lpEditBox
			// 
			this.lpEditBox.BackColor = System.Drawing.SystemColors.Window;
			this.lpEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.lpEditBox.Complex = false;
			this.lpEditBox.ComplexSeparator = ",";
			this.lpEditBox.ComplexSpaceSeparator = false;
			this.lpEditBox.ComplexUnitOnEnd = false;
			this.lpEditBox.CorrectValue = "";
			this.lpEditBox.DataType = REX.Controls.Common.EControlType.cTypeDistance;
			this.lpEditBox.Epsilon = 0D;
			this.lpEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.lpEditBox, "lpEditBox");
			this.lpEditBox.MaxTokens = 0;
			this.lpEditBox.MinTokens = 0;
			this.lpEditBox.Name = "lpEditBox";
			this.lpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.cEditClear;
			this.lpEditBox.OriginalTextOnEnter = true;
			this.lpEditBox.RangeMax = 0D;
			this.lpEditBox.RangeMin = 0D;
			this.lpEditBox.RememberCorrect = true;
			this.lpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.cFractialCentesimal;
			this.lpEditBox.RoundingIncrement = 1E-08D;
			this.lpEditBox.Separator = ".";
			// 
			// MaterialComboBox
			// 
			this.MaterialComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.MaterialComboBox, "MaterialComboBox");
			this.MaterialComboBox.Name = "MaterialComboBox";
			// 
			// MaterialLabel
			// 
			resources.ApplyResources(this.MaterialLabel, "MaterialLabel");
			this.MaterialLabel.Name = "MaterialLabel";
			// 
			// ThickLabel
			// 
			resources.ApplyResources(this.ThickLabel, "ThickLabel");
			this.ThickLabel.Name = "ThickLabel";
			// 
			// LengthLabel
			// 
			resources.ApplyResources(this.LengthLabel, "LengthLabel");
			this.LengthLabel.Name = "LengthLabel";
			// 
			// HeightLabel
			// 
			resources.ApplyResources(this.HeightLabel, "HeightLabel");
			this.HeightLabel.Name = "HeightLabel";
			// 
			// hpEditBox
			// 
			this.hpEditBox.BackColor = System.Drawing.SystemColors.Window;
			this.hpEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.hpEditBox.Complex = false;
			this.hpEditBox.ComplexSeparator = ",";
			this.hpEditBox.ComplexSpaceSeparator = false;
			this.hpEditBox.ComplexUnitOnEnd = false;
			this.hpEditBox.CorrectValue = "";
			this.hpEditBox.DataType = REX.Controls.Common.EControlType.cTypeDistance;
			this.hpEditBox.Epsilon = 0D;
			this.hpEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.hpEditBox, "hpEditBox");
			this.hpEditBox.MaxTokens = 0;
			this.hpEditBox.MinTokens = 0;
			this.hpEditBox.Name = "hpEditBox";
			this.hpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.cEditClear;
			this.hpEditBox.OriginalTextOnEnter = true;
			this.hpEditBox.RangeMax = 0D;
			this.hpEditBox.RangeMin = 0D;
			this.hpEditBox.RememberCorrect = true;
			this.hpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.cFractialCentesimal;
			this.hpEditBox.RoundingIncrement = 1E-08D;
			this.hpEditBox.Separator = ".";
			this.hpEditBox.Leave += new System.EventHandler(this.hpEditBox_Leave);
			// 
			// OneSidedCheckBox
			// 
			resources.ApplyResources(this.OneSidedCheckBox, "OneSidedCheckBox");
			this.OneSidedCheckBox.Name = "OneSidedCheckBox";
			this.OneSidedCheckBox.UseVisualStyleBackColor = true;
			this.OneSidedCheckBox.CheckedChanged += new System.EventHandler(this.OneSidedCheckBox_CheckedChanged);
			// 
			// tpIndexLabel
			// 
			this.tpIndexLabel.IndexCoeff = 0.9;
			this.tpIndexLabel.LeftAlign = false;
			resources.ApplyResources(this.tpIndexLabel, "tpIndexLabel");
			this.tpIndexLabel.Name = "tpIndexLabel";
			// 
			// lpIndexLabel
			// 
			this.lpIndexLabel.IndexCoeff = 0.9;
			this.lpIndexLabel.LeftAlign = false;
			resources.ApplyResources(this.lpIndexLabel, "lpIndexLabel");
			this.lpIndexLabel.Name = "lpIndexLabel";
			// 
			// hpIndexLabel
			// 
			this.hpIndexLabel.IndexCoeff = 0.9;
			this.hpIndexLabel.LeftAlign = false;
			resources.ApplyResources(this.hpIndexLabel, "hpIndexLabel");
			this.hpIndexLabel.Name = "hpIndexLabel";
			// 
			// UsrCtrlPlate
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.TittleGroupBox);
			this.Name = "UsrCtrlPlate";
			this.VisibleChanged += new System.EventHandler(this.UsrCtrlPlate_VisibleChanged);
			this.TittleGroupBox.ResumeLayout(false);
			this.TittleGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion


	}
}
