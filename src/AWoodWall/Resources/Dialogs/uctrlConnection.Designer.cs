namespace REX.AWoodWall.Resources.Dialogs
{
    partial class uctrlConnection
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uctrlConnection));
            this.grpConnection = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtAnchorDiam = new REX.Controls.Forms.REXEditBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAnchorPerMl = new REX.Controls.Forms.REXEditBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAnchorStiffness = new REX.Controls.Forms.REXEditBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtSpacingRegular = new REX.Controls.Forms.REXEditBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSpacingIntermediate = new REX.Controls.Forms.REXEditBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDiameter = new REX.Controls.Forms.REXEditBox();
            this.radioStaples = new System.Windows.Forms.RadioButton();
            this.radioNails = new System.Windows.Forms.RadioButton();
            this.cboName = new System.Windows.Forms.ComboBox();
            this.grpConnection.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpConnection
            // 
            this.grpConnection.Controls.Add(this.groupBox2);
            this.grpConnection.Controls.Add(this.groupBox1);
            this.grpConnection.Controls.Add(this.label5);
            this.grpConnection.Controls.Add(this.txtDiameter);
            this.grpConnection.Controls.Add(this.radioStaples);
            this.grpConnection.Controls.Add(this.radioNails);
            this.grpConnection.Controls.Add(this.cboName);
            resources.ApplyResources(this.grpConnection, "grpConnection");
            this.grpConnection.Name = "grpConnection";
            this.grpConnection.TabStop = false;
            this.grpConnection.Tag = "Connection definition";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtAnchorDiam);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtAnchorPerMl);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtAnchorStiffness);
            this.groupBox2.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "Anchorage";
            // 
            // txtAnchorDiam
            // 
            this.txtAnchorDiam.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.txtAnchorDiam.CorrectValue = "";
            this.txtAnchorDiam.DataType = REX.Controls.Common.EControlType.Number;
            this.txtAnchorDiam.Epsilon = 0;
            this.txtAnchorDiam.InvalidCharacters = "";
            resources.ApplyResources(this.txtAnchorDiam, "txtAnchorDiam");
            this.txtAnchorDiam.Name = "txtAnchorDiam";
            this.txtAnchorDiam.OnDisableAction = REX.Controls.Common.EOnDisable.NoAction;
            this.txtAnchorDiam.RangeMax = 0;
            this.txtAnchorDiam.RangeMin = 0;
            this.txtAnchorDiam.RememberCorrect = false;
            this.txtAnchorDiam.RoundingFractional = REX.Controls.Common.EFractialRound.TwoDecimals;
            this.txtAnchorDiam.RoundingIncrement = 0.01;
            this.txtAnchorDiam.Separator = ",";
            this.txtAnchorDiam.Tag = "UC_StructureDim";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.label4.Tag = "Stiffness";
            // 
            // txtAnchorPerMl
            // 
            this.txtAnchorPerMl.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.txtAnchorPerMl.CorrectValue = "";
            this.txtAnchorPerMl.DataType = REX.Controls.Common.EControlType.Number;
            this.txtAnchorPerMl.Epsilon = 0;
            this.txtAnchorPerMl.InvalidCharacters = "";
            resources.ApplyResources(this.txtAnchorPerMl, "txtAnchorPerMl");
            this.txtAnchorPerMl.Name = "txtAnchorPerMl";
            this.txtAnchorPerMl.OnDisableAction = REX.Controls.Common.EOnDisable.NoAction;
            this.txtAnchorPerMl.RangeMax = 0;
            this.txtAnchorPerMl.RangeMin = 0;
            this.txtAnchorPerMl.RememberCorrect = false;
            this.txtAnchorPerMl.RoundingFractional = REX.Controls.Common.EFractialRound.TwoDecimals;
            this.txtAnchorPerMl.RoundingIncrement = 0.01;
            this.txtAnchorPerMl.Separator = ",";
            this.txtAnchorPerMl.Tag = "UC_Coefficient";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.Tag = "Per ml";
            // 
            // txtAnchorStiffness
            // 
            this.txtAnchorStiffness.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.txtAnchorStiffness.CorrectValue = "";
            this.txtAnchorStiffness.DataType = REX.Controls.Common.EControlType.Number;
            this.txtAnchorStiffness.Epsilon = 0;
            this.txtAnchorStiffness.InvalidCharacters = "";
            resources.ApplyResources(this.txtAnchorStiffness, "txtAnchorStiffness");
            this.txtAnchorStiffness.Name = "txtAnchorStiffness";
            this.txtAnchorStiffness.OnDisableAction = REX.Controls.Common.EOnDisable.NoAction;
            this.txtAnchorStiffness.RangeMax = 0;
            this.txtAnchorStiffness.RangeMin = 0;
            this.txtAnchorStiffness.RememberCorrect = false;
            this.txtAnchorStiffness.RoundingFractional = REX.Controls.Common.EFractialRound.TwoDecimals;
            this.txtAnchorStiffness.RoundingIncrement = 0.01;
            this.txtAnchorStiffness.Separator = ",";
            this.txtAnchorStiffness.Tag = "UC_ForceDistLen";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.Tag = "Stiffness";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtSpacingRegular);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtSpacingIntermediate);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "Spacing";
            // 
            // txtSpacingRegular
            // 
            this.txtSpacingRegular.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.txtSpacingRegular.CorrectValue = "";
            this.txtSpacingRegular.DataType = REX.Controls.Common.EControlType.Number;
            this.txtSpacingRegular.Epsilon = 0;
            this.txtSpacingRegular.InvalidCharacters = "";
            resources.ApplyResources(this.txtSpacingRegular, "txtSpacingRegular");
            this.txtSpacingRegular.Name = "txtSpacingRegular";
            this.txtSpacingRegular.OnDisableAction = REX.Controls.Common.EOnDisable.NoAction;
            this.txtSpacingRegular.RangeMax = 0;
            this.txtSpacingRegular.RangeMin = 0;
            this.txtSpacingRegular.RememberCorrect = false;
            this.txtSpacingRegular.RoundingFractional = REX.Controls.Common.EFractialRound.TwoDecimals;
            this.txtSpacingRegular.RoundingIncrement = 0.01;
            this.txtSpacingRegular.Separator = ",";
            this.txtSpacingRegular.Tag = "UC_StructureDim";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.label10.Tag = "Regular";
            // 
            // txtSpacingIntermediate
            // 
            this.txtSpacingIntermediate.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.txtSpacingIntermediate.CorrectValue = "";
            this.txtSpacingIntermediate.DataType = REX.Controls.Common.EControlType.Number;
            this.txtSpacingIntermediate.Epsilon = 0;
            this.txtSpacingIntermediate.InvalidCharacters = "";
            resources.ApplyResources(this.txtSpacingIntermediate, "txtSpacingIntermediate");
            this.txtSpacingIntermediate.Name = "txtSpacingIntermediate";
            this.txtSpacingIntermediate.OnDisableAction = REX.Controls.Common.EOnDisable.NoAction;
            this.txtSpacingIntermediate.RangeMax = 0;
            this.txtSpacingIntermediate.RangeMin = 0;
            this.txtSpacingIntermediate.RememberCorrect = false;
            this.txtSpacingIntermediate.RoundingFractional = REX.Controls.Common.EFractialRound.TwoDecimals;
            this.txtSpacingIntermediate.RoundingIncrement = 0.01;
            this.txtSpacingIntermediate.Separator = ",";
            this.txtSpacingIntermediate.Tag = "UC_StructureDim";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.Tag = "Intermediate";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.label5.Tag = "Diameter";
            // 
            // txtDiameter
            // 
            this.txtDiameter.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.txtDiameter.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.txtDiameter.CorrectValue = "";
            this.txtDiameter.DataType = REX.Controls.Common.EControlType.Number;
            resources.ApplyResources(this.txtDiameter, "txtDiameter");
            this.txtDiameter.Epsilon = 0;
            this.txtDiameter.InvalidCharacters = "";
            this.txtDiameter.Name = "txtDiameter";
            this.txtDiameter.OnDisableAction = REX.Controls.Common.EOnDisable.NoAction;
            this.txtDiameter.RangeMax = 0;
            this.txtDiameter.RangeMin = 0;
            this.txtDiameter.ReadOnly = true;
            this.txtDiameter.RememberCorrect = false;
            this.txtDiameter.RoundingFractional = REX.Controls.Common.EFractialRound.TwoDecimals;
            this.txtDiameter.RoundingIncrement = 0.01;
            this.txtDiameter.Separator = ",";
            this.txtDiameter.Tag = "UC_SectionDim";
            // 
            // radioStaples
            // 
            resources.ApplyResources(this.radioStaples, "radioStaples");
            this.radioStaples.Name = "radioStaples";
            this.radioStaples.TabStop = true;
            this.radioStaples.Tag = "Staples";
            this.radioStaples.UseVisualStyleBackColor = true;
            this.radioStaples.CheckedChanged += new System.EventHandler(this.radioStaples_CheckedChanged);
            // 
            // radioNails
            // 
            resources.ApplyResources(this.radioNails, "radioNails");
            this.radioNails.Name = "radioNails";
            this.radioNails.TabStop = true;
            this.radioNails.Tag = "Nails";
            this.radioNails.UseVisualStyleBackColor = true;
            this.radioNails.CheckedChanged += new System.EventHandler(this.radioNails_CheckedChanged);
            // 
            // cboName
            // 
            this.cboName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboName.FormattingEnabled = true;
            resources.ApplyResources(this.cboName, "cboName");
            this.cboName.Name = "cboName";
            this.cboName.SelectedIndexChanged += new System.EventHandler(this.cboName_SelectedIndexChanged);
            // 
            // uctrlConnection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpConnection);
            this.Name = "uctrlConnection";
            this.grpConnection.ResumeLayout(false);
            this.grpConnection.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpConnection;
        private System.Windows.Forms.Label label5;
        private REX.Controls.Forms.REXEditBox txtDiameter;
        private System.Windows.Forms.RadioButton radioStaples;
        private System.Windows.Forms.RadioButton radioNails;
        private System.Windows.Forms.ComboBox cboName;
        private System.Windows.Forms.Label label10;
        private REX.Controls.Forms.REXEditBox txtSpacingRegular;
        private System.Windows.Forms.Label label1;
        private REX.Controls.Forms.REXEditBox txtSpacingIntermediate;
        private System.Windows.Forms.Label label3;
        private REX.Controls.Forms.REXEditBox txtAnchorPerMl;
        private System.Windows.Forms.Label label2;
        private REX.Controls.Forms.REXEditBox txtAnchorStiffness;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private REX.Controls.Forms.REXEditBox txtAnchorDiam;
        private System.Windows.Forms.Label label4;
    }
}
