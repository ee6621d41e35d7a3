/*
 * A Windows Forms control that holds two bolt sub-controls, one for the upper seat bracket and one
 * for the lower. Each of its public methods passes the same call to both, upper first. Each
 * sub-control gets its own bolt parameters and length. They share the extension, picture box,
 * images, data, dialog type, side and resource manager.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using REX.Common.Robot.Tools;
using REX.Common;
using REX.Controls.Forms;
using REX.DSteelConnBeamData;
using Autodesk.REX.Framework;
using REX.Common.Engine.Controls;
using REX.Controls.Common;

namespace REX.DSteelConnComponents
{
	public class UsrCtrlBoltsSeatsBrackets : REXExtensionControl, RassExtensionDialInterface
	{
		IContainer components = null;
		public UsrCtrlBoltsSeatBracket UsrCtrlBoltsUpSeatBracket;
		public UsrCtrlBoltsSeatBracket UsrCtrlBoltsDownSeatBracket;

		public UsrCtrlBoltsSeatsBrackets(REXExtension Ext, PictureBox pictureBox, string[] img, 
										Data data, Data.DialogType type, Data.Side side, 
										System.Resources.ResourceManager ResourceManager,
										Data.BoltsParams bolts_upper, Data.BoltsParams bolts_lower,
										Data.RexDouble length_upper, Data.RexDouble length_lower)
		{
			// This must come first because it creates both sub-controls. Calling SetParameters
			// before it would act on null fields.
			InitializeComponent();

			UsrCtrlBoltsUpSeatBracket.SetParameters(Ext, pictureBox, img, bolts_upper, data, length_upper, type, side, ResourceManager);
			UsrCtrlBoltsDownSeatBracket.SetParameters(Ext, pictureBox, img, bolts_lower, data, length_lower, type, side, ResourceManager);
		}
		
		public void SetLayout()
		{
			UsrCtrlBoltsUpSeatBracket.SetLayout();
			UsrCtrlBoltsDownSeatBracket.SetLayout();
		}

		public void SetDialog()
		{
			UsrCtrlBoltsUpSeatBracket.SetDialog();
			UsrCtrlBoltsDownSeatBracket.SetDialog();
		}

		/// <summary>
		/// 'new' hides the base SetData, so a call made through a REXExtensionControl reference
		/// will not run this one.
		/// </summary>
		new public void SetData()
		{
			UsrCtrlBoltsUpSeatBracket.SetData();
			UsrCtrlBoltsDownSeatBracket.SetData();
		}

		public void EnableControls(bool enable)
		{
			UsrCtrlBoltsUpSeatBracket.EnableControls(enable);
			UsrCtrlBoltsDownSeatBracket.EnableControls(enable);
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlBoltsSeatsBrackets));
			this.UsrCtrlBoltsUpSeatBracket = new DSteelConnComponents.UsrCtrlBoltsSeatBracket();
			this.UsrCtrlBoltsDownSeatBracket = new DSteelConnComponents.UsrCtrlBoltsSeatBracket();
			this.SuspendLayout();
			// 
			// UsrCtrlBoltsUpSeatBracket
			// 
			resources.ApplyResources(this.UsrCtrlBoltsUpSeatBracket, "UsrCtrlBoltsUpSeatBracket");
			this.UsrCtrlBoltsUpSeatBracket.Name = "UsrCtrlBoltsUpSeatBracket";
			this.UsrCtrlBoltsUpSeatBracket.ThisExtension = null;
			// 
			// UsrCtrlBoltsDownSeatBracket
			// 
			resources.ApplyResources(this.UsrCtrlBoltsDownSeatBracket, "UsrCtrlBoltsDownSeatBracket");
			this.UsrCtrlBoltsDownSeatBracket.Name = "UsrCtrlBoltsDownSeatBracket";
			this.UsrCtrlBoltsDownSeatBracket.ThisExtension = null;
			// 
			// UsrCtrlBoltsSeatsBrackets
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.UsrCtrlBoltsDownSeatBracket);
			this.Controls.Add(this.UsrCtrlBoltsUpSeatBracket);
			this.Name = "UsrCtrlBoltsSeatsBrackets";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
