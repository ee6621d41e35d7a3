/*
 * Hosts two bracket editors, one for the upper and one for the lower bracket, and forwards each
 * dialog interface call to both, upper first. The constructor hands each editor the same
 * extension, bitmap manager, option list, data and resource manager, along with its own bracket
 * parameters and a true or false flag. Whenever the control's visibility changes, the shared
 * bitmap manager redraws the bracket picture, except while SetDialog is running.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using REX;
using REX.Common;
using REX.Common.Engine.Controls;                 
using REX.Common.Robot.Tools;

using REX.Controls.Forms;
using REX.Controls.Common;

using REX.DSteelConnBeamData;

namespace REX.DSteelConnComponents
{
    public class UsrCtrlBrackets : REXExtensionControl, RassExtensionDialInterface
    {
        #region Declarations
        private BitmapManagerBrackets m_bMgr;
        /// <summary>
        /// True only during SetDialog, so visibility changes raised while the editors are being
        /// filled do not redraw the picture.
        /// </summary>
        private bool SetDialogFlag = false;
        private System.ComponentModel.IContainer components;
		#endregion declarations

        private UsrCtrlBracket usrCtrlBracketUpper;
        private UsrCtrlBracket usrCtrlBracketLower;

        public UsrCtrlBrackets(REXExtension Ext, BitmapManagerBrackets bMgr, string[] combos, DSteelConnBeamData.Data.BracketsParams bracket, DSteelConnBeamData.Data data, ResourceManager ResourceManager)
			{
            base.ThisExtension = Ext;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            m_bMgr = bMgr;

            // Must follow InitializeComponent, which creates both editors and sets their
            // ThisExtension to null.
            usrCtrlBracketUpper.SetParameters(base.ThisExtension, bMgr, combos, bracket.upper, true, data, ResourceManager);

            usrCtrlBracketLower.SetParameters(base.ThisExtension, bMgr, combos, bracket.lower, false, data, ResourceManager);
        }

        #region IConnComponentDialogInterface Members

        public void SetLayout()
		{
            usrCtrlBracketUpper.SetLayout();
            usrCtrlBracketLower.SetLayout();
        }

		public void SetDialog()
		{
            SetDialogFlag = true;

            usrCtrlBracketUpper.SetDialog();
            usrCtrlBracketLower.SetDialog();

            SetDialogFlag = false;
        }

        public void SetData()
		{
            usrCtrlBracketUpper.SetData();
            usrCtrlBracketLower.SetData();
        }

		public void EnableControls(bool enable)
		{
            usrCtrlBracketUpper.EnableControls(enable);
            usrCtrlBracketLower.EnableControls(enable);
        }
		#endregion

        private void UsrCtrlBrackets_VisibleChanged(object sender, EventArgs e)
        {
            if (SetDialogFlag) return;
            m_bMgr.ManageBitmaps();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the lower editor before the upper one and wires VisibleChanged to the redraw
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlBrackets));
            this.usrCtrlBracketUpper = new REX.DSteelConnComponents.UsrCtrlBracket();
            this.usrCtrlBracketLower = new REX.DSteelConnComponents.UsrCtrlBracket();
            this.SuspendLayout();
            // 
            // usrCtrlBracketUpper
            // 
            resources.ApplyResources(this.usrCtrlBracketUpper, "usrCtrlBracketUpper");
            this.usrCtrlBracketUpper.Name = "usrCtrlBracketUpper";
            this.usrCtrlBracketUpper.ThisExtension = null;
            // 
            // usrCtrlBracketLower
            // 
            resources.ApplyResources(this.usrCtrlBracketLower, "usrCtrlBracketLower");
            this.usrCtrlBracketLower.Name = "usrCtrlBracketLower";
            this.usrCtrlBracketLower.ThisExtension = null;
            // 
            // UsrCtrlBrackets
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.usrCtrlBracketLower);
            this.Controls.Add(this.usrCtrlBracketUpper);
            this.Name = "UsrCtrlBrackets";
            this.VisibleChanged += new System.EventHandler(this.UsrCtrlBrackets_VisibleChanged);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
