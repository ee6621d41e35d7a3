using System.Windows.Forms;

namespace REX.DSteelConnTubeTruss.Resources.Dialogs
{
    public class UsrCtrlPlate : REX.Common.REXExtensionControl
    {
        private Data m_Data;
        private Data.Plate m_Plate;
        private REX.Common.REXDFM m_dfm;

        private System.ComponentModel.IContainer components = null;

        // Controls
        private REX.Controls.Forms.REXEditBox bpEditBox;
        private REX.Controls.Forms.REXEditBox lpEditBox;
        private REX.Controls.Forms.REXEditBox tpEditBox;
        private ComboBox MaterialComboBox;
        private Label HeightLabel;
        private Label LengthLabel;
        private Label ThickLabel;
        private Label MaterialLabel;


        private REX.Common.Engine.Controls.REXIndexLabel bpIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel lpIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel tpIndexLabel;




        /// <summary> 
        /// Element constructor
        /// </summary>
        public UsrCtrlPlate() : base()
        {
            InitializeComponent();
        }

        public void Initialize(REX.Common.REXExtension Ext, Data.Plate splate)
        {
            ThisExtension = Ext;
            m_Plate = splate;
            m_Data = ((Extension)Ext).Data;
            m_dfm = ((Extension)ThisExtension).DFM;
        }

        public void SetLayout()
        {
            Autodesk.REX.Framework.EUnitType tp = Autodesk.REX.Framework.EUnitType.UtLength;
            m_dfm.AddUnitObject(bpEditBox, tp, 1);
            m_dfm.AddUnitObject(lpEditBox, tp, 1);
            m_dfm.AddUnitObject(tpEditBox, tp, 1);
            m_dfm.SetBaseMinValue(bpEditBox, true, 1e-12);
            m_dfm.SetBaseMinValue(lpEditBox, true, 1e-12);
            m_dfm.SetBaseMinValue(tpEditBox, true, 1e-12);
            MaterialComboBox.Items.Clear();
            MaterialComboBox.Items.AddRange(m_Data.global.availableMaterials);
        }

        public void SetDialog()
        {
            MaterialComboBox.Items.Clear();
            MaterialComboBox.Items.AddRange(m_Data.global.availableMaterials);
            MaterialComboBox.SelectedIndex = 0;
            if (m_Plate.materialName.Length > 0) { MaterialComboBox.SelectedItem = m_Plate.materialName; }
            m_dfm.SetDataBase(bpEditBox, m_Plate.height);
            m_dfm.SetDataBase(lpEditBox, m_Plate.length);
            m_dfm.SetDataBase(tpEditBox, m_Plate.thick);
        }

        public void SetData()
        {
            m_Plate.height = m_dfm.GetDataBase(bpEditBox);
            m_Plate.length = m_dfm.GetDataBase(lpEditBox);
            m_Plate.thick = m_dfm.GetDataBase(tpEditBox);
            m_Plate.materialName = MaterialComboBox.SelectedItem.ToString();
        }

        public void SetEnabled(bool Value)
        {
            LengthLabel.Enabled = Value;
            lpIndexLabel.Enabled = Value;
            lpEditBox.Enabled = Value;

            HeightLabel.Enabled = Value;
            bpIndexLabel.Enabled = Value;
            bpEditBox.Enabled = Value;

            ThickLabel.Enabled = Value;
            tpIndexLabel.Enabled = Value;
            tpEditBox.Enabled = Value;

            MaterialLabel.Enabled = Value;
            MaterialComboBox.Enabled = Value;

            if (Value == true)
            {
                lpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Standard;
                bpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Standard;
                tpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Standard;
            }
            else
            {
                lpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Neutral;
                bpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Neutral;
                tpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Neutral;
            }
        }
        /// <summary>
        /// Clean-up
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
        /// This method is required for Windows Forms designer support - do not modify
        /// the contents of this method with the code editor!
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlPlate));
            this.bpEditBox = new REX.Controls.Forms.REXEditBox();
            this.lpEditBox = new REX.Controls.Forms.REXEditBox();
            this.tpEditBox = new REX.Controls.Forms.REXEditBox();
            this.MaterialComboBox = new ComboBox();
            this.HeightLabel = new Label();
            this.LengthLabel = new Label();
            this.ThickLabel = new Label();
            this.MaterialLabel = new Label();
            this.bpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.lpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.tpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.SuspendLayout();
            // 
            // bpEditBox
            // 
            this.bpEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.bpEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.bpEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.bpEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.bpEditBox.Complex = false;
            this.bpEditBox.ComplexSeparator = ",";
            this.bpEditBox.ComplexSpaceSeparator = false;
            this.bpEditBox.ComplexUnitOnEnd = false;
            this.bpEditBox.CorrectValue = "";
            this.bpEditBox.DataType = REX.Controls.Common.EControlType.NumReal;
            this.bpEditBox.Epsilon = (double)0;
            this.bpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.bpEditBox, "bpEditBox");
            this.bpEditBox.MaxTokens = 0;
            this.bpEditBox.MinTokens = 0;
            this.bpEditBox.Name = "bpEditBox";
            this.bpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Standard;
            this.bpEditBox.OriginalTextOnEnter = true;
            this.bpEditBox.RangeMax = (double)0;
            this.bpEditBox.RangeMin = (double)0;
            this.bpEditBox.RememberCorrect = true;
            this.bpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRounding;
            this.bpEditBox.RoundingIncrement = 1E-08;
            this.bpEditBox.Separator = ".";
            // 
            // lpEditBox
            // 
            this.lpEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.lpEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.lpEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.lpEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.lpEditBox.Complex = false;
            this.lpEditBox.ComplexSeparator = ",";
            this.lpEditBox.ComplexSpaceSeparator = false;
            this.lpEditBox.ComplexUnitOnEnd = false;
            this.lpEditBox.CorrectValue = "";
            this.lpEditBox.DataType = REX.Controls.Common.EControlType.NumReal;
            this.lpEditBox.Epsilon = (double)0;
            this.lpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.lpEditBox, "lpEditBox");
            this.lpEditBox.MaxTokens = 0;
            this.lpEditBox.MinTokens = 0;
            this.lpEditBox.Name = "lpEditBox";
            this.lpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Standard;
            this.lpEditBox.OriginalTextOnEnter = true;
            this.lpEditBox.RangeMax = (double)0;
            this.lpEditBox.RangeMin = (double)0;
            this.lpEditBox.RememberCorrect = true;
            this.lpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRounding;
            this.lpEditBox.RoundingIncrement = 1E-08;
            this.lpEditBox.Separator = ".";
            // 
            // tpEditBox
            // 
            this.tpEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.tpEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.tpEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.tpEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.tpEditBox.Complex = false;
            this.tpEditBox.ComplexSeparator = ",";
            this.tpEditBox.ComplexSpaceSeparator = false;
            this.tpEditBox.ComplexUnitOnEnd = false;
            this.tpEditBox.CorrectValue = "";
            this.tpEditBox.DataType = REX.Controls.Common.EControlType.NumReal;
            this.tpEditBox.Epsilon = (double)0;
            this.tpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.tpEditBox, "tpEditBox");
            this.tpEditBox.MaxTokens = 0;
            this.tpEditBox.MinTokens = 0;
            this.tpEditBox.Name = "tpEditBox";
            this.tpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Standard;
            this.tpEditBox.OriginalTextOnEnter = true;
            this.tpEditBox.RangeMax = (double)0;
            this.tpEditBox.RangeMin = (double)0;
            this.tpEditBox.RememberCorrect = true;
            this.tpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRounding;
            this.tpEditBox.RoundingIncrement = 1E-08;
            this.tpEditBox.Separator = ".";
            // 
            // MaterialComboBox
            // 
            this.MaterialComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.MaterialComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.MaterialComboBox, "MaterialComboBox");
            this.MaterialComboBox.Name = "MaterialComboBox";
            // 
            // HeightLabel
            // 
            resources.ApplyResources(this.HeightLabel, "HeightLabel");
            this.HeightLabel.Name = "HeightLabel";
            // 
            // LengthLabel
            // 
            resources.ApplyResources(this.LengthLabel, "LengthLabel");
            this.LengthLabel.Name = "LengthLabel";
            // 
            // ThickLabel
            // 
            resources.ApplyResources(this.ThickLabel, "ThickLabel");
            this.ThickLabel.Name = "ThickLabel";
            // 
            // MaterialLabel
            // 
            resources.ApplyResources(this.MaterialLabel, "MaterialLabel");
            this.MaterialLabel.Name = "MaterialLabel";
            // 
            // bpIndexLabel
            // 
            this.bpIndexLabel.IndexCoeff = 0.9d;
            this.bpIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.bpIndexLabel, "bpIndexLabel");
            this.bpIndexLabel.Name = "bpIndexLabel";
            // 
            // lpIndexLabel
            // 
            this.lpIndexLabel.IndexCoeff = 0.9d;
            this.lpIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.lpIndexLabel, "lpIndexLabel");
            this.lpIndexLabel.Name = "lpIndexLabel";
            // 
            // tpIndexLabel
            // 
            this.tpIndexLabel.IndexCoeff = 0.9d;
            this.tpIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.tpIndexLabel, "tpIndexLabel");
            this.tpIndexLabel.Name = "tpIndexLabel";

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tpIndexLabel);
            this.Controls.Add(this.lpIndexLabel);
            this.Controls.Add(this.bpIndexLabel);
            this.Controls.Add(this.MaterialLabel);
            this.Controls.Add(this.ThickLabel);
            this.Controls.Add(this.LengthLabel);
            this.Controls.Add(this.HeightLabel);
            this.Controls.Add(this.MaterialComboBox);
            this.Controls.Add(this.tpEditBox);
            this.Controls.Add(this.lpEditBox);
            this.Controls.Add(this.bpEditBox);
            this.Name = "UsrCtrlPlate";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
