/*
 * A settings page for the angle cleats of a column joint, covering the section, bolt grade and
 * diameter, cleat length, bolt count, edge distance and spacing. The Revit and Robot overrides
 * each build their own profile view inside m_ElementPanel, and the bolt and connection fields are
 * shared. SetLayout_Common registers the four edit boxes with DFM and sets their bounds.
 * SetDialog_CodeIndependent or SetDialog_Robot copies ThisData.Angles into the controls.
 * SetData_CodeIndependent or SetData_Robot writes them back, and both go through SetData_Common
 * first.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using RobotOM;
using REX.Controls;
using REX.Controls.Common;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
   /// <summary>
   /// Settings page for the cleats on a column. The profile view differs between the building
   /// modeller and Robot, while the bolt and length fields are shared by both paths.
   /// </summary>
   internal class UsrCtrlAngles: UserControlBaseClass
   {
      /// <summary>
      /// Only InitializeControl_CodeIndependent creates this control, yet SetDialog_CodeIndependent
      /// and SetData_CodeIndependent use it without a null check, so they need that setup to have
      /// run first.
      /// </summary>
      private Revit.UserCtrlProfile revitCtrlProfile;

      #region Controls

      /// <summary>
      /// Dispose releases this container only when it is not null.
      /// </summary>
      private IContainer components;
      /// <summary>
      /// A panel for a graphical representation of a chosen section.
      /// </summary>
      public Panel m_ElementPanel;
      /// <summary>
      /// A panel for a graphical representation of a chosen steel profile in Robot Structural Analysis.
      /// </summary>
      public Common.Robot.Components.UserCtrlProfileWithLabels m_CtrlRobotElement;
      private GroupBox AngleGroupBox;
      /// <summary>
      /// The four edit boxes map to fields of ThisData.Angles: laEditBox to l, nbEditBox to n,
      /// ehEditBox to a, and pEditBox to e. Both SetDialog overrides fill them and SetData_Common
      /// reads them back in that same pairing.
      /// </summary>
      private REX.Controls.Forms.REXEditBox laEditBox;
      private GroupBox BoltsGroupBox;
      private REX.Controls.Forms.REXPictureBox pictureBox;
      private Label LengthLabel;
      /// <summary>
      /// GradeComboBox lists availableBoltsClasses and stores its choice in Angles.className.
      /// DiameterComboBox lists availableBoltDiameters and stores its choice in Angles.diam.
      /// </summary>
      private ComboBox GradeComboBox;
      private ComboBox DiameterComboBox;
      private Label GradeLabel;
      private Label DiameterLabel;
      private REX.Common.Engine.Controls.REXIndexLabel laIndexLabel;
      private Label SpacingLabel;
      private Label NumberLabel;
      private Controls.Forms.REXEditBox ehEditBox;
      private Controls.Forms.REXEditBox nbEditBox;
      private Label DistanceLabel;
      private Controls.Forms.REXEditBox pEditBox;
      private REX.Common.Engine.Controls.REXIndexLabel ehIndexLabel;
      private REX.Common.Engine.Controls.REXIndexLabel nbIndexLabel;
      private REX.Common.Engine.Controls.REXIndexLabel pIndexLabel;

      #endregion

      /// <summary>
      /// Initializes a new instance of the <see cref="UsrCtrlAngles"/> class.
      /// </summary>
      public UsrCtrlAngles()
      {
         // Only the designer controls are built here. InitializeControl is not called, so no
         // profile control is placed in m_ElementPanel and no unit bindings exist.
         InitializeComponent();
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="UsrCtrlAngles"/> class.
      /// </summary>
      /// <param name="Ext">The main REX extension class.</param>
      public UsrCtrlAngles(Common.REXExtension Ext)
         :base(Ext)
      {
         this.InitializeComponent();
         // Must run after InitializeComponent, because the host-specific setup adds its profile
         // control into m_ElementPanel, which is created there.
         this.InitializeControl();
      }

      #region Base Dialog Items

      protected override void InitializeControl_CodeIndependent()
      {
         //--- Revit 
         this.revitCtrlProfile = new Revit.UserCtrlProfile(base.ThisMainExtension);
         // The control is added to the panel before Dock is set; Fill then sizes it to the panel's
         // whole client area.
         this.m_ElementPanel.Controls.Add(this.revitCtrlProfile);
         this.revitCtrlProfile.Dock = DockStyle.Fill;      
      }
      
      protected override void InitializeControl_Robot()
      {
         //--- Robot Expert
         this.m_CtrlRobotElement = new Common.Robot.Components.UserCtrlProfileWithLabels();
         // Ties the Robot profile view to the column component of the joint before it is shown in
         // the panel.
         this.m_CtrlRobotElement.SetParameters(base.ThisExtension, IRJointComponentType.I_JCT_COLUMN);
         // Each call makes a new profile view and adds it to the panel, so the panel gains one
         // more child for every call.
         this.m_ElementPanel.Controls.Add(this.m_CtrlRobotElement);
         this.m_CtrlRobotElement.Dock = DockStyle.Fill;
      }

      /// <summary>
      /// Sets up the elements common in the Revit and the Robot Expert environment.
      /// </summary>
      protected override void SetLayout_Common()
      {
         // nbEditBox is registered as a count, and the other three as positions, because they hold
         // lengths. The min and max calls below use these same registered boxes.
         base.DFM.AddUnitObject(this.laEditBox, EUnitType.UT_Position, 1);
         base.DFM.AddUnitObject(this.nbEditBox, EUnitType.UT_Count, 1);
         base.DFM.AddUnitObject(this.ehEditBox, EUnitType.UT_Position, 1);
         base.DFM.AddUnitObject(this.pEditBox, EUnitType.UT_Position, 1);

         // Length, edge distance and spacing must be strictly positive, so the lower bound is EPS
         // rather than zero.
         base.DFM.SetBaseMinValue(this.laEditBox, true, EPS);
         // The bolt count is limited to 1 or 2.
         base.DFM.SetBaseMinValue(this.nbEditBox, true, 1d);
         // For example, a typed 0 or 3 falls outside the range of 1 to 2 that DFM now holds for
         // this box.
         base.DFM.SetBaseMaxValue(this.nbEditBox, true, 2d);
         base.DFM.SetBaseMinValue(this.ehEditBox, true, EPS);
         base.DFM.SetBaseMinValue(this.pEditBox, true, EPS);
      }


      protected override void SetDialog_CodeIndependent()
      {
         //--- Profile
         this.revitCtrlProfile.MaterialCombo.Items.Clear();
         // Each list is cleared before it is refilled, so reopening the page does not append the
         // same materials or sections a second time.
         this.revitCtrlProfile.MaterialCombo.Items.AddRange(base.ThisData.Global.availableMaterials);
         this.revitCtrlProfile.SectionCombo.Items.Clear();
         // The section choices are the keys of FamiliesLSection. SetLayout then gets the stored
         // section with null as its second argument, while the Robot path passes SetDialog there.
         this.revitCtrlProfile.sectionCombo_AddRange(base.ThisMainExtension.RevitFactory.RevitData.FamiliesLSection.Keys.ToArray());
         this.revitCtrlProfile.SetLayout(base.ThisData.Angles.section, null);


         //--- Bolts
         this.GradeComboBox.Items.Clear();
         // Both bolt combos are emptied first for the same reason: repeated SetDialog calls would
         // otherwise stack duplicate entries.
         this.DiameterComboBox.Items.Clear();

         // With no available grades the combo stays empty, SelectedItem is null, and
         // SetData_Common keeps the stored className.
         if (base.ThisData.Global.availableBoltsClasses.Length > 0)
         {
            this.GradeComboBox.Items.AddRange(base.ThisData.Global.availableBoltsClasses);
            // SelectedItem matches the stored value against the list items by equality. A value
            // not in the list leaves SelectedIndex at -1.
            this.GradeComboBox.SelectedItem = base.ThisData.Angles.className;
            // The stored grade may not be among the available ones; then nothing is selected, so
            // the first grade is used instead.
            if (this.GradeComboBox.SelectedIndex < 0)
            {
               this.GradeComboBox.SelectedIndex = 0;
            }
         }

         if (base.ThisData.Global.availableBoltDiameters.Length > 0)
         {
            this.DiameterComboBox.Items.AddRange(base.ThisData.Global.availableBoltDiameters);
            this.DiameterComboBox.SelectedItem = base.ThisData.Angles.diam;
            // The same fallback applies as for the grade: an unmatched stored diameter falls back
            // to the first entry.
            if (this.DiameterComboBox.SelectedIndex < 0)
            {
               this.DiameterComboBox.SelectedIndex = 0;
            }
         }

         //--- Connection
         this.DFM.SetDataBase(this.laEditBox, base.ThisData.Angles.l);
         // Values go through DFM, using the unit types registered in SetLayout_Common, rather than
         // being written straight into the box text.
         this.DFM.SetDataBase(this.nbEditBox, base.ThisData.Angles.n);
         this.DFM.SetDataBase(this.ehEditBox, base.ThisData.Angles.a);
         this.DFM.SetDataBase(this.pEditBox, base.ThisData.Angles.e);

         // The profile dialog is filled only when the column base is pinned.
         if (base.ThisData.Global.columnBaseType == Data.ColumnBaseType.PINNED)
         {
            this.revitCtrlProfile.SetDialog();
         } 
      }

      /// <summary>
      /// The bolt and connection steps below repeat those in SetDialog_CodeIndependent line for
      /// line, so a change to one path usually has to be made in the other as well.
      /// </summary>
      protected override void SetDialog_Robot()
      {
         // SetDialog is passed in so the profile control can refill this page.
         this.m_CtrlRobotElement.SetLayout(base.ThisData.Angles.section, new REX.Common.Robot.Components.SetDialogDelegate(this.SetDialog));

         //--- Bolts
         this.GradeComboBox.Items.Clear();
         this.DiameterComboBox.Items.Clear();

         if (base.ThisData.Global.availableBoltsClasses.Length > 0)
         {
            this.GradeComboBox.Items.AddRange(base.ThisData.Global.availableBoltsClasses);
            this.GradeComboBox.SelectedItem = base.ThisData.Angles.className;
            if (this.GradeComboBox.SelectedIndex < 0)
            {
               this.GradeComboBox.SelectedIndex = 0;
            }
         }

         if (base.ThisData.Global.availableBoltDiameters.Length > 0)
         {
            this.DiameterComboBox.Items.AddRange(base.ThisData.Global.availableBoltDiameters);
            this.DiameterComboBox.SelectedItem = base.ThisData.Angles.diam;
            if (this.DiameterComboBox.SelectedIndex < 0)
            {
               this.DiameterComboBox.SelectedIndex = 0;
            }
         }

         //--- Connection
         this.DFM.SetDataBase(this.laEditBox, base.ThisData.Angles.l);
         this.DFM.SetDataBase(this.nbEditBox, base.ThisData.Angles.n);
         this.DFM.SetDataBase(this.ehEditBox, base.ThisData.Angles.a);
         this.DFM.SetDataBase(this.pEditBox, base.ThisData.Angles.e);

         Extension extension = base.ThisExtension;
         // The column profile is read from the joint only in the Robot context with a pinned
         // joint; otherwise the view keeps only its layout.
         if (base.ThisMainExtension.IsRobotContext && extension.RobotFactory.JointType == RobotColumnBFactory.ColumnBTypes.Pinned)
         {
            // Square is reached through two casts: first to IRJointPinnedColumnBase to read it,
            // then to IRJointColumnSquare to get Profile. An object of another type makes either
            // cast throw InvalidCastException.
            IRJointColumnSquare columnProfile = (IRJointColumnSquare)((IRJointPinnedColumnBase)extension.RobotFactory.JointPinnedColumn).Square;           
            this.m_CtrlRobotElement.SetDialog(columnProfile.Profile, extension.RobotFactory.JointInfo);
         }    
      }
      #endregion

      /// <summary>
      /// Reads the values back through DFM in the same field pairing SetDialog used. The bolt count
      /// is cast to int, which drops any fractional part, so 2.7 would become 2.
      /// </summary>
      protected override void SetData_Common()
      {
         base.ThisData.Angles.l = this.DFM.GetDataBase(this.laEditBox);
         base.ThisData.Angles.n = (int)this.DFM.GetDataBase(this.nbEditBox);
         base.ThisData.Angles.a = this.DFM.GetDataBase(this.ehEditBox);
         base.ThisData.Angles.e = this.DFM.GetDataBase(this.pEditBox);

         // A null selection (an empty list) leaves the previously stored grade unchanged.
         if (this.GradeComboBox.SelectedItem != null)
         {
            // Both selections are stored as their ToString text, whatever type the list items
            // have.
            base.ThisData.Angles.className = this.GradeComboBox.SelectedItem.ToString();
         }

         if (this.DiameterComboBox.SelectedItem != null)
         {
            base.ThisData.Angles.diam = this.DiameterComboBox.SelectedItem.ToString();
         }
      }

      protected override void SetData_CodeIndependent()
      {
         // The shared fields are stored before the host-specific profile data.
         this.SetData_Common();
         // Calls SetData_Common first, so the Angles fields are updated even if the profile
         // control's SetData then throws.
         this.revitCtrlProfile.SetData();
      }

      protected override void SetData_Robot()
      {
         this.SetData_Common();
         // Mirrors SetData_CodeIndependent, with the Robot profile view in place of the Revit one.
         this.m_CtrlRobotElement.SetData();
      }

      /// <summary>Clean up any resources being used.</summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (this.components != null))
         {
            this.components.Dispose();
         }
         // The base class is disposed after this page's own components, whatever the disposing
         // flag is.
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlAngles));
         this.AngleGroupBox = new System.Windows.Forms.GroupBox();
         this.m_ElementPanel = new System.Windows.Forms.Panel();
         this.laIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
         this.LengthLabel = new System.Windows.Forms.Label();
         this.laEditBox = new REX.Controls.Forms.REXEditBox();
         this.BoltsGroupBox = new System.Windows.Forms.GroupBox();
         this.pIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
         this.ehIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
         this.nbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
         this.DistanceLabel = new System.Windows.Forms.Label();
         this.pEditBox = new REX.Controls.Forms.REXEditBox();
         this.ehEditBox = new REX.Controls.Forms.REXEditBox();
         this.nbEditBox = new REX.Controls.Forms.REXEditBox();
         this.SpacingLabel = new System.Windows.Forms.Label();
         this.NumberLabel = new System.Windows.Forms.Label();
         this.GradeComboBox = new System.Windows.Forms.ComboBox();
         this.DiameterComboBox = new System.Windows.Forms.ComboBox();
         this.GradeLabel = new System.Windows.Forms.Label();
         this.DiameterLabel = new System.Windows.Forms.Label();
         this.pictureBox = new REX.Controls.Forms.REXPictureBox();
         this.AngleGroupBox.SuspendLayout();
         this.BoltsGroupBox.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
         this.SuspendLayout();
         // 
         // AngleGroupBox
         // 
         this.AngleGroupBox.Controls.Add(this.m_ElementPanel);
         this.AngleGroupBox.Controls.Add(this.laIndexLabel);
         this.AngleGroupBox.Controls.Add(this.LengthLabel);
         this.AngleGroupBox.Controls.Add(this.laEditBox);
         resources.ApplyResources(this.AngleGroupBox, "AngleGroupBox");
         this.AngleGroupBox.Name = "AngleGroupBox";
         this.AngleGroupBox.TabStop = false;
         // 
         // m_ElementPanel
         // 
         resources.ApplyResources(this.m_ElementPanel, "m_ElementPanel");
         this.m_ElementPanel.Name = "m_ElementPanel";
         // 
         // laIndexLabel
         // 
         this.laIndexLabel.IndexCoeff = 0.9;
         this.laIndexLabel.LeftAlign = false;
         resources.ApplyResources(this.laIndexLabel, "laIndexLabel");
         this.laIndexLabel.Name = "laIndexLabel";
         // 
         // LengthLabel
         // 
         resources.ApplyResources(this.LengthLabel, "LengthLabel");
         this.LengthLabel.Name = "LengthLabel";
         // 
         // laEditBox
         // 
         this.laEditBox.BackColor = System.Drawing.SystemColors.Window;
         this.laEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
         this.laEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
         this.laEditBox.ColorBackgroundStandard = System.Drawing.Color.LightGray;
         this.laEditBox.Complex = false;
         this.laEditBox.ComplexSpaceSeparator = false;
         this.laEditBox.ComplexUnitOnEnd = false;
         this.laEditBox.CorrectValue = "";
         this.laEditBox.DataType = REX.Controls.Common.EControlType.UnitValue;
         this.laEditBox.Epsilon = 0D;
         this.laEditBox.InvalidCharacters = "";
         resources.ApplyResources(this.laEditBox, "laEditBox");
         this.laEditBox.MaxTokens = 0;
         this.laEditBox.MinTokens = 0;
         this.laEditBox.Name = "laEditBox";
         this.laEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
         this.laEditBox.OriginalTextOnEnter = true;
         this.laEditBox.RangeMax = 0D;
         this.laEditBox.RangeMin = 0D;
         this.laEditBox.RememberCorrect = true;
         this.laEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.rUp;
         this.laEditBox.RoundingIncrement = 1E-08;
         this.laEditBox.Separator = ".";
         // 
         // BoltsGroupBox
         // 
         this.BoltsGroupBox.Controls.Add(this.pIndexLabel);
         this.BoltsGroupBox.Controls.Add(this.ehIndexLabel);
         this.BoltsGroupBox.Controls.Add(this.nbIndexLabel);
         this.BoltsGroupBox.Controls.Add(this.DistanceLabel);
         this.BoltsGroupBox.Controls.Add(this.pEditBox);
         this.BoltsGroupBox.Controls.Add(this.ehEditBox);
         this.BoltsGroupBox.Controls.Add(this.nbEditBox);
         this.BoltsGroupBox.Controls.Add(this.SpacingLabel);
         this.BoltsGroupBox.Controls.Add(this.NumberLabel);
         this.BoltsGroupBox.Controls.Add(this.GradeComboBox);
         this.BoltsGroupBox.Controls.Add(this.DiameterComboBox);
         this.BoltsGroupBox.Controls.Add(this.GradeLabel);
         this.BoltsGroupBox.Controls.Add(this.DiameterLabel);
         resources.ApplyResources(this.BoltsGroupBox, "BoltsGroupBox");
         this.BoltsGroupBox.Name = "BoltsGroupBox";
         this.BoltsGroupBox.TabStop = false;
         // 
         // pIndexLabel
         // 
         this.pIndexLabel.IndexCoeff = 0.9;
         this.pIndexLabel.LeftAlign = false;
         resources.ApplyResources(this.pIndexLabel, "pIndexLabel");
         this.pIndexLabel.Name = "pIndexLabel";
         // 
         // ehIndexLabel
         // 
         this.ehIndexLabel.IndexCoeff = 0.9;
         this.ehIndexLabel.LeftAlign = false;
         resources.ApplyResources(this.ehIndexLabel, "ehIndexLabel");
         this.ehIndexLabel.Name = "ehIndexLabel";
         // 
         // nbIndexLabel
         // 
         this.nbIndexLabel.IndexCoeff = 0.9;
         this.nbIndexLabel.LeftAlign = false;
         resources.ApplyResources(this.nbIndexLabel, "nbIndexLabel");
         this.nbIndexLabel.Name = "nbIndexLabel";
         // 
         // DistanceLabel
         // 
         resources.ApplyResources(this.DistanceLabel, "DistanceLabel");
         this.DistanceLabel.Name = "DistanceLabel";
         // 
         // pEditBox
         // 
         this.pEditBox.BackColor = System.Drawing.SystemColors.Window;
         this.pEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
         this.pEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
         this.pEditBox.ColorBackgroundStandard = System.Drawing.Color.LightGray;
         this.pEditBox.Complex = false;
         this.pEditBox.ComplexSpaceSeparator = false;
         this.pEditBox.ComplexUnitOnEnd = false;
         this.pEditBox.CorrectValue = "";
         this.pEditBox.DataType = REX.Controls.Common.EControlType.UnitValue;
         this.pEditBox.Epsilon = 0D;
         this.pEditBox.InvalidCharacters = "";
         resources.ApplyResources(this.pEditBox, "pEditBox");
         this.pEditBox.MaxTokens = 0;
         this.pEditBox.MinTokens = 0;
         this.pEditBox.Name = "pEditBox";
         this.pEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
         this.pEditBox.OriginalTextOnEnter = true;
         this.pEditBox.RangeMax = 0D;
         this.pEditBox.RangeMin = 0D;
         this.pEditBox.RememberCorrect = true;
         this.pEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.rUp;
         this.pEditBox.RoundingIncrement = 1E-08;
         this.pEditBox.Separator = ".";
         // 
         // ehEditBox
         // 
         this.ehEditBox.BackColor = System.Drawing.SystemColors.Window;
         this.ehEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
         this.ehEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
         this.ehEditBox.ColorBackgroundStandard = System.Drawing.Color.LightGray;
         this.ehEditBox.Complex = false;
         this.ehEditBox.ComplexSpaceSeparator = false;
         this.ehEditBox.ComplexUnitOnEnd = false;
         this.ehEditBox.CorrectValue = "";
         this.ehEditBox.DataType = REX.Controls.Common.EControlType.UnitValue;
         this.ehEditBox.Epsilon = 0D;
         this.ehEditBox.InvalidCharacters = "";
         resources.ApplyResources(this.ehEditBox, "ehEditBox");
         this.ehEditBox.MaxTokens = 0;
         this.ehEditBox.MinTokens = 0;
         this.ehEditBox.Name = "ehEditBox";
         this.ehEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
         this.ehEditBox.OriginalTextOnEnter = true;
         this.ehEditBox.RangeMax = 0D;
         this.ehEditBox.RangeMin = 0D;
         this.ehEditBox.RememberCorrect = true;
         this.ehEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.rUp;
         this.ehEditBox.RoundingIncrement = 1E-08;
         this.ehEditBox.Separator = ".";
         // 
         // nbEditBox
         // 
         this.nbEditBox.BackColor = System.Drawing.SystemColors.Window;
         this.nbEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
         this.nbEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
         this.nbEditBox.ColorBackgroundStandard = System.Drawing.Color.LightGray;
         this.nbEditBox.Complex = false;
         this.nbEditBox.ComplexSpaceSeparator = false;
         this.nbEditBox.ComplexUnitOnEnd = false;
         this.nbEditBox.CorrectValue = "";
         this.nbEditBox.DataType = REX.Controls.Common.EControlType.UnitValue;
         this.nbEditBox.Epsilon = 0D;
         this.nbEditBox.InvalidCharacters = "";
         resources.ApplyResources(this.nbEditBox, "nbEditBox");
         this.nbEditBox.MaxTokens = 0;
         this.nbEditBox.MinTokens = 0;
         this.nbEditBox.Name = "nbEditBox";
         this.nbEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
         this.nbEditBox.OriginalTextOnEnter = true;
         this.nbEditBox.RangeMax = 0D;
         this.nbEditBox.RangeMin = 0D;
         this.nbEditBox.RememberCorrect = true;
         this.nbEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.rUp;
         this.nbEditBox.RoundingIncrement = 1E-08;
         this.nbEditBox.Separator = ".";
         // 
         // SpacingLabel
         // 
         resources.ApplyResources(this.SpacingLabel, "SpacingLabel");
         this.SpacingLabel.Name = "SpacingLabel";
         // 
         // NumberLabel
         // 
         resources.ApplyResources(this.NumberLabel, "NumberLabel");
         this.NumberLabel.Name = "NumberLabel";
         // 
         // GradeComboBox
         // 
         this.GradeComboBox.FormattingEnabled = true;
         resources.ApplyResources(this.GradeComboBox, "GradeComboBox");
         this.GradeComboBox.Name = "GradeComboBox";
         // 
         // DiameterComboBox
         // 
         this.DiameterComboBox.FormattingEnabled = true;
         resources.ApplyResources(this.DiameterComboBox, "DiameterComboBox");
         this.DiameterComboBox.Name = "DiameterComboBox";
         // 
         // GradeLabel
         // 
         resources.ApplyResources(this.GradeLabel, "GradeLabel");
         this.GradeLabel.Name = "GradeLabel";
         // 
         // DiameterLabel
         // 
         resources.ApplyResources(this.DiameterLabel, "DiameterLabel");
         this.DiameterLabel.Name = "DiameterLabel";
         // 
         // pictureBox
         // 
         this.pictureBox.BackColor = System.Drawing.Color.White;
         this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Angles;
         resources.ApplyResources(this.pictureBox, "pictureBox");
         this.pictureBox.Name = "pictureBox";
         this.pictureBox.TabStop = false;
         // 
         // UsrCtrlAngles
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.pictureBox);
         this.Controls.Add(this.BoltsGroupBox);
         this.Controls.Add(this.AngleGroupBox);
         this.Name = "UsrCtrlAngles";
         this.AngleGroupBox.ResumeLayout(false);
         this.AngleGroupBox.PerformLayout();
         this.BoltsGroupBox.ResumeLayout(false);
         this.BoltsGroupBox.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion

   }
}
