using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Robot.Tools;
using REX.Controls.Common;
using REX.Controls.Forms;
using static REX.DSteelConnB2CEP.Data;
using REX.DSteelConnB2CEP.Languages;
using REX.DSteelConnB2CEP.Resources.Images;
using REX.DSteelConnB2CEP.Tools;
using REX.ProfileTables;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using REX.DSteelConnB2CEP.Properties;

namespace REX.DSteelConnB2CEP.Resources.Dialogs
{
	internal class UserControlBrackets : UserControlBaseClass
	{
		public UserControlBrackets(REXExtension Ext) : base(Ext)
		{
			this.InitializeComponent();
			base.InitializeControl();
            upTypeCombo.AdjustToCurrentResolution();
            downTypeCombo.AdjustToCurrentResolution();
        }

		public void SetComponentMaterials(int index)
		{
			if (this.upBracketMaterial.Items.Count > index)
			{
				this.upBracketMaterial.SelectedIndex = index;
				this.upBracketMaterial.Tag = index;
			}
			if (this.downBracketMaterial.Items.Count > index)
			{
				this.downBracketMaterial.SelectedIndex = index;
				this.downBracketMaterial.Tag = index;
			}
			if (this.upStiffPlateMaterial.Items.Count > index)
			{
				this.upStiffPlateMaterial.SelectedIndex = index;
				this.upStiffPlateMaterial.Tag = index;
			}
			if (this.downStiffPlateMaterial.Items.Count > index)
			{
				this.downStiffPlateMaterial.SelectedIndex = index;
				this.downStiffPlateMaterial.Tag = index;
			}
		}

		internal void CheckAngle(ref BracketParams par, double beamAngle, bool isUp)
		{
			double horizontal = Math.Cos(beamAngle) * par.length;
			double vertical = Math.Sin(beamAngle) * par.length;
			int sign = isUp ? -1 : 1;
			par.angle = Math.Atan((par.height + (double)sign * vertical) / horizontal);
		}

		public void SetBracketWidth()
		{
			base.ThisData.BracketUpper.width = Math.Min(base.ThisData.Beam.Section.Dimens.b, base.ThisData.Column.Dimens.b);
			base.ThisData.BracketLower.width = Math.Min(base.ThisData.Beam.Section.Dimens.b, base.ThisData.Column.Dimens.b);
			base.DFM.SetDataBase(this.upWidthEdit, base.ThisData.BracketUpper.width);
			base.DFM.SetDataBase(this.downWidthEdit, base.ThisData.BracketLower.width);
		}

		public void SetProperPicture()
		{
			if (base.ThisData != null)
			{
				GlobalParams.Type kneeType = base.ThisData.Global.kneeType;
				if (kneeType == GlobalParams.Type.beam2column)
				{
					this.pictureBox.Image = this.GetBmpBeamColumn();
					return;
				}
				if (kneeType != GlobalParams.Type.beam2column_continue)
				{
					return;
				}
				this.pictureBox.Image = this.GetBmpBeamColumnContinue();
			}
		}

		private void TypeCombosInitialize()
		{
			this.upTypeImageList.Images.Clear();
			GlobalParams.Type kneeType = base.ThisData.Global.kneeType;
			switch (kneeType)
			{
			case GlobalParams.Type.beam2column:
				if (base.ThisData.Global.isBolted)
				{
					this.upTypeImageList.Images.Add(Resources.Combo_bc_no_brackets);
					this.upTypeImageList.Images.Add(Resources.Combo_bc_bracket_up);
					this.upTypeImageList.Images.Add(Resources.Combo_bc_stiff_up);
				}
				else
				{
					this.upTypeImageList.Images.Add(Resources.Combo_bc_welded_no_brackets);
					this.upTypeImageList.Images.Add(Resources.Combo_bc_welded_bracket_up);
					this.upTypeImageList.Images.Add(Resources.Combo_bc_welded_stiff_up);
				}
				break;
			case GlobalParams.Type.beam2column_continue:
				if (base.ThisData.Global.isBolted)
				{
					this.upTypeImageList.Images.Add(Resources.BMP_no_brackets);
					this.upTypeImageList.Images.Add(Resources.BMP_bracket_up);
					this.upTypeImageList.Images.Add(Resources.BMP_vstiff_up);
				}
				else
				{
					this.upTypeImageList.Images.Add(Resources.Combo_welded_no_brackets);
					this.upTypeImageList.Images.Add(Resources.Combo_welded_bracket_up);
					this.upTypeImageList.Images.Add(Resources.Combo_welded_stiff_up);
				}
				break;
			}
			this.upTypeCombo.Items.Clear();
			this.upTypeCombo.ImageList = this.upTypeImageList;
			this.upTypeCombo.Items.Add(new ImageComboItem(0));
			this.upTypeCombo.Items.Add(new ImageComboItem(1));
			this.upTypeCombo.Items.Add(new ImageComboItem(2));
			switch (base.ThisData.BracketUpper.type)
			{
			case BracketParams.Type.none:
				this.upTypeCombo.SelectedIndex = 0;
				break;
			case BracketParams.Type.bracket:
				this.upTypeCombo.SelectedIndex = 1;
				break;
			case BracketParams.Type.vstiff:
				this.upTypeCombo.SelectedIndex = 2;
				break;
			}
			this.downTypeImageList.Images.Clear();
			kneeType = base.ThisData.Global.kneeType;
			switch (kneeType)
			{
			case GlobalParams.Type.beam2column:
				if (base.ThisData.Global.isBolted)
				{
					this.downTypeImageList.Images.Add(Resources.Combo_bc_no_brackets);
					this.downTypeImageList.Images.Add(Resources.Combo_bc_bracket_down);
					this.downTypeImageList.Images.Add(Resources.Combo_bc_stiff_down);
				}
				else
				{
					this.downTypeImageList.Images.Add(Resources.Combo_bc_welded_no_brackets);
					this.downTypeImageList.Images.Add(Resources.Combo_bc_welded_bracket_down);
					this.downTypeImageList.Images.Add(Resources.Combo_bc_welded_stiff_down);
				}
				break;
			case GlobalParams.Type.beam2column_continue:
				if (base.ThisData.Global.isBolted)
				{
					downTypeImageList.Images.Add(Resources.BMP_no_brackets);
					downTypeImageList.Images.Add(Resources.BMP_bracket_down);
					downTypeImageList.Images.Add(Resources.BMP_vstiff_down);
				}
				else
				{
					downTypeImageList.Images.Add(Resources.Combo_welded_no_brackets);
					downTypeImageList.Images.Add(Resources.Combo_welded_bracket_down);
					downTypeImageList.Images.Add(Resources.Combo_welded_stiff_down);
				}
				break;
			}
			this.downTypeCombo.Items.Clear();
			this.downTypeCombo.ImageList = this.downTypeImageList;
			this.downTypeCombo.Items.Add(new ImageComboItem(0));
			this.downTypeCombo.Items.Add(new ImageComboItem(1));
			this.downTypeCombo.Items.Add(new ImageComboItem(2));
			switch (base.ThisData.BracketLower.type)
			{
			case BracketParams.Type.none:
				this.downTypeCombo.SelectedIndex = 0;
				return;
			case BracketParams.Type.bracket:
				this.downTypeCombo.SelectedIndex = 1;
				return;
			case BracketParams.Type.vstiff:
				this.downTypeCombo.SelectedIndex = 2;
				return;
			default:
				return;
			}
		}

		private void ShowProperPanels()
		{
			switch (base.ThisData.BracketUpper.type)
			{
			case BracketParams.Type.none:
				this.UpDimensGroupShow(false);
				this.upStiffPlateGroup.Show();
				break;
			case BracketParams.Type.bracket:
				this.UpDimensGroupShow(true);
				this.upStiffPlateGroup.Show();
				break;
			case BracketParams.Type.vstiff:
				this.UpDimensGroupShow(true);
				this.upStiffPlateGroup.Show();
				break;
			}
			switch (base.ThisData.BracketLower.type)
			{
			case BracketParams.Type.none:
				this.DownDimensGroupShow(false);
				this.downStiffPlateGroup.Show();
				return;
			case BracketParams.Type.bracket:
				this.DownDimensGroupShow(true);
				this.downStiffPlateGroup.Show();
				return;
			case BracketParams.Type.vstiff:
				this.DownDimensGroupShow(true);
				this.downStiffPlateGroup.Show();
				return;
			default:
				return;
			}
		}

		private void ShowProperControls()
		{
			switch (base.ThisData.BracketUpper.type)
			{
			case BracketParams.Type.none:
				this.upBracketMaterial.Hide();
				this.upBracketMaterialLabel.Hide();
				break;
			case BracketParams.Type.bracket:
				this.upAngleLabel.Show();
				this.auIndexLabel.Show();
				this.upAngleEdit.Show();
				this.upAngleEdit.Enabled = false;
				this.upFlangeLabel.Show();
				this.tfuIndexLabel.Show();
				this.upFlangeEdit.Show();
				this.upWidthEdit.Show();
				this.wuIndexLabel.Show();
				this.upBracketMaterial.Show();
				this.upBracketMaterialLabel.Show();
				break;
			case BracketParams.Type.vstiff:
				this.upAngleLabel.Hide();
				this.auIndexLabel.Hide();
				this.upAngleEdit.Hide();
				this.upFlangeLabel.Hide();
				this.tfuIndexLabel.Hide();
				this.upFlangeEdit.Hide();
				this.upWidthLabel.Hide();
				this.wuIndexLabel.Hide();
				this.upWidthEdit.Hide();
				break;
			}
			switch (base.ThisData.BracketLower.type)
			{
			case BracketParams.Type.none:
				this.downHeightLabel.Hide();
				this.hdIndexLabel.Hide();
				this.downLengthLabel.Hide();
				this.ldIndexLabel.Hide();
				this.downWebLabel.Hide();
				this.twdIndexLabel.Hide();
				this.downWidthEdit.Hide();
				this.downWidthLabel.Hide();
				this.wdIndexLabel.Hide();
				this.downBracketMaterial.Hide();
				this.downBracketMaterialLabel.Hide();
				this.downAngleLabel.Hide();
				this.adIndexLabel.Hide();
				this.downAngleEdit.Hide();
				this.downFlangeLabel.Hide();
				this.tfdIndexLabel.Hide();
				this.downFlangeEdit.Hide();
				this.downWidthLabel.Hide();
				this.wdIndexLabel.Hide();
				this.downWidthEdit.Hide();
				break;
			case BracketParams.Type.vstiff:
				this.downAngleLabel.Hide();
				this.adIndexLabel.Hide();
				this.downAngleEdit.Hide();
				this.downFlangeLabel.Hide();
				this.tfdIndexLabel.Hide();
				this.downFlangeEdit.Hide();
				this.downWidthLabel.Hide();
				this.wdIndexLabel.Hide();
				this.downWidthEdit.Hide();
				break;
			case BracketParams.Type.bracket:
				this.downAngleLabel.Show();
				this.adIndexLabel.Show();
				this.downAngleEdit.Show();
				this.downAngleEdit.Enabled = false;
				this.downFlangeLabel.Show();
				this.tfdIndexLabel.Show();
				this.downFlangeEdit.Show();
				this.downWidthEdit.Show();
				this.downWidthLabel.Show();
				this.wdIndexLabel.Show();
				this.downBracketMaterial.Show();
				this.downBracketMaterialLabel.Show();
				break;
			}
			base.ThisExtension.ControlStiffenerDetails.SetStiffDetControls();
		}

		private void UpDimensGroupShow(bool show)
		{
			if (show)
			{
				this.upHeightLabel.Show();
				this.huIndexLabel.Show();
				this.upHeightEdit.Show();
				this.upLengthLabel.Show();
				this.luIndexLabel.Show();
				this.upLengthEdit.Show();
				this.upWebLabel.Show();
				this.twuIndexLabel.Show();
				this.upWebEdit.Show();
				this.upFlangeLabel.Show();
				this.tfuIndexLabel.Show();
				this.upFlangeEdit.Show();
				this.upAngleLabel.Show();
				this.auIndexLabel.Show();
				this.upAngleEdit.Show();
				this.upWidthEdit.Show();
				this.upWidthLabel.Show();
				this.wuIndexLabel.Show();
				this.upBracketMaterial.Show();
				this.upBracketMaterialLabel.Show();
				return;
			}
			this.upHeightLabel.Hide();
			this.huIndexLabel.Hide();
			this.upHeightEdit.Hide();
			this.upLengthLabel.Hide();
			this.luIndexLabel.Hide();
			this.upLengthEdit.Hide();
			this.upWebLabel.Hide();
			this.twuIndexLabel.Hide();
			this.upWebEdit.Hide();
			this.upFlangeLabel.Hide();
			this.tfuIndexLabel.Hide();
			this.upFlangeEdit.Hide();
			this.upAngleLabel.Hide();
			this.auIndexLabel.Hide();
			this.upAngleEdit.Hide();
			this.upWidthEdit.Hide();
			this.upWidthLabel.Hide();
			this.wuIndexLabel.Hide();
			this.upBracketMaterial.Hide();
			this.upBracketMaterialLabel.Hide();
		}

		private void DownDimensGroupShow(bool show)
		{
			if (show)
			{
				this.downHeightLabel.Show();
				this.hdIndexLabel.Show();
				this.downHeightEdit.Show();
				this.downLengthLabel.Show();
				this.ldIndexLabel.Show();
				this.downLengthEdit.Show();
				this.downWebLabel.Show();
				this.twdIndexLabel.Show();
				this.downWebEdit.Show();
				this.downFlangeLabel.Show();
				this.tfdIndexLabel.Show();
				this.downFlangeEdit.Show();
				this.downAngleLabel.Show();
				this.adIndexLabel.Show();
				this.downAngleEdit.Show();
				this.downWidthEdit.Show();
				this.downWidthLabel.Show();
				this.wdIndexLabel.Show();
				this.downBracketMaterial.Show();
				this.downBracketMaterialLabel.Show();
				return;
			}
			this.downHeightLabel.Hide();
			this.hdIndexLabel.Hide();
			this.downHeightEdit.Hide();
			this.downLengthLabel.Hide();
			this.ldIndexLabel.Hide();
			this.downLengthEdit.Hide();
			this.downWebLabel.Hide();
			this.twdIndexLabel.Hide();
			this.downWebEdit.Hide();
			this.downFlangeLabel.Hide();
			this.tfdIndexLabel.Hide();
			this.downFlangeEdit.Hide();
			this.downAngleLabel.Hide();
			this.adIndexLabel.Hide();
			this.downAngleEdit.Hide();
			this.downWidthEdit.Hide();
			this.downWidthLabel.Hide();
			this.wdIndexLabel.Hide();
			this.downBracketMaterial.Hide();
			this.downBracketMaterialLabel.Hide();
		}

		private void EnableMaterialCombos()
		{
			Extension thisExtension = base.ThisExtension;
			ControlEnable.Enable(this.upBracketMaterial, base.ThisData.BracketUpper.type != BracketParams.Type.none, base.ThisData.Global.isDefComponentMaterialSet);
			ControlEnable.Enable(this.downBracketMaterial, base.ThisData.BracketLower.type != BracketParams.Type.none, base.ThisData.Global.isDefComponentMaterialSet);
			ControlEnable.Enable(this.upStiffPlateMaterial, base.ThisData.TensionPlateUpper.exist, base.ThisData.Global.isDefComponentMaterialSet);
			ControlEnable.Enable(this.downStiffPlateMaterial, base.ThisData.TensionPlateLower.exist, base.ThisData.Global.isDefComponentMaterialSet);
		}

		private double GetLowerBracketFlangeLength()
		{
			if (Math.Abs(base.ThisData.BracketLower.angle) > 0.01)
			{
				return Math.Sqrt(base.ThisData.BracketLower.length * base.ThisData.BracketLower.length + base.ThisData.BracketLower.height * base.ThisData.BracketLower.height);
			}
			return (base.ThisData.BracketLower.length * Math.Sin(base.ThisData.Beam.angle) + base.ThisData.BracketLower.height) / Math.Sin(base.ThisData.BracketLower.angle);
		}

		private double GetUpperBracketFlangeLength()
		{
			if (Math.Abs(base.ThisData.BracketUpper.angle) > 1E-12)
			{
				return Math.Sqrt(base.ThisData.BracketUpper.length * base.ThisData.BracketUpper.length + base.ThisData.BracketUpper.height * base.ThisData.BracketUpper.height);
			}
			return (base.ThisData.BracketUpper.length * Math.Sin(-base.ThisData.Beam.angle) + base.ThisData.BracketUpper.height) / Math.Sin(base.ThisData.BracketUpper.angle);
		}

		private void UpdatePlateLength()
		{
			base.ThisExtension.ControlPlates.UpdatePlateLength();
		}

		private void UpdateRowsAndNumRows()
		{
			base.ThisExtension.ControlBolts.UpdateRowsAndNumRows();
		}

		private Image GetBmpBeamColumnContinue()
		{
			Bitmap upperBitmap = null;
			Bitmap lowerBitmap = null;
			Bitmap result = new Bitmap(this.pictureBox.Width, this.pictureBox.Height);
			switch (base.ThisData.BracketUpper.type)
			{
			case BracketParams.Type.none:
				if (base.ThisData.TensionPlateUpper.exist)
				{
					if (base.ThisData.Global.isBolted)
					{
						upperBitmap = Resources.BMP_Bracket_up_plate;
					}
					else
					{
						upperBitmap = Resources.BMP_Bracket_welded_up_plate;
					}
				}
				else if (base.ThisData.Global.isBolted)
				{
					upperBitmap = Resources.BMP_Bracket_up_none;
				}
				else
				{
					upperBitmap = Resources.BMP_Bracket_welded_up_none;
				}
				break;
			case BracketParams.Type.bracket:
				if (base.ThisData.TensionPlateUpper.exist)
				{
					if (base.ThisData.Global.isBolted)
					{
						upperBitmap = Resources.BMP_Bracket_up_bracket_plate;
					}
					else
					{
						upperBitmap = Resources.BMP_Bracket_welded_up_bracket_plate;
					}
				}
				else if (base.ThisData.Global.isBolted)
				{
					upperBitmap = Resources.BMP_Bracket_up_bracket;
				}
				else
				{
					upperBitmap = Resources.BMP_Bracket_welded_up_bracket;
				}
				break;
			case BracketParams.Type.vstiff:
				if (base.ThisData.Global.isBolted)
				{
					upperBitmap = Resources.BMP_Bracket_up_stiff;
				}
				else
				{
					upperBitmap = Resources.BMP_Bracket_welded_up_stiff;
				}
				break;
			}
			switch (base.ThisData.BracketLower.type)
			{
			case BracketParams.Type.none:
				if (base.ThisData.TensionPlateLower.exist)
				{
					if (base.ThisData.Global.isBolted)
					{
						lowerBitmap = Resources.BMP_Bracket_low_plate;
					}
					else
					{
						lowerBitmap = Resources.BMP_Bracket_welded_low_plate;
					}
				}
				else if (base.ThisData.Global.isBolted)
				{
					lowerBitmap = Resources.BMP_Bracket_low_none;
				}
				else
				{
					lowerBitmap = Resources.BMP_Bracket_welded_low_none;
				}
				break;
			case BracketParams.Type.bracket:
				if (base.ThisData.TensionPlateLower.exist)
				{
					if (base.ThisData.Global.isBolted)
					{
						lowerBitmap = Resources.BMP_Bracket_low_bracket_plate;
					}
					else
					{
						lowerBitmap = Resources.BMP_Bracket_welded_low_bracket_plate;
					}
				}
				else if (base.ThisData.Global.isBolted)
				{
					lowerBitmap = Resources.BMP_Bracket_low_bracket;
				}
				else
				{
					lowerBitmap = Resources.BMP_Bracket_welded_low_bracket;
				}
				break;
			case BracketParams.Type.vstiff:
				if (base.ThisData.Global.isBolted)
				{
					lowerBitmap = Resources.BMP_Bracket_low_stiff;
				}
				else
				{
					lowerBitmap = Resources.BMP_Bracket_welded_low_stiff;
				}
				break;
			}
			Graphics graphics = Graphics.FromImage(result);
			graphics.DrawImage(upperBitmap, 0, 0);
			graphics.DrawImage(lowerBitmap, 0, 0);
			return result;
		}

		private Image GetBmpBeamColumn()
		{
			Bitmap upperBitmap = null;
			Bitmap lowerBitmap = null;
			Bitmap result = new Bitmap(this.pictureBox.Width, this.pictureBox.Height);
			switch (base.ThisData.BracketUpper.type)
			{
			case BracketParams.Type.none:
				if (base.ThisData.TensionPlateUpper.exist)
				{
					if (base.ThisData.Global.isBolted)
					{
						upperBitmap = Resources.BMP_Bracket_BC_up_plate;
					}
					else
					{
						upperBitmap = Resources.BMP_Bracket_BC_welded_up_plate;
					}
				}
				else if (base.ThisData.Global.isBolted)
				{
					upperBitmap = Resources.BMP_Bracket_BC_up_none;
				}
				else
				{
					upperBitmap = Resources.BMP_Bracket_BC_welded_up_none;
				}
				break;
			case BracketParams.Type.bracket:
				if (base.ThisData.TensionPlateUpper.exist)
				{
					if (base.ThisData.Global.isBolted)
					{
						upperBitmap = Resources.BMP_Bracket_BC_up_bracket_plate;
					}
					else
					{
						upperBitmap = Resources.BMP_Bracket_BC_welded_up_bracket_plate;
					}
				}
				else if (base.ThisData.Global.isBolted)
				{
					upperBitmap = Resources.BMP_Bracket_BC_up_bracket;
				}
				else
				{
					upperBitmap = Resources.BMP_Bracket_BC_welded_up_bracket;
				}
				break;
			case BracketParams.Type.vstiff:
				if (base.ThisData.Global.isBolted)
				{
					upperBitmap = Resources.BMP_Bracket_BC_up_stiff;
				}
				else
				{
					upperBitmap = Resources.BMP_Bracket_BC_welded_up_stiff;
				}
				break;
			}
			switch (base.ThisData.BracketLower.type)
			{
			case BracketParams.Type.none:
				if (base.ThisData.TensionPlateLower.exist)
				{
					if (base.ThisData.Global.isBolted)
					{
						lowerBitmap = Resources.BMP_Bracket_low_plate;
					}
					else
					{
						lowerBitmap = Resources.BMP_Bracket_welded_low_plate;
					}
				}
				else if (base.ThisData.Global.isBolted)
				{
					lowerBitmap = Resources.BMP_Bracket_low_none;
				}
				else
				{
					lowerBitmap = Resources.BMP_Bracket_welded_low_none;
				}
				break;
			case BracketParams.Type.bracket:
				if (base.ThisData.TensionPlateLower.exist)
				{
					if (base.ThisData.Global.isBolted)
					{
						lowerBitmap = Resources.BMP_Bracket_low_bracket_plate;
					}
					else
					{
						lowerBitmap = Resources.BMP_Bracket_welded_low_bracket_plate;
					}
				}
				else if (base.ThisData.Global.isBolted)
				{
					lowerBitmap = Resources.BMP_Bracket_low_bracket;
				}
				else
				{
					lowerBitmap = Resources.BMP_Bracket_welded_low_bracket;
				}
				break;
			case BracketParams.Type.vstiff:
				if (base.ThisData.Global.isBolted)
				{
					lowerBitmap = Resources.BMP_Bracket_low_stiff;
				}
				else
				{
					lowerBitmap = Resources.BMP_Bracket_welded_low_stiff;
				}
				break;
			}
			Graphics graphics = Graphics.FromImage(result);
			graphics.DrawImage(upperBitmap, 0, 0);
			graphics.DrawImage(lowerBitmap, 0, 0);
			return result;
		}

		private void upTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBoxImage comboBoxImage = sender as ComboBoxImage;
			switch (comboBoxImage.SelectedIndex)
			{
			case 0:
				base.ThisData.BracketUpper.type = BracketParams.Type.none;
				this.upStiffPlateCheckBox.Enabled = true;
				break;
			case 1:
				base.ThisData.BracketUpper.type = BracketParams.Type.bracket;
				this.upStiffPlateCheckBox.Enabled = true;
				this.SetDefaultUpperBracketParameters();
				break;
			case 2:
				base.ThisData.BracketUpper.type = BracketParams.Type.vstiff;
				this.upTensionPlateShow(false);
				this.upStiffPlateCheckBox.Enabled = false;
				this.upStiffPlateCheckBox.Checked = false;
				this.SetDefaultUpperBracketParameters();
				break;
			}
			double upperBracketFlangeLength = this.GetUpperBracketFlangeLength();
			if (base.ThisData.TensionPlateUpper.dimY < upperBracketFlangeLength)
			{
				base.DFM.SetBaseMaxValue(this.upStiffPlateLengthEdit, comboBoxImage.SelectedIndex != 0, upperBracketFlangeLength);
			}
			if (comboBoxImage.SelectedIndex != 0 && base.ThisData.TensionPlateUpper.dimY > upperBracketFlangeLength)
			{
				base.ThisData.TensionPlateUpper.dimY = upperBracketFlangeLength;
				base.DFM.SetDataBase(this.upStiffPlateLengthEdit, base.ThisData.TensionPlateUpper.dimY);
			}
			this.SetProperPicture();
			this.ShowProperPanels();
			this.ShowProperControls();
			this.EnableMaterialCombos();
			if (!this.isSetDialogCall)
			{
				this.UpdatePlateLength();
				this.UpdateRowsAndNumRows();
			}
			base.ThisExtension.ControlWelds.SetProperPicture();
			base.ThisExtension.ControlPlates.SetProperPicture();
			base.ThisExtension.ControlStiffeners.SetProperPicture();
		}

		private void downTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBoxImage comboBoxImage = sender as ComboBoxImage;
			switch (comboBoxImage.SelectedIndex)
			{
			case 0:
				base.ThisData.BracketLower.type = BracketParams.Type.none;
				this.downStiffPlateCheckBox.Enabled = true;
				break;
			case 1:
				base.ThisData.BracketLower.type = BracketParams.Type.bracket;
				this.downStiffPlateCheckBox.Enabled = true;
				this.SetDefaultLowerBracketParameters();
				break;
			case 2:
				base.ThisData.BracketLower.type = BracketParams.Type.vstiff;
				this.downTensionPlateShow(false);
				this.downStiffPlateCheckBox.Enabled = false;
				this.downStiffPlateCheckBox.Checked = false;
				this.SetDefaultLowerBracketParameters();
				break;
			}
			double lowerBracketFlangeLength = this.GetLowerBracketFlangeLength();
			if (lowerBracketFlangeLength > base.ThisData.TensionPlateLower.dimY)
			{
				base.DFM.SetBaseMaxValue(this.downStiffPlateLengthEdit, comboBoxImage.SelectedIndex != 0, lowerBracketFlangeLength);
			}
			if (base.ThisData.BracketLower.type == BracketParams.Type.bracket && base.ThisData.TensionPlateLower.dimY > lowerBracketFlangeLength)
			{
				base.ThisData.TensionPlateLower.dimY = lowerBracketFlangeLength;
				base.DFM.SetDataBase(this.downStiffPlateLengthEdit, base.ThisData.TensionPlateLower.dimY);
			}
			this.CheckAngle(ref base.ThisData.BracketLower, base.ThisData.Beam.angle, false);
			this.SetProperPicture();
			this.ShowProperPanels();
			this.ShowProperControls();
			this.EnableMaterialCombos();
			if (!this.isSetDialogCall)
			{
				this.UpdatePlateLength();
				this.UpdateRowsAndNumRows();
			}
			base.ThisExtension.ControlWelds.SetProperPicture();
			base.ThisExtension.ControlPlates.SetProperPicture();
			base.ThisExtension.ControlStiffeners.SetProperPicture();
		}

		private void upStiffPlateCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox checkBox = sender as CheckBox;
			base.ThisData.TensionPlateUpper.exist = checkBox.Checked;
			this.EnableMaterialCombos();
			this.upTensionPlateShow(base.ThisData.TensionPlateUpper.exist);
			if (base.ThisData.TensionPlateUpper.exist)
			{
				this.SetDefaultUpStiffPlateParameters();
			}
			if (!this.isSetDialogCall)
			{
				this.UpdatePlateLength();
			}
			if (e != null)
			{
				this.SetProperPicture();
			}
		}

		private void downStiffPlateCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox checkBox = sender as CheckBox;
			base.ThisData.TensionPlateLower.exist = checkBox.Checked;
			this.downTensionPlateShow(base.ThisData.TensionPlateLower.exist);
			this.EnableMaterialCombos();
			if (base.ThisData.TensionPlateLower.exist)
			{
				this.SetDefaultDownStiffPlateParameters();
			}
			if (!this.isSetDialogCall)
			{
				this.UpdatePlateLength();
			}
			if (e != null)
			{
				this.SetProperPicture();
			}
		}

		private void SetDefaultUpStiffPlateParameters()
		{
			if (base.ThisData.TensionPlateUpper.dimY < 1E-12)
			{
				base.ThisData.TensionPlateUpper.dimY = ((base.ThisData.BracketUpper.type == BracketParams.Type.bracket) ? (this.GetUpperBracketFlangeLength() / 2.0) : 0.15);
				base.DFM.SetDataBase(this.upStiffPlateLengthEdit, base.ThisData.TensionPlateUpper.dimY);
			}
			if (base.ThisData.TensionPlateUpper.dimX < 1E-12)
			{
				base.ThisData.TensionPlateUpper.dimX = 0.8 * base.ThisData.Beam.Section.Dimens.b;
				base.DFM.SetDataBase(this.upStiffPlateWidthEdit, base.ThisData.TensionPlateUpper.dimX);
			}
			if (base.ThisData.TensionPlateUpper.thick < 1E-12)
			{
				base.ThisData.TensionPlateUpper.thick = 0.01;
				base.DFM.SetDataBase(this.upStiffPlateThickEdit, base.ThisData.TensionPlateUpper.thick);
			}
		}

		private void SetDefaultDownStiffPlateParameters()
		{
			if (base.ThisData.TensionPlateLower.dimY < 1E-12)
			{
				base.ThisData.TensionPlateLower.dimY = ((base.ThisData.BracketLower.type == BracketParams.Type.bracket) ? (this.GetLowerBracketFlangeLength() / 2.0) : 0.15);
				base.DFM.SetDataBase(this.downStiffPlateLengthEdit, base.ThisData.TensionPlateLower.dimY);
			}
			if (base.ThisData.TensionPlateLower.dimX < 1E-12)
			{
				base.ThisData.TensionPlateLower.dimX = 0.8 * base.ThisData.Beam.Section.Dimens.b;
				base.DFM.SetDataBase(this.downStiffPlateWidthEdit, base.ThisData.TensionPlateLower.dimX);
			}
			if (base.ThisData.TensionPlateLower.thick < 1E-12)
			{
				base.ThisData.TensionPlateLower.thick = 0.01;
				base.DFM.SetDataBase(this.downStiffPlateThickEdit, base.ThisData.TensionPlateLower.thick);
			}
		}

		private void SetDefaultUpperBracketParameters()
		{
			if (base.ThisData.BracketUpper.height < 1E-12)
			{
				base.ThisData.BracketUpper.height = ((base.ThisData.BracketUpper.type == BracketParams.Type.vstiff) ? 0.08 : 0.14);
				base.DFM.SetDataBase(this.upHeightEdit, base.ThisData.BracketUpper.height);
			}
			if (base.ThisData.BracketUpper.length < 1E-12)
			{
				if (base.ThisData.BracketUpper.type == BracketParams.Type.vstiff)
				{
					base.ThisData.BracketUpper.length = 2.0 * base.ThisData.BracketUpper.height;
				}
				else
				{
					base.ThisData.BracketUpper.length = Math.Floor(2.3 * base.ThisData.BracketUpper.height * 20.0 + 0.5) / 20.0;
				}
				base.DFM.SetDataBase(this.upLengthEdit, base.ThisData.BracketUpper.length);
			}
			if (base.ThisData.BracketUpper.web < 1E-12)
			{
				base.ThisData.BracketUpper.web = this.Round2mm(base.ThisData.Beam.Section.Dimens.tw);
				base.DFM.SetDataBase(this.upWebEdit, base.ThisData.BracketUpper.web);
			}
			if (base.ThisData.BracketUpper.flange < 1E-12)
			{
				base.ThisData.BracketUpper.flange = this.Round2mm(base.ThisData.Beam.Section.Dimens.tf);
				base.DFM.SetDataBase(this.upFlangeEdit, base.ThisData.BracketUpper.flange);
			}
			if (base.ThisData.BracketUpper.width < 1E-12)
			{
				base.ThisData.BracketUpper.width = base.ThisData.Beam.Section.Dimens.b;
				base.DFM.SetDataBase(this.upWidthEdit, base.ThisData.BracketUpper.width);
			}
			this.CheckAngle(ref base.ThisData.BracketUpper, base.ThisData.Beam.angle, true);
			base.DFM.SetDataBase(this.upAngleEdit, base.ThisData.BracketUpper.angle);
		}

		private void SetDefaultLowerBracketParameters()
		{
			if (base.ThisData.BracketLower.height < 1E-12)
			{
				base.ThisData.BracketLower.height = ((base.ThisData.BracketLower.type == BracketParams.Type.vstiff) ? 0.08 : 0.14);
				base.DFM.SetDataBase(this.downHeightEdit, base.ThisData.BracketLower.height);
			}
			if (base.ThisData.BracketLower.length < 1E-12)
			{
				if (base.ThisData.BracketLower.type == BracketParams.Type.vstiff)
				{
					base.ThisData.BracketLower.length = 2.0 * base.ThisData.BracketLower.height;
				}
				else
				{
					base.ThisData.BracketLower.length = Math.Floor(2.3 * base.ThisData.BracketLower.height * 20.0 + 0.5) / 20.0;
				}
				base.DFM.SetDataBase(this.downLengthEdit, base.ThisData.BracketLower.length);
			}
			if (base.ThisData.BracketLower.web < 1E-12)
			{
				base.ThisData.BracketLower.web = this.Round2mm(base.ThisData.Beam.Section.Dimens.tw);
				base.DFM.SetDataBase(this.downWebEdit, base.ThisData.BracketLower.web);
			}
			if (base.ThisData.BracketLower.flange < 1E-12)
			{
				base.ThisData.BracketLower.flange = this.Round2mm(base.ThisData.Beam.Section.Dimens.tf);
			}
			base.DFM.SetDataBase(this.downFlangeEdit, base.ThisData.BracketLower.flange);
			if (base.ThisData.BracketLower.width < 1E-12)
			{
				base.ThisData.BracketLower.width = base.ThisData.Beam.Section.Dimens.b;
				base.DFM.SetDataBase(this.downWidthEdit, base.ThisData.BracketLower.width);
			}
			this.CheckAngle(ref base.ThisData.BracketLower, base.ThisData.Beam.angle, false);
			base.DFM.SetDataBase(this.downAngleEdit, base.ThisData.BracketLower.angle);
		}

		private double Round2mm(double val)
		{
			return Math.Floor(val * 500.0 + 0.5) / 500.0;
		}

		private void downTensionPlateShow(bool show)
		{
			this.downStiffPlateWidthLabel.Enabled = show;
			this.wpdIndexLabel.Enabled = show;
			this.downStiffPlateWidthEdit.Enabled = show;
			this.downStiffPlateLengthLabel.Enabled = show;
			this.lpdIndexLabel.Enabled = show;
			this.downStiffPlateLengthEdit.Enabled = show;
			this.downStiffPlateThickLabel.Enabled = show;
			this.tpdIndexLabel.Enabled = show;
			this.downStiffPlateThickEdit.Enabled = show;
			this.downStiffPlateMaterialLabel.Enabled = show;
			this.downStiffPlateWidthEdit.OnDisableAction = (show ? EOnDisable.edEnabled : EOnDisable.edDisabled);
			this.downStiffPlateLengthEdit.OnDisableAction = (show ? EOnDisable.edEnabled : EOnDisable.edDisabled);
			this.downStiffPlateThickEdit.OnDisableAction = (show ? EOnDisable.edEnabled : EOnDisable.edDisabled);
		}

		private void upTensionPlateShow(bool show)
		{
			this.upStiffPlateWidthEdit.OnDisableAction = (show ? EOnDisable.edEnabled : EOnDisable.edDisabled);
			this.upStiffPlateLengthEdit.OnDisableAction = (show ? EOnDisable.edEnabled : EOnDisable.edDisabled);
			this.upStiffPlateThickEdit.OnDisableAction = (show ? EOnDisable.edEnabled : EOnDisable.edDisabled);
			this.upStiffPlateWidthLabel.Enabled = show;
			this.wpuIndexLabel.Enabled = show;
			this.upStiffPlateWidthEdit.Enabled = show;
			this.upStiffPlateLengthLabel.Enabled = show;
			this.lpuIndexLabel.Enabled = show;
			this.upStiffPlateLengthEdit.Enabled = show;
			this.upStiffPlateThickLabel.Enabled = show;
			this.tpuIndexLabel.Enabled = show;
			this.upStiffPlateThickEdit.Enabled = show;
			this.upStiffPlateMaterialLabel.Enabled = show;
		}

		private void UserControlBrackets_VisibleChanged(object sender, EventArgs e)
		{
			if (base.Visible)
			{
				this.EnableMaterialCombos();
			}
		}

		private void upLengthEdit_Leave(object sender, EventArgs e)
		{
			base.ThisData.BracketUpper.length = base.DFM.GetDataBase(this.upLengthEdit);
			base.DFM.SetBaseMaxValue(this.upStiffPlateLengthEdit, true, this.GetUpperBracketFlangeLength());
			this.CheckAngle(ref base.ThisData.BracketUpper, base.ThisData.Beam.angle, true);
			base.DFM.SetDataBase(this.upAngleEdit, base.ThisData.BracketUpper.angle);
			this.UpdatePlateLength();
		}

		private void downLengthEdit_Leave(object sender, EventArgs e)
		{
			base.ThisData.BracketLower.length = base.DFM.GetDataBase(this.downLengthEdit);
			base.DFM.SetBaseMaxValue(this.downStiffPlateLengthEdit, true, this.GetLowerBracketFlangeLength());
			this.CheckAngle(ref base.ThisData.BracketLower, base.ThisData.Beam.angle, false);
			base.DFM.SetDataBase(this.downAngleEdit, base.ThisData.BracketLower.angle);
			this.UpdatePlateLength();
		}

		private void downHeightEdit_Leave(object sender, EventArgs e)
		{
			base.ThisData.BracketLower.height = base.DFM.GetDataBase(this.downHeightEdit);
			this.CheckAngle(ref base.ThisData.BracketLower, base.ThisData.Beam.angle, false);
			base.DFM.SetDataBase(this.downAngleEdit, base.ThisData.BracketLower.angle);
			this.UpdatePlateLength();
			this.UpdateRowsAndNumRows();
		}

		private void upHeightEdit_Leave(object sender, EventArgs e)
		{
			base.ThisData.BracketUpper.height = base.DFM.GetDataBase(this.upHeightEdit);
			this.CheckAngle(ref base.ThisData.BracketUpper, base.ThisData.Beam.angle, true);
			base.DFM.SetDataBase(this.upAngleEdit, base.ThisData.BracketUpper.angle);
			this.UpdatePlateLength();
			this.UpdateRowsAndNumRows();
		}

		private void downStiffPlateThickEdit_Leave(object sender, EventArgs e)
		{
			base.ThisData.TensionPlateLower.thick = base.DFM.GetDataBase(this.downStiffPlateThickEdit);
			this.UpdatePlateLength();
		}

		private void upStiffPlateThickEdit_Leave(object sender, EventArgs e)
		{
			base.ThisData.TensionPlateUpper.thick = base.DFM.GetDataBase(this.upStiffPlateThickEdit);
			this.UpdatePlateLength();
		}

		protected override void InitializeControl_Common()
		{
			EUnitType eType = EUnitType.leLength;
			base.DFM.AddUnitObject(this.upHeightEdit, eType, 1);
			base.DFM.AddUnitObject(this.upLengthEdit, eType, 1);
			base.DFM.AddUnitObject(this.upAngleEdit, EUnitType.leAngle, 1);
			base.DFM.AddUnitObject(this.upWebEdit, eType, 1);
			base.DFM.AddUnitObject(this.upFlangeEdit, eType, 1);
			base.DFM.AddUnitObject(this.upWidthEdit, eType, 1);
			base.DFM.AddUnitObject(this.upStiffPlateWidthEdit, eType, 1);
			base.DFM.AddUnitObject(this.upStiffPlateLengthEdit, eType, 1);
			base.DFM.AddUnitObject(this.upStiffPlateThickEdit, eType, 1);
			base.DFM.AddUnitObject(this.downHeightEdit, eType, 1);
			base.DFM.AddUnitObject(this.downLengthEdit, eType, 1);
			base.DFM.AddUnitObject(this.downAngleEdit, EUnitType.leAngle, 1);
			base.DFM.AddUnitObject(this.downWebEdit, eType, 1);
			base.DFM.AddUnitObject(this.downFlangeEdit, eType, 1);
			base.DFM.AddUnitObject(this.downWidthEdit, eType, 1);
			base.DFM.AddUnitObject(this.downStiffPlateWidthEdit, eType, 1);
			base.DFM.AddUnitObject(this.downStiffPlateLengthEdit, eType, 1);
			base.DFM.AddUnitObject(this.downStiffPlateThickEdit, eType, 1);
			base.DFM.SetBaseMinValue(this.upHeightEdit, true, 1E-12);
			base.DFM.SetBaseMinValue(this.upLengthEdit, true, 1E-12);
			base.DFM.SetBaseMinValue(this.upWebEdit, true, 1E-12);
			base.DFM.SetBaseMinValue(this.upFlangeEdit, true, 1E-12);
			base.DFM.SetBaseMinValue(this.upWidthEdit, true, 1E-12);
			base.DFM.SetBaseMinValue(this.upStiffPlateWidthEdit, true, 1E-12);
			base.DFM.SetBaseMinValue(this.upStiffPlateLengthEdit, true, 1E-12);
			base.DFM.SetBaseMinValue(this.upStiffPlateThickEdit, true, 1E-12);
			base.DFM.SetBaseMinValue(this.downHeightEdit, true, 1E-12);
			base.DFM.SetBaseMinValue(this.downLengthEdit, true, 1E-12);
			base.DFM.SetBaseMinValue(this.downWebEdit, true, 1E-12);
			base.DFM.SetBaseMinValue(this.downFlangeEdit, true, 1E-12);
			base.DFM.SetBaseMinValue(this.downWidthEdit, true, 1E-12);
			base.DFM.SetBaseMinValue(this.downStiffPlateWidthEdit, true, 1E-12);
			base.DFM.SetBaseMinValue(this.downStiffPlateLengthEdit, true, 1E-12);
			base.DFM.SetBaseMinValue(this.downStiffPlateThickEdit, true, 1E-12);
			this.isSetDialogCall = false;
		}

		protected override object Query_Common(string query, params object[] args)
		{
			return null;
		}

		protected override void SetData_Common()
		{
			if (base.ThisData.BracketUpper.type != BracketParams.Type.none)
			{
				base.ThisData.BracketUpper.height = base.DFM.GetDataBase(this.upHeightEdit);
				base.ThisData.BracketUpper.length = base.DFM.GetDataBase(this.upLengthEdit);
				base.ThisData.BracketUpper.angle = base.DFM.GetDataBase(this.upAngleEdit);
				base.ThisData.BracketUpper.web = base.DFM.GetDataBase(this.upWebEdit);
				base.ThisData.BracketUpper.flange = base.DFM.GetDataBase(this.upFlangeEdit);
				base.ThisData.BracketUpper.width = base.DFM.GetDataBase(this.upWidthEdit);
				base.ThisData.BracketUpper.materialName = this.upBracketMaterial.Text;
			}
			if (base.ThisData.TensionPlateUpper.exist)
			{
				base.ThisData.TensionPlateUpper.dimX = base.DFM.GetDataBase(this.upStiffPlateWidthEdit);
				base.ThisData.TensionPlateUpper.dimY = base.DFM.GetDataBase(this.upStiffPlateLengthEdit);
				base.ThisData.TensionPlateUpper.thick = base.DFM.GetDataBase(this.upStiffPlateThickEdit);
				base.ThisData.TensionPlateUpper.materialName = this.upStiffPlateMaterial.Text;
			}
			if (base.ThisData.BracketLower.type != BracketParams.Type.none)
			{
				base.ThisData.BracketLower.height = base.DFM.GetDataBase(this.downHeightEdit);
				base.ThisData.BracketLower.length = base.DFM.GetDataBase(this.downLengthEdit);
				base.ThisData.BracketLower.angle = base.DFM.GetDataBase(this.downAngleEdit);
				base.ThisData.BracketLower.web = base.DFM.GetDataBase(this.downWebEdit);
				base.ThisData.BracketLower.flange = base.DFM.GetDataBase(this.downFlangeEdit);
				base.ThisData.BracketLower.width = base.DFM.GetDataBase(this.downWidthEdit);
				base.ThisData.BracketLower.materialName = this.downBracketMaterial.Text;
			}
			if (base.ThisData.TensionPlateLower.exist)
			{
				base.ThisData.TensionPlateLower.dimX = base.DFM.GetDataBase(this.downStiffPlateWidthEdit);
				base.ThisData.TensionPlateLower.dimY = base.DFM.GetDataBase(this.downStiffPlateLengthEdit);
				base.ThisData.TensionPlateLower.thick = base.DFM.GetDataBase(this.downStiffPlateThickEdit);
				base.ThisData.TensionPlateLower.materialName = this.downStiffPlateMaterial.Text;
			}
			switch (this.downTypeCombo.SelectedIndex)
			{
			case 1:
				base.ThisData.BracketLower.type = BracketParams.Type.bracket;
				break;
			case 2:
				base.ThisData.BracketLower.type = BracketParams.Type.vstiff;
				break;
			default:
				base.ThisData.BracketLower.type = BracketParams.Type.none;
				break;
			}
			switch (this.upTypeCombo.SelectedIndex)
			{
			case 1:
				base.ThisData.BracketUpper.type = BracketParams.Type.bracket;
				break;
			case 2:
				base.ThisData.BracketUpper.type = BracketParams.Type.vstiff;
				break;
			default:
				base.ThisData.BracketUpper.type = BracketParams.Type.none;
				break;
			}
			base.ThisData.TensionPlateLower.exist = this.downStiffPlateCheckBox.Checked;
			base.ThisData.TensionPlateUpper.exist = this.upStiffPlateCheckBox.Checked;
		}

		protected override void SetDialog_Common()
		{
			this.isSetDialogCall = true;
			this.TypeCombosInitialize();
			this.SetProperPicture();
			this.ShowProperPanels();
			this.ShowProperControls();
			base.DFM.SetDataBase(this.upHeightEdit, base.ThisData.BracketUpper.height);
			base.DFM.SetDataBase(this.upLengthEdit, base.ThisData.BracketUpper.length);
			base.DFM.SetDataBase(this.upAngleEdit, base.ThisData.BracketUpper.angle);
			base.DFM.SetDataBase(this.upWebEdit, base.ThisData.BracketUpper.web);
			base.DFM.SetDataBase(this.upFlangeEdit, base.ThisData.BracketUpper.flange);
			base.DFM.SetDataBase(this.upWidthEdit, base.ThisData.BracketUpper.width);
			base.DFM.SetDataBase(this.upStiffPlateWidthEdit, base.ThisData.TensionPlateUpper.dimX);
			base.DFM.SetDataBase(this.upStiffPlateLengthEdit, base.ThisData.TensionPlateUpper.dimY);
			base.DFM.SetDataBase(this.upStiffPlateThickEdit, base.ThisData.TensionPlateUpper.thick);
			base.DFM.SetDataBase(this.downHeightEdit, base.ThisData.BracketLower.height);
			base.DFM.SetDataBase(this.downLengthEdit, base.ThisData.BracketLower.length);
			base.DFM.SetDataBase(this.downAngleEdit, base.ThisData.BracketLower.angle);
			base.DFM.SetDataBase(this.downWebEdit, base.ThisData.BracketLower.web);
			base.DFM.SetDataBase(this.downFlangeEdit, base.ThisData.BracketLower.flange);
			base.DFM.SetDataBase(this.downWidthEdit, base.ThisData.BracketLower.width);
			base.DFM.SetDataBase(this.downStiffPlateWidthEdit, base.ThisData.TensionPlateLower.dimX);
			base.DFM.SetDataBase(this.downStiffPlateLengthEdit, base.ThisData.TensionPlateLower.dimY);
			base.DFM.SetDataBase(this.downStiffPlateThickEdit, base.ThisData.TensionPlateLower.thick);
			this.upStiffPlateMaterial.Items.Clear();
			this.downStiffPlateMaterial.Items.Clear();
			this.upBracketMaterial.Items.Clear();
			this.downBracketMaterial.Items.Clear();
			this.upStiffPlateMaterial.Items.AddRange(base.ThisData.Global.availableMaterials);
			this.downStiffPlateMaterial.Items.AddRange(base.ThisData.Global.availableMaterials);
			this.upBracketMaterial.Items.AddRange(base.ThisData.Global.availableMaterials);
			this.downBracketMaterial.Items.AddRange(base.ThisData.Global.availableMaterials);
			this.upStiffPlateMaterial.SelectedIndex = 0;
			this.downStiffPlateMaterial.SelectedIndex = 0;
			this.upBracketMaterial.SelectedIndex = 0;
			this.downBracketMaterial.SelectedIndex = 0;
			if (base.ThisData.Global.isDefComponentMaterialSet)
			{
				this.upStiffPlateMaterial.SelectedItem = base.ThisData.Global.defComponentMaterialName;
				this.downStiffPlateMaterial.SelectedItem = base.ThisData.Global.defComponentMaterialName;
				this.upBracketMaterial.SelectedItem = base.ThisData.Global.defComponentMaterialName;
				this.downBracketMaterial.SelectedItem = base.ThisData.Global.defComponentMaterialName;
			}
			else
			{
				this.upStiffPlateMaterial.SelectedItem = base.ThisData.TensionPlateUpper.materialName;
				this.downStiffPlateMaterial.SelectedItem = base.ThisData.TensionPlateLower.materialName;
				this.upBracketMaterial.SelectedItem = base.ThisData.BracketUpper.materialName;
				this.downBracketMaterial.SelectedItem = base.ThisData.BracketLower.materialName;
			}
			this.downStiffPlateCheckBox.Checked = base.ThisData.TensionPlateLower.exist;
			this.upStiffPlateCheckBox.Checked = base.ThisData.TensionPlateUpper.exist;
			switch (base.ThisData.BracketLower.type)
			{
			case BracketParams.Type.none:
				this.downTypeCombo.SelectedIndex = 0;
				break;
			case BracketParams.Type.vstiff:
				this.downTypeCombo.SelectedIndex = 2;
				break;
			default:
				this.downTypeCombo.SelectedIndex = 1;
				break;
			}
			switch (base.ThisData.BracketUpper.type)
			{
			case BracketParams.Type.none:
				this.upTypeCombo.SelectedIndex = 0;
				break;
			case BracketParams.Type.vstiff:
				this.upTypeCombo.SelectedIndex = 2;
				break;
			default:
				this.upTypeCombo.SelectedIndex = 1;
				break;
			}
			this.upStiffPlateCheckBox_CheckedChanged(this.upStiffPlateCheckBox, null);
			this.downStiffPlateCheckBox_CheckedChanged(this.downStiffPlateCheckBox, null);
			this.downTensionPlateShow(base.ThisData.TensionPlateLower.exist);
			this.upTensionPlateShow(base.ThisData.TensionPlateUpper.exist);
			this.EnableMaterialCombos();
			this.isSetDialogCall = false;
		}

		protected override void SetLayout_Common()
		{
			REXTools.UpdateUnitName(base.ThisExtension, this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::REX.DSteelConnB2CEP.Resources.Dialogs.UserControlBrackets));
			this.upGroup = new global::System.Windows.Forms.GroupBox();
			this.auIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
			this.tfuIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
			this.twuIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
			this.wuIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
			this.luIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
			this.huIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
			this.upBracketMaterialLabel = new global::System.Windows.Forms.Label();
			this.upBracketMaterial = new global::System.Windows.Forms.ComboBox();
			this.upWidthEdit = new global::REX.Controls.Forms.REXEditBox();
			this.upWidthLabel = new global::System.Windows.Forms.Label();
			this.upTypeCombo = new global::REX.Common.Engine.Controls.ComboBoxImage();
			this.upHeightLabel = new global::System.Windows.Forms.Label();
			this.upTypeLabel = new global::System.Windows.Forms.Label();
			this.upHeightEdit = new global::REX.Controls.Forms.REXEditBox();
			this.upFlangeLabel = new global::System.Windows.Forms.Label();
			this.upLengthLabel = new global::System.Windows.Forms.Label();
			this.upAngleLabel = new global::System.Windows.Forms.Label();
			this.upWebLabel = new global::System.Windows.Forms.Label();
			this.upLengthEdit = new global::REX.Controls.Forms.REXEditBox();
			this.upFlangeEdit = new global::REX.Controls.Forms.REXEditBox();
			this.upAngleEdit = new global::REX.Controls.Forms.REXEditBox();
			this.upWebEdit = new global::REX.Controls.Forms.REXEditBox();
			this.upStiffPlateGroup = new global::System.Windows.Forms.GroupBox();
			this.tpuIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
			this.wpuIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
			this.lpuIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
			this.upStiffPlateMaterialLabel = new global::System.Windows.Forms.Label();
			this.upStiffPlateMaterial = new global::System.Windows.Forms.ComboBox();
			this.upStiffPlateCheckBox = new global::System.Windows.Forms.CheckBox();
			this.upStiffPlateWidthEdit = new global::REX.Controls.Forms.REXEditBox();
			this.upStiffPlateWidthLabel = new global::System.Windows.Forms.Label();
			this.upStiffPlateLengthEdit = new global::REX.Controls.Forms.REXEditBox();
			this.upStiffPlateLengthLabel = new global::System.Windows.Forms.Label();
			this.upStiffPlateThickLabel = new global::System.Windows.Forms.Label();
			this.upStiffPlateThickEdit = new global::REX.Controls.Forms.REXEditBox();
			this.upTypeImageList = new global::System.Windows.Forms.ImageList(this.components);
			this.downTypeImageList = new global::System.Windows.Forms.ImageList(this.components);
			this.pictureBox = new global::REX.Controls.Forms.REXPictureBox();
			this.downGroup = new global::System.Windows.Forms.GroupBox();
			this.adIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
			this.tfdIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
			this.twdIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
			this.wdIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
			this.ldIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
			this.hdIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
			this.downBracketMaterialLabel = new global::System.Windows.Forms.Label();
			this.downBracketMaterial = new global::System.Windows.Forms.ComboBox();
			this.downWidthEdit = new global::REX.Controls.Forms.REXEditBox();
			this.downWidthLabel = new global::System.Windows.Forms.Label();
			this.downTypeCombo = new global::REX.Common.Engine.Controls.ComboBoxImage();
			this.downHeightLabel = new global::System.Windows.Forms.Label();
			this.downTypeLabel = new global::System.Windows.Forms.Label();
			this.downHeightEdit = new global::REX.Controls.Forms.REXEditBox();
			this.downFlangeLabel = new global::System.Windows.Forms.Label();
			this.downLengthLabel = new global::System.Windows.Forms.Label();
			this.downAngleLabel = new global::System.Windows.Forms.Label();
			this.downWebLabel = new global::System.Windows.Forms.Label();
			this.downLengthEdit = new global::REX.Controls.Forms.REXEditBox();
			this.downFlangeEdit = new global::REX.Controls.Forms.REXEditBox();
			this.downAngleEdit = new global::REX.Controls.Forms.REXEditBox();
			this.downWebEdit = new global::REX.Controls.Forms.REXEditBox();
			this.downStiffPlateGroup = new global::System.Windows.Forms.GroupBox();
			this.tpdIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
			this.wpdIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
			this.lpdIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
			this.downStiffPlateMaterialLabel = new global::System.Windows.Forms.Label();
			this.downStiffPlateMaterial = new global::System.Windows.Forms.ComboBox();
			this.downStiffPlateCheckBox = new global::System.Windows.Forms.CheckBox();
			this.downStiffPlateWidthEdit = new global::REX.Controls.Forms.REXEditBox();
			this.downStiffPlateWidthLabel = new global::System.Windows.Forms.Label();
			this.downStiffPlateLengthEdit = new global::REX.Controls.Forms.REXEditBox();
			this.downStiffPlateLengthLabel = new global::System.Windows.Forms.Label();
			this.downStiffPlateThickLabel = new global::System.Windows.Forms.Label();
			this.downStiffPlateThickEdit = new global::REX.Controls.Forms.REXEditBox();
			this.upGroup.SuspendLayout();
			this.upStiffPlateGroup.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.pictureBox).BeginInit();
			this.downGroup.SuspendLayout();
			this.downStiffPlateGroup.SuspendLayout();
			base.SuspendLayout();
			this.upGroup.Controls.Add(this.auIndexLabel);
			this.upGroup.Controls.Add(this.tfuIndexLabel);
			this.upGroup.Controls.Add(this.twuIndexLabel);
			this.upGroup.Controls.Add(this.wuIndexLabel);
			this.upGroup.Controls.Add(this.luIndexLabel);
			this.upGroup.Controls.Add(this.huIndexLabel);
			this.upGroup.Controls.Add(this.upBracketMaterialLabel);
			this.upGroup.Controls.Add(this.upBracketMaterial);
			this.upGroup.Controls.Add(this.upWidthEdit);
			this.upGroup.Controls.Add(this.upWidthLabel);
			this.upGroup.Controls.Add(this.upTypeCombo);
			this.upGroup.Controls.Add(this.upHeightLabel);
			this.upGroup.Controls.Add(this.upTypeLabel);
			this.upGroup.Controls.Add(this.upHeightEdit);
			this.upGroup.Controls.Add(this.upFlangeLabel);
			this.upGroup.Controls.Add(this.upLengthLabel);
			this.upGroup.Controls.Add(this.upAngleLabel);
			this.upGroup.Controls.Add(this.upWebLabel);
			this.upGroup.Controls.Add(this.upLengthEdit);
			this.upGroup.Controls.Add(this.upFlangeEdit);
			this.upGroup.Controls.Add(this.upAngleEdit);
			this.upGroup.Controls.Add(this.upWebEdit);
			this.upGroup.ForeColor = global::System.Drawing.SystemColors.ControlText;
			componentResourceManager.ApplyResources(this.upGroup, "upGroup");
			this.upGroup.Name = "upGroup";
			this.upGroup.TabStop = false;
			this.auIndexLabel.IndexCoeff = 0.9;
			this.auIndexLabel.LeftAlign = false;
			componentResourceManager.ApplyResources(this.auIndexLabel, "auIndexLabel");
			this.auIndexLabel.Name = "auIndexLabel";
			this.tfuIndexLabel.IndexCoeff = 0.9;
			this.tfuIndexLabel.LeftAlign = false;
			componentResourceManager.ApplyResources(this.tfuIndexLabel, "tfuIndexLabel");
			this.tfuIndexLabel.Name = "tfuIndexLabel";
			this.twuIndexLabel.IndexCoeff = 0.9;
			this.twuIndexLabel.LeftAlign = false;
			componentResourceManager.ApplyResources(this.twuIndexLabel, "twuIndexLabel");
			this.twuIndexLabel.Name = "twuIndexLabel";
			this.wuIndexLabel.IndexCoeff = 0.9;
			this.wuIndexLabel.LeftAlign = false;
			componentResourceManager.ApplyResources(this.wuIndexLabel, "wuIndexLabel");
			this.wuIndexLabel.Name = "wuIndexLabel";
			this.luIndexLabel.IndexCoeff = 0.9;
			this.luIndexLabel.LeftAlign = false;
			componentResourceManager.ApplyResources(this.luIndexLabel, "luIndexLabel");
			this.luIndexLabel.Name = "luIndexLabel";
			this.huIndexLabel.IndexCoeff = 0.9;
			this.huIndexLabel.LeftAlign = false;
			componentResourceManager.ApplyResources(this.huIndexLabel, "huIndexLabel");
			this.huIndexLabel.Name = "huIndexLabel";
			componentResourceManager.ApplyResources(this.upBracketMaterialLabel, "upBracketMaterialLabel");
			this.upBracketMaterialLabel.Name = "upBracketMaterialLabel";
			this.upBracketMaterial.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			componentResourceManager.ApplyResources(this.upBracketMaterial, "upBracketMaterial");
			this.upBracketMaterial.FormattingEnabled = true;
			this.upBracketMaterial.Name = "upBracketMaterial";
			this.upWidthEdit.BackColor = global::System.Drawing.SystemColors.Window;
			this.upWidthEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
			this.upWidthEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
			this.upWidthEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
			this.upWidthEdit.Complex = false;
			this.upWidthEdit.ComplexSeparator = "\u00a0";
			this.upWidthEdit.ComplexSpaceSeparator = false;
			this.upWidthEdit.ComplexUnitOnEnd = false;
			this.upWidthEdit.CorrectValue = "";
			this.upWidthEdit.DataType = global::REX.Controls.Common.EControlType.ctNumeric;
			this.upWidthEdit.Epsilon = 0.0;
			this.upWidthEdit.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.upWidthEdit, "upWidthEdit");
			this.upWidthEdit.MaxTokens = 0;
			this.upWidthEdit.MinTokens = 0;
			this.upWidthEdit.Name = "upWidthEdit";
			this.upWidthEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.edEnabled;
			this.upWidthEdit.OriginalTextOnEnter = true;
			this.upWidthEdit.RangeMax = 0.0;
			this.upWidthEdit.RangeMin = 0.0;
			this.upWidthEdit.RangeMinCheck = true;
			this.upWidthEdit.RememberCorrect = true;
			this.upWidthEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.Decimal;
			this.upWidthEdit.RoundingIncrement = 0.01;
			this.upWidthEdit.Separator = ",";
			this.upWidthEdit.Tag = "UC_SectionDim";
			componentResourceManager.ApplyResources(this.upWidthLabel, "upWidthLabel");
			this.upWidthLabel.Name = "upWidthLabel";
			this.upTypeCombo.DrawMode = global::System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.upTypeCombo.DropDownHeight = 240;
			this.upTypeCombo.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.upTypeCombo.DropDownWidth = 57;
			this.upTypeCombo.FormattingEnabled = true;
			componentResourceManager.ApplyResources(this.upTypeCombo, "upTypeCombo");
			this.upTypeCombo.Name = "upTypeCombo";
			this.upTypeCombo.SelectedIndexChanged += new global::System.EventHandler(this.upTypeCombo_SelectedIndexChanged);
			componentResourceManager.ApplyResources(this.upHeightLabel, "upHeightLabel");
			this.upHeightLabel.Name = "upHeightLabel";
			componentResourceManager.ApplyResources(this.upTypeLabel, "upTypeLabel");
			this.upTypeLabel.Name = "upTypeLabel";
			this.upHeightEdit.BackColor = global::System.Drawing.SystemColors.Window;
			this.upHeightEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
			this.upHeightEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
			this.upHeightEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
			this.upHeightEdit.Complex = false;
			this.upHeightEdit.ComplexSeparator = "\u00a0";
			this.upHeightEdit.ComplexSpaceSeparator = false;
			this.upHeightEdit.ComplexUnitOnEnd = false;
			this.upHeightEdit.CorrectValue = "";
			this.upHeightEdit.DataType = global::REX.Controls.Common.EControlType.ctNumeric;
			this.upHeightEdit.Epsilon = 0.0;
			this.upHeightEdit.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.upHeightEdit, "upHeightEdit");
			this.upHeightEdit.MaxTokens = 0;
			this.upHeightEdit.MinTokens = 0;
			this.upHeightEdit.Name = "upHeightEdit";
			this.upHeightEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.edEnabled;
			this.upHeightEdit.OriginalTextOnEnter = true;
			this.upHeightEdit.RangeMax = 0.0;
			this.upHeightEdit.RangeMin = 0.0;
			this.upHeightEdit.RangeMinCheck = true;
			this.upHeightEdit.RememberCorrect = true;
			this.upHeightEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.Decimal;
			this.upHeightEdit.RoundingIncrement = 0.01;
			this.upHeightEdit.Separator = ",";
			this.upHeightEdit.Tag = "UC_SectionDim";
			this.upHeightEdit.Leave += new global::System.EventHandler(this.upHeightEdit_Leave);
			componentResourceManager.ApplyResources(this.upFlangeLabel, "upFlangeLabel");
			this.upFlangeLabel.Name = "upFlangeLabel";
			componentResourceManager.ApplyResources(this.upLengthLabel, "upLengthLabel");
			this.upLengthLabel.Name = "upLengthLabel";
			componentResourceManager.ApplyResources(this.upAngleLabel, "upAngleLabel");
			this.upAngleLabel.Name = "upAngleLabel";
			componentResourceManager.ApplyResources(this.upWebLabel, "upWebLabel");
			this.upWebLabel.Name = "upWebLabel";
			this.upLengthEdit.BackColor = global::System.Drawing.SystemColors.Window;
			this.upLengthEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
			this.upLengthEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
			this.upLengthEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
			this.upLengthEdit.Complex = false;
			this.upLengthEdit.ComplexSeparator = "\u00a0";
			this.upLengthEdit.ComplexSpaceSeparator = false;
			this.upLengthEdit.ComplexUnitOnEnd = false;
			this.upLengthEdit.CorrectValue = "";
			this.upLengthEdit.DataType = global::REX.Controls.Common.EControlType.ctNumeric;
			this.upLengthEdit.Epsilon = 0.0;
			this.upLengthEdit.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.upLengthEdit, "upLengthEdit");
			this.upLengthEdit.MaxTokens = 0;
			this.upLengthEdit.MinTokens = 0;
			this.upLengthEdit.Name = "upLengthEdit";
			this.upLengthEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.edEnabled;
			this.upLengthEdit.OriginalTextOnEnter = true;
			this.upLengthEdit.RangeMax = 0.0;
			this.upLengthEdit.RangeMin = 0.0;
			this.upLengthEdit.RangeMinCheck = true;
			this.upLengthEdit.RememberCorrect = true;
			this.upLengthEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.Decimal;
			this.upLengthEdit.RoundingIncrement = 0.01;
			this.upLengthEdit.Separator = ",";
			this.upLengthEdit.Tag = "UC_SectionDim";
			this.upLengthEdit.Leave += new global::System.EventHandler(this.upLengthEdit_Leave);
			this.upFlangeEdit.BackColor = global::System.Drawing.SystemColors.Window;
			this.upFlangeEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
			this.upFlangeEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
			this.upFlangeEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
			this.upFlangeEdit.Complex = false;
			this.upFlangeEdit.ComplexSeparator = "\u00a0";
			this.upFlangeEdit.ComplexSpaceSeparator = false;
			this.upFlangeEdit.ComplexUnitOnEnd = false;
			this.upFlangeEdit.CorrectValue = "";
			this.upFlangeEdit.DataType = global::REX.Controls.Common.EControlType.ctNumeric;
			this.upFlangeEdit.Epsilon = 0.0;
			this.upFlangeEdit.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.upFlangeEdit, "upFlangeEdit");
			this.upFlangeEdit.MaxTokens = 0;
			this.upFlangeEdit.MinTokens = 0;
			this.upFlangeEdit.Name = "upFlangeEdit";
			this.upFlangeEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.edEnabled;
			this.upFlangeEdit.OriginalTextOnEnter = true;
			this.upFlangeEdit.RangeMax = 0.0;
			this.upFlangeEdit.RangeMin = 0.0;
			this.upFlangeEdit.RangeMinCheck = true;
			this.upFlangeEdit.RememberCorrect = true;
			this.upFlangeEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.Decimal;
			this.upFlangeEdit.RoundingIncrement = 0.01;
			this.upFlangeEdit.Separator = ",";
			this.upFlangeEdit.Tag = "UC_SectionDim";
			this.upAngleEdit.BackColor = global::System.Drawing.SystemColors.Window;
			this.upAngleEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
			this.upAngleEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
			this.upAngleEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Window;
			this.upAngleEdit.Complex = false;
			this.upAngleEdit.ComplexSeparator = "\u00a0";
			this.upAngleEdit.ComplexSpaceSeparator = false;
			this.upAngleEdit.ComplexUnitOnEnd = false;
			this.upAngleEdit.CorrectValue = "";
			this.upAngleEdit.DataType = global::REX.Controls.Common.EControlType.ctNumeric;
			this.upAngleEdit.Epsilon = 0.0;
			this.upAngleEdit.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.upAngleEdit, "upAngleEdit");
			this.upAngleEdit.MaxTokens = 0;
			this.upAngleEdit.MinTokens = 0;
			this.upAngleEdit.Name = "upAngleEdit";
			this.upAngleEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.edEnabled;
			this.upAngleEdit.OriginalTextOnEnter = true;
			this.upAngleEdit.RangeMax = 0.0;
			this.upAngleEdit.RangeMin = 0.0;
			this.upAngleEdit.RangeMinCheck = true;
			this.upAngleEdit.RememberCorrect = true;
			this.upAngleEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.Decimal;
			this.upAngleEdit.RoundingIncrement = 0.01;
			this.upAngleEdit.Separator = ",";
			this.upAngleEdit.Tag = "UC_Angle";
			this.upWebEdit.BackColor = global::System.Drawing.SystemColors.Window;
			this.upWebEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
			this.upWebEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
			this.upWebEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
			this.upWebEdit.Complex = false;
			this.upWebEdit.ComplexSeparator = "\u00a0";
			this.upWebEdit.ComplexSpaceSeparator = false;
			this.upWebEdit.ComplexUnitOnEnd = false;
			this.upWebEdit.CorrectValue = "";
			this.upWebEdit.DataType = global::REX.Controls.Common.EControlType.ctNumeric;
			this.upWebEdit.Epsilon = 0.0;
			this.upWebEdit.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.upWebEdit, "upWebEdit");
			this.upWebEdit.MaxTokens = 0;
			this.upWebEdit.MinTokens = 0;
			this.upWebEdit.Name = "upWebEdit";
			this.upWebEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.edEnabled;
			this.upWebEdit.OriginalTextOnEnter = true;
			this.upWebEdit.RangeMax = 0.0;
			this.upWebEdit.RangeMin = 0.0;
			this.upWebEdit.RangeMinCheck = true;
			this.upWebEdit.RememberCorrect = true;
			this.upWebEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.Decimal;
			this.upWebEdit.RoundingIncrement = 0.01;
			this.upWebEdit.Separator = ",";
			this.upWebEdit.Tag = "UC_SectionDim";
			this.upStiffPlateGroup.Controls.Add(this.tpuIndexLabel);
			this.upStiffPlateGroup.Controls.Add(this.wpuIndexLabel);
			this.upStiffPlateGroup.Controls.Add(this.lpuIndexLabel);
			this.upStiffPlateGroup.Controls.Add(this.upStiffPlateMaterialLabel);
			this.upStiffPlateGroup.Controls.Add(this.upStiffPlateMaterial);
			this.upStiffPlateGroup.Controls.Add(this.upStiffPlateCheckBox);
			this.upStiffPlateGroup.Controls.Add(this.upStiffPlateWidthEdit);
			this.upStiffPlateGroup.Controls.Add(this.upStiffPlateWidthLabel);
			this.upStiffPlateGroup.Controls.Add(this.upStiffPlateLengthEdit);
			this.upStiffPlateGroup.Controls.Add(this.upStiffPlateLengthLabel);
			this.upStiffPlateGroup.Controls.Add(this.upStiffPlateThickLabel);
			this.upStiffPlateGroup.Controls.Add(this.upStiffPlateThickEdit);
			this.upStiffPlateGroup.ForeColor = global::System.Drawing.SystemColors.ControlText;
			componentResourceManager.ApplyResources(this.upStiffPlateGroup, "upStiffPlateGroup");
			this.upStiffPlateGroup.Name = "upStiffPlateGroup";
			this.upStiffPlateGroup.TabStop = false;
			this.tpuIndexLabel.IndexCoeff = 0.9;
			this.tpuIndexLabel.LeftAlign = false;
			componentResourceManager.ApplyResources(this.tpuIndexLabel, "tpuIndexLabel");
			this.tpuIndexLabel.Name = "tpuIndexLabel";
			this.wpuIndexLabel.IndexCoeff = 0.9;
			this.wpuIndexLabel.LeftAlign = false;
			componentResourceManager.ApplyResources(this.wpuIndexLabel, "wpuIndexLabel");
			this.wpuIndexLabel.Name = "wpuIndexLabel";
			this.lpuIndexLabel.IndexCoeff = 0.9;
			this.lpuIndexLabel.LeftAlign = false;
			componentResourceManager.ApplyResources(this.lpuIndexLabel, "lpuIndexLabel");
			this.lpuIndexLabel.Name = "lpuIndexLabel";
			componentResourceManager.ApplyResources(this.upStiffPlateMaterialLabel, "upStiffPlateMaterialLabel");
			this.upStiffPlateMaterialLabel.Name = "upStiffPlateMaterialLabel";
			this.upStiffPlateMaterial.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			componentResourceManager.ApplyResources(this.upStiffPlateMaterial, "upStiffPlateMaterial");
			this.upStiffPlateMaterial.FormattingEnabled = true;
			this.upStiffPlateMaterial.Name = "upStiffPlateMaterial";
			componentResourceManager.ApplyResources(this.upStiffPlateCheckBox, "upStiffPlateCheckBox");
			this.upStiffPlateCheckBox.Name = "upStiffPlateCheckBox";
			this.upStiffPlateCheckBox.UseVisualStyleBackColor = true;
			this.upStiffPlateCheckBox.CheckedChanged += new global::System.EventHandler(this.upStiffPlateCheckBox_CheckedChanged);
			this.upStiffPlateWidthEdit.BackColor = global::System.Drawing.SystemColors.Window;
			this.upStiffPlateWidthEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
			this.upStiffPlateWidthEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
			this.upStiffPlateWidthEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
			this.upStiffPlateWidthEdit.Complex = false;
			this.upStiffPlateWidthEdit.ComplexSeparator = "\u00a0";
			this.upStiffPlateWidthEdit.ComplexSpaceSeparator = false;
			this.upStiffPlateWidthEdit.ComplexUnitOnEnd = false;
			this.upStiffPlateWidthEdit.CorrectValue = "";
			this.upStiffPlateWidthEdit.DataType = global::REX.Controls.Common.EControlType.ctNumeric;
			this.upStiffPlateWidthEdit.Epsilon = 0.0;
			this.upStiffPlateWidthEdit.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.upStiffPlateWidthEdit, "upStiffPlateWidthEdit");
			this.upStiffPlateWidthEdit.MaxTokens = 0;
			this.upStiffPlateWidthEdit.MinTokens = 0;
			this.upStiffPlateWidthEdit.Name = "upStiffPlateWidthEdit";
			this.upStiffPlateWidthEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.edEnabled;
			this.upStiffPlateWidthEdit.OriginalTextOnEnter = true;
			this.upStiffPlateWidthEdit.RangeMax = 0.0;
			this.upStiffPlateWidthEdit.RangeMin = 0.0;
			this.upStiffPlateWidthEdit.RangeMinCheck = true;
			this.upStiffPlateWidthEdit.RememberCorrect = true;
			this.upStiffPlateWidthEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.Decimal;
			this.upStiffPlateWidthEdit.RoundingIncrement = 0.01;
			this.upStiffPlateWidthEdit.Separator = ",";
			this.upStiffPlateWidthEdit.Tag = "UC_SectionDim";
			componentResourceManager.ApplyResources(this.upStiffPlateWidthLabel, "upStiffPlateWidthLabel");
			this.upStiffPlateWidthLabel.Name = "upStiffPlateWidthLabel";
			this.upStiffPlateLengthEdit.BackColor = global::System.Drawing.SystemColors.Window;
			this.upStiffPlateLengthEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
			this.upStiffPlateLengthEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
			this.upStiffPlateLengthEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
			this.upStiffPlateLengthEdit.Complex = false;
			this.upStiffPlateLengthEdit.ComplexSeparator = "\u00a0";
			this.upStiffPlateLengthEdit.ComplexSpaceSeparator = false;
			this.upStiffPlateLengthEdit.ComplexUnitOnEnd = false;
			this.upStiffPlateLengthEdit.CorrectValue = "";
			this.upStiffPlateLengthEdit.DataType = global::REX.Controls.Common.EControlType.ctNumeric;
			this.upStiffPlateLengthEdit.Epsilon = 0.0;
			this.upStiffPlateLengthEdit.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.upStiffPlateLengthEdit, "upStiffPlateLengthEdit");
			this.upStiffPlateLengthEdit.MaxTokens = 0;
			this.upStiffPlateLengthEdit.MinTokens = 0;
			this.upStiffPlateLengthEdit.Name = "upStiffPlateLengthEdit";
			this.upStiffPlateLengthEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.edEnabled;
			this.upStiffPlateLengthEdit.OriginalTextOnEnter = true;
			this.upStiffPlateLengthEdit.RangeMax = 0.0;
			this.upStiffPlateLengthEdit.RangeMin = 0.0;
			this.upStiffPlateLengthEdit.RangeMinCheck = true;
			this.upStiffPlateLengthEdit.RememberCorrect = true;
			this.upStiffPlateLengthEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.Decimal;
			this.upStiffPlateLengthEdit.RoundingIncrement = 0.01;
			this.upStiffPlateLengthEdit.Separator = ",";
			this.upStiffPlateLengthEdit.Tag = "UC_SectionDim";
			componentResourceManager.ApplyResources(this.upStiffPlateLengthLabel, "upStiffPlateLengthLabel");
			this.upStiffPlateLengthLabel.Name = "upStiffPlateLengthLabel";
			componentResourceManager.ApplyResources(this.upStiffPlateThickLabel, "upStiffPlateThickLabel");
			this.upStiffPlateThickLabel.Name = "upStiffPlateThickLabel";
			this.upStiffPlateThickEdit.BackColor = global::System.Drawing.SystemColors.Window;
			this.upStiffPlateThickEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
			this.upStiffPlateThickEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
			this.upStiffPlateThickEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
			this.upStiffPlateThickEdit.Complex = false;
			this.upStiffPlateThickEdit.ComplexSeparator = "\u00a0";
			this.upStiffPlateThickEdit.ComplexSpaceSeparator = false;
			this.upStiffPlateThickEdit.ComplexUnitOnEnd = false;
			this.upStiffPlateThickEdit.CorrectValue = "";
			this.upStiffPlateThickEdit.DataType = global::REX.Controls.Common.EControlType.ctNumeric;
			this.upStiffPlateThickEdit.Epsilon = 0.0;
			this.upStiffPlateThickEdit.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.upStiffPlateThickEdit, "upStiffPlateThickEdit");
			this.upStiffPlateThickEdit.MaxTokens = 0;
			this.upStiffPlateThickEdit.MinTokens = 0;
			this.upStiffPlateThickEdit.Name = "upStiffPlateThickEdit";
			this.upStiffPlateThickEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.edEnabled;
			this.upStiffPlateThickEdit.OriginalTextOnEnter = true;
			this.upStiffPlateThickEdit.RangeMax = 0.0;
			this.upStiffPlateThickEdit.RangeMin = 0.0;
			this.upStiffPlateThickEdit.RangeMinCheck = true;
			this.upStiffPlateThickEdit.RememberCorrect = true;
			this.upStiffPlateThickEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.Decimal;
			this.upStiffPlateThickEdit.RoundingIncrement = 0.01;
			this.upStiffPlateThickEdit.Separator = ",";
			this.upStiffPlateThickEdit.Tag = "UC_SectionDim";
			this.upStiffPlateThickEdit.Leave += new global::System.EventHandler(this.upStiffPlateThickEdit_Leave);
			this.upTypeImageList.ColorDepth = global::System.Windows.Forms.ColorDepth.Depth24Bit;
			componentResourceManager.ApplyResources(this.upTypeImageList, "upTypeImageList");
			this.upTypeImageList.TransparentColor = global::System.Drawing.Color.Transparent;
			this.downTypeImageList.ColorDepth = global::System.Windows.Forms.ColorDepth.Depth24Bit;
			componentResourceManager.ApplyResources(this.downTypeImageList, "downTypeImageList");
			this.downTypeImageList.TransparentColor = global::System.Drawing.Color.Transparent;
			this.pictureBox.BackColor = global::System.Drawing.Color.White;
			componentResourceManager.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.TabStop = false;
			this.downGroup.Controls.Add(this.adIndexLabel);
			this.downGroup.Controls.Add(this.tfdIndexLabel);
			this.downGroup.Controls.Add(this.twdIndexLabel);
			this.downGroup.Controls.Add(this.wdIndexLabel);
			this.downGroup.Controls.Add(this.ldIndexLabel);
			this.downGroup.Controls.Add(this.hdIndexLabel);
			this.downGroup.Controls.Add(this.downBracketMaterialLabel);
			this.downGroup.Controls.Add(this.downBracketMaterial);
			this.downGroup.Controls.Add(this.downWidthEdit);
			this.downGroup.Controls.Add(this.downWidthLabel);
			this.downGroup.Controls.Add(this.downTypeCombo);
			this.downGroup.Controls.Add(this.downHeightLabel);
			this.downGroup.Controls.Add(this.downTypeLabel);
			this.downGroup.Controls.Add(this.downHeightEdit);
			this.downGroup.Controls.Add(this.downFlangeLabel);
			this.downGroup.Controls.Add(this.downLengthLabel);
			this.downGroup.Controls.Add(this.downAngleLabel);
			this.downGroup.Controls.Add(this.downWebLabel);
			this.downGroup.Controls.Add(this.downLengthEdit);
			this.downGroup.Controls.Add(this.downFlangeEdit);
			this.downGroup.Controls.Add(this.downAngleEdit);
			this.downGroup.Controls.Add(this.downWebEdit);
			this.downGroup.ForeColor = global::System.Drawing.SystemColors.ControlText;
			componentResourceManager.ApplyResources(this.downGroup, "downGroup");
			this.downGroup.Name = "downGroup";
			this.downGroup.TabStop = false;
			this.adIndexLabel.IndexCoeff = 0.9;
			this.adIndexLabel.LeftAlign = false;
			componentResourceManager.ApplyResources(this.adIndexLabel, "adIndexLabel");
			this.adIndexLabel.Name = "adIndexLabel";
			this.tfdIndexLabel.IndexCoeff = 0.9;
			this.tfdIndexLabel.LeftAlign = false;
			componentResourceManager.ApplyResources(this.tfdIndexLabel, "tfdIndexLabel");
			this.tfdIndexLabel.Name = "tfdIndexLabel";
			this.twdIndexLabel.IndexCoeff = 0.9;
			this.twdIndexLabel.LeftAlign = false;
			componentResourceManager.ApplyResources(this.twdIndexLabel, "twdIndexLabel");
			this.twdIndexLabel.Name = "twdIndexLabel";
			this.wdIndexLabel.IndexCoeff = 0.9;
			this.wdIndexLabel.LeftAlign = false;
			componentResourceManager.ApplyResources(this.wdIndexLabel, "wdIndexLabel");
			this.wdIndexLabel.Name = "wdIndexLabel";
			this.ldIndexLabel.IndexCoeff = 0.9;
			this.ldIndexLabel.LeftAlign = false;
			componentResourceManager.ApplyResources(this.ldIndexLabel, "ldIndexLabel");
			this.ldIndexLabel.Name = "ldIndexLabel";
			this.hdIndexLabel.IndexCoeff = 0.9;
			this.hdIndexLabel.LeftAlign = false;
			componentResourceManager.ApplyResources(this.hdIndexLabel, "hdIndexLabel");
			this.hdIndexLabel.Name = "hdIndexLabel";
			componentResourceManager.ApplyResources(this.downBracketMaterialLabel, "downBracketMaterialLabel");
			this.downBracketMaterialLabel.Name = "downBracketMaterialLabel";
			this.downBracketMaterial.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			componentResourceManager.ApplyResources(this.downBracketMaterial, "downBracketMaterial");
			this.downBracketMaterial.FormattingEnabled = true;
			this.downBracketMaterial.Name = "downBracketMaterial";
			this.downWidthEdit.BackColor = global::System.Drawing.SystemColors.Window;
			this.downWidthEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
			this.downWidthEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
			this.downWidthEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Window;
			this.downWidthEdit.Complex = false;
			this.downWidthEdit.ComplexSeparator = "\u00a0";
			this.downWidthEdit.ComplexSpaceSeparator = false;
			this.downWidthEdit.ComplexUnitOnEnd = false;
			this.downWidthEdit.CorrectValue = "";
			this.downWidthEdit.DataType = global::REX.Controls.Common.EControlType.ctNumeric;
			this.downWidthEdit.Epsilon = 0.0;
			this.downWidthEdit.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.downWidthEdit, "downWidthEdit");
			this.downWidthEdit.MaxTokens = 0;
			this.downWidthEdit.MinTokens = 0;
			this.downWidthEdit.Name = "downWidthEdit";
			this.downWidthEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.edEnabled;
			this.downWidthEdit.OriginalTextOnEnter = true;
			this.downWidthEdit.RangeMax = 0.0;
			this.downWidthEdit.RangeMin = 0.0;
			this.downWidthEdit.RangeMinCheck = true;
			this.downWidthEdit.RememberCorrect = true;
			this.downWidthEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.Decimal;
			this.downWidthEdit.RoundingIncrement = 0.01;
			this.downWidthEdit.Separator = ",";
			this.downWidthEdit.Tag = "UC_SectionDim";
			componentResourceManager.ApplyResources(this.downWidthLabel, "downWidthLabel");
			this.downWidthLabel.Name = "downWidthLabel";
			this.downTypeCombo.DrawMode = global::System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.downTypeCombo.DropDownHeight = 240;
			this.downTypeCombo.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.downTypeCombo.DropDownWidth = 57;
			this.downTypeCombo.FormattingEnabled = true;
			componentResourceManager.ApplyResources(this.downTypeCombo, "downTypeCombo");
			this.downTypeCombo.Name = "downTypeCombo";
			this.downTypeCombo.SelectedIndexChanged += new global::System.EventHandler(this.downTypeCombo_SelectedIndexChanged);
			componentResourceManager.ApplyResources(this.downHeightLabel, "downHeightLabel");
			this.downHeightLabel.Name = "downHeightLabel";
			componentResourceManager.ApplyResources(this.downTypeLabel, "downTypeLabel");
			this.downTypeLabel.Name = "downTypeLabel";
			this.downHeightEdit.BackColor = global::System.Drawing.SystemColors.Window;
			this.downHeightEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
			this.downHeightEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
			this.downHeightEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
			this.downHeightEdit.Complex = false;
			this.downHeightEdit.ComplexSeparator = "\u00a0";
			this.downHeightEdit.ComplexSpaceSeparator = false;
			this.downHeightEdit.ComplexUnitOnEnd = false;
			this.downHeightEdit.CorrectValue = "";
			this.downHeightEdit.DataType = global::REX.Controls.Common.EControlType.ctNumeric;
			this.downHeightEdit.Epsilon = 0.0;
			this.downHeightEdit.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.downHeightEdit, "downHeightEdit");
			this.downHeightEdit.MaxTokens = 0;
			this.downHeightEdit.MinTokens = 0;
			this.downHeightEdit.Name = "downHeightEdit";
			this.downHeightEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.edEnabled;
			this.downHeightEdit.OriginalTextOnEnter = true;
			this.downHeightEdit.RangeMax = 0.0;
			this.downHeightEdit.RangeMin = 0.0;
			this.downHeightEdit.RangeMinCheck = true;
			this.downHeightEdit.RememberCorrect = true;
			this.downHeightEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.Decimal;
			this.downHeightEdit.RoundingIncrement = 0.01;
			this.downHeightEdit.Separator = ",";
			this.downHeightEdit.Tag = "UC_SectionDim";
			this.downHeightEdit.Leave += new global::System.EventHandler(this.downHeightEdit_Leave);
			componentResourceManager.ApplyResources(this.downFlangeLabel, "downFlangeLabel");
			this.downFlangeLabel.Name = "downFlangeLabel";
			componentResourceManager.ApplyResources(this.downLengthLabel, "downLengthLabel");
			this.downLengthLabel.Name = "downLengthLabel";
			componentResourceManager.ApplyResources(this.downAngleLabel, "downAngleLabel");
			this.downAngleLabel.Name = "downAngleLabel";
			componentResourceManager.ApplyResources(this.downWebLabel, "downWebLabel");
			this.downWebLabel.Name = "downWebLabel";
			this.downLengthEdit.BackColor = global::System.Drawing.SystemColors.Window;
			this.downLengthEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
			this.downLengthEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
			this.downLengthEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
			this.downLengthEdit.Complex = false;
			this.downLengthEdit.ComplexSeparator = "\u00a0";
			this.downLengthEdit.ComplexSpaceSeparator = false;
			this.downLengthEdit.ComplexUnitOnEnd = false;
			this.downLengthEdit.CorrectValue = "";
			this.downLengthEdit.DataType = global::REX.Controls.Common.EControlType.ctNumeric;
			this.downLengthEdit.Epsilon = 0.0;
			this.downLengthEdit.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.downLengthEdit, "downLengthEdit");
			this.downLengthEdit.MaxTokens = 0;
			this.downLengthEdit.MinTokens = 0;
			this.downLengthEdit.Name = "downLengthEdit";
			this.downLengthEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.edEnabled;
			this.downLengthEdit.OriginalTextOnEnter = true;
			this.downLengthEdit.RangeMax = 0.0;
			this.downLengthEdit.RangeMin = 0.0;
			this.downLengthEdit.RangeMinCheck = true;
			this.downLengthEdit.RememberCorrect = true;
			this.downLengthEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.Decimal;
			this.downLengthEdit.RoundingIncrement = 0.01;
			this.downLengthEdit.Separator = ",";
			this.downLengthEdit.Tag = "UC_SectionDim";
			this.downLengthEdit.Leave += new global::System.EventHandler(this.downLengthEdit_Leave);
			this.downFlangeEdit.BackColor = global::System.Drawing.SystemColors.Window;
			this.downFlangeEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
			this.downFlangeEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
			this.downFlangeEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
			this.downFlangeEdit.Complex = false;
			this.downFlangeEdit.ComplexSeparator = "\u00a0";
			this.downFlangeEdit.ComplexSpaceSeparator = false;
			this.downFlangeEdit.ComplexUnitOnEnd = false;
			this.downFlangeEdit.CorrectValue = "";
			this.downFlangeEdit.DataType = global::REX.Controls.Common.EControlType.ctNumeric;
			this.downFlangeEdit.Epsilon = 0.0;
			this.downFlangeEdit.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.downFlangeEdit, "downFlangeEdit");
			this.downFlangeEdit.MaxTokens = 0;
			this.downFlangeEdit.MinTokens = 0;
			this.downFlangeEdit.Name = "downFlangeEdit";
			this.downFlangeEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.edEnabled;
			this.downFlangeEdit.OriginalTextOnEnter = true;
			this.downFlangeEdit.RangeMax = 0.0;
			this.downFlangeEdit.RangeMin = 0.0;
			this.downFlangeEdit.RangeMinCheck = true;
			this.downFlangeEdit.RememberCorrect = true;
			this.downFlangeEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.Decimal;
			this.downFlangeEdit.RoundingIncrement = 0.01;
			this.downFlangeEdit.Separator = ",";
			this.downFlangeEdit.Tag = "UC_SectionDim";
			this.downAngleEdit.BackColor = global::System.Drawing.SystemColors.Window;
			this.downAngleEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
			this.downAngleEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
			this.downAngleEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Window;
			this.downAngleEdit.Complex = false;
			this.downAngleEdit.ComplexSeparator = "\u00a0";
			this.downAngleEdit.ComplexSpaceSeparator = false;
			this.downAngleEdit.ComplexUnitOnEnd = false;
			this.downAngleEdit.CorrectValue = "";
			this.downAngleEdit.DataType = global::REX.Controls.Common.EControlType.ctNumeric;
			this.downAngleEdit.Epsilon = 0.0;
			this.downAngleEdit.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.downAngleEdit, "downAngleEdit");
			this.downAngleEdit.MaxTokens = 0;
			this.downAngleEdit.MinTokens = 0;
			this.downAngleEdit.Name = "downAngleEdit";
			this.downAngleEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.edEnabled;
			this.downAngleEdit.OriginalTextOnEnter = true;
			this.downAngleEdit.RangeMax = 0.0;
			this.downAngleEdit.RangeMin = 0.0;
			this.downAngleEdit.RangeMinCheck = true;
			this.downAngleEdit.RememberCorrect = true;
			this.downAngleEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.Decimal;
			this.downAngleEdit.RoundingIncrement = 0.01;
			this.downAngleEdit.Separator = ",";
			this.downAngleEdit.Tag = "UC_Angle";
			this.downWebEdit.BackColor = global::System.Drawing.SystemColors.Window;
			this.downWebEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
			this.downWebEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
			this.downWebEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
			this.downWebEdit.Complex = false;
			this.downWebEdit.ComplexSeparator = "\u00a0";
			this.downWebEdit.ComplexSpaceSeparator = false;
			this.downWebEdit.ComplexUnitOnEnd = false;
			this.downWebEdit.CorrectValue = "";
			this.downWebEdit.DataType = global::REX.Controls.Common.EControlType.ctNumeric;
			this.downWebEdit.Epsilon = 0.0;
			this.downWebEdit.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.downWebEdit, "downWebEdit");
			this.downWebEdit.MaxTokens = 0;
			this.downWebEdit.MinTokens = 0;
			this.downWebEdit.Name = "downWebEdit";
			this.downWebEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.edEnabled;
			this.downWebEdit.OriginalTextOnEnter = true;
			this.downWebEdit.RangeMax = 0.0;
			this.downWebEdit.RangeMin = 0.0;
			this.downWebEdit.RangeMinCheck = true;
			this.downWebEdit.RememberCorrect = true;
			this.downWebEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.Decimal;
			this.downWebEdit.RoundingIncrement = 0.01;
			this.downWebEdit.Separator = ",";
			this.downWebEdit.Tag = "UC_SectionDim";
			this.downStiffPlateGroup.Controls.Add(this.tpdIndexLabel);
			this.downStiffPlateGroup.Controls.Add(this.wpdIndexLabel);
			this.downStiffPlateGroup.Controls.Add(this.lpdIndexLabel);
			this.downStiffPlateGroup.Controls.Add(this.downStiffPlateMaterialLabel);
			this.downStiffPlateGroup.Controls.Add(this.downStiffPlateMaterial);
			this.downStiffPlateGroup.Controls.Add(this.downStiffPlateCheckBox);
			this.downStiffPlateGroup.Controls.Add(this.downStiffPlateWidthEdit);
			this.downStiffPlateGroup.Controls.Add(this.downStiffPlateWidthLabel);
			this.downStiffPlateGroup.Controls.Add(this.downStiffPlateLengthEdit);
			this.downStiffPlateGroup.Controls.Add(this.downStiffPlateLengthLabel);
			this.downStiffPlateGroup.Controls.Add(this.downStiffPlateThickLabel);
			this.downStiffPlateGroup.Controls.Add(this.downStiffPlateThickEdit);
			this.downStiffPlateGroup.ForeColor = global::System.Drawing.SystemColors.ControlText;
			componentResourceManager.ApplyResources(this.downStiffPlateGroup, "downStiffPlateGroup");
			this.downStiffPlateGroup.Name = "downStiffPlateGroup";
			this.downStiffPlateGroup.TabStop = false;
			this.tpdIndexLabel.IndexCoeff = 0.9;
			this.tpdIndexLabel.LeftAlign = false;
			componentResourceManager.ApplyResources(this.tpdIndexLabel, "tpdIndexLabel");
			this.tpdIndexLabel.Name = "tpdIndexLabel";
			this.wpdIndexLabel.IndexCoeff = 0.9;
			this.wpdIndexLabel.LeftAlign = false;
			componentResourceManager.ApplyResources(this.wpdIndexLabel, "wpdIndexLabel");
			this.wpdIndexLabel.Name = "wpdIndexLabel";
			this.lpdIndexLabel.IndexCoeff = 0.9;
			this.lpdIndexLabel.LeftAlign = false;
			componentResourceManager.ApplyResources(this.lpdIndexLabel, "lpdIndexLabel");
			this.lpdIndexLabel.Name = "lpdIndexLabel";
			componentResourceManager.ApplyResources(this.downStiffPlateMaterialLabel, "downStiffPlateMaterialLabel");
			this.downStiffPlateMaterialLabel.Name = "downStiffPlateMaterialLabel";
			this.downStiffPlateMaterial.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			componentResourceManager.ApplyResources(this.downStiffPlateMaterial, "downStiffPlateMaterial");
			this.downStiffPlateMaterial.FormattingEnabled = true;
			this.downStiffPlateMaterial.Name = "downStiffPlateMaterial";
			componentResourceManager.ApplyResources(this.downStiffPlateCheckBox, "downStiffPlateCheckBox");
			this.downStiffPlateCheckBox.Name = "downStiffPlateCheckBox";
			this.downStiffPlateCheckBox.UseVisualStyleBackColor = true;
			this.downStiffPlateCheckBox.CheckedChanged += new global::System.EventHandler(this.downStiffPlateCheckBox_CheckedChanged);
			this.downStiffPlateWidthEdit.BackColor = global::System.Drawing.SystemColors.Window;
			this.downStiffPlateWidthEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
			this.downStiffPlateWidthEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
			this.downStiffPlateWidthEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
			this.downStiffPlateWidthEdit.Complex = false;
			this.downStiffPlateWidthEdit.ComplexSeparator = "\u00a0";
			this.downStiffPlateWidthEdit.ComplexSpaceSeparator = false;
			this.downStiffPlateWidthEdit.ComplexUnitOnEnd = false;
			this.downStiffPlateWidthEdit.CorrectValue = "";
			this.downStiffPlateWidthEdit.DataType = global::REX.Controls.Common.EControlType.ctNumeric;
			this.downStiffPlateWidthEdit.Epsilon = 0.0;
			this.downStiffPlateWidthEdit.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.downStiffPlateWidthEdit, "downStiffPlateWidthEdit");
			this.downStiffPlateWidthEdit.MaxTokens = 0;
			this.downStiffPlateWidthEdit.MinTokens = 0;
			this.downStiffPlateWidthEdit.Name = "downStiffPlateWidthEdit";
			this.downStiffPlateWidthEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.edEnabled;
			this.downStiffPlateWidthEdit.OriginalTextOnEnter = true;
			this.downStiffPlateWidthEdit.RangeMax = 0.0;
			this.downStiffPlateWidthEdit.RangeMin = 0.0;
			this.downStiffPlateWidthEdit.RangeMinCheck = true;
			this.downStiffPlateWidthEdit.RememberCorrect = true;
			this.downStiffPlateWidthEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.Decimal;
			this.downStiffPlateWidthEdit.RoundingIncrement = 0.01;
			this.downStiffPlateWidthEdit.Separator = ",";
			this.downStiffPlateWidthEdit.Tag = "UC_SectionDim";
			componentResourceManager.ApplyResources(this.downStiffPlateWidthLabel, "downStiffPlateWidthLabel");
			this.downStiffPlateWidthLabel.Name = "downStiffPlateWidthLabel";
			this.downStiffPlateLengthEdit.BackColor = global::System.Drawing.SystemColors.Window;
			this.downStiffPlateLengthEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
			this.downStiffPlateLengthEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
			this.downStiffPlateLengthEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
			this.downStiffPlateLengthEdit.Complex = false;
			this.downStiffPlateLengthEdit.ComplexSeparator = "\u00a0";
			this.downStiffPlateLengthEdit.ComplexSpaceSeparator = false;
			this.downStiffPlateLengthEdit.ComplexUnitOnEnd = false;
			this.downStiffPlateLengthEdit.CorrectValue = "";
			this.downStiffPlateLengthEdit.DataType = global::REX.Controls.Common.EControlType.ctNumeric;
			this.downStiffPlateLengthEdit.Epsilon = 0.0;
			this.downStiffPlateLengthEdit.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.downStiffPlateLengthEdit, "downStiffPlateLengthEdit");
			this.downStiffPlateLengthEdit.MaxTokens = 0;
			this.downStiffPlateLengthEdit.MinTokens = 0;
			this.downStiffPlateLengthEdit.Name = "downStiffPlateLengthEdit";
			this.downStiffPlateLengthEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.edEnabled;
			this.downStiffPlateLengthEdit.OriginalTextOnEnter = true;
			this.downStiffPlateLengthEdit.RangeMax = 0.0;
			this.downStiffPlateLengthEdit.RangeMin = 0.0;
			this.downStiffPlateLengthEdit.RangeMinCheck = true;
			this.downStiffPlateLengthEdit.RememberCorrect = true;
			this.downStiffPlateLengthEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.Decimal;
			this.downStiffPlateLengthEdit.RoundingIncrement = 0.01;
			this.downStiffPlateLengthEdit.Separator = ",";
			this.downStiffPlateLengthEdit.Tag = "UC_SectionDim";
			componentResourceManager.ApplyResources(this.downStiffPlateLengthLabel, "downStiffPlateLengthLabel");
			this.downStiffPlateLengthLabel.Name = "downStiffPlateLengthLabel";
			componentResourceManager.ApplyResources(this.downStiffPlateThickLabel, "downStiffPlateThickLabel");
			this.downStiffPlateThickLabel.Name = "downStiffPlateThickLabel";
			this.downStiffPlateThickEdit.BackColor = global::System.Drawing.SystemColors.Window;
			this.downStiffPlateThickEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
			this.downStiffPlateThickEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
			this.downStiffPlateThickEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
			this.downStiffPlateThickEdit.Complex = false;
			this.downStiffPlateThickEdit.ComplexSeparator = "\u00a0";
			this.downStiffPlateThickEdit.ComplexSpaceSeparator = false;
			this.downStiffPlateThickEdit.ComplexUnitOnEnd = false;
			this.downStiffPlateThickEdit.CorrectValue = "";
			this.downStiffPlateThickEdit.DataType = global::REX.Controls.Common.EControlType.ctNumeric;
			this.downStiffPlateThickEdit.Epsilon = 0.0;
			this.downStiffPlateThickEdit.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.downStiffPlateThickEdit, "downStiffPlateThickEdit");
			this.downStiffPlateThickEdit.MaxTokens = 0;
			this.downStiffPlateThickEdit.MinTokens = 0;
			this.downStiffPlateThickEdit.Name = "downStiffPlateThickEdit";
			this.downStiffPlateThickEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.edEnabled;
			this.downStiffPlateThickEdit.OriginalTextOnEnter = true;
			this.downStiffPlateThickEdit.RangeMax = 0.0;
			this.downStiffPlateThickEdit.RangeMin = 0.0;
			this.downStiffPlateThickEdit.RangeMinCheck = true;
			this.downStiffPlateThickEdit.RememberCorrect = true;
			this.downStiffPlateThickEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.Decimal;
			this.downStiffPlateThickEdit.RoundingIncrement = 0.01;
			this.downStiffPlateThickEdit.Separator = ",";
			this.downStiffPlateThickEdit.Tag = "UC_SectionDim";
			this.downStiffPlateThickEdit.Leave += new global::System.EventHandler(this.downStiffPlateThickEdit_Leave);
			componentResourceManager.ApplyResources(this, "$this");
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.downGroup);
			base.Controls.Add(this.pictureBox);
			base.Controls.Add(this.upGroup);
			base.Controls.Add(this.downStiffPlateGroup);
			base.Controls.Add(this.upStiffPlateGroup);
			base.Name = "UserControlBrackets";
			base.VisibleChanged += new global::System.EventHandler(this.UserControlBrackets_VisibleChanged);
			this.upGroup.ResumeLayout(false);
			this.upGroup.PerformLayout();
			this.upStiffPlateGroup.ResumeLayout(false);
			this.upStiffPlateGroup.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.pictureBox).EndInit();
			this.downGroup.ResumeLayout(false);
			this.downGroup.PerformLayout();
			this.downStiffPlateGroup.ResumeLayout(false);
			this.downStiffPlateGroup.PerformLayout();
			base.ResumeLayout(false);
		}

		private bool isSetDialogCall;

		private IContainer components;

		private GroupBox upGroup;

		private Label upTypeLabel;

		private ComboBoxImage upTypeCombo;

		private REXPictureBox pictureBox;

		private ImageList upTypeImageList;

		private ImageList downTypeImageList;

		private GroupBox upStiffPlateGroup;

		private REXEditBox upStiffPlateWidthEdit;

		private Label upStiffPlateWidthLabel;

		private REXEditBox upStiffPlateLengthEdit;

		private Label upStiffPlateLengthLabel;

		private Label upStiffPlateThickLabel;

		private REXEditBox upStiffPlateThickEdit;

		private Label upHeightLabel;

		private REXEditBox upHeightEdit;

		private Label upFlangeLabel;

		private Label upLengthLabel;

		private Label upAngleLabel;

		private Label upWebLabel;

		private REXEditBox upLengthEdit;

		private REXEditBox upFlangeEdit;

		private REXEditBox upAngleEdit;

		private REXEditBox upWebEdit;

		private GroupBox downGroup;

		private GroupBox downStiffPlateGroup;

		private REXEditBox downStiffPlateWidthEdit;

		private Label downStiffPlateWidthLabel;

		private REXEditBox downStiffPlateLengthEdit;

		private Label downStiffPlateLengthLabel;

		private Label downStiffPlateThickLabel;

		private REXEditBox downStiffPlateThickEdit;

		private ComboBoxImage downTypeCombo;

		private Label downHeightLabel;

		private Label downTypeLabel;

		private REXEditBox downHeightEdit;

		private Label downFlangeLabel;

		private Label downLengthLabel;

		private Label downAngleLabel;

		private Label downWebLabel;

		private REXEditBox downLengthEdit;

		private REXEditBox downFlangeEdit;

		private REXEditBox downAngleEdit;

		private REXEditBox downWebEdit;

		private CheckBox upStiffPlateCheckBox;

		private CheckBox downStiffPlateCheckBox;

		private Label upWidthLabel;

		private REXEditBox upWidthEdit;

		private REXEditBox downWidthEdit;

		private Label downWidthLabel;

		private ComboBox upStiffPlateMaterial;

		private Label upBracketMaterialLabel;

		private ComboBox upBracketMaterial;

		private Label upStiffPlateMaterialLabel;

		private Label downBracketMaterialLabel;

		private ComboBox downBracketMaterial;

		private Label downStiffPlateMaterialLabel;

		private ComboBox downStiffPlateMaterial;

		private REXIndexLabel auIndexLabel;

		private REXIndexLabel tfuIndexLabel;

		private REXIndexLabel twuIndexLabel;

		private REXIndexLabel wuIndexLabel;

		private REXIndexLabel luIndexLabel;

		private REXIndexLabel huIndexLabel;

		private REXIndexLabel wdIndexLabel;

		private REXIndexLabel ldIndexLabel;

		private REXIndexLabel hdIndexLabel;

		private REXIndexLabel adIndexLabel;

		private REXIndexLabel tfdIndexLabel;

		private REXIndexLabel twdIndexLabel;

		private REXIndexLabel tpuIndexLabel;

		private REXIndexLabel wpuIndexLabel;

		private REXIndexLabel lpuIndexLabel;

		private REXIndexLabel tpdIndexLabel;

		private REXIndexLabel wpdIndexLabel;

		private REXIndexLabel lpdIndexLabel;
	}
}
