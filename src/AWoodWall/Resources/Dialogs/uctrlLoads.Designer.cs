namespace REX.AWoodWall.Resources.Dialogs
{
    internal partial class uctrlLoads
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uctrlLoads));
            this.txtUnitStructureDim = new REX.Controls.Forms.REXEditBox();
            this.txtUnitForceDistLen = new REX.Controls.Forms.REXEditBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.concentratedLoad = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.uniformLoad = new System.Windows.Forms.DataGridView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.horizontalWind = new System.Windows.Forms.DataGridView();
            this.horizontalWindFrontage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.txtUnitForce = new REX.Controls.Forms.REXEditBox();
            this.txtUnitForceDistSurf = new REX.Controls.Forms.REXEditBox();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.concentratedLoadWalls = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.concentratedLoadType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.concentratedLoadCombination = new System.Windows.Forms.DataGridViewButtonColumn();
            this.uniformLoadIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uniformLoadWalls = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.uniformLoadType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.uniformLoadCombinations = new System.Windows.Forms.DataGridViewButtonColumn();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.concentratedLoad)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uniformLoad)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalWind)).BeginInit();
            this.SuspendLayout();
            // 
            // txtUnitStructureDim
            // 
            this.txtUnitStructureDim.BackColor = System.Drawing.SystemColors.Window;
            this.txtUnitStructureDim.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.txtUnitStructureDim.CorrectValue = "";
            this.txtUnitStructureDim.DataType = default(REX.Controls.Common.EControlType);
            this.txtUnitStructureDim.Epsilon = 0D;
            this.txtUnitStructureDim.InvalidCharacters = "";
            resources.ApplyResources(this.txtUnitStructureDim, "txtUnitStructureDim");
            this.txtUnitStructureDim.Name = "txtUnitStructureDim";
            this.txtUnitStructureDim.OnDisableAction = default(REX.Controls.Common.EOnDisable);
            this.txtUnitStructureDim.RangeMax = 0D;
            this.txtUnitStructureDim.RangeMin = 0D;
            this.txtUnitStructureDim.RememberCorrect = false;
            this.txtUnitStructureDim.RoundingFractional = default(REX.Controls.Common.EFractialRound);
            this.txtUnitStructureDim.RoundingIncrement = 0.01D;
            this.txtUnitStructureDim.Separator = ",";
            this.txtUnitStructureDim.Tag = "UC_StructureDim";
            // 
            // txtUnitForceDistLen
            // 
            this.txtUnitForceDistLen.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.txtUnitForceDistLen.CorrectValue = "";
            this.txtUnitForceDistLen.DataType = default(REX.Controls.Common.EControlType);
            this.txtUnitForceDistLen.Epsilon = 0D;
            this.txtUnitForceDistLen.InvalidCharacters = "";
            resources.ApplyResources(this.txtUnitForceDistLen, "txtUnitForceDistLen");
            this.txtUnitForceDistLen.Name = "txtUnitForceDistLen";
            this.txtUnitForceDistLen.OnDisableAction = default(REX.Controls.Common.EOnDisable);
            this.txtUnitForceDistLen.RangeMax = 0D;
            this.txtUnitForceDistLen.RangeMin = 0D;
            this.txtUnitForceDistLen.RememberCorrect = false;
            this.txtUnitForceDistLen.RoundingFractional = default(REX.Controls.Common.EFractialRound);
            this.txtUnitForceDistLen.RoundingIncrement = 0.01D;
            this.txtUnitForceDistLen.Separator = ",";
            this.txtUnitForceDistLen.Tag = "UC_ForceDistLen";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tabControl1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "Loads";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.concentratedLoad);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // concentratedLoad
            // 
            this.concentratedLoad.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.concentratedLoad.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.concentratedLoadWalls,
            this.concentratedLoadType,
            this.concentratedLoadCombination});
            resources.ApplyResources(this.concentratedLoad, "concentratedLoad");
            this.concentratedLoad.Name = "concentratedLoad";
            this.concentratedLoad.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.concentratedLoad_CellBeginEdit);
            this.concentratedLoad.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.concentratedLoad_RowsAdded);
            this.concentratedLoad.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.concentratedLoad_CellEndEdit);
            this.concentratedLoad.VisibleChanged += new System.EventHandler(this.concentratedLoad_VisibleChanged);
            this.concentratedLoad.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.concentratedLoad_CellEnter);
            this.concentratedLoad.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.concentratedLoad_RowsRemoved);
            this.concentratedLoad.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.concentratedLoad_CellContentClick);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.uniformLoad);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // uniformLoad
            // 
            this.uniformLoad.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uniformLoad.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uniformLoadIndex,
            this.dataGridViewTextBoxColumn2,
            this.uniformLoadWalls,
            this.uniformLoadType,
            this.uniformLoadCombinations});
            resources.ApplyResources(this.uniformLoad, "uniformLoad");
            this.uniformLoad.Name = "uniformLoad";
            this.uniformLoad.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.uniformLoad_CellBeginEdit);
            this.uniformLoad.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.uniformLoad_RowsAdded);
            this.uniformLoad.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.uniformLoad_CellEndEdit);
            this.uniformLoad.VisibleChanged += new System.EventHandler(this.uniformLoad_VisibleChanged);
            this.uniformLoad.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.uniformLoad_CellEnter);
            this.uniformLoad.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.uniformLoad_RowsRemoved);
            this.uniformLoad.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.uniformLoad_CellContentClick);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.horizontalWind);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // horizontalWind
            // 
            this.horizontalWind.AllowUserToAddRows = false;
            this.horizontalWind.AllowUserToDeleteRows = false;
            this.horizontalWind.AllowUserToResizeRows = false;
            this.horizontalWind.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.horizontalWind.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.horizontalWindFrontage,
            this.Column5,
            this.Column6,
            this.dataGridViewTextBoxColumn12,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column4,
            this.Column11});
            resources.ApplyResources(this.horizontalWind, "horizontalWind");
            this.horizontalWind.Name = "horizontalWind";
            this.horizontalWind.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.horizontalWind_CellBeginEdit);
            this.horizontalWind.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.horizontalWind_RowEnter);
            this.horizontalWind.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.horizontalWind_CellEndEdit);
            this.horizontalWind.VisibleChanged += new System.EventHandler(this.horizontalWind_VisibleChanged);
            this.horizontalWind.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.horizontalWind_CellEnter);
            this.horizontalWind.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.horizontalWind_CellContentClick);
            // 
            // horizontalWindFrontage
            // 
            resources.ApplyResources(this.horizontalWindFrontage, "horizontalWindFrontage");
            this.horizontalWindFrontage.Name = "horizontalWindFrontage";
            this.horizontalWindFrontage.ReadOnly = true;
            this.horizontalWindFrontage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column5
            // 
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            resources.ApplyResources(this.Column6, "Column6");
            this.Column6.Name = "Column6";
            // 
            // dataGridViewTextBoxColumn12
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn12, "dataGridViewTextBoxColumn12");
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            // 
            // Column7
            // 
            resources.ApplyResources(this.Column7, "Column7");
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            resources.ApplyResources(this.Column8, "Column8");
            this.Column8.Name = "Column8";
            // 
            // Column9
            // 
            resources.ApplyResources(this.Column9, "Column9");
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // Column10
            // 
            resources.ApplyResources(this.Column10, "Column10");
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            // 
            // Column4
            // 
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column11
            // 
            resources.ApplyResources(this.Column11, "Column11");
            this.Column11.Name = "Column11";
            this.Column11.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column11.Text = "+";
            this.Column11.UseColumnTextForButtonValue = true;
            // 
            // txtUnitForce
            // 
            this.txtUnitForce.BackColor = System.Drawing.SystemColors.Window;
            this.txtUnitForce.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.txtUnitForce.CorrectValue = "";
            this.txtUnitForce.DataType = default(REX.Controls.Common.EControlType);
            this.txtUnitForce.Epsilon = 0D;
            this.txtUnitForce.InvalidCharacters = "";
            resources.ApplyResources(this.txtUnitForce, "txtUnitForce");
            this.txtUnitForce.Name = "txtUnitForce";
            this.txtUnitForce.OnDisableAction = default(REX.Controls.Common.EOnDisable);
            this.txtUnitForce.RangeMax = 0D;
            this.txtUnitForce.RangeMin = 0D;
            this.txtUnitForce.RememberCorrect = false;
            this.txtUnitForce.RoundingFractional = default(REX.Controls.Common.EFractialRound);
            this.txtUnitForce.RoundingIncrement = 0.01D;
            this.txtUnitForce.Separator = ",";
            this.txtUnitForce.Tag = "UC_Force";
            // 
            // txtUnitForceDistSurf
            // 
            this.txtUnitForceDistSurf.BackColor = System.Drawing.SystemColors.Window;
            this.txtUnitForceDistSurf.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.txtUnitForceDistSurf.CorrectValue = "";
            this.txtUnitForceDistSurf.DataType = default(REX.Controls.Common.EControlType);
            this.txtUnitForceDistSurf.Epsilon = 0D;
            this.txtUnitForceDistSurf.InvalidCharacters = "";
            resources.ApplyResources(this.txtUnitForceDistSurf, "txtUnitForceDistSurf");
            this.txtUnitForceDistSurf.Name = "txtUnitForceDistSurf";
            this.txtUnitForceDistSurf.OnDisableAction = default(REX.Controls.Common.EOnDisable);
            this.txtUnitForceDistSurf.RangeMax = 0D;
            this.txtUnitForceDistSurf.RangeMin = 0D;
            this.txtUnitForceDistSurf.RememberCorrect = false;
            this.txtUnitForceDistSurf.RoundingFractional = default(REX.Controls.Common.EFractialRound);
            this.txtUnitForceDistSurf.RoundingIncrement = 0.01D;
            this.txtUnitForceDistSurf.Separator = ",";
            this.txtUnitForceDistSurf.Tag = "UC_ForceDistSurf";
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            // 
            // concentratedLoadWalls
            // 
            resources.ApplyResources(this.concentratedLoadWalls, "concentratedLoadWalls");
            this.concentratedLoadWalls.Name = "concentratedLoadWalls";
            this.concentratedLoadWalls.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.concentratedLoadWalls.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // concentratedLoadType
            // 
            resources.ApplyResources(this.concentratedLoadType, "concentratedLoadType");
            this.concentratedLoadType.Name = "concentratedLoadType";
            this.concentratedLoadType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.concentratedLoadType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // concentratedLoadCombination
            // 
            resources.ApplyResources(this.concentratedLoadCombination, "concentratedLoadCombination");
            this.concentratedLoadCombination.Name = "concentratedLoadCombination";
            this.concentratedLoadCombination.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.concentratedLoadCombination.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.concentratedLoadCombination.Text = "+";
            this.concentratedLoadCombination.UseColumnTextForButtonValue = true;
            // 
            // uniformLoadIndex
            // 
            resources.ApplyResources(this.uniformLoadIndex, "uniformLoadIndex");
            this.uniformLoadIndex.Name = "uniformLoadIndex";
            this.uniformLoadIndex.ReadOnly = true;
            this.uniformLoadIndex.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // uniformLoadWalls
            // 
            resources.ApplyResources(this.uniformLoadWalls, "uniformLoadWalls");
            this.uniformLoadWalls.Name = "uniformLoadWalls";
            this.uniformLoadWalls.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.uniformLoadWalls.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // uniformLoadType
            // 
            resources.ApplyResources(this.uniformLoadType, "uniformLoadType");
            this.uniformLoadType.Name = "uniformLoadType";
            this.uniformLoadType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.uniformLoadType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // uniformLoadCombinations
            // 
            resources.ApplyResources(this.uniformLoadCombinations, "uniformLoadCombinations");
            this.uniformLoadCombinations.Name = "uniformLoadCombinations";
            this.uniformLoadCombinations.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.uniformLoadCombinations.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.uniformLoadCombinations.Text = "+";
            this.uniformLoadCombinations.UseColumnTextForButtonValue = true;
            // 
            // uctrlLoads
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtUnitForceDistLen);
            this.Controls.Add(this.txtUnitStructureDim);
            this.Controls.Add(this.txtUnitForce);
            this.Controls.Add(this.txtUnitForceDistSurf);
            this.Name = "uctrlLoads";
            this.groupBox1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.concentratedLoad)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uniformLoad)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.horizontalWind)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private REX.Controls.Forms.REXEditBox txtUnitStructureDim;
        private REX.Controls.Forms.REXEditBox txtUnitForceDistLen;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView concentratedLoad;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView uniformLoad;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGridView horizontalWind;
        private REX.Controls.Forms.REXEditBox txtUnitForce;
        private System.Windows.Forms.DataGridViewTextBoxColumn horizontalWindFrontage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewButtonColumn Column11;
        private REX.Controls.Forms.REXEditBox txtUnitForceDistSurf;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewComboBoxColumn concentratedLoadWalls;
        private System.Windows.Forms.DataGridViewComboBoxColumn concentratedLoadType;
        private System.Windows.Forms.DataGridViewButtonColumn concentratedLoadCombination;
        private System.Windows.Forms.DataGridViewTextBoxColumn uniformLoadIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewComboBoxColumn uniformLoadWalls;
        private System.Windows.Forms.DataGridViewComboBoxColumn uniformLoadType;
        private System.Windows.Forms.DataGridViewButtonColumn uniformLoadCombinations;
    }
}
