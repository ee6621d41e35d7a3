/*
 * Builds a Windows Forms panel of six weld-type combo boxes, four thickness text boxes and a check
 * box over a welds picture, with sizes, positions and text loaded from the class's resources. The
 * constructor creates the controls, and SetControls then hands each one to the accessor; SetDialog
 * and SetData do nothing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using REX.Controls.Forms;
using ASD.RbcsCommon;
using ASD.RbcsCommon.Resources.Dialogs;

namespace REX.DASDSteelConnRotBCEP.Resources.Dialogs
{
	/// <summary>
	/// Panel where the weld type and thickness for each joint are chosen, beside the welds
	/// illustration; values move through an RbcsAccessor rather than these fields.
	/// </summary>
	public class WeldsSubControl : REXExtensionControl
	{
		private IContainer components;

		private REXPictureBox picWelds;

		private RbcsWeldCombo cmbType1;

		private TextBox txtThickness1;

		private TextBox txtThickness2;

		private RbcsWeldCombo cmbType2;

		private TextBox txtThickness3;

		private RbcsWeldCombo cmbType3;

		private TextBox txtThickness4;

		private RbcsWeldCombo cmbType4;

		private RbcsWeldCombo cmbType5;

		private RbcsWeldCombo cmbType6;

		private CheckBox chkIS;

		public WeldsSubControl(REXExtension Ext)
			: base(Ext)
		{
			// Must run before SetControls, which passes these fields to the accessor and would
			// otherwise pass nulls.
			InitializeComponent();
		}

		static WeldsSubControl()
		{
		}

		public void SetDialog()
		{
		}

		public void SetData()
		{
		}

		/// <summary>
		/// Binds each control to a numeric slot; the numbers 40 to 50 run in a fixed order, and
		/// changing or reusing one moves that value to another slot.
		/// </summary>
		public void SetControls(RbcsAccessor Accessor)
		{
			// Combo boxes one to four are each followed by their thickness box on the next slot;
			// chkIS at 46 shifts combo four to 47, and combos five and six have no thickness box.
			Accessor.SetControl(cmbType1, 40);
			Accessor.SetControl(txtThickness1, 41);
			Accessor.SetControl(cmbType2, 42);
			Accessor.SetControl(txtThickness2, 43);
			Accessor.SetControl(cmbType3, 44);
			Accessor.SetControl(txtThickness3, 45);
			Accessor.SetControl(chkIS, 46);
			Accessor.SetControl(cmbType4, 47);
			Accessor.SetControl(txtThickness4, 48);
			Accessor.SetControl(cmbType5, 49);
			Accessor.SetControl(cmbType6, 50);
		}

		/// <summary>
		/// Only disposes the designer container when called from Dispose, not from a finalizer.
		/// </summary>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeldsSubControl));
			this.picWelds = new REXPictureBox();
			this.cmbType1 = new ASD.RbcsCommon.Resources.Dialogs.RbcsWeldCombo();
			this.txtThickness1 = new System.Windows.Forms.TextBox();
			this.txtThickness2 = new System.Windows.Forms.TextBox();
			this.cmbType2 = new ASD.RbcsCommon.Resources.Dialogs.RbcsWeldCombo();
			this.txtThickness3 = new System.Windows.Forms.TextBox();
			this.cmbType3 = new ASD.RbcsCommon.Resources.Dialogs.RbcsWeldCombo();
			this.txtThickness4 = new System.Windows.Forms.TextBox();
			this.cmbType4 = new ASD.RbcsCommon.Resources.Dialogs.RbcsWeldCombo();
			this.cmbType5 = new ASD.RbcsCommon.Resources.Dialogs.RbcsWeldCombo();
			this.cmbType6 = new ASD.RbcsCommon.Resources.Dialogs.RbcsWeldCombo();
			this.chkIS = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.picWelds)).BeginInit();
			this.SuspendLayout();
			// 
			// picWelds
			// 
			this.picWelds.Image = global::REX.DASDSteelConnRotBCEP.Resources.Other.Images.PrsKneeWeldsBitmap();
			resources.ApplyResources(this.picWelds, "picWelds");
			this.picWelds.Name = "picWelds";
			this.picWelds.TabStop = false;
			// 
			// cmbType1
			// 
			this.cmbType1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbType1, "cmbType1");
			this.cmbType1.FormattingEnabled = true;
			this.cmbType1.Name = "cmbType1";
			// 
			// txtThickness1
			// 
			this.txtThickness1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtThickness1, "txtThickness1");
			this.txtThickness1.Name = "txtThickness1";
			// 
			// txtThickness2
			// 
			this.txtThickness2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtThickness2, "txtThickness2");
			this.txtThickness2.Name = "txtThickness2";
			// 
			// cmbType2
			// 
			this.cmbType2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbType2, "cmbType2");
			this.cmbType2.FormattingEnabled = true;
			this.cmbType2.Name = "cmbType2";
			// 
			// txtThickness3
			// 
			this.txtThickness3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtThickness3, "txtThickness3");
			this.txtThickness3.Name = "txtThickness3";
			// 
			// cmbType3
			// 
			this.cmbType3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbType3, "cmbType3");
			this.cmbType3.FormattingEnabled = true;
			this.cmbType3.Name = "cmbType3";
			// 
			// txtThickness4
			// 
			this.txtThickness4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtThickness4, "txtThickness4");
			this.txtThickness4.Name = "txtThickness4";
			// 
			// cmbType4
			// 
			this.cmbType4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbType4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbType4, "cmbType4");
			this.cmbType4.FormattingEnabled = true;
			this.cmbType4.Name = "cmbType4";
			// 
			// cmbType5
			// 
			this.cmbType5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbType5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbType5, "cmbType5");
			this.cmbType5.FormattingEnabled = true;
			this.cmbType5.Name = "cmbType5";
			// 
			// cmbType6
			// 
			this.cmbType6.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbType6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbType6, "cmbType6");
			this.cmbType6.FormattingEnabled = true;
			this.cmbType6.Name = "cmbType6";
			// 
			// chkIS
			// 
			resources.ApplyResources(this.chkIS, "chkIS");
			this.chkIS.Name = "chkIS";
			this.chkIS.UseVisualStyleBackColor = true;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.chkIS);
			this.Controls.Add(this.cmbType6);
			this.Controls.Add(this.cmbType5);
			this.Controls.Add(this.txtThickness4);
			this.Controls.Add(this.cmbType4);
			this.Controls.Add(this.txtThickness3);
			this.Controls.Add(this.cmbType3);
			this.Controls.Add(this.txtThickness2);
			this.Controls.Add(this.cmbType2);
			this.Controls.Add(this.txtThickness1);
			this.Controls.Add(this.cmbType1);
			this.Controls.Add(this.picWelds);
			this.Name = "WeldsSubControl";
			((System.ComponentModel.ISupportInitialize)(this.picWelds)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
