using System;
using System.ComponentModel;
using System.Windows.Forms;

using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Robot.Tools;
using REX.Controls;
using REX.DSteelConnB2C.Properties;
using REX.DSteelConnBeamData;

namespace REX.DSteelConnB2C.Resources.Dialogs
{
  partial class UsrCtrlSelectElement
  {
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
      ComponentResourceManager resources = new ComponentResourceManager(typeof(UsrCtrlSelectElement));
      this.pictureBox = new REX.Controls.Forms.REXPictureBox();
      this.jointNoNamePanel = new System.Windows.Forms.Panel();
      this.SherPlaneGroupBox = new System.Windows.Forms.GroupBox();
      this.UnthreadedRadioButton = new System.Windows.Forms.RadioButton();
      this.ThreadedRadioButton = new System.Windows.Forms.RadioButton();
      this.ShearPlaneCheckBox = new System.Windows.Forms.CheckBox();
      this.ctrlComponentType = new REX.DSteelConnB2C.Resources.Dialogs.UsrCtrlComponentType();
      this.ctrlBeamsNumber = new REX.DSteelConnB2C.Resources.Dialogs.UsrCtrlBeamsNumber();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
      this.SherPlaneGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // pictureBox
      // 
      this.pictureBox.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.pictureBox, "pictureBox");
      this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.TabStop = false;
      // 
      // jointNoNamePanel
      // 
      resources.ApplyResources(this.jointNoNamePanel, "jointNoNamePanel");
      this.jointNoNamePanel.Name = "jointNoNamePanel";
      // 
      // SherPlaneGroupBox
      // 
      this.SherPlaneGroupBox.Controls.Add(this.UnthreadedRadioButton);
      this.SherPlaneGroupBox.Controls.Add(this.ThreadedRadioButton);
      resources.ApplyResources(this.SherPlaneGroupBox, "SherPlaneGroupBox");
      this.SherPlaneGroupBox.Name = "SherPlaneGroupBox";
      this.SherPlaneGroupBox.TabStop = false;
      // 
      // UnthreadedRadioButton
      // 
      resources.ApplyResources(this.UnthreadedRadioButton, "UnthreadedRadioButton");
      this.UnthreadedRadioButton.Name = "UnthreadedRadioButton";
      this.UnthreadedRadioButton.TabStop = true;
      this.UnthreadedRadioButton.UseVisualStyleBackColor = true;
      this.UnthreadedRadioButton.CheckedChanged += new System.EventHandler(this.UnthreadedRadioButton_CheckedChanged);
      // 
      // ThreadedRadioButton
      // 
      resources.ApplyResources(this.ThreadedRadioButton, "ThreadedRadioButton");
      this.ThreadedRadioButton.Name = "ThreadedRadioButton";
      this.ThreadedRadioButton.TabStop = true;
      this.ThreadedRadioButton.UseVisualStyleBackColor = true;
      this.ThreadedRadioButton.CheckedChanged += new System.EventHandler(this.ThreadedRadioButton_CheckedChanged);
      // 
      // ShearPlaneCheckBox
      // 
      resources.ApplyResources(this.ShearPlaneCheckBox, "ShearPlaneCheckBox");
      this.ShearPlaneCheckBox.Name = "ShearPlaneCheckBox";
      this.ShearPlaneCheckBox.UseVisualStyleBackColor = true;
      this.ShearPlaneCheckBox.CheckedChanged += new System.EventHandler(this.ShearPlaneCheckBox_CheckedChanged);
      // 
      // ctrlComponentType
      // 
      resources.ApplyResources(this.ctrlComponentType, "ctrlComponentType");
      this.ctrlComponentType.Name = "ctrlComponentType";
      this.ctrlComponentType.ThisExtension = null;
      // 
      // ctrlBeamsNumber
      // 
      resources.ApplyResources(this.ctrlBeamsNumber, "ctrlBeamsNumber");
      this.ctrlBeamsNumber.Name = "ctrlBeamsNumber";
      this.ctrlBeamsNumber.ThisExtension = null;
      // 
      // UsrCtrlSelectElement
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.ShearPlaneCheckBox);
      this.Controls.Add(this.jointNoNamePanel);
      this.Controls.Add(this.ctrlComponentType);
      this.Controls.Add(this.ctrlBeamsNumber);
      this.Controls.Add(this.pictureBox);
      this.Controls.Add(this.SherPlaneGroupBox);
      this.Name = "UsrCtrlSelectElement";
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
      this.SherPlaneGroupBox.ResumeLayout(false);
      this.SherPlaneGroupBox.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
