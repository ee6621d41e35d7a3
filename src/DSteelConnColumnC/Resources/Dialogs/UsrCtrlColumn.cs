/*
 * Builds and drives a Windows Forms panel for editing a steel column base joint: the anchoring
 * depth, three concrete parameters, the dimensions sub-control and, unless the host product is
 * Structural, a Robot profile selector and a joint number/name control. The extension constructor
 * creates the child controls and registers each edit box with the extension's DFM for unit
 * conversion and a lower bound. It also scales the profile selector to the screen DPI. SetLayout
 * and SetDialog load the shared Data object from the extension and push its values into the boxes,
 * and SetData writes the base-unit values back. SetDialog then enables the concrete boxes only
 * under the CM66 code and picks the picture from the code and footing type.
 */
using REX.DSteelConnColumnC.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace REX.DSteelConnColumnC.Resources.Dialogs
{
    /// <summary>
    /// User control for the column
    /// </summary>
    public class UsrCtrlColumn : REX.Common.REXExtensionControl
    {
        /// <summary>
        /// Joint No and Name to be set from Robot side
        /// </summary>
        public REX.Common.Robot.Components.UserControlJointNoName m_UsrCtrlRobotJointNoName;

        /// <summary>
        /// Assigned from the extension in SetLayout and SetDialog. SetData,
        /// ShowCodeDependentControls and SetProperPicture read it without reassigning it, so one of
        /// those two must run first.
        /// </summary>
        private Data m_Data;
        /// <summary>
        /// Unit converter shared with the extension. Only the extension constructor sets it, and
        /// SetDialog uses it to move values between the edit boxes and base units.
        /// </summary>
        private REX.Common.REXDFM dfm;

        #region private methods
        /// <summary>
        /// Creates every child control and applies its localized resources. Layout is suspended
        /// until all controls are added. The picture starts as the rectangular footing image until
        /// SetProperPicture replaces it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlColumn));
            this.Dimensions = new UsrCtrlDimensions();
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.ColumnGroupBox = new System.Windows.Forms.GroupBox();
            this.panel = new System.Windows.Forms.Panel();
            this.lcIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.lcEditBox = new REX.Controls.Forms.REXEditBox();
            this.DepthLabel = new System.Windows.Forms.Label();
            this.ConcreteParametersGroupBox = new System.Windows.Forms.GroupBox();
            this.nIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.SteelConcreteCoeffLabel = new System.Windows.Forms.Label();
            this.CementAmountLabel = new System.Windows.Forms.Label();
            this.ClassLabel = new System.Windows.Forms.Label();
            this.nEditBox = new REX.Controls.Forms.REXEditBox();
            this.CementAmountEditBox = new REX.Controls.Forms.REXEditBox();
            this.ClassEditBox = new REX.Controls.Forms.REXEditBox();
            this.JointNoNamePanel = new System.Windows.Forms.Panel();

            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.ColumnGroupBox.SuspendLayout();
            this.ConcreteParametersGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // Dimensions
            // 
            resources.ApplyResources(this.Dimensions, "Dimensions");
            this.Dimensions.Name = "Dimensions";
            this.Dimensions.ThisExtension = null;
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Image = global::REX.DSteelConnColumnC.Properties.Resources.BMP_Column_foot_rect;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // ColumnGroupBox
            // 
            this.ColumnGroupBox.Controls.Add(this.panel);
            this.ColumnGroupBox.Controls.Add(this.Dimensions);
            this.ColumnGroupBox.Controls.Add(this.lcIndexLabel);
            this.ColumnGroupBox.Controls.Add(this.lcEditBox);
            this.ColumnGroupBox.Controls.Add(this.DepthLabel);
            this.ColumnGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.ColumnGroupBox, "ColumnGroupBox");
            this.ColumnGroupBox.Name = "ColumnGroupBox";
            this.ColumnGroupBox.TabStop = false;
            // 
            // panel
            // 
            resources.ApplyResources(this.panel, "panel");
            this.panel.Name = "panel";
            this.panel.TabStop = true;
            // 
            // lcIndexLabel
            // 
            this.lcIndexLabel.IndexCoeff = 0.9D;
            this.lcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.lcIndexLabel, "lcIndexLabel");
            this.lcIndexLabel.Name = "lcIndexLabel";
            // 
            // lcEditBox
            // 
            this.lcEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.lcEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.lcEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.lcEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.lcEditBox.Complex = false;
            this.lcEditBox.ComplexSeparator = ",";
            this.lcEditBox.ComplexSpaceSeparator = false;
            this.lcEditBox.ComplexUnitOnEnd = false;
            this.lcEditBox.CorrectValue = "";
            this.lcEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.lcEditBox.Epsilon = 0D;
            this.lcEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.lcEditBox, "lcEditBox");
            this.lcEditBox.MaxTokens = 0;
            this.lcEditBox.MinTokens = 0;
            this.lcEditBox.Name = "lcEditBox";
            this.lcEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DisplayData;
            this.lcEditBox.OriginalTextOnEnter = true;
            this.lcEditBox.RangeMax = 0D;
            this.lcEditBox.RangeMin = 0D;
            this.lcEditBox.RememberCorrect = true;
            this.lcEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.ButEpsilon;
            this.lcEditBox.RoundingIncrement = 1E-08D;
            this.lcEditBox.Separator = ".";
            // 
            // DepthLabel
            // 
            resources.ApplyResources(this.DepthLabel, "DepthLabel");
            this.DepthLabel.Name = "DepthLabel";
            // 
            // ConcreteParametersGroupBox
            // 
            this.ConcreteParametersGroupBox.Controls.Add(this.nIndexLabel);
            this.ConcreteParametersGroupBox.Controls.Add(this.SteelConcreteCoeffLabel);
            this.ConcreteParametersGroupBox.Controls.Add(this.CementAmountLabel);
            this.ConcreteParametersGroupBox.Controls.Add(this.ClassLabel);
            this.ConcreteParametersGroupBox.Controls.Add(this.nEditBox);
            this.ConcreteParametersGroupBox.Controls.Add(this.CementAmountEditBox);
            this.ConcreteParametersGroupBox.Controls.Add(this.ClassEditBox);
            this.ConcreteParametersGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.ConcreteParametersGroupBox, "ConcreteParametersGroupBox");
            this.ConcreteParametersGroupBox.Name = "ConcreteParametersGroupBox";
            this.ConcreteParametersGroupBox.TabStop = false;
            // 
            // nIndexLabel
            // 
            this.nIndexLabel.IndexCoeff = 0.9D;
            this.nIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.nIndexLabel, "nIndexLabel");
            this.nIndexLabel.Name = "nIndexLabel";
            // 
            // SteelConcreteCoeffLabel
            // 
            resources.ApplyResources(this.SteelConcreteCoeffLabel, "SteelConcreteCoeffLabel");
            this.SteelConcreteCoeffLabel.Name = "SteelConcreteCoeffLabel";
            // 
            // CementAmountLabel
            // 
            resources.ApplyResources(this.CementAmountLabel, "CementAmountLabel");
            this.CementAmountLabel.Name = "CementAmountLabel";
            // 
            // ClassLabel
            // 
            resources.ApplyResources(this.ClassLabel, "ClassLabel");
            this.ClassLabel.Name = "ClassLabel";
            // 
            // nEditBox
            // 
            this.nEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.nEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.nEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.nEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.nEditBox.Complex = false;
            this.nEditBox.ComplexSeparator = ",";
            this.nEditBox.ComplexSpaceSeparator = false;
            this.nEditBox.ComplexUnitOnEnd = false;
            this.nEditBox.CorrectValue = "";
            this.nEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.nEditBox.Epsilon = 0D;
            this.nEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.nEditBox, "nEditBox");
            this.nEditBox.MaxTokens = 0;
            this.nEditBox.MinTokens = 0;
            this.nEditBox.Name = "nEditBox";
            this.nEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DisplayData;
            this.nEditBox.OriginalTextOnEnter = true;
            this.nEditBox.RangeMax = 0D;
            this.nEditBox.RangeMin = 0D;
            this.nEditBox.RememberCorrect = true;
            this.nEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.ButEpsilon;
            this.nEditBox.RoundingIncrement = 1E-08D;
            this.nEditBox.Separator = ".";
            // 
            // CementAmountEditBox
            // 
            this.CementAmountEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.CementAmountEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.CementAmountEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.CementAmountEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.CementAmountEditBox.Complex = false;
            this.CementAmountEditBox.ComplexSeparator = ",";
            this.CementAmountEditBox.ComplexSpaceSeparator = false;
            this.CementAmountEditBox.ComplexUnitOnEnd = false;
            this.CementAmountEditBox.CorrectValue = "";
            this.CementAmountEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.CementAmountEditBox.Epsilon = 0D;
            this.CementAmountEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.CementAmountEditBox, "CementAmountEditBox");
            this.CementAmountEditBox.MaxTokens = 0;
            this.CementAmountEditBox.MinTokens = 0;
            this.CementAmountEditBox.Name = "CementAmountEditBox";
            this.CementAmountEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DisplayData;
            this.CementAmountEditBox.OriginalTextOnEnter = true;
            this.CementAmountEditBox.RangeMax = 0D;
            this.CementAmountEditBox.RangeMin = 0D;
            this.CementAmountEditBox.RememberCorrect = true;
            this.CementAmountEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.ButEpsilon;
            this.CementAmountEditBox.RoundingIncrement = 1E-08D;
            this.CementAmountEditBox.Separator = ".";
            // 
            // ClassEditBox
            // 
            this.ClassEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.ClassEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.ClassEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.ClassEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.ClassEditBox.Complex = false;
            this.ClassEditBox.ComplexSeparator = ",";
            this.ClassEditBox.ComplexSpaceSeparator = false;
            this.ClassEditBox.ComplexUnitOnEnd = false;
            this.ClassEditBox.CorrectValue = "";
            this.ClassEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.ClassEditBox.Epsilon = 0D;
            this.ClassEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.ClassEditBox, "ClassEditBox");
            this.ClassEditBox.MaxTokens = 0;
            this.ClassEditBox.MinTokens = 0;
            this.ClassEditBox.Name = "ClassEditBox";
            this.ClassEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DisplayData;
            this.ClassEditBox.OriginalTextOnEnter = true;
            this.ClassEditBox.RangeMax = 0D;
            this.ClassEditBox.RangeMin = 0D;
            this.ClassEditBox.RememberCorrect = true;
            this.ClassEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.ButEpsilon;
            this.ClassEditBox.RoundingIncrement = 1E-08D;
            this.ClassEditBox.Separator = ".";

            // 
            // JointNoNamePanel
            // 
            resources.ApplyResources(this.JointNoNamePanel, "JointNoNamePanel");
            this.JointNoNamePanel.Name = "JointNoNamePanel";
            // 
            // UsrCtrlColumn
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.JointNoNamePanel);
            this.Controls.Add(this.ConcreteParametersGroupBox);
            this.Controls.Add(this.ColumnGroupBox);
            this.Controls.Add(this.pictureBox);
            this.Name = "UsrCtrlColumn";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ColumnGroupBox.ResumeLayout(false);
            this.ColumnGroupBox.PerformLayout();
            this.ConcreteParametersGroupBox.ResumeLayout(false);
            this.ConcreteParametersGroupBox.PerformLayout();
            this.ResumeLayout(false);


        }
        #endregion // private methods

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Ext"></param>
        public UsrCtrlColumn(REX.Common.REXExtension Ext)
            : base(Ext)
        {
            // Only the anchoring depth box uses this length unit. The three concrete boxes are
            // registered with their own unit types below.
            const Autodesk.REX.Framework.EUnitType UnitLength = Autodesk.REX.Framework.EUnitType.UT_Length;
     
            // The converter is fetched first, but the boxes can be registered only after
            // InitializeComponent, because that is where they are created.
            dfm = ((Extension)ThisExtension).DFM;

            InitializeComponent();
            // Must follow InitializeComponent, since Dimensions is constructed there.
            Dimensions.SetParameters(ThisExtension);
         
            // The joint number/name control exists only for non-Structural products. Otherwise the
            // field stays null, and every later use of it sits behind this same product check.
            if(Autodesk.REX.Framework.REXInterfaceType.Structural != ThisExtension.ThisApplication.Context2.Product.Type)
            {
                m_UsrCtrlRobotJointNoName = new REX.Common.Robot.Components.UserControlJointNoName(ThisExtension);
                JointNoNamePanel.Controls.Add(m_UsrCtrlRobotJointNoName);
            }

            dfm.AddUnitObject(lcEditBox, UnitLength);

            // The class is converted as a strength, the cement amount as a mass density and the
            // "n" coefficient as a plain coefficient between display and base units.
            dfm.AddUnitObject(ClassEditBox, Autodesk.REX.Framework.EUnitType.UT_Strength);
            dfm.AddUnitObject(CementAmountEditBox, Autodesk.REX.Framework.EUnitType.MassWeight_MassDens);
            dfm.AddUnitObject(nEditBox, Autodesk.REX.Framework.EUnitType.Other_Coefficient);

            // Gives each registered box a lower bound of 1e-12 in base units, just above zero.
            dfm.SetBaseMinValue(lcEditBox, true, 1e-12);

            dfm.SetBaseMinValue(ClassEditBox, true, 1e-12);
            dfm.SetBaseMinValue(CementAmountEditBox, true, 1e-12);
            dfm.SetBaseMinValue(nEditBox, true, 1e-12);

            // Created for every product type, but SetLayout, SetDialog and SetData call it only
            // when the product is not Structural.
            m_ControlMainProfile = new REX.Common.Robot.Components.UserControlRobotElemWithLabels(ThisExtension, RobotOM.IRJointComponentType.I_JCT_COLUMN);
            panel.Controls.Add(m_ControlMainProfile);
            float dpiXFactor = 1.0F;
            float dpiYFactor = 1.0F;

            // A Graphics object for the null window handle reports the desktop DPI. Dividing by 96
            // turns it into a scale factor, for example 144 DPI gives 1.5.
            using (var g = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
            {
                // Taking DPI_X and DPI_Y
                dpiXFactor = g.DpiX / 96f;
                dpiYFactor = g.DpiY / 96f;
            }

            // Base size is 400 by 75 at 96 DPI. At a factor of 1.5 this gives 600 by 112, because
            // the cast truncates 112.5.
            int width = (int)(400 * dpiXFactor);
            int height = (int)(75 * dpiYFactor);

            m_ControlMainProfile.usrCtrlProfileLabels.Size = new Size(width, height);
            m_ControlMainProfile.Size = new Size(width, height);

            // The same variables are reused as offsets: 120 across and 25 down at 96 DPI. At a
            // factor of 1.5 the section button goes to (180, 0) and the material combo to (180,
            // 37).
            width = (int)(120 * dpiXFactor);
            height = (int)(25 * dpiYFactor);

            m_ControlMainProfile.usrCtrlProfileLabels.sectionButton.Location = new System.Drawing.Point(width, 0);
            m_ControlMainProfile.usrCtrlProfileLabels.materialCombo.Location = new System.Drawing.Point(width, height);
            // Lines the member number combo up horizontally with the material combo by adding the
            // labels control's X to the combo's X inside it. The member combo keeps its own Y.
            int x = m_ControlMainProfile.usrCtrlProfileLabels.Location.X + m_ControlMainProfile.usrCtrlProfileLabels.materialCombo.Location.X;
            m_ControlMainProfile.memberNoComboBox.Location = new System.Drawing.Point(x, m_ControlMainProfile.memberNoComboBox.Location.Y);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public UsrCtrlColumn() : base()
        {
            // Only builds the child controls. dfm and the profile control stay unset, so the data
            // methods need the extension constructor.
            InitializeComponent();
        }

        /// <summary>
        /// Set layout values
        /// </summary>
        public void SetLayout()
        {
            // Refreshes the unit names shown on the controls.
            REX.Common.Engine.Controls.REXTools.UpdateUnitName(ThisExtension, this);

            m_Data = ((Extension)ThisExtension).Data;
            if (Autodesk.REX.Framework.REXInterfaceType.Structural != ThisExtension.ThisApplication.Context2.Product.Type)
            {
                // Hands this control's SetDialog to the profile control as a delegate, together
                // with the column data.
                m_ControlMainProfile.SetLayout(m_Data.Column, SetDialog);
                Dimensions.SetLayout();
                m_UsrCtrlRobotJointNoName.SetLayout();
            }
        }
        /// <summary>
        /// Set dialog values
        /// </summary>
        public void SetDialog()
        {
            m_Data = ((Extension)ThisExtension).Data;
            if (Autodesk.REX.Framework.REXInterfaceType.Structural != ThisExtension.ThisApplication.Context2.Product.Type)
            {
                // The profile control is filled from the RobotFactory column and joint info rather
                // than from m_Data.
                m_ControlMainProfile.SetDialog(((Extension)ThisExtension).RobotFactory.Column, ((Extension)ThisExtension).RobotFactory.JointInfo);
                m_UsrCtrlRobotJointNoName.SetDialog();
            }

            // The boxes receive base-unit values, and dfm converts them to the units registered in
            // the constructor.
            dfm.SetDataBase(lcEditBox, m_Data.cDepth.depth);
            
            dfm.SetDataBase(ClassEditBox, m_Data.ConcrParams.className);
            dfm.SetDataBase(CementAmountEditBox, m_Data.ConcrParams.cementAmount);
            dfm.SetDataBase(nEditBox, m_Data.ConcrParams.steelConcrCoeff);
            

            // Values are loaded before enabling and picture selection. Both of those read
            // m_Data.Global.code.
            Dimensions.SetDialog();
            ShowCodeDependentControls();
            SetProperPicture();
        }
        
        /// <summary>
        /// Set data for calculations
        /// </summary>
        public void SetData()
        {
            // This local shadows the field, but both come from the same extension DFM.
            REX.Common.REXDFM dfm = ((Extension)ThisExtension).DFM;
            if (Autodesk.REX.Framework.REXInterfaceType.Structural != ThisExtension.ThisApplication.Context2.Product.Type)
            {
                m_ControlMainProfile.SetData();
                m_UsrCtrlRobotJointNoName.SetData();
            }

            // Each box is read back in base units, the reverse of SetDialog.
            m_Data.cDepth.depth = dfm.GetDataBase(lcEditBox);
            
            m_Data.ConcrParams.className = dfm.GetDataBase(ClassEditBox);
            m_Data.ConcrParams.cementAmount = dfm.GetDataBase(CementAmountEditBox);
            m_Data.ConcrParams.steelConcrCoeff = dfm.GetDataBase(nEditBox);

            Dimensions.SetData();
        }

        internal void ShowCodeDependentControls()
        {
            {
                bool is_cm66 = m_Data.Global.code == Data.JointCodeNumber.CM66;

                // Under any code other than CM66 the three boxes are disabled and switch
                // OnDisableAction to DisplayStandard. CM66 restores DisplayData, the value
                // InitializeComponent set, so switching codes back and forth returns the boxes to
                // their initial setting.
                ClassEditBox.Enabled = is_cm66;
                if (!is_cm66)
                    ClassEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DisplayStandard;
                else
                    ClassEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DisplayData;

                CementAmountEditBox.Enabled = is_cm66;
                if (!is_cm66)
                    CementAmountEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DisplayStandard;
                else
                    CementAmountEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DisplayData;

                nEditBox.Enabled = is_cm66;
                if (!is_cm66)
                    nEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DisplayStandard;
                else
                    nEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DisplayData;

                // The labels follow the boxes, so all seven concrete parameter controls share one
                // enabled state.
                ClassLabel.Enabled = is_cm66;
                CementAmountLabel.Enabled = is_cm66;
                SteelConcreteCoeffLabel.Enabled = is_cm66;
                nIndexLabel.Enabled = is_cm66;
            }
        }

        public void SetProperPicture()
        {
            // CM66 uses a single column image whatever the footing type.
            if (m_Data.Global.code == Data.JointCodeNumber.CM66)
            {
                pictureBox.Image = REX.DSteelConnColumnC.Properties.Resources.BMP_Column;
                return;
            }

            // Under PN03200 the image follows the footing type. A footing type not listed leaves
            // the current image in place, and so does any code other than CM66 or PN03200.
            if (m_Data.Global.code == Data.JointCodeNumber.PN03200)
            {
                switch (m_Data.fType.spreadType)
                {
                    case REX.DSteelConnColumnC.Data.FootingTypeParams.SpreadFootingType.rect_cross_sect:
                        pictureBox.Image = REX.DSteelConnColumnC.Properties.Resources.BMP_Column_foot_rect;
                        break;
                    case REX.DSteelConnColumnC.Data.FootingTypeParams.SpreadFootingType.abrupt_changes_height:
                        pictureBox.Image = REX.DSteelConnColumnC.Properties.Resources.BMP_Column_foot_stepped;
                        break;
                    case REX.DSteelConnColumnC.Data.FootingTypeParams.SpreadFootingType.tapered:
                        pictureBox.Image = REX.DSteelConnColumnC.Properties.Resources.BMP_Column_foot_sloped;
                        break;
                }

                return;
            }
        }

        #region Custom methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit dispose, then lets the base
            // class release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion // Custom methods

        #region Windows components

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Windows designer control

        /// <summary>
        /// Image box.
        /// </summary>
        public REX.Controls.Forms.REXPictureBox pictureBox;
        /// <summary>
        /// Main group box.
        /// </summary>
        public System.Windows.Forms.GroupBox ColumnGroupBox;
        /// <summary>
        /// Index label for depth.
        /// </summary>
        public REX.Common.Engine.Controls.REXIndexLabel lcIndexLabel;
        /// <summary>
        /// Edit box for depth.
        /// </summary>
        public REX.Controls.Forms.REXEditBox lcEditBox;
        /// <summary>
        /// Label for depth.
        /// </summary>
        public System.Windows.Forms.Label DepthLabel;
        /// <summary>
        /// User control for dimensions.
        /// </summary>
        public UsrCtrlDimensions Dimensions;
        /// <summary>
        /// Panel.
        /// </summary>
        public System.Windows.Forms.Panel panel;
        /// <summary>
        /// Control for profile on RTD side.
        /// </summary>
        public REX.Common.Robot.Components.UserControlRobotElemWithLabels m_ControlMainProfile;
        /// <summary>
        /// Group for concrete parameters
        /// </summary>
        private GroupBox ConcreteParametersGroupBox;
        /// <summary>
        /// Index lable for "n" coefficient
        /// </summary>
        private REX.Common.Engine.Controls.REXIndexLabel nIndexLabel;
        /// <summary>
        /// Label to name "n" coefficient
        /// </summary>
        private Label SteelConcreteCoeffLabel;
        /// <summary>
        /// Label to name cement amount
        /// </summary>
        private Label CementAmountLabel;
        /// <summary>
        /// Label to name concrete class
        /// </summary>
        private Label ClassLabel;
        /// <summary>
        /// Edit box for "n" coefficient
        /// </summary>
        private REX.Controls.Forms.REXEditBox nEditBox;
        /// <summary>
        /// Edit box for cement amount
        /// </summary>
        private REX.Controls.Forms.REXEditBox CementAmountEditBox;
        /// <summary>
        /// Edit box for concrete class
        /// </summary>
        private REX.Controls.Forms.REXEditBox ClassEditBox;
        /// <summary>
        /// Joint No and Name Panel
        /// </summary>
        private Panel JointNoNamePanel;
        #endregion
    }
}
