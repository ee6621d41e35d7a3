using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace REX.DSteelConnColumnB.Resources.Dialogs.Revit
{
	public partial class UserCtrlProfile
	{
		private IContainer components;

		private Label materialLabel;

		private ComboBox sectionCombo;

		private ComboBox materialCombo;

		private Label sectionlabel;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserCtrlProfile));
			this.materialLabel = new System.Windows.Forms.Label();
			this.sectionCombo = new System.Windows.Forms.ComboBox();
			this.materialCombo = new System.Windows.Forms.ComboBox();
			this.sectionlabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// materialLabel
			// 
			resources.ApplyResources(this.materialLabel, "materialLabel");
			this.materialLabel.Name = "materialLabel";
			// 
			// sectionCombo
			// 
			this.sectionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sectionCombo.FormattingEnabled = true;
			resources.ApplyResources(this.sectionCombo, "sectionCombo");
			this.sectionCombo.Name = "sectionCombo";
			this.sectionCombo.SelectedIndexChanged += new System.EventHandler(this.sectionCombo_SelectedIndexChanged);
			// 
			// materialCombo
			// 
			this.materialCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.materialCombo.FormattingEnabled = true;
			resources.ApplyResources(this.materialCombo, "materialCombo");
			this.materialCombo.Name = "materialCombo";
			this.materialCombo.SelectedIndexChanged += new System.EventHandler(this.materialCombo_SelectedIndexChanged);
			// 
			// sectionlabel
			// 
			resources.ApplyResources(this.sectionlabel, "sectionlabel");
			this.sectionlabel.Name = "sectionlabel";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.materialCombo);
			this.Controls.Add(this.sectionlabel);
			this.Controls.Add(this.sectionCombo);
			this.Controls.Add(this.materialLabel);
			this.Name = "UserCtrlProfile";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
