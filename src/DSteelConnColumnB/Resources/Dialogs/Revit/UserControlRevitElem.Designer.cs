using REX.Controls.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace REX.DSteelConnColumnB.Resources.Dialogs.Revit
{
	public partial class UserControlRevitElem
	{
		public enum ElemType
		{
			MAIN,
			SECOND
		}

		private IContainer components;

		private REXEditBox typeEdit;

		private Label typeLabel;

		private Label familyLabel;

		private REXEditBox familyEdit;

		private Label materialLabel;

		private REXEditBox materialEdit;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSteelConnColumnB.Resources.Dialogs.Revit.UserControlRevitElem));
			this.typeEdit = new REX.Controls.Forms.REXEditBox();
			this.familyEdit = new REX.Controls.Forms.REXEditBox();
			this.typeLabel = new System.Windows.Forms.Label();
			this.familyLabel = new System.Windows.Forms.Label();
			this.materialLabel = new System.Windows.Forms.Label();
			this.materialEdit = new REX.Controls.Forms.REXEditBox();
			this.SuspendLayout();
			// 
			// typeEdit
			// 
			this.typeEdit.BackColor = System.Drawing.SystemColors.Window;
			this.typeEdit.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.typeEdit.CorrectValue = "";
			this.typeEdit.DataType = REX.Controls.Common.EControlType.eCtString;
			this.typeEdit.Epsilon = 0D;
			this.typeEdit.InvalidCharacters = "";
			resources.ApplyResources(this.typeEdit, "typeEdit");
			this.typeEdit.Name = "typeEdit";
			this.typeEdit.OnDisableAction = REX.Controls.Common.EOnDisable.eDsNone;
			this.typeEdit.RangeMax = 0D;
			this.typeEdit.RangeMin = 0D;
			this.typeEdit.ReadOnly = true;
			this.typeEdit.RememberCorrect = false;
			this.typeEdit.RoundingFractional = REX.Controls.Common.EFractialRound.eFrNone;
			this.typeEdit.RoundingIncrement = 0.01D;
			this.typeEdit.Separator = ",";
			// 
			// familyEdit
			// 
			this.familyEdit.BackColor = System.Drawing.SystemColors.Window;
			this.familyEdit.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.familyEdit.CorrectValue = "";
			this.familyEdit.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.familyEdit.DataType = REX.Controls.Common.EControlType.eCtString;
			this.familyEdit.Epsilon = 0D;
			this.familyEdit.InvalidCharacters = "";
			resources.ApplyResources(this.familyEdit, "familyEdit");
			this.familyEdit.Name = "familyEdit";
			this.familyEdit.OnDisableAction = REX.Controls.Common.EOnDisable.eDsNone;
			this.familyEdit.RangeMax = 0D;
			this.familyEdit.RangeMin = 0D;
			this.familyEdit.ReadOnly = true;
			this.familyEdit.RememberCorrect = false;
			this.familyEdit.RoundingFractional = REX.Controls.Common.EFractialRound.eFrNone;
			this.familyEdit.RoundingIncrement = 0.01D;
			this.familyEdit.Separator = ",";
			// 
			// typeLabel
			// 
			resources.ApplyResources(this.typeLabel, "typeLabel");
			this.typeLabel.Name = "typeLabel";
			// 
			// familyLabel
			// 
			resources.ApplyResources(this.familyLabel, "familyLabel");
			this.familyLabel.Name = "familyLabel";
			this.familyLabel.UseWaitCursor = true;
			// 
			// materialLabel
			// 
			resources.ApplyResources(this.materialLabel, "materialLabel");
			this.materialLabel.Name = "materialLabel";
			// 
			// materialEdit
			// 
			this.materialEdit.BackColor = System.Drawing.SystemColors.Window;
			this.materialEdit.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.materialEdit.CorrectValue = "";
			this.materialEdit.DataType = REX.Controls.Common.EControlType.eCtString;
			this.materialEdit.Epsilon = 0D;
			this.materialEdit.InvalidCharacters = "";
			resources.ApplyResources(this.materialEdit, "materialEdit");
			this.materialEdit.Name = "materialEdit";
			this.materialEdit.OnDisableAction = REX.Controls.Common.EOnDisable.eDsNone;
			this.materialEdit.RangeMax = 0D;
			this.materialEdit.RangeMin = 0D;
			this.materialEdit.ReadOnly = true;
			this.materialEdit.RememberCorrect = false;
			this.materialEdit.RoundingFractional = REX.Controls.Common.EFractialRound.eFrNone;
			this.materialEdit.RoundingIncrement = 0.01D;
			this.materialEdit.Separator = ",";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.materialEdit);
			this.Controls.Add(this.typeEdit);
			this.Controls.Add(this.familyEdit);
			this.Controls.Add(this.typeLabel);
			this.Controls.Add(this.familyLabel);
			this.Controls.Add(this.materialLabel);
			this.Name = "UserControlRevitElem";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
