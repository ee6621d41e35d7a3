/*
 * Lets the user choose which data and result tables to include, and lets them start a calculation
 * from the same panel. Each checkbox's CheckedChanged handler copies its Checked value into a
 * matching public bool, which callers read. Two master boxes grey out the boxes in their group
 * without changing their flags. One button calls Extension.SetResults and the other calls
 * CurrentFloor.Calculate. Both then redraw the view through the shared _Extension, which the
 * constructor sets before any control exists.
 */
using System;
using System.Windows.Forms;
using REX.Common;


namespace REX.AWoodWall.Resources.Dialogs
{
	/// <summary>
	/// Panel that copies each checkbox into a public bool field, so callers read the report table
	/// choices from the fields rather than from the controls.
	/// </summary>
	internal class uctrlEsopTables : REXExtensionControl
	{
		#region Member Variables
		/// <summary>
		/// Set once by the constructor and used only by the two button handlers, which reach
		/// SetResults, View and CurrentFloor through it.
		/// </summary>
		Extension _Extension;

        /// <summary>
        /// InitializeComponent never assigns this, so the check in Dispose finds it null and skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpData;
        private System.Windows.Forms.GroupBox grpResult;
        private System.Windows.Forms.CheckBox chkStud;
        private System.Windows.Forms.CheckBox chkGeom;
        private System.Windows.Forms.CheckBox chkConnection;
        private System.Windows.Forms.CheckBox chkPanel;
        private System.Windows.Forms.CheckBox chkOpening;
        private System.Windows.Forms.CheckBox chkLoad;
        private System.Windows.Forms.CheckBox chkResGlobal;
        private System.Windows.Forms.CheckBox chkWallPanels;
        private System.Windows.Forms.CheckBox chkResWall;
        private System.Windows.Forms.CheckBox chkResWallAss;
        private System.Windows.Forms.CheckBox chkFrontage;
        private System.Windows.Forms.CheckBox chkData;
        private System.Windows.Forms.CheckBox chkResults;
        private System.Windows.Forms.CheckBox chkFrontageCoeff;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox chkInternalForces;
        private System.Windows.Forms.CheckBox chkReactions;
        private System.Windows.Forms.Button button2;

        /// <summary>
        /// All flags start true to match the designer, which sets every box to Checked. The
        /// CheckedChanged handlers only run on a change, so a default that differed would stay out
        /// of sync until the user clicked that box.
        /// </summary>
        public bool Data = true;
        public bool Res = true;
        /// <summary>
        /// These six follow the grpData boxes, and some names differ: chkGeom writes DataGeom,
        /// chkConnection writes DataConn and chkOpening writes DataOpen.
        /// </summary>
        public bool DataGeom = true;
        public bool DataStud = true;
        public bool DataPanel = true;
        public bool DataConn = true;
        public bool DataOpen = true;
        public bool DataLoad = true;

        /// <summary>
        /// These eight follow the grpResult boxes. chkFrontage writes ResFrontage, chkWallPanels
        /// writes ResWallPanels and chkReactions writes ResWallReactions.
        /// </summary>
        public bool ResGlobal = true;
        public bool ResFrontage = true;
        public bool ResWallAss = true;
        public bool ResWall = true;
        public bool ResWallPanels = true;
        public bool ResFrontageCoeff = true;
        public bool ResInternalForces = true;
        public bool ResWallReactions = true;

		#endregion

		#region Construction
		/// <summary>
		/// The cast throws InvalidCastException unless ext is an Extension.
		/// </summary>
		public uctrlEsopTables( REXExtension ext )
            : base(ext)
        {
			_Extension      = (Extension)ext;            
			// The designer sets Checked = true before it attaches each handler, so no
			// CheckedChanged handler runs during construction. The field initializers alone keep
			// the flags in step with the boxes.
			InitializeComponent();			
		}
		#endregion

		#region Member Methods
        /// <summary>
        /// The "Calculate" button calls SetResults with an empty message, then redraws the view so
        /// it shows the new state.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string message = "";

            // The call below runs on the UI thread, so the wait cursor stays up until it returns
            // and the redraw finishes.
            this.Cursor = Cursors.WaitCursor;

            // SetResults receives the empty string by value, so nothing it does with the message
            // reaches this method.
            _Extension.SetResults(message);

            // Redrawing after SetResults means the view shows whatever state SetResults left in
            // the extension.
            _Extension.View.Draw();

            this.Cursor = Cursors.Default;
        }
		
		/// <summary>
		/// Only Enabled changes here. The Data* flags keep their last values, so a child flag can
		/// still be true while Data is false. Readers must check Data as well.
		/// </summary>
		private void EnableData( bool _Enabled )
		{
            // Only these six boxes are touched; chkData stays enabled so the user can turn the
            // group back on.
            chkGeom.Enabled = _Enabled;
            chkStud.Enabled = _Enabled;
			chkPanel.Enabled	= _Enabled;
			chkConnection.Enabled	= _Enabled;
            chkOpening.Enabled = _Enabled;
			chkLoad.Enabled	= _Enabled;
		}


        /// <summary>
        /// As with EnableData, the Res* flags keep their values. Res decides whether they apply.
        /// </summary>
        private void EnableResults(bool _Enabled)
        {

            chkResGlobal.Enabled = _Enabled;
            chkFrontage.Enabled = _Enabled;
            chkResWallAss.Enabled = _Enabled;
            chkResWall.Enabled = _Enabled;
            chkWallPanels.Enabled = _Enabled;
            chkFrontageCoeff.Enabled = _Enabled;
            chkInternalForces.Enabled = _Enabled;
            chkReactions.Enabled = _Enabled;
        }

		#endregion

        /// <summary>
        /// The master box greys out its six children but does not uncheck them. Ticking it again
        /// restores the earlier choices.
        /// </summary>
        private void chkData_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is written first and then passed in, so the enabled state always matches
            // the master box's new value.
            this.Data = chkData.Checked;
            EnableData(this.Data);
        }

        private void chkResults_CheckedChanged(object sender, EventArgs e)
        {
            // This works like chkData_CheckedChanged. Unticking greys out the eight result boxes,
            // but each Res* flag keeps its value, so ResGlobal can stay true while Res is false.
            this.Res = chkResults.Checked;
            EnableResults(this.Res);
        }

        /// <summary>
        /// Each single-box handler below mirrors one box into one field and ignores its master
        /// flag, so a reader must combine the two.
        /// </summary>
        private void chkGeom_CheckedChanged(object sender, EventArgs e)
        {
            this.DataGeom = chkGeom.Checked;            
        }

        private void chkStud_CheckedChanged(object sender, EventArgs e)
        {
            this.DataStud = chkStud.Checked;            
        }

        private void chkPanel_CheckedChanged(object sender, EventArgs e)
        {
            this.DataPanel = chkPanel.Checked;            
        }

        private void chkConnection_CheckedChanged(object sender, EventArgs e)
        {
            this.DataConn = chkConnection.Checked;            
        }

        private void chkOpening_CheckedChanged(object sender, EventArgs e)
        {
            this.DataOpen = chkOpening.Checked;            
        }

        private void chkLoad_CheckedChanged(object sender, EventArgs e)
        {
            this.DataLoad = chkLoad.Checked;            
        }

        private void chkResGlobal_CheckedChanged(object sender, EventArgs e)
        {
            this.ResGlobal = chkResGlobal.Checked;            
        }

        private void chkFrontage_CheckedChanged(object sender, EventArgs e)
        {
            this.ResFrontage = chkFrontage.Checked;            
        }

        private void chkResWallAss_CheckedChanged(object sender, EventArgs e)
        {
            this.ResWallAss = chkResWallAss.Checked;            
        }

        private void chkResWall_CheckedChanged(object sender, EventArgs e)
        {
            this.ResWall = chkResWall.Checked;            
        }

        private void chkWallPanels_CheckedChanged(object sender, EventArgs e)
        {
            this.ResWallPanels = chkWallPanels.Checked;            
        }

        private void chkFrontageCoeff_CheckedChanged(object sender, EventArgs e)
        {
            this.ResFrontageCoeff = chkFrontageCoeff.Checked;            
        }

        private void chkInternalForces_CheckedChanged(object sender, EventArgs e)
        {
            this.ResInternalForces = chkInternalForces.Checked;            
        }

        private void chkReactions_CheckedChanged(object sender, EventArgs e)
        {
            this.ResWallReactions = chkReactions.Checked;            
        }

        /// <summary>
        /// The "Only Calculations" button runs the current floor's Calculate and nothing else. It
        /// does not call SetResults, which the other button does.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string message = "";

            this.Cursor = Cursors.WaitCursor;

            // Calculate takes message by ref and may write into it, but this handler reads nothing
            // back after the call.
            _Extension.CurrentFloor.Calculate(ref message);

            // The view is redrawn so it shows what Calculate changed on the current floor.
            _Extension.View.Draw();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The child controls sit in the Controls collections, so base.Dispose releases them.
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
        /// ApplyResources reads each control's text, size and position from the resource file under
        /// the key given, such as "grpData" or "$this". Tag holds a caption string. SuspendLayout
        /// and ResumeLayout batch the layout work so it runs once after all the controls are added.
        /// Each box is checked before its handler is attached.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uctrlEsopTables));
            this.grpData = new System.Windows.Forms.GroupBox();
            this.chkData = new System.Windows.Forms.CheckBox();
            this.chkLoad = new System.Windows.Forms.CheckBox();
            this.chkOpening = new System.Windows.Forms.CheckBox();
            this.chkConnection = new System.Windows.Forms.CheckBox();
            this.chkPanel = new System.Windows.Forms.CheckBox();
            this.chkStud = new System.Windows.Forms.CheckBox();
            this.chkGeom = new System.Windows.Forms.CheckBox();
            this.grpResult = new System.Windows.Forms.GroupBox();
            this.chkReactions = new System.Windows.Forms.CheckBox();
            this.chkInternalForces = new System.Windows.Forms.CheckBox();
            this.chkFrontageCoeff = new System.Windows.Forms.CheckBox();
            this.chkResults = new System.Windows.Forms.CheckBox();
            this.chkWallPanels = new System.Windows.Forms.CheckBox();
            this.chkResWall = new System.Windows.Forms.CheckBox();
            this.chkResWallAss = new System.Windows.Forms.CheckBox();
            this.chkFrontage = new System.Windows.Forms.CheckBox();
            this.chkResGlobal = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.grpData.SuspendLayout();
            this.grpResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpData
            // 
            this.grpData.Controls.Add(this.chkData);
            this.grpData.Controls.Add(this.chkLoad);
            this.grpData.Controls.Add(this.chkOpening);
            this.grpData.Controls.Add(this.chkConnection);
            this.grpData.Controls.Add(this.chkPanel);
            this.grpData.Controls.Add(this.chkStud);
            this.grpData.Controls.Add(this.chkGeom);
            resources.ApplyResources(this.grpData, "grpData");
            this.grpData.Name = "grpData";
            this.grpData.TabStop = false;
            // 
            // chkData
            // 
            resources.ApplyResources(this.chkData, "chkData");
            this.chkData.Checked = true;
            this.chkData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkData.Name = "chkData";
            this.chkData.Tag = "Data";
            this.chkData.UseVisualStyleBackColor = true;
            this.chkData.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkLoad
            // 
            resources.ApplyResources(this.chkLoad, "chkLoad");
            this.chkLoad.Checked = true;
            this.chkLoad.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLoad.Name = "chkLoad";
            this.chkLoad.Tag = "Loads";
            this.chkLoad.UseVisualStyleBackColor = true;
            this.chkLoad.CheckedChanged += new System.EventHandler(this.chkLoad_CheckedChanged);
            // 
            // chkOpening
            // 
            resources.ApplyResources(this.chkOpening, "chkOpening");
            this.chkOpening.Checked = true;
            this.chkOpening.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOpening.Name = "chkOpening";
            this.chkOpening.Tag = "Openings";
            this.chkOpening.UseVisualStyleBackColor = true;
            this.chkOpening.CheckedChanged += new System.EventHandler(this.chkOpening_CheckedChanged);
            // 
            // chkConnection
            // 
            resources.ApplyResources(this.chkConnection, "chkConnection");
            this.chkConnection.Checked = true;
            this.chkConnection.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkConnection.Name = "chkConnection";
            this.chkConnection.Tag = "Connections setting";
            this.chkConnection.UseVisualStyleBackColor = true;
            this.chkConnection.CheckedChanged += new System.EventHandler(this.chkConnection_CheckedChanged);
            // 
            // chkPanel
            // 
            resources.ApplyResources(this.chkPanel, "chkPanel");
            this.chkPanel.Checked = true;
            this.chkPanel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPanel.Name = "chkPanel";
            this.chkPanel.Tag = "Panels setting";
            this.chkPanel.UseVisualStyleBackColor = true;
            this.chkPanel.CheckedChanged += new System.EventHandler(this.chkPanel_CheckedChanged);
            // 
            // chkStud
            // 
            resources.ApplyResources(this.chkStud, "chkStud");
            this.chkStud.Checked = true;
            this.chkStud.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkStud.Name = "chkStud";
            this.chkStud.Tag = "Studs settings";
            this.chkStud.UseVisualStyleBackColor = true;
            this.chkStud.CheckedChanged += new System.EventHandler(this.chkStud_CheckedChanged);
            // 
            // chkGeom
            // 
            resources.ApplyResources(this.chkGeom, "chkGeom");
            this.chkGeom.Checked = true;
            this.chkGeom.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGeom.Name = "chkGeom";
            this.chkGeom.Tag = "Wall assemblies geometry";
            this.chkGeom.UseVisualStyleBackColor = true;
            this.chkGeom.CheckedChanged += new System.EventHandler(this.chkGeom_CheckedChanged);
            // 
            // grpResult
            // 
            this.grpResult.Controls.Add(this.chkReactions);
            this.grpResult.Controls.Add(this.chkInternalForces);
            this.grpResult.Controls.Add(this.chkFrontageCoeff);
            this.grpResult.Controls.Add(this.chkResults);
            this.grpResult.Controls.Add(this.chkWallPanels);
            this.grpResult.Controls.Add(this.chkResWall);
            this.grpResult.Controls.Add(this.chkResWallAss);
            this.grpResult.Controls.Add(this.chkFrontage);
            this.grpResult.Controls.Add(this.chkResGlobal);
            resources.ApplyResources(this.grpResult, "grpResult");
            this.grpResult.Name = "grpResult";
            this.grpResult.TabStop = false;
            // 
            // chkReactions
            // 
            resources.ApplyResources(this.chkReactions, "chkReactions");
            this.chkReactions.Checked = true;
            this.chkReactions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkReactions.Name = "chkReactions";
            this.chkReactions.Tag = "Reactions in walls";
            this.chkReactions.UseVisualStyleBackColor = true;
            this.chkReactions.CheckedChanged += new System.EventHandler(this.chkReactions_CheckedChanged);
            // 
            // chkInternalForces
            // 
            resources.ApplyResources(this.chkInternalForces, "chkInternalForces");
            this.chkInternalForces.Checked = true;
            this.chkInternalForces.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInternalForces.Name = "chkInternalForces";
            this.chkInternalForces.Tag = "Internal forces";
            this.chkInternalForces.UseVisualStyleBackColor = true;
            this.chkInternalForces.CheckedChanged += new System.EventHandler(this.chkInternalForces_CheckedChanged);
            // 
            // chkFrontageCoeff
            // 
            resources.ApplyResources(this.chkFrontageCoeff, "chkFrontageCoeff");
            this.chkFrontageCoeff.Checked = true;
            this.chkFrontageCoeff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFrontageCoeff.Name = "chkFrontageCoeff";
            this.chkFrontageCoeff.Tag = "Frontage Coeffs";
            this.chkFrontageCoeff.UseVisualStyleBackColor = true;
            this.chkFrontageCoeff.CheckedChanged += new System.EventHandler(this.chkFrontageCoeff_CheckedChanged);
            // 
            // chkResults
            // 
            resources.ApplyResources(this.chkResults, "chkResults");
            this.chkResults.Checked = true;
            this.chkResults.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkResults.Name = "chkResults";
            this.chkResults.Tag = "Results";
            this.chkResults.UseVisualStyleBackColor = true;
            this.chkResults.CheckedChanged += new System.EventHandler(this.chkResults_CheckedChanged);
            // 
            // chkWallPanels
            // 
            resources.ApplyResources(this.chkWallPanels, "chkWallPanels");
            this.chkWallPanels.Checked = true;
            this.chkWallPanels.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWallPanels.Name = "chkWallPanels";
            this.chkWallPanels.Tag = "Wall panels";
            this.chkWallPanels.UseVisualStyleBackColor = true;
            this.chkWallPanels.CheckedChanged += new System.EventHandler(this.chkWallPanels_CheckedChanged);
            // 
            // chkResWall
            // 
            resources.ApplyResources(this.chkResWall, "chkResWall");
            this.chkResWall.Checked = true;
            this.chkResWall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkResWall.Name = "chkResWall";
            this.chkResWall.Tag = "Walls";
            this.chkResWall.UseVisualStyleBackColor = true;
            this.chkResWall.CheckedChanged += new System.EventHandler(this.chkResWall_CheckedChanged);
            // 
            // chkResWallAss
            // 
            resources.ApplyResources(this.chkResWallAss, "chkResWallAss");
            this.chkResWallAss.Checked = true;
            this.chkResWallAss.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkResWallAss.Name = "chkResWallAss";
            this.chkResWallAss.Tag = "Wall assembly";
            this.chkResWallAss.UseVisualStyleBackColor = true;
            this.chkResWallAss.CheckedChanged += new System.EventHandler(this.chkResWallAss_CheckedChanged);
            // 
            // chkFrontage
            // 
            resources.ApplyResources(this.chkFrontage, "chkFrontage");
            this.chkFrontage.Checked = true;
            this.chkFrontage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFrontage.Name = "chkFrontage";
            this.chkFrontage.Tag = "Frontage";
            this.chkFrontage.UseVisualStyleBackColor = true;
            this.chkFrontage.CheckedChanged += new System.EventHandler(this.chkFrontage_CheckedChanged);
            // 
            // chkResGlobal
            // 
            resources.ApplyResources(this.chkResGlobal, "chkResGlobal");
            this.chkResGlobal.Checked = true;
            this.chkResGlobal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkResGlobal.Name = "chkResGlobal";
            this.chkResGlobal.Tag = "Global";
            this.chkResGlobal.UseVisualStyleBackColor = true;
            this.chkResGlobal.CheckedChanged += new System.EventHandler(this.chkResGlobal_CheckedChanged);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.Tag = "Calculate";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.Tag = "Only Calculations";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // uctrlEsopTables
            // 
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.grpResult);
            this.Controls.Add(this.grpData);
            this.Name = "uctrlEsopTables";
            resources.ApplyResources(this, "$this");
            this.grpData.ResumeLayout(false);
            this.grpData.PerformLayout();
            this.grpResult.ResumeLayout(false);
            this.grpResult.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
	}
}
