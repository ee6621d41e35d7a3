/*
 * A Windows Forms panel that moves two parameter choices between the extension's data object and
 * two pairs of radio buttons. The constructor builds the controls and then takes the data object
 * from the extension. SetDialog copies the stored column end type onto its buttons and, for FIXED
 * bases only, the calculation model onto the other pair. SetData copies the checked buttons back.
 * The model group's visibility is set only inside SetDialog, so it follows the base type as it was
 * at that call.
 */
using System.Windows.Forms;
using REX.Common;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    /// <summary>
    /// Code-parameter panel for column end machining and, on rigid bases, the elastic or plastic
    /// check model.
    /// </summary>
    public class UsrCtrlCodeParamsPN90 : REXExtensionControl
    {
        /// <summary>
        /// Set once in the constructor; SetDialog reads its PN90Params and Global fields, and
        /// SetData writes only PN90Params.
        /// </summary>
        Data.ColumnBData m_Data = null;

        private System.ComponentModel.IContainer components = null;
        private GroupBox ModelCalcGroupBox;
        private RadioButton PlasticRadioButton;
        private RadioButton ElasticRadioButton;
        private GroupBox columnEndGroupBox;
        private RadioButton frezRadioButton;
        private RadioButton noFrezRadioButton;

        public UsrCtrlCodeParamsPN90(REXExtension Ext) : base(Ext)
        {
            this.InitializeComponent();

            // Ext must be an Extension; any other REXExtension type makes this cast throw.
            m_Data = ((Extension)Ext).ThisData;
        }

        internal Extension ThisMainExtension
        {
            get
            {
                // Unlike the constructor's cast, this returns null rather than throwing when the
                // extension is not an Extension.
                return ThisExtension as Extension;
            }
        }

        #region Redefined REX methods

        /// <summary>
        /// Set the controls
        /// </summary>
        public void SetLayout()
        {

        }

        /// <summary>
        /// Reload data
        /// </summary>
        public void SetDialog()
        {
            // A value outside these two cases leaves both buttons as they were.
            switch (m_Data.PN90Params.columnEndType)
            {
                case Data.ParamsPN90.ColumnEndTypes.noFrez:
                    this.noFrezRadioButton.Checked = true;
                    this.frezRadioButton.Checked = false;
                    break;
                case Data.ParamsPN90.ColumnEndTypes.frez:
                    this.noFrezRadioButton.Checked = false;
                    this.frezRadioButton.Checked = true;
                    break;
            }

            // Only a FIXED base shows the model group; every other base type hides it.
            if(m_Data.Global.columnBaseType == Data.ColumnBaseType.FIXED)
            {
                this.ModelCalcGroupBox.Visible = true;
                switch (m_Data.PN90Params.calcModel)
                {
                    case Data.ParamsPN90.CalcModels.elastic:
                        this.ElasticRadioButton.Checked = true;
                        this.PlasticRadioButton.Checked = false;
                        break;
                    case Data.ParamsPN90.CalcModels.plastic:
                        this.ElasticRadioButton.Checked = false;
                        this.PlasticRadioButton.Checked = true;
                        break;
                }
            }
            else
            {
                // Hiding the group leaves the stored model untouched, and SetData reads the
                // buttons only for rigid bases.
                this.ModelCalcGroupBox.Visible = false;
            }
        }       

        /// <summary>
        /// Load data to m_Data
        /// </summary>
        public void SetData()
        {
            // If neither button is checked, the stored end type is kept.
            if(this.noFrezRadioButton.Checked)
            {
                m_Data.PN90Params.columnEndType = Data.ParamsPN90.ColumnEndTypes.noFrez;
            }
            else if(this.frezRadioButton.Checked)
            {
                m_Data.PN90Params.columnEndType = Data.ParamsPN90.ColumnEndTypes.frez;
            }

            // Pushes the stored end type back onto the buttons, so the panel shows the value that
            // was actually kept, including when neither button was checked.
            switch (m_Data.PN90Params.columnEndType)
            {
                case Data.ParamsPN90.ColumnEndTypes.noFrez:
                    this.noFrezRadioButton.Checked = true;
                    this.frezRadioButton.Checked = false;
                    break;
                case Data.ParamsPN90.ColumnEndTypes.frez:
                    this.noFrezRadioButton.Checked = false;
                    this.frezRadioButton.Checked = true;
                    break;
            }
            // The model choice is written only for rigid bases; for other base types the stored
            // model is left unchanged while its group is hidden.
            if (m_Data.Global.columnBaseType == Data.ColumnBaseType.FIXED)
            {
                // Example: with a FIXED base and Plastic checked, calcModel becomes plastic. With
                // neither button checked, the previous model stays.
                if (this.ElasticRadioButton.Checked)
                {
                    m_Data.PN90Params.calcModel = Data.ParamsPN90.CalcModels.elastic;
                }
                else if (this.PlasticRadioButton.Checked)
                {
                    m_Data.PN90Params.calcModel = Data.ParamsPN90.CalcModels.plastic;
                }
            }            
        }

        #endregion

        /// <summary>
        /// Only the designer container is disposed here; the base call disposes the child controls
        /// and the panel itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each control takes its text, size and position from resources stored under its own name,
        /// and "$this" applies the same to the panel. Placing each pair of buttons in its own group
        /// box makes them separate radio groups, so checking one clears only its partner.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlCodeParamsPN90));
            this.ModelCalcGroupBox = new GroupBox();
            this.PlasticRadioButton = new RadioButton();
            this.ElasticRadioButton = new RadioButton();
            this.columnEndGroupBox = new GroupBox();
            this.frezRadioButton = new RadioButton();
            this.noFrezRadioButton = new RadioButton();
            this.ModelCalcGroupBox.SuspendLayout();
            this.columnEndGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ModelCalcGroupBox
            // 
            this.ModelCalcGroupBox.Controls.Add(this.PlasticRadioButton);
            this.ModelCalcGroupBox.Controls.Add(this.ElasticRadioButton);
            resources.ApplyResources(this.ModelCalcGroupBox, "ModelCalcGroupBox");
            this.ModelCalcGroupBox.Name = "ModelCalcGroupBox";
            this.ModelCalcGroupBox.TabStop = false;
            // 
            // PlasticRadioButton
            // 
            resources.ApplyResources(this.PlasticRadioButton, "PlasticRadioButton");
            this.PlasticRadioButton.Name = "PlasticRadioButton";
            this.PlasticRadioButton.TabStop = true;
            this.PlasticRadioButton.UseVisualStyleBackColor = true;
            // 
            // ElasticRadioButton
            // 
            resources.ApplyResources(this.ElasticRadioButton, "ElasticRadioButton");
            this.ElasticRadioButton.Name = "ElasticRadioButton";
            this.ElasticRadioButton.TabStop = true;
            this.ElasticRadioButton.UseVisualStyleBackColor = true;
            // 
            // columnEndGroupBox
            // 
            this.columnEndGroupBox.Controls.Add(this.frezRadioButton);
            this.columnEndGroupBox.Controls.Add(this.noFrezRadioButton);
            resources.ApplyResources(this.columnEndGroupBox, "columnEndGroupBox");
            this.columnEndGroupBox.Name = "columnEndGroupBox";
            this.columnEndGroupBox.TabStop = false;
            // 
            // frezRadioButton
            // 
            resources.ApplyResources(this.frezRadioButton, "frezRadioButton");
            this.frezRadioButton.Name = "frezRadioButton";
            this.frezRadioButton.TabStop = true;
            this.frezRadioButton.UseVisualStyleBackColor = true;
            // 
            // noFrezRadioButton
            // 
            resources.ApplyResources(this.noFrezRadioButton, "noFrezRadioButton");
            this.noFrezRadioButton.Name = "noFrezRadioButton";
            this.noFrezRadioButton.TabStop = true;
            this.noFrezRadioButton.UseVisualStyleBackColor = true;
            // 
            // UsrCtrlCodeParamsPN90
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.columnEndGroupBox);
            this.Controls.Add(this.ModelCalcGroupBox);
            this.Name = "UsrCtrlCodeParamsPN90";
            this.ModelCalcGroupBox.ResumeLayout(false);
            this.ModelCalcGroupBox.PerformLayout();
            this.columnEndGroupBox.ResumeLayout(false);
            this.columnEndGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
