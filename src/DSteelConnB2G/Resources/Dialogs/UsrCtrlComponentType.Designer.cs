namespace REX.DSteelConnB2G.Resources.Dialogs
{
    partial class UsrCtrlComponentType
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlComponentType));
            this.ConnectingElementGroupBox = new System.Windows.Forms.GroupBox();
            FrontPlateCheckBox = new System.Windows.Forms.CheckBox();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            StiffenerCheckBox = new System.Windows.Forms.CheckBox();
            SeatsCheckBox = new System.Windows.Forms.CheckBox();
            AngleCheckBox = new System.Windows.Forms.CheckBox();
            PlateCheckBox = new System.Windows.Forms.CheckBox();
            TypeConnectionLabel = new System.Windows.Forms.Label();
            this.MaterialComboBox = new System.Windows.Forms.ComboBox();
            elemsMaterCheckBox = new System.Windows.Forms.CheckBox();
            this.ElementsComboBoxImage = new REX.Common.Engine.Controls.ComboBoxImage();
            this.ConnectingElementGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ConnectingElementGroupBox
            // 
            this.ConnectingElementGroupBox.Controls.Add(FrontPlateCheckBox);
            this.ConnectingElementGroupBox.Controls.Add(label2);
            this.ConnectingElementGroupBox.Controls.Add(label1);
            this.ConnectingElementGroupBox.Controls.Add(StiffenerCheckBox);
            this.ConnectingElementGroupBox.Controls.Add(SeatsCheckBox);
            this.ConnectingElementGroupBox.Controls.Add(AngleCheckBox);
            this.ConnectingElementGroupBox.Controls.Add(PlateCheckBox);
            this.ConnectingElementGroupBox.Controls.Add(TypeConnectionLabel);
            this.ConnectingElementGroupBox.Controls.Add(this.ElementsComboBoxImage);

            resources.ApplyResources(this.ConnectingElementGroupBox, "ConnectingElementGroupBox");
            this.ConnectingElementGroupBox.Name = "ConnectingElementGroupBox";
            this.ConnectingElementGroupBox.TabStop = false;
            // 
            // FrontPlateCheckBox
            // 
            resources.ApplyResources(FrontPlateCheckBox, "FrontPlateCheckBox");
            FrontPlateCheckBox.Name = "FrontPlateCheckBox";
            FrontPlateCheckBox.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // StiffenerCheckBox
            // 
            resources.ApplyResources(StiffenerCheckBox, "StiffenerCheckBox");
            StiffenerCheckBox.Name = "StiffenerCheckBox";
            StiffenerCheckBox.UseVisualStyleBackColor = true;
            StiffenerCheckBox.CheckedChanged += new System.EventHandler(this.StiffenerCheckBox_CheckedChanged);
            // 
            // SeatsCheckBox
            // 
            resources.ApplyResources(SeatsCheckBox, "SeatsCheckBox");
            SeatsCheckBox.Name = "SeatsCheckBox";
            SeatsCheckBox.UseVisualStyleBackColor = true;
            SeatsCheckBox.CheckedChanged += new System.EventHandler(this.SeatsCheckBox_CheckedChanged);
            // 
            // AngleCheckBox
            // 
            resources.ApplyResources(AngleCheckBox, "AngleCheckBox");
            AngleCheckBox.Name = "AngleCheckBox";
            AngleCheckBox.UseVisualStyleBackColor = true;
            AngleCheckBox.CheckedChanged += new System.EventHandler(this.AngleCheckBox_CheckedChanged);
            // 
            // PlateCheckBox
            // 
            resources.ApplyResources(PlateCheckBox, "PlateCheckBox");
            PlateCheckBox.Name = "PlateCheckBox";
            PlateCheckBox.UseVisualStyleBackColor = true;
            PlateCheckBox.CheckedChanged += new System.EventHandler(this.PlateCheckBox_CheckedChanged);
            // 
            // TypeConnectionLabel
            // 
            resources.ApplyResources(TypeConnectionLabel, "TypeConnectionLabel");
            TypeConnectionLabel.Name = "TypeConnectionLabel";
            // 
            // MaterialComboBox
            // 
            this.MaterialComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.MaterialComboBox, "MaterialComboBox");
            this.MaterialComboBox.Name = "MaterialComboBox";
            // 
            // elemsMaterCheckBox
            // 
            resources.ApplyResources(elemsMaterCheckBox, "elemsMaterCheckBox");
            elemsMaterCheckBox.Name = "elemsMaterCheckBox";
            elemsMaterCheckBox.UseVisualStyleBackColor = true;
            // 
            // ElementsComboBoxImage
            // 
            this.ElementsComboBoxImage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ElementsComboBoxImage.DropDownHeight = 240;
            this.ElementsComboBoxImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ElementsComboBoxImage.FormattingEnabled = true;
            resources.ApplyResources(this.ElementsComboBoxImage, "ElementsComboBoxImage");
            this.ElementsComboBoxImage.Name = "ElementsComboBoxImage";
            this.ElementsComboBoxImage.SelectedIndexChanged += new System.EventHandler(this.ElementsComboBoxImage_SelectedIndexChanged);
            // 
            // UsrCtrlComponentType
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(elemsMaterCheckBox);
            this.Controls.Add(this.MaterialComboBox);
            this.Controls.Add(this.ConnectingElementGroupBox);
            this.Name = "UsrCtrlComponentType";
            this.ConnectingElementGroupBox.ResumeLayout(false);
            this.ConnectingElementGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox ConnectingElementGroupBox;

        private REX.Common.Engine.Controls.ComboBoxImage ElementsComboBoxImage;

        private System.Windows.Forms.Label TypeConnectionLabel;
        private System.Windows.Forms.ComboBox MaterialComboBox;
        private System.Windows.Forms.CheckBox StiffenerCheckBox;
        private System.Windows.Forms.CheckBox SeatsCheckBox;
        private System.Windows.Forms.CheckBox AngleCheckBox;
        private System.Windows.Forms.CheckBox PlateCheckBox;
        private System.Windows.Forms.CheckBox elemsMaterCheckBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox FrontPlateCheckBox;
    }
}
