/*
 * Collects connector inputs: the bolt inputs, two weld throats, a weld type for bars and for
 * stiffeners, and a preview sketch. Plate, arrangement and stiffener-type notifications pass
 * through unchanged to the nested bolts control. InitializeControl_Common must run first, because
 * it gives the bolts control its extension and creates the sketch that both controls draw into.
 * SetLayout_Common fills the weld-type lists before SetDialog_Common looks up stored types in
 * them. Stiffener-weld inputs are enabled from ThisData when loading, and from the sketch's
 * parameters when the page is shown or entered.
 */
using REX.Controls.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Controls.Forms;
using REX.DSteelConnTie.Resources.Strings;

#pragma warning disable CS8618
#pragma warning disable CS8625

namespace REX.DSteelConnTie.Resources.Dialogs;

/// <summary>
/// Connectors page. Bolt inputs live in the nested bolts control, which each load, save and layout
/// step calls first. This page adds weld throats, weld types and the preview sketch.
/// </summary>
internal class UserControlConnectors : UserControlBaseClass
{
	/// <summary>
	/// Index 0 must stay the fillet text. SetData_Common stores Fillet only when the text matches
	/// it, and SetDialog_Common maps Fillet back to it.
	/// </summary>
	private string[] weldsTypes = [Texts.WeldsType_Fillet, Texts.WeldsType_Butt];

	private string[] weldsCalcTypes = [Texts.WeldsCalculationType_SectionCapacity, Texts.WeldsCalculationType_InternalForces];

	/// <summary>
	/// Assigned in InitializeControl_Common; AdjustControls, SetDialog_Common and the visibility
	/// handler draw with it, so they need that step to have run.
	/// </summary>
	private ImageDrawing connImage;

	private IContainer components;

	private REXPictureBox pictureBox;

	private UserControlBolts boltsParametersControl;

	private System.Windows.Forms.GroupBox weldsParamsGroupBox;

	private REXEditBox asEditBox;

	private REXEditBox awEditBox;

	private System.Windows.Forms.Label stiffenersLabel;

	private System.Windows.Forms.Label barsLabel;

	private REXIndexLabel asIndexLabel;

	private REXIndexLabel awIndexLabel;

	private REXIndexLabel stiffsWeldsTypeLabel;

	private System.Windows.Forms.ComboBox stiffsWeldsTypeComboBox;

	private REXIndexLabel barsWeldsTypeLabel;

	private System.Windows.Forms.ComboBox barsWeldsTypeComboBox;

	public UserControlConnectors(REXExtension Ext) : base(Ext)
	{
		InitializeComponent();
		InitializeControl();
	}

	public void AdjustControls()
	{
		// The bolts control is adjusted first so that the redraw that follows shows its current
		// state.
		boltsParametersControl.AdjustControls();
		connImage.Draw();
	}

	/// <summary>
	/// These three methods only forward to the bolts control; this page keeps no plate, arrangement
	/// or stiffener state of its own.
	/// </summary>
	public void OnPlatesChanged()
	{
		boltsParametersControl.OnPlatesChanged();
	}

	public void SetArrangement(Data.BoltsParams.ArrangementType arrangement)
	{
		boltsParametersControl.SetArrangement(arrangement);
	}

	public void SetStiffenersType()
	{
		boltsParametersControl.SetStiffenersType();
	}

	private void UserControlConnectors_VisibleChanged(object sender, EventArgs e)
	{
		// Also runs on Enter. The stiffener type here comes from the sketch's parameters, not from
		// ThisData.
		EnableWeldsControls(connImage.Params.stiffenersType != Data.StiffenersParams.Type.No);
		connImage.ReDraw();
	}

	protected override void InitializeControl_Common()
	{
		// The designer builds the bolts control with no extension, so it must get one before its
		// own initialisation.
		boltsParametersControl.ThisExtension = base.ThisExtension;
		boltsParametersControl.InitializeControl_Common();
		REXDFM dFM = base.ThisExtension.DFM;
		// Both throats are registered as connection dimensions, so the unit manager converts them
		// as lengths and not as coefficients.
		EUnitType base_type = EUnitType.Dimensions_ConnectionDim;
		dFM.AddUnitObject(awEditBox, base_type, 1);
		dFM.AddUnitObject(asEditBox, base_type, 1);
		// A lower bound of 1e-12 in base units keeps both throats above zero.
		dFM.SetBaseMinValue(awEditBox, true, 1e-12);
		dFM.SetBaseMinValue(asEditBox, true, 1e-12);
		// The sketch is created here and shared with the bolts control. AdjustControls,
		// SetDialog_Common and the visibility handler all use it.
		connImage = new ImageDrawing(pictureBox, ImageDrawing.TabType.Connectors);
		boltsParametersControl.ConnImage = connImage;
	}

	protected override void SetData_Common()
	{
		// The bolt values are saved before the weld fields, in the same order in which
		// SetDialog_Common loads them.
		boltsParametersControl.SetData_Common();
		REXDFM dFM = base.ThisExtension.DFM;
		Data thisData = base.ThisExtension.ThisData;
		// The throats are stored in base units through the unit manager.
		thisData.Welds.a_w = dFM.GetDataBase(awEditBox);
		thisData.Welds.a_s = dFM.GetDataBase(asEditBox);
		// Any other text, including an empty one when nothing is selected, stores Butt.
		if (barsWeldsTypeComboBox.Text == weldsTypes[0])
		{
			thisData.Welds.barsType = Data.WeldsParams.WeldType.Fillet;
		}
		else
		{
			thisData.Welds.barsType = Data.WeldsParams.WeldType.Butt;
		}
		// The stiffener weld type follows the same rule as the bar weld type and is stored even
		// while its combo is disabled.
		if (stiffsWeldsTypeComboBox.Text == weldsTypes[0])
		{
			thisData.Welds.stiffenersType = Data.WeldsParams.WeldType.Fillet;
		}
		else
		{
			thisData.Welds.stiffenersType = Data.WeldsParams.WeldType.Butt;
		}
	}

	protected override void SetDialog_Common()
	{
		boltsParametersControl.SetDialog_Common();
		Data thisData = base.ThisExtension.ThisData;
		REXDFM dFM = base.ThisExtension.DFM;
		dFM.SetDataBase(awEditBox, thisData.Welds.a_w);
		dFM.SetDataBase(asEditBox, thisData.Welds.a_s);
		string weldType = "";
		// An unknown stored weld type is shown as fillet, which SetData_Common then saves as
		// Fillet.
		switch (thisData.Welds.barsType)
		{
		case Data.WeldsParams.WeldType.Fillet:
			weldType = weldsTypes[0];
			break;
		case Data.WeldsParams.WeldType.Butt:
			weldType = weldsTypes[1];
			break;
		default:
			weldType = weldsTypes[0];
			break;
		}
		// IndexOf finds the text only after SetLayout_Common has filled the list; if the text is
		// not found, the selection and Tag stay as they were.
		int weldTypeIndex = barsWeldsTypeComboBox.Items.IndexOf(weldType);
		if (weldTypeIndex > -1)
		{
			barsWeldsTypeComboBox.SelectedIndex = weldTypeIndex;
			barsWeldsTypeComboBox.Tag = weldTypeIndex;
		}
		switch (thisData.Welds.stiffenersType)
		{
		case Data.WeldsParams.WeldType.Fillet:
			weldType = weldsTypes[0];
			break;
		case Data.WeldsParams.WeldType.Butt:
			weldType = weldsTypes[1];
			break;
		default:
			weldType = weldsTypes[0];
			break;
		}
		weldTypeIndex = stiffsWeldsTypeComboBox.Items.IndexOf(weldType);
		if (weldTypeIndex > -1)
		{
			stiffsWeldsTypeComboBox.SelectedIndex = weldTypeIndex;
			stiffsWeldsTypeComboBox.Tag = weldTypeIndex;
		}
		// Stiffener-weld inputs apply only when stiffeners exist.
		EnableWeldsControls(thisData.Stiffeners.type != Data.StiffenersParams.Type.No);
		// The sketch is drawn last so that it reflects the values just loaded into both controls.
		connImage.Draw();
	}

	protected override void SetLayout_Common()
	{
		boltsParametersControl.SetLayout_Common();
		// Both combos list the same entries, and index 0 makes fillet the default until
		// SetDialog_Common loads the stored type.
		barsWeldsTypeComboBox.Items.AddRange(weldsTypes);
		if (barsWeldsTypeComboBox.Items.Count > 0)
		{
			barsWeldsTypeComboBox.SelectedIndex = 0;
		}
		stiffsWeldsTypeComboBox.Items.AddRange(weldsTypes);
		if (stiffsWeldsTypeComboBox.Items.Count > 0)
		{
			stiffsWeldsTypeComboBox.SelectedIndex = 0;
		}
	}

	/// <summary>
	/// Only the stiffener welds are toggled, and bar-weld inputs stay enabled. While disabled, the
	/// stiffener throat box is set to clear its value.
	/// </summary>
	private void EnableWeldsControls(bool enable)
	{
		stiffenersLabel.Enabled = enable;
		asIndexLabel.Enabled = enable;
		asEditBox.Enabled = enable;
		asEditBox.OnDisableAction = (enable ? EOnDisable.REMEMBER : EOnDisable.CLEAR);
		stiffsWeldsTypeLabel.Enabled = enable;
		stiffsWeldsTypeComboBox.Enabled = enable;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(REX.DSteelConnTie.Resources.Dialogs.UserControlConnectors));
		this.pictureBox = new REX.Controls.Forms.REXPictureBox();
		this.boltsParametersControl = new REX.DSteelConnTie.Resources.Dialogs.UserControlBolts();
		this.weldsParamsGroupBox = new System.Windows.Forms.GroupBox();
		this.stiffsWeldsTypeLabel = new REX.Common.Engine.Controls.REXIndexLabel();
		this.stiffsWeldsTypeComboBox = new System.Windows.Forms.ComboBox();
		this.barsWeldsTypeLabel = new REX.Common.Engine.Controls.REXIndexLabel();
		this.barsWeldsTypeComboBox = new System.Windows.Forms.ComboBox();
		this.asIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
		this.awIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
		this.asEditBox = new REX.Controls.Forms.REXEditBox();
		this.awEditBox = new REX.Controls.Forms.REXEditBox();
		this.stiffenersLabel = new System.Windows.Forms.Label();
		this.barsLabel = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
		this.weldsParamsGroupBox.SuspendLayout();
		this.SuspendLayout();
		// 
		// pictureBox
		// 
		this.pictureBox.BackColor = System.Drawing.Color.White;
		resources.ApplyResources(this.pictureBox, "pictureBox");
		this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pictureBox.Name = "pictureBox";
		this.pictureBox.TabStop = false;
		// 
		// boltsParametersControl
		// 
		this.boltsParametersControl.ConnImage = null;
		resources.ApplyResources(this.boltsParametersControl, "boltsParametersControl");
		this.boltsParametersControl.Name = "boltsParametersControl";
		this.boltsParametersControl.ThisExtension = null;
		// 
		// weldsParamsGroupBox
		// 
		this.weldsParamsGroupBox.Controls.Add(this.stiffsWeldsTypeLabel);
		this.weldsParamsGroupBox.Controls.Add(this.stiffsWeldsTypeComboBox);
		this.weldsParamsGroupBox.Controls.Add(this.barsWeldsTypeLabel);
		this.weldsParamsGroupBox.Controls.Add(this.barsWeldsTypeComboBox);
		this.weldsParamsGroupBox.Controls.Add(this.asIndexLabel);
		this.weldsParamsGroupBox.Controls.Add(this.awIndexLabel);
		this.weldsParamsGroupBox.Controls.Add(this.asEditBox);
		this.weldsParamsGroupBox.Controls.Add(this.awEditBox);
		this.weldsParamsGroupBox.Controls.Add(this.stiffenersLabel);
		this.weldsParamsGroupBox.Controls.Add(this.barsLabel);
		resources.ApplyResources(this.weldsParamsGroupBox, "weldsParamsGroupBox");
		this.weldsParamsGroupBox.Name = "weldsParamsGroupBox";
		this.weldsParamsGroupBox.TabStop = false;
		// 
		// stiffsWeldsTypeLabel
		// 
		resources.ApplyResources(this.stiffsWeldsTypeLabel, "stiffsWeldsTypeLabel");
		this.stiffsWeldsTypeLabel.IndexCoeff = 0.9D;
		this.stiffsWeldsTypeLabel.LeftAlign = false;
		this.stiffsWeldsTypeLabel.Name = "stiffsWeldsTypeLabel";
		// 
		// stiffsWeldsTypeComboBox
		// 
		this.stiffsWeldsTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.stiffsWeldsTypeComboBox.FormattingEnabled = true;
		resources.ApplyResources(this.stiffsWeldsTypeComboBox, "stiffsWeldsTypeComboBox");
		this.stiffsWeldsTypeComboBox.Name = "stiffsWeldsTypeComboBox";
		// 
		// barsWeldsTypeLabel
		// 
		resources.ApplyResources(this.barsWeldsTypeLabel, "barsWeldsTypeLabel");
		this.barsWeldsTypeLabel.IndexCoeff = 0.9D;
		this.barsWeldsTypeLabel.LeftAlign = false;
		this.barsWeldsTypeLabel.Name = "barsWeldsTypeLabel";
		// 
		// barsWeldsTypeComboBox
		// 
		this.barsWeldsTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.barsWeldsTypeComboBox.FormattingEnabled = true;
		resources.ApplyResources(this.barsWeldsTypeComboBox, "barsWeldsTypeComboBox");
		this.barsWeldsTypeComboBox.Name = "barsWeldsTypeComboBox";
		// 
		// asIndexLabel
		// 
		resources.ApplyResources(this.asIndexLabel, "asIndexLabel");
		this.asIndexLabel.IndexCoeff = 0.9D;
		this.asIndexLabel.LeftAlign = false;
		this.asIndexLabel.Name = "asIndexLabel";
		// 
		// awIndexLabel
		// 
		resources.ApplyResources(this.awIndexLabel, "awIndexLabel");
		this.awIndexLabel.IndexCoeff = 0.9D;
		this.awIndexLabel.LeftAlign = false;
		this.awIndexLabel.Name = "awIndexLabel";
		// 
		// asEditBox
		// 
		this.asEditBox.BackColor = System.Drawing.SystemColors.Window;
		this.asEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		this.asEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.asEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		this.asEditBox.Complex = false;
		this.asEditBox.ComplexSeparator = "\u00A0";
		this.asEditBox.ComplexSpaceSeparator = false;
		this.asEditBox.ComplexUnitOnEnd = false;
		this.asEditBox.CorrectValue = "";
		this.asEditBox.DataType = REX.Controls.Common.EControlType.NUMERIC;
		this.asEditBox.Epsilon = 0D;
		this.asEditBox.InvalidCharacters = "";
		resources.ApplyResources(this.asEditBox, "asEditBox");
		this.asEditBox.MaxTokens = 0;
		this.asEditBox.MinTokens = 0;
		this.asEditBox.Name = "asEditBox";
		this.asEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.REMEMBER;
		this.asEditBox.OriginalTextOnEnter = true;
		this.asEditBox.RangeMax = 0D;
		this.asEditBox.RangeMin = 0D;
		this.asEditBox.RememberCorrect = true;
		this.asEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.RFR_DIST;
		this.asEditBox.RoundingIncrement = 0.01D;
		this.asEditBox.Separator = ",";
		this.asEditBox.Tag = "UC_SectionDim";
		// 
		// awEditBox
		// 
		this.awEditBox.BackColor = System.Drawing.SystemColors.Window;
		this.awEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		this.awEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.awEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		this.awEditBox.Complex = false;
		this.awEditBox.ComplexSeparator = "\u00A0";
		this.awEditBox.ComplexSpaceSeparator = false;
		this.awEditBox.ComplexUnitOnEnd = false;
		this.awEditBox.CorrectValue = "";
		this.awEditBox.DataType = REX.Controls.Common.EControlType.NUMERIC;
		this.awEditBox.Epsilon = 0D;
		this.awEditBox.InvalidCharacters = "";
		resources.ApplyResources(this.awEditBox, "awEditBox");
		this.awEditBox.MaxTokens = 0;
		this.awEditBox.MinTokens = 0;
		this.awEditBox.Name = "awEditBox";
		this.awEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.REMEMBER;
		this.awEditBox.OriginalTextOnEnter = true;
		this.awEditBox.RangeMax = 0D;
		this.awEditBox.RangeMin = 0D;
		this.awEditBox.RememberCorrect = true;
		this.awEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.RFR_DIST;
		this.awEditBox.RoundingIncrement = 0.01D;
		this.awEditBox.Separator = ",";
		this.awEditBox.Tag = "UC_SectionDim";
		// 
		// stiffenersLabel
		// 
		resources.ApplyResources(this.stiffenersLabel, "stiffenersLabel");
		this.stiffenersLabel.Name = "stiffenersLabel";
		// 
		// barsLabel
		// 
		resources.ApplyResources(this.barsLabel, "barsLabel");
		this.barsLabel.Name = "barsLabel";
		// 
		// $this
		// 
		resources.ApplyResources(this, "$this");
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.weldsParamsGroupBox);
		this.Controls.Add(this.boltsParametersControl);
		this.Controls.Add(this.pictureBox);
		this.Name = "UserControlConnectors";
		this.VisibleChanged += new System.EventHandler(this.UserControlConnectors_VisibleChanged);
		this.Enter += new System.EventHandler(this.UserControlConnectors_VisibleChanged);
		((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
		this.weldsParamsGroupBox.ResumeLayout(false);
		this.weldsParamsGroupBox.PerformLayout();
		this.ResumeLayout(false);
	}
}
