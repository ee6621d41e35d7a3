/*
 * Edits two dimensionless coefficients, a varying-loads flag and a bolt connection category of D,
 * E or F, all kept in ThisData. SetLayout_Common must run before SetDialog_Common, because
 * SetDialog_Common finds the stored category in the list that SetLayout_Common fills. Each change
 * of selection runs the change handler, which enables the two coefficient inputs for E and F and
 * disables them for D. AdjustControls then picks the symbol shown beside the ks box from the
 * design code.
 */
using REX.Controls.Common;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Controls.Forms;

#pragma warning disable CS8618
#pragma warning disable CS8625

namespace REX.DSteelConnTie.Resources.Dialogs;

/// <summary>
/// Settings page for the design-code inputs. SetDialog_Common fills the controls from ThisData, and
/// SetData_Common writes them back.
/// </summary>
internal class UserControlCodeParams : UserControlBaseClass
{
	/// <summary>
	/// Keep this order: SetDialog_Common maps D, E and F to indexes 0, 1 and 2.
	/// </summary>
	private string[] availableConnectionCategories = ["D", "E", "F"];

	private IContainer components;

	private Label connectionCategoryLabel;

	private ComboBox connectionCategoryComboBox;

	private CheckBox varyingLoadsCheckBox;

	private Label ksFactorLabel;

	private Label SlipFactorLabel;

	private REXIndexLabel ksLabel;

	private REXIndexLabel miLabel;

	private REXEditBox miEditBox;

	private REXEditBox ksEditBox;

	public UserControlCodeParams(REXExtension Ext) : base(Ext)
	{
		// InitializeComponent creates every child control, so it has to run before
		// InitializeControl, whose steps use these fields.
		InitializeComponent();
		InitializeControl();
	}

	/// <summary>
	/// SetDialog_Common calls this after loading, so the label follows the code stored in ThisData:
	/// EC3 gets one notation and every other code gets the other.
	/// </summary>
	public void AdjustControls()
	{
		if (base.ThisData.code == REX.Common.Steel.Connections.JointCodeNumber.SteelCodeEC3)
		{
			ksLabel.Text = "@a{s} =";
		}
		else
		{
			ksLabel.Text = "k{s} =";
		}
	}

	protected override void InitializeControl_Common()
	{
		// Registering both boxes as coefficients with the unit manager lets GetDataBase and
		// SetDataBase convert between displayed and base values.
		base.DFM.AddUnitObject(miEditBox, EUnitType.Other_Coefficient, 1);
		base.DFM.AddUnitObject(ksEditBox, EUnitType.Other_Coefficient, 1);
		// A lower bound of 1e-12 in base units keeps both factors above zero.
		base.DFM.SetBaseMinValue(miEditBox, true, 1e-12);
		base.DFM.SetBaseMinValue(ksEditBox, true, 1e-12);
	}

	protected override void SetData_Common()
	{
		REXDFM dFM = base.ThisExtension.DFM;
		// Values are read in base units, the same units SetDialog_Common writes back into the
		// boxes.
		base.ThisData.Bolts.mi = dFM.GetDataBase(miEditBox);
		base.ThisData.Bolts.ks = dFM.GetDataBase(ksEditBox);
		base.ThisData.Geometry.varyingLoads = varyingLoadsCheckBox.Checked;
		// If the text is not D, E or F, for example when nothing is selected, the stored category
		// stays as it was.
		switch (connectionCategoryComboBox.Text)
		{
		case "D":
			base.ThisData.Bolts.category = 'D';
			break;
		case "E":
			base.ThisData.Bolts.category = 'E';
			break;
		case "F":
			base.ThisData.Bolts.category = 'F';
			break;
		}
	}

	protected override void SetDialog_Common()
	{
		base.DFM.SetDataBase(miEditBox, base.ThisData.Bolts.mi);
		base.DFM.SetDataBase(ksEditBox, base.ThisData.Bolts.ks);
		varyingLoadsCheckBox.Checked = base.ThisData.Geometry.varyingLoads;
		int categoryIndex = -1;
		string category = "";
		switch (base.ThisData.Bolts.category)
		{
		case 'D':
			category = availableConnectionCategories[0];
			break;
		case 'E':
			category = availableConnectionCategories[1];
			break;
		case 'F':
			category = availableConnectionCategories[2];
			break;
		// An unknown stored category is shown as D.
		default:
			category = availableConnectionCategories[0];
			break;
		}
		// IndexOf finds the text only after SetLayout_Common has filled the list. If it is not
		// found, the selection is left alone.
		categoryIndex = connectionCategoryComboBox.Items.IndexOf(category);
		if (categoryIndex > -1)
		{
			// Changing SelectedIndex raises SelectedIndexChanged. For example, after layout has
			// selected D at index 0, a stored 'E' moves the selection to index 1, and the handler
			// then enables the coefficient inputs.
			connectionCategoryComboBox.SelectedIndex = categoryIndex;
			// Tag records the index that was just selected.
			connectionCategoryComboBox.Tag = categoryIndex;
		}
		AdjustControls();
	}

	protected override void SetLayout_Common()
	{
		REXTools.UpdateUnitName(base.ThisExtension, this);
		// The items are the same strings that SetDialog_Common looks up with IndexOf, so they must
		// match exactly.
		connectionCategoryComboBox.Items.AddRange(availableConnectionCategories);
		if (connectionCategoryComboBox.Items.Count > 0)
		{
			// Selecting D here runs the change handler, so the coefficient inputs start disabled
			// until SetDialog_Common selects E or F.
			connectionCategoryComboBox.SelectedIndex = 0;
		}
	}

	private void connectionCategoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		// With a DropDownList combo, Text is the selected item, or empty when nothing is selected;
		// an empty text counts as not D and enables the inputs.
		if (sender is ComboBox { Text: var category })
		{
			// Category D disables the slip factor and ks inputs and clears them when disabled.
			// Other categories keep the entered values.
			bool slipInputsEnabled = !(category == "D");
			ksFactorLabel.Enabled = slipInputsEnabled;
			ksLabel.Enabled = slipInputsEnabled;
			ksEditBox.Enabled = slipInputsEnabled;
			ksEditBox.OnDisableAction = (slipInputsEnabled ? EOnDisable.REMEMBER : EOnDisable.CLEAR);
			SlipFactorLabel.Enabled = slipInputsEnabled;
			miLabel.Enabled = slipInputsEnabled;
			miEditBox.Enabled = slipInputsEnabled;
			miEditBox.OnDisableAction = (slipInputsEnabled ? EOnDisable.REMEMBER : EOnDisable.CLEAR);
		}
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
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(REX.DSteelConnTie.Resources.Dialogs.UserControlCodeParams));
		this.connectionCategoryLabel = new System.Windows.Forms.Label();
		this.connectionCategoryComboBox = new System.Windows.Forms.ComboBox();
		this.varyingLoadsCheckBox = new System.Windows.Forms.CheckBox();
		this.ksFactorLabel = new System.Windows.Forms.Label();
		this.SlipFactorLabel = new System.Windows.Forms.Label();
		this.ksLabel = new REX.Common.Engine.Controls.REXIndexLabel();
		this.miLabel = new REX.Common.Engine.Controls.REXIndexLabel();
		this.miEditBox = new REX.Controls.Forms.REXEditBox();
		this.ksEditBox = new REX.Controls.Forms.REXEditBox();
		this.SuspendLayout();
		// 
		// connectionCategoryLabel
		// 
		resources.ApplyResources(this.connectionCategoryLabel, "connectionCategoryLabel");
		this.connectionCategoryLabel.Name = "connectionCategoryLabel";
		// 
		// connectionCategoryComboBox
		// 
		this.connectionCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.connectionCategoryComboBox.FormattingEnabled = true;
		resources.ApplyResources(this.connectionCategoryComboBox, "connectionCategoryComboBox");
		this.connectionCategoryComboBox.Name = "connectionCategoryComboBox";
		this.connectionCategoryComboBox.SelectedIndexChanged += new System.EventHandler(this.connectionCategoryComboBox_SelectedIndexChanged);
		// 
		// varyingLoadsCheckBox
		// 
		resources.ApplyResources(this.varyingLoadsCheckBox, "varyingLoadsCheckBox");
		this.varyingLoadsCheckBox.Name = "varyingLoadsCheckBox";
		this.varyingLoadsCheckBox.UseVisualStyleBackColor = true;
		// 
		// ksFactorLabel
		// 
		resources.ApplyResources(this.ksFactorLabel, "ksFactorLabel");
		this.ksFactorLabel.Name = "ksFactorLabel";
		// 
		// SlipFactorLabel
		// 
		resources.ApplyResources(this.SlipFactorLabel, "SlipFactorLabel");
		this.SlipFactorLabel.Name = "SlipFactorLabel";
		// 
		// ksLabel
		// 
		resources.ApplyResources(this.ksLabel, "ksLabel");
		this.ksLabel.IndexCoeff = 0.9D;
		this.ksLabel.LeftAlign = false;
		this.ksLabel.Name = "ksLabel";
		// 
		// miLabel
		// 
		resources.ApplyResources(this.miLabel, "miLabel");
		this.miLabel.IndexCoeff = 0.9D;
		this.miLabel.LeftAlign = false;
		this.miLabel.Name = "miLabel";
		// 
		// miEditBox
		// 
		this.miEditBox.BackColor = System.Drawing.SystemColors.Window;
		this.miEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		this.miEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.miEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		this.miEditBox.Complex = false;
		this.miEditBox.ComplexSeparator = "\u00A0";
		this.miEditBox.ComplexSpaceSeparator = false;
		this.miEditBox.ComplexUnitOnEnd = false;
		this.miEditBox.CorrectValue = "";
		this.miEditBox.DataType = REX.Controls.Common.EControlType.NUMERIC;
		this.miEditBox.Epsilon = 0D;
		this.miEditBox.InvalidCharacters = "";
		resources.ApplyResources(this.miEditBox, "miEditBox");
		this.miEditBox.MaxTokens = 0;
		this.miEditBox.MinTokens = 0;
		this.miEditBox.Name = "miEditBox";
		this.miEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.REMEMBER;
		this.miEditBox.OriginalTextOnEnter = true;
		this.miEditBox.RangeMax = 0D;
		this.miEditBox.RangeMin = 0D;
		this.miEditBox.RememberCorrect = true;
		this.miEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.RFR_DIST;
		this.miEditBox.RoundingIncrement = 0.01D;
		this.miEditBox.Separator = ",";
		this.miEditBox.Tag = "UC_SectionDim";
		// 
		// ksEditBox
		// 
		this.ksEditBox.BackColor = System.Drawing.SystemColors.Window;
		this.ksEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		this.ksEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.ksEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		this.ksEditBox.Complex = false;
		this.ksEditBox.ComplexSeparator = "\u00A0";
		this.ksEditBox.ComplexSpaceSeparator = false;
		this.ksEditBox.ComplexUnitOnEnd = false;
		this.ksEditBox.CorrectValue = "";
		this.ksEditBox.DataType = REX.Controls.Common.EControlType.NUMERIC;
		this.ksEditBox.Epsilon = 0D;
		this.ksEditBox.InvalidCharacters = "";
		resources.ApplyResources(this.ksEditBox, "ksEditBox");
		this.ksEditBox.MaxTokens = 0;
		this.ksEditBox.MinTokens = 0;
		this.ksEditBox.Name = "ksEditBox";
		this.ksEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.REMEMBER;
		this.ksEditBox.OriginalTextOnEnter = true;
		this.ksEditBox.RangeMax = 0D;
		this.ksEditBox.RangeMin = 0D;
		this.ksEditBox.RememberCorrect = true;
		this.ksEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.RFR_DIST;
		this.ksEditBox.RoundingIncrement = 0.01D;
		this.ksEditBox.Separator = ",";
		this.ksEditBox.Tag = "UC_SectionDim";
		this.ksEditBox.TokensRangeMinCheck = true;
		// 
		// $this
		// 
		resources.ApplyResources(this, "$this");
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.ksLabel);
		this.Controls.Add(this.miLabel);
		this.Controls.Add(this.miEditBox);
		this.Controls.Add(this.ksEditBox);
		this.Controls.Add(this.ksFactorLabel);
		this.Controls.Add(this.SlipFactorLabel);
		this.Controls.Add(this.varyingLoadsCheckBox);
		this.Controls.Add(this.connectionCategoryLabel);
		this.Controls.Add(this.connectionCategoryComboBox);
		this.Name = "UserControlCodeParams";
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
