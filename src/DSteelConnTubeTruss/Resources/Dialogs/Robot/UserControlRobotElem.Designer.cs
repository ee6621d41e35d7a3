using System;

namespace REX.DSteelConnTubeTruss.Resources.Dialogs.Robot
{
    public class UserControlRobotElem : REX.Common.REXExtensionControl
    {
        private Data m_Data;

        private System.ComponentModel.IContainer components = null;

        // Controls
        private System.Windows.Forms.Label sectionLabel;
        private System.Windows.Forms.Label memberLabel;
        private System.Windows.Forms.Label materialLabel;
        public System.Windows.Forms.Button sectionButton;
        private System.Windows.Forms.Label memberNoLabel;
        private System.Windows.Forms.ComboBox materialCombo;
        /// <summary>
        /// Type of sctructural element
        /// </summary>
        public enum ElemType
        {
            COLUMN,
            BEAM
        }

        private ElemType m_elemType;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Ext">Reference to the extension</param>
        /// <param name="elemType">Element type</param>
        public UserControlRobotElem(REX.Common.REXExtension Ext, ElemType elemType) : base(Ext)
        {
            m_elemType = elemType;
            InitializeComponent();
        }

        public void SetLayout()
        {
#pragma warning disable CS0436 // Type conflicts with imported type
            REX.Common.Engine.Controls.REXTools.UpdateUnitName(ThisExtension, this);
#pragma warning restore CS0436 // Type conflicts with imported type
        }

        public void SetDialog()
        {
            Extension rExt = ThisExtension as Extension;
            m_Data = rExt.Data;
            if(rExt.RobotFactory.JointInfo != null) { int type = (int)rExt.RobotFactory.JointInfo.DefType; }
            
            materialCombo.Items.Clear();
            materialCombo.Items.AddRange(rExt.RobotFactory.AvailableMaterials);
        }

        public void SetData()
        {
            return;
        }

        private void sectionButton_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Cleaner
        /// </summary>
        /// <param name="disposing">True to release managed resources</param>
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
        /// This method is required for Windows Forms designer support - do not modify
        /// the contents of this method with the code editor!
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlRobotElem));
            this.sectionLabel = new System.Windows.Forms.Label();
            this.memberLabel = new System.Windows.Forms.Label();
            this.materialLabel = new System.Windows.Forms.Label();
            this.sectionButton = new System.Windows.Forms.Button();
            this.memberNoLabel = new System.Windows.Forms.Label();
            this.materialCombo = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // sectionLabel
            // 
            resources.ApplyResources(this.sectionLabel, "sectionLabel");
            this.sectionLabel.Name = "sectionLabel";
            // 
            // memberLabel
            // 
            resources.ApplyResources(this.memberLabel, "memberLabel");
            this.memberLabel.Name = "memberLabel";
            this.memberLabel.UseWaitCursor = true;
            // 
            // materialLabel
            // 
            resources.ApplyResources(this.materialLabel, "materialLabel");
            this.materialLabel.Name = "materialLabel";
            // 
            // sectionButton
            // 
            resources.ApplyResources(this.sectionButton, "sectionButton");
            this.sectionButton.Name = "sectionButton";
            this.sectionButton.UseVisualStyleBackColor = true;
            this.sectionButton.Click += new System.EventHandler(this.sectionButton_Click);
            // 
            // memberNoLabel
            // 
            this.memberNoLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.memberNoLabel, "memberNoLabel");
            this.memberNoLabel.Name = "memberNoLabel";
            // 
            // materialCombo
            // 
            this.materialCombo.FormattingEnabled = true;
            resources.ApplyResources(this.materialCombo, "materialCombo");
            this.materialCombo.Name = "materialCombo";
            // 
            // UserControlRobotElem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.materialCombo);
            this.Controls.Add(this.memberNoLabel);
            this.Controls.Add(this.sectionButton);
            this.Controls.Add(this.sectionLabel);
            this.Controls.Add(this.memberLabel);
            this.Controls.Add(this.materialLabel);
            this.Name = "UserControlRobotElem";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
