/*
 * A bolt-input panel for seat brackets that takes its controls and behaviour from UsrCtrlBolts and
 * only reapplies its own resources to the inherited labels, boxes and groups. Its layout, dialog
 * and data methods forward to the base code unchanged.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using REX.Controls.Forms;
using REX.Common.Robot.Tools;
using REX.Common;
using REX.DSteelConnBeamData;
using REX.Controls.Common;
using Autodesk.REX.Framework;
using REX.Common.Engine.Controls;

namespace REX.DSteelConnComponents
{
	public class UsrCtrlBoltsSeatBracket : UsrCtrlBolts
	{
		IContainer components = null;

		public UsrCtrlBoltsSeatBracket(REXExtension Ext, PictureBox pictureBox, Image[] img, Data.BoltsParams bolts, Data data, Data.Side side)
		{			
			InitializeComponent();
		}

		public UsrCtrlBoltsSeatBracket()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Hides, not overrides, the base method, so the static reference type picks which one
		/// runs; here both end in the base code.
		/// </summary>
		public new void SetLayout()
		{
			base.SetLayout();
		}

		new public void SetDialog()
		{
			base.SetDialog();
		}

		new public void SetData()
		{
			base.SetData();
		}

		/// <summary>
		/// The designer container is disposed only on an explicit Dispose call, not from a
		/// finalizer. The base class then completes disposal of the control.
		/// </summary>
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
		/// The inherited controls already exist from the base constructor, which runs first; this
		/// only reapplies this type's resources to them.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlBoltsSeatBracket));
			this.TittleGroupBox.SuspendLayout();
			this.ShearPlaneGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// TittleGroupBox
			// 
			this.TittleGroupBox.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.TittleGroupBox, "TittleGroupBox");
			// 
			// SpacingHLabel
			// 
			this.SpacingHLabel.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.SpacingHLabel, "SpacingHLabel");
			// 
			// e2DistanceLabel
			// 
			resources.ApplyResources(this.e2DistanceLabel, "e2DistanceLabel");
			// 
			// e1DistanceLabel
			// 
			resources.ApplyResources(this.e1DistanceLabel, "e1DistanceLabel");
			// 
			// RowsLabel
			// 
			resources.ApplyResources(this.RowsLabel, "RowsLabel");
			// 
			// ColsLabel
			// 
			resources.ApplyResources(this.ColsLabel, "ColsLabel");
			// 
			// DiameterComboBox
			// 
			resources.ApplyResources(this.DiameterComboBox, "DiameterComboBox");
			// 
			// ClassComboBox
			// 
			resources.ApplyResources(this.ClassComboBox, "ClassComboBox");
			// 
			// DiameterLabel
			// 
			resources.ApplyResources(this.DiameterLabel, "DiameterLabel");
			// 
			// ClassLabel
			// 
			resources.ApplyResources(this.ClassLabel, "ClassLabel");
			// 
			// e2IndexLabel
			// 
			this.e2IndexLabel.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.e2IndexLabel, "e2IndexLabel");
			// 
			// e1IndexLabel
			// 
			this.e1IndexLabel.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.e1IndexLabel, "e1IndexLabel");
			// 
			// pIndexLabel
			// 
			this.pIndexLabel.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.pIndexLabel, "pIndexLabel");
			// 
			// p2IndexLabel
			// 
			this.p2IndexLabel.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.p2IndexLabel, "p2IndexLabel");
			// 
			// SpacingVLabel
			// 
			resources.ApplyResources(this.SpacingVLabel, "SpacingVLabel");
			// 
			// wLabel
			// 
			this.wLabel.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.wLabel, "wLabel");
			// 
			// kLabel
			// 
			this.kLabel.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.kLabel, "kLabel");
			// 
			// pEditBox
			// 
			resources.ApplyResources(this.pEditBox, "pEditBox");
			// 
			// p2EditBox
			// 
			resources.ApplyResources(this.p2EditBox, "p2EditBox");
			// 
			// e2EditBox
			// 
			resources.ApplyResources(this.e2EditBox, "e2EditBox");
			// 
			// e1EditBox
			// 
			resources.ApplyResources(this.e1EditBox, "e1EditBox");
			// 
			// wEditBox
			// 
			resources.ApplyResources(this.wEditBox, "wEditBox");
			// 
			// kEditBox
			// 
			resources.ApplyResources(this.kEditBox, "kEditBox");
			// 
			// CenterCheckBox
			// 
			resources.ApplyResources(this.CenterCheckBox, "CenterCheckBox");
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			// 
			// ShearPlaneGroupBox
			// 
			resources.ApplyResources(this.ShearPlaneGroupBox, "ShearPlaneGroupBox");
			// 
			// ThreadedRadioButton
			// 
			resources.ApplyResources(this.ThreadedRadioButton, "ThreadedRadioButton");
			// 
			// UnthreadedRadioButton
			// 
			resources.ApplyResources(this.UnthreadedRadioButton, "UnthreadedRadioButton");
			// 
			// UsrCtrlBoltsSeatBracket
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "UsrCtrlBoltsSeatBracket";
			this.TittleGroupBox.ResumeLayout(false);
			this.TittleGroupBox.PerformLayout();
			this.ShearPlaneGroupBox.ResumeLayout(false);
			this.ShearPlaneGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
