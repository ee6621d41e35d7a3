using System.Windows.Forms;

namespace REX.DSteelConnTubeTruss.Resources.Dialogs
{
    public class UsrCtrlWelds : REX.Common.REXExtensionControl
    {
        private Data m_Data;
        private REX.Common.REXDFM m_dfm;

        private System.ComponentModel.IContainer components = null;

        private REX.Controls.Forms.REXPictureBox pictureBox;

        private GroupBox WeldsGroupBox;
        private REX.Controls.Forms.REXEditBox a3EditBox;
        private Label label3;
        private REX.Controls.Forms.REXEditBox a2EditBox;
        private Label label2;
        private Label DiagonalLeftLabel;
        private REX.Controls.Forms.REXEditBox a1EditBox;
        private REX.Common.Engine.Controls.REXIndexLabel a1IndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel a3IndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel a2IndexLabel;



        /// <summary>
        /// Konstruktor objektu
        /// </summary>
        /// <param name="Ext">Reference to the extension</param>
        public UsrCtrlWelds(REX.Common.REXExtension Ext) : base(Ext)
        {
            InitializeComponent();
        }

        public void SetLayout()
        {
        }

        public void SetDialog()
        {
        }

        public void SetData()
        {
        }

        /// <summary>
        /// The clean up
        /// </summary>
        /// <param name="disposing"></param>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlWelds));
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.WeldsGroupBox = new GroupBox();
            this.a3IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.a2IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.a1IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.a3EditBox = new REX.Controls.Forms.REXEditBox();
            this.label3 = new Label();
            this.a2EditBox = new REX.Controls.Forms.REXEditBox();
            this.label2 = new Label();
            this.DiagonalLeftLabel = new Label();
            this.a1EditBox = new REX.Controls.Forms.REXEditBox();

            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.WeldsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            this.pictureBox.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // WeldsGroupBox
            // 
            this.WeldsGroupBox.Controls.Add(this.a3IndexLabel);
            this.WeldsGroupBox.Controls.Add(this.a2IndexLabel);
            this.WeldsGroupBox.Controls.Add(this.a1IndexLabel);
            this.WeldsGroupBox.Controls.Add(this.a3EditBox);
            this.WeldsGroupBox.Controls.Add(this.label3);
            this.WeldsGroupBox.Controls.Add(this.a2EditBox);
            this.WeldsGroupBox.Controls.Add(this.label2);
            this.WeldsGroupBox.Controls.Add(this.DiagonalLeftLabel);
            this.WeldsGroupBox.Controls.Add(this.a1EditBox);
            resources.ApplyResources(this.WeldsGroupBox, "WeldsGroupBox");
            this.WeldsGroupBox.Name = "WeldsGroupBox";
            this.WeldsGroupBox.TabStop = false;
            // 
            // a3IndexLabel
            // 
            this.a3IndexLabel.IndexCoeff = 0.9d;
            this.a3IndexLabel.LeftAlign = false;
            resources.ApplyResources(this.a3IndexLabel, "a3IndexLabel");
            this.a3IndexLabel.Name = "a3IndexLabel";
            // 
            // a2IndexLabel
            // 
            this.a2IndexLabel.IndexCoeff = 0.9d;
            this.a2IndexLabel.LeftAlign = false;
            resources.ApplyResources(this.a2IndexLabel, "a2IndexLabel");
            this.a2IndexLabel.Name = "a2IndexLabel";
            // 
            // a1IndexLabel
            // 
            this.a1IndexLabel.IndexCoeff = 0.9d;
            this.a1IndexLabel.LeftAlign = false;
            resources.ApplyResources(this.a1IndexLabel, "a1IndexLabel");
            this.a1IndexLabel.Name = "a1IndexLabel";
            // 
            // a3EditBox
            // 
            this.a3EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.a3EditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.a3EditBox.Complex = false;
            this.a3EditBox.ComplexSpaceSeparator = false;
            this.a3EditBox.ComplexUnitOnEnd = false;
            this.a3EditBox.CorrectValue = "";
            this.a3EditBox.DataType = REX.Controls.Common.EControlType.NumReal;
            this.a3EditBox.Epsilon = (double)0;
            this.a3EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.a3EditBox, "a3EditBox");
            this.a3EditBox.MaxTokens = 0;
            this.a3EditBox.MinTokens = 0;
            this.a3EditBox.Name = "a3EditBox";
            this.a3EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Standard;
            this.a3EditBox.OriginalTextOnEnter = true;
            this.a3EditBox.RangeMax = (double)0;
            this.a3EditBox.RangeMin = (double)0;
            this.a3EditBox.RememberCorrect = true;
            this.a3EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRounding;
            this.a3EditBox.RoundingIncrement = 1E-08;
            this.a3EditBox.Separator = ".";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // a2EditBox
            // 
            this.a2EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.a2EditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.a2EditBox.Complex = false;
            this.a2EditBox.ComplexSpaceSeparator = false;
            this.a2EditBox.ComplexUnitOnEnd = false;
            this.a2EditBox.CorrectValue = "";
            this.a2EditBox.DataType = REX.Controls.Common.EControlType.NumReal;
            this.a2EditBox.Epsilon = (double)0;
            this.a2EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.a2EditBox, "a2EditBox");
            this.a2EditBox.MaxTokens = 0;
            this.a2EditBox.MinTokens = 0;
            this.a2EditBox.Name = "a2EditBox";
            this.a2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Standard;
            this.a2EditBox.OriginalTextOnEnter = true;
            this.a2EditBox.RangeMax = (double)0;
            this.a2EditBox.RangeMin = (double)0;
            this.a2EditBox.RememberCorrect = true;
            this.a2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRounding;
            this.a2EditBox.RoundingIncrement = 1E-08;
            this.a2EditBox.Separator = ".";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // DiagonalLeftLabel
            // 
            resources.ApplyResources(this.DiagonalLeftLabel, "DiagonalLeftLabel");
            this.DiagonalLeftLabel.Name = "DiagonalLeftLabel";
            // 
            // a1EditBox
            // 
            this.a1EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.a1EditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.a1EditBox.Complex = false;
            this.a1EditBox.ComplexSpaceSeparator = false;
            this.a1EditBox.ComplexUnitOnEnd = false;
            this.a1EditBox.CorrectValue = "";
            this.a1EditBox.DataType = REX.Controls.Common.EControlType.NumReal;
            this.a1EditBox.Epsilon = (double)0;
            this.a1EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.a1EditBox, "a1EditBox");
            this.a1EditBox.MaxTokens = 0;
            this.a1EditBox.MinTokens = 0;
            this.a1EditBox.Name = "a1EditBox";
            this.a1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Standard;
            this.a1EditBox.OriginalTextOnEnter = true;
            this.a1EditBox.RangeMax = (double)0;
            this.a1EditBox.RangeMin = (double)0;
            this.a1EditBox.RememberCorrect = true;
            this.a1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRounding;
            this.a1EditBox.RoundingIncrement = 1E-08;
            this.a1EditBox.Separator = ".";
            // 
            // UsrCtrlWelds
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.WeldsGroupBox);
            this.Controls.Add(this.pictureBox);
            this.Name = "UsrCtrlWelds";

            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.WeldsGroupBox.ResumeLayout(false);
            this.WeldsGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
