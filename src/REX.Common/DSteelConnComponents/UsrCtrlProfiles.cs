/*
 * Provides two WinForms pieces of a steel connection dialog that load their pictures by resource
 * name from a ResourceManager. BitmapManagerPlate fills an image combo with two entries and stores
 * plate parameters in Initialize, which ManageBitmaps then reads to show one of four pictures.
 * UsrCtrlProfiles hosts a girder profile control and left and right beam controls on tabs.
 * SetParameters must run first to store the shared Data and create the girder control; SetLayout
 * wires callbacks, SetDialog pushes profiles into the controls, and SetData writes the controls
 * back into Data. Tab and visibility events pick the illustration and, for symmetrical joints,
 * copy the right beam to the left.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Robot.Components;
using REX.Common.Robot.Tools;
using REX.Controls.Forms;
using REX.DSteelConnBeamData;
using REX.Mathematics;
using RobotOM;
using Autodesk.REX.Framework;
using System.Resources;

namespace REX.DSteelConnComponents
{
  /// <summary>
  /// Shows plate illustrations by resource name. The constructor supplies the picture box and name
  /// arrays, and Initialize supplies the data that ManageBitmaps reads, so Initialize must run
  /// before ManageBitmaps.
  /// </summary>
  internal class BitmapManagerPlate
  {
    #region Constants 

    private PictureBox m_Picture;
    private Data m_Data;
    private Data.PlateParams m_Plate;
    /// <summary>
    /// Resource names of the four plate pictures, indexed 0 to 3 by ManageBitmaps.
    /// </summary>
    private string[] m_Img;
    /// <summary>
    /// Resource names of the two combo images; only indices 0 and 1 are read.
    /// </summary>
    private string[] m_ComboImg;

    private const int combos_size = 2;
    private const int picture_size = 4;

    private ResourceManager m_ResourceManager;

    #endregion


    public BitmapManagerPlate(PictureBox m_Pict, string[] img, string[] combos, ResourceManager ResourceManager)
    {
      m_Picture = m_Pict;
      m_ResourceManager = ResourceManager;
      m_Img = img;
      m_ComboImg = combos;
    }

    /// <summary>
    /// The combo's items are cleared, but the two images are appended to its existing ImageList.
    /// Item indices 0 and 1 therefore match these images only when that list starts empty.
    /// </summary>
    public void Initialize(ref ComboBoxImage beam, Data data, Data.PlateParams plate)
    {
      m_Data = data;
      m_Plate = plate;


      beam.Items.Clear();

      // All combo images are scaled to 55 by 55 pixels.
      beam.ImageList.ImageSize = new System.Drawing.Size(55, 55);
      beam.ImageList.Images.Add((System.Drawing.Bitmap)m_ResourceManager.GetObject(m_ComboImg[0]));
      beam.ImageList.Images.Add((System.Drawing.Bitmap)m_ResourceManager.GetObject(m_ComboImg[1]));

      // Each item carries the ImageList index of its picture, so item 0 shows m_ComboImg[0] and
      // item 1 shows m_ComboImg[1].
      beam.Items.Add(new ImageComboItem(0));
      beam.Items.Add(new ImageComboItem(1));

    }

    /// <summary>
    /// The two plate flags select one picture: one-sided bolted m_Img[0], one-sided welded
    /// m_Img[1], two-sided bolted m_Img[2], two-sided welded m_Img[3]. The checks are exclusive, so
    /// at most one assignment runs; a fix type other than bolted or welded leaves the background
    /// unchanged.
    /// </summary>
    public void ManageBitmaps()
    {

      if (m_Plate.oneSided == true && m_Plate.joint2beam == Data.FixType.bolted)  //pictrue 1
      {
        m_Picture.BackgroundImage = (System.Drawing.Bitmap)m_ResourceManager.GetObject(m_Img[0]);
      }

      if (m_Plate.oneSided == true && m_Plate.joint2beam == Data.FixType.welded)  //picture 2
      {
        m_Picture.BackgroundImage = (System.Drawing.Bitmap)m_ResourceManager.GetObject(m_Img[1]);
      }

      if (m_Plate.oneSided == false && m_Plate.joint2beam == Data.FixType.bolted)  //picture 3
      {
        m_Picture.BackgroundImage = (System.Drawing.Bitmap)m_ResourceManager.GetObject(m_Img[2]);
      }

      if (m_Plate.oneSided == false && m_Plate.joint2beam == Data.FixType.welded)  //pcture 4
      {
        m_Picture.BackgroundImage = (System.Drawing.Bitmap)m_ResourceManager.GetObject(m_Img[3]);
      }

    }
  }

  /// <summary>
  /// Manages usr control with girder's and beam's profiles.
  /// </summary>
  public class UsrCtrlProfiles : REXExtensionControl
  {
    #region Variabes

    /// <summary>
    /// Shared joint data; SetParameters passes its left and right beam members to the beam
    /// controls.
    /// </summary>
    private Data m_Data;

    /// <summary>
    /// Profile (section) of girder.
    /// </summary>
    private RJointProfile m_Main;

    /// <summary>
    /// Profile (section) of left y beam.
    /// </summary>
    private RJointProfile m_BeamLeft;

    /// <summary>
    /// Profile (section) of right y beam.
    /// </summary>
    private RJointProfile m_BeamRight;

    /// <summary>
    /// Joint info which contents all info about globlal and detail parameters.
    /// </summary>
    private RJointConnectionInfo m_JointInfo;

    /// <summary>
    /// String array constains all available bitmap.
    /// </summary>
    private String[] m_Img;

    /// <summary>
    /// Set in SetParameters; every later choice between the Revit and Robot girder controls tests
    /// this value, so only the control created there is used.
    /// </summary>
    private REXInterfaceType m_InterfaceType;

    private ResourceManager m_ResourceManager;

    // Don't allow to SetDialog main window unnecessary.
    private Boolean SetDialogFlag = false;

    /// <summary>
    /// Caption that SetLayout puts on the girder group box.
    /// </summary>
    private String m_MainText;

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.GroupBox GirderGroupBox;
    private System.Windows.Forms.GroupBox BeamsGroupBox;
    private System.Windows.Forms.TabControl SidesTabControl;
    private System.Windows.Forms.TabPage LeftTabPage;
    private System.Windows.Forms.TabPage RightTabPage;
    private REXPictureBox pictureBox;
    public UsrCtrlBeam usrCtrlBeamLeft;
    public UsrCtrlBeam usrCtrlBeamRight;
    private System.Windows.Forms.Panel mainPanel;
    private UserControlRevitElem m_ControlMainRevitProfile;
    private UserControlRobotElemWithLabels m_ControlMainRobotProfile;

    #endregion

    /// <summary>
    /// Button which allow user to open large bitmap with profile beam on left side.
    /// </summary>
    public Button LeftSectionButton
    {
      get { return this.usrCtrlBeamLeft.m_ControlProfile.usrCtrlProfileLabels.sectionButton; }
    }

    public UsrCtrlProfiles()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Button which allow user to open large bitmap with profile beam on right side.
    /// </summary>
    public Button RightSectionButton
    {
      get { return this.usrCtrlBeamRight.m_ControlProfile.usrCtrlProfileLabels.sectionButton; }
    }

    /// <summary>
    /// Must run before SetLayout, SetDialog or SetData, since those use the data stored here and
    /// the girder control created at the end. Each call adds another girder control to mainPanel.
    /// </summary>
    internal void SetParameters(REXExtension Ext, Data data, String[] img, ResourceManager ResourceManager, String mainText)
    {

      // Assign This extension.
      this.ThisExtension = Ext;

      this.m_Data = data;

      // Assign images to bmp array.
      this.m_Img = img;

      this.m_InterfaceType = REXInterfaceType.REX_IT_ROBOT_STRUCTURAL_STEEL;

      this.m_ResourceManager = ResourceManager;

      m_MainText = mainText;

      // Call method which passes to subcontrols backlinks.
      this.usrCtrlBeamLeft.SetParameters(Ext,
                                         m_Data.BeamParamsLeft, m_Data.BeamLeft, m_Data, false);
      // The last argument tells the sides apart: false for the left beam control, true for the
      // right.
      this.usrCtrlBeamRight.SetParameters(Ext, m_Data.BeamParamsRight, m_Data.BeamRight, m_Data, true);

      // With m_InterfaceType set to the Robot value above, the else branch runs and builds the
      // Robot girder control as a column component.
      if (REXInterfaceType.REX_IT_REVIT_STRUCTURAL_STEEL == this.m_InterfaceType)
      {
        this.m_ControlMainRevitProfile = new UserControlRevitElem(this.ThisExtension);
        this.mainPanel.Controls.Add(this.m_ControlMainRevitProfile);
      }
      else
      {
        this.m_ControlMainRobotProfile = new UserControlRobotElemWithLabels(this.ThisExtension, IRJointComponentType.IRJointComponentType_Column);
        this.mainPanel.Controls.Add(this.m_ControlMainRobotProfile);
      }
    }

    /// <summary>
    /// Expects SetParameters to have run. Unit names are refreshed first, then each subcontrol
    /// receives this control's SetDialog as a callback.
    /// </summary>
    public void SetLayout()
    {
      REXTools.UpdateUnitName(this.ThisExtension, this);

      // Call methods which pass to subcontrols appropriate delegates of updating dialog method.

      if (this.m_InterfaceType == REXInterfaceType.REX_IT_REVIT_STRUCTURAL_STEEL)
      {
        this.m_ControlMainRevitProfile.SetLayout(this.m_Data.Girder);
      }
      else
      {
        this.m_ControlMainRobotProfile.SetLayout(this.m_Data.Girder, this.SetDialog);
      }

      // The left beam uses SetLayoutConditional, the right beam plain SetLayout.
      this.usrCtrlBeamLeft.SetLayoutConditional(this.SetDialog);
      this.usrCtrlBeamRight.SetLayout(this.SetDialog);

      this.GirderGroupBox.Text = m_MainText;
    }

    public void SetDialog(RJointConnectionInfo JointInfo, RJointProfile girder, RJointProfile beamRight, RJointProfile beamLeft)
    {
      this.m_JointInfo = JointInfo;
      this.m_Main = girder;
      this.m_BeamLeft = beamLeft;
      this.m_BeamRight = beamRight;
      this.SetDialog();
    }

    /// <summary>
    /// While the flag is set, the tab and visibility handlers return early; it is cleared at the
    /// end of the refresh.
    /// </summary>
    public void SetDialog()
    {
      this.SetDialogFlag = true;

      if (this.m_InterfaceType == REXInterfaceType.REX_IT_REVIT_STRUCTURAL_STEEL)
      {
        this.m_ControlMainRevitProfile.SetDialog();
      }
      else
      {
        this.m_ControlMainRobotProfile.SetDialog(this.m_Main, this.m_JointInfo);
        // The girder selector is disabled when the joint was taken from an existing structure.
        this.m_ControlMainRobotProfile.Enabled = !this.m_Data.Global.isFromStructure;
      }

      this.usrCtrlBeamLeft.SetDialog(this.m_BeamLeft, this.m_JointInfo);
      this.usrCtrlBeamRight.SetDialog(this.m_BeamRight, this.m_JointInfo);

      this.SetProperPicture();
      this.UsrCtrlProfiles_VisibleChanged(null, null);
      this.SidesTabControl_SelectedIndexChanged(null, null);

      this.SetDialogFlag = false;
    }

    /// <summary>
    /// Writes the UI state back into Data in the order girder, left beam, right beam.
    /// </summary>
    public void SetData()
    {
      if (this.m_InterfaceType == REXInterfaceType.REX_IT_REVIT_STRUCTURAL_STEEL)
      {
        this.m_ControlMainRevitProfile.SetData();
      }
      else
      {
        this.m_ControlMainRobotProfile.SetData();
      }

      this.usrCtrlBeamLeft.SetData();
      this.usrCtrlBeamRight.SetData();
    }

    /// <summary>
    /// Always reports the page as visible.
    /// </summary>
    public Boolean IsVisible()
    {
      return true;
    }

    /// <summary>
    /// Acts only for symmetrical selections. The right control is written to Data first so its
    /// current values are the ones copied. The left beam data and parameters are then filled from
    /// the right ones, and the left control is redisplayed with the right beam's profile.
    /// </summary>
    public void CopyRightToLeft()
    {
      if (this.m_Data.Selection.symmetrical == true)
      {

        this.usrCtrlBeamRight.SetData();

        // The product type here comes from the application context, not from m_InterfaceType. In
        // Robot, section data for the right beam's profile is read at the joint node into
        // BeamLeft. This needs m_JointInfo, which only the four-argument SetDialog sets.
        if (this.ThisApplication.Context2.Product.Type != REXInterfaceType.REX_IT_REVIT_STRUCTURAL_STEEL)
        {
          if (this.ThisApplication.Context2.Product.Type == REXInterfaceType.REX_IT_ROBOT_STRUCTURAL_STEEL)    // copy type of section fro owhich the reading isn't possible
          {
            RobotApplication RobApp = this.ThisExtension.Robot.RobotApplication;

            RobotDataManagers.ReadSectionData(this.m_JointInfo.Node, this.m_BeamRight, ref this.m_Data.BeamLeft, RobApp,
              this.ThisExtension.Units, this.m_JointInfo.DefType);

          }
        }
        // Copy is called on the left objects with the right ones as argument, after the Robot read
        // above.
        this.m_Data.BeamLeft.Copy(this.m_Data.BeamRight);
        this.m_Data.BeamParamsLeft.Copy(this.m_Data.BeamParamsRight);
        this.usrCtrlBeamLeft.m_ControlProfile.usrCtrlProfileLabels.Profile = this.m_BeamRight;
        this.usrCtrlBeamLeft.SetDialog();
      }
    }

    /// <summary>
    /// Returns at once during SetDialog. Without a left beam, the tabs are hidden and the right
    /// beam control moves onto the tab control's parent at the right tab's position. Otherwise it
    /// goes back into the right tab at the left control's position, and that tab is selected.
    /// </summary>
    private void UsrCtrlProfiles_VisibleChanged(object sender, EventArgs e)
    {
      if (this.SetDialogFlag == true)
        return;

      if (this.m_Data.Selection.beamExistLeft == false)
      {
        this.SidesTabControl.Visible = false;
        this.usrCtrlBeamRight.Parent = this.SidesTabControl.Parent;
        this.usrCtrlBeamRight.Location = this.RightTabPage.Location;
      }
      else
      {
        this.SidesTabControl.Visible = true;
        this.usrCtrlBeamRight.Parent = this.RightTabPage;
        this.usrCtrlBeamRight.Location = this.usrCtrlBeamLeft.Location;
        // When this changes the index, it raises SelectedIndexChanged, which updates the picture
        // and runs the symmetric copy.
        this.SidesTabControl.SelectedIndex = 1;
      }
    }

    /// <summary>
    /// Both the picture and the symmetric copy depend on the shown tab, so both are redone on each
    /// switch.
    /// </summary>
    private void SidesTabControl_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.SetDialogFlag == true)
        return;

      this.SetProperPicture();
      this.CopyRightToLeft();
    }

    /// <summary>
    /// m_Img needs at least six names: codes CM66 and EURO use indices 3 to 5, other codes 0 to 2.
    /// Within each trio, a web beam on the left tab with a left beam present gets the first name. A
    /// web beam on the right tab or with no left beam gets the second, and a flange beam gets the
    /// third. For example, EURO, web and right tab give m_Img[4]. Any other beam type leaves the
    /// picture unchanged.
    /// </summary>
    private void SetProperPicture()
    {
      if (this.m_Data.Global.code == Data.JointCodeNumber.CM66 || this.m_Data.Global.code == Data.JointCodeNumber.EURO)
      {
        if (this.m_Data.Selection.beamType == Data.SelectionParams.BeamType.web)
        {
          if (this.SidesTabControl.SelectedIndex == 0 && this.m_Data.Selection.beamExistLeft == true)
            this.pictureBox.BackgroundImage = (System.Drawing.Bitmap)m_ResourceManager.GetObject(m_Img[3]);
        }
          if (m_Data.Selection.beamType == Data.SelectionParams.BeamType.web) // CRAG-834
          {
            if (this.SidesTabControl.SelectedIndex == 1 || this.m_Data.Selection.beamExistLeft == false)
              this.pictureBox.BackgroundImage = (System.Drawing.Bitmap)m_ResourceManager.GetObject(m_Img[4]);
          }
          if (this.m_Data.Selection.beamType == Data.SelectionParams.BeamType.flange)
        {
          this.pictureBox.BackgroundImage = (System.Drawing.Bitmap)m_ResourceManager.GetObject(m_Img[5]);
        }
      }
      else
      {
          if (this.m_Data.Selection.beamType == Data.SelectionParams.BeamType.web)
          {
              if (this.SidesTabControl.SelectedIndex == 0 && this.m_Data.Selection.beamExistLeft == true)
                  this.pictureBox.BackgroundImage = (System.Drawing.Bitmap)m_ResourceManager.GetObject(m_Img[0]);
          }
        if (m_Data.Selection.beamType == Data.SelectionParams.BeamType.web) // CRAG-834
        {
          if (this.SidesTabControl.SelectedIndex == 1 || this.m_Data.Selection.beamExistLeft == false)
              this.pictureBox.BackgroundImage = (System.Drawing.Bitmap)m_ResourceManager.GetObject(m_Img[1]);
        }
        if (this.m_Data.Selection.beamType == Data.SelectionParams.BeamType.flange)
        {
          this.pictureBox.BackgroundImage = (System.Drawing.Bitmap)m_ResourceManager.GetObject(m_Img[2]);
        }
      }
    }

    /// <summary>
    /// Releases the designer components, then lets the base class dispose the child controls.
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
    /// Sizes, positions and texts come from the resource file through ApplyResources. The two
    /// handlers wired here drive the picture choice and the side layout, and the SuspendLayout and
    /// ResumeLayout pairs batch the layout work.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlProfiles));
      this.GirderGroupBox = new System.Windows.Forms.GroupBox();
      this.mainPanel = new System.Windows.Forms.Panel();
      this.BeamsGroupBox = new System.Windows.Forms.GroupBox();
      this.SidesTabControl = new System.Windows.Forms.TabControl();
      this.LeftTabPage = new System.Windows.Forms.TabPage();
      this.usrCtrlBeamLeft = new UsrCtrlBeam();
      this.RightTabPage = new System.Windows.Forms.TabPage();
      this.usrCtrlBeamRight = new UsrCtrlBeam();
      this.pictureBox = new REXPictureBox();
      this.GirderGroupBox.SuspendLayout();
      this.BeamsGroupBox.SuspendLayout();
      this.SidesTabControl.SuspendLayout();
      this.LeftTabPage.SuspendLayout();
      this.RightTabPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // GirderGroupBox
      // 
      this.GirderGroupBox.Controls.Add(this.mainPanel);
      resources.ApplyResources(this.GirderGroupBox, "GirderGroupBox");
      this.GirderGroupBox.Name = "GirderGroupBox";
      this.GirderGroupBox.TabStop = false;
      // 
      // mainPanel
      // 
      resources.ApplyResources(this.mainPanel, "mainPanel");
      this.mainPanel.Name = "mainPanel";
      // 
      // BeamsGroupBox
      // 
      this.BeamsGroupBox.Controls.Add(this.SidesTabControl);
      resources.ApplyResources(this.BeamsGroupBox, "BeamsGroupBox");
      this.BeamsGroupBox.Name = "BeamsGroupBox";
      this.BeamsGroupBox.TabStop = false;
      // 
      // SidesTabControl
      // 
      this.SidesTabControl.Controls.Add(this.LeftTabPage);
      this.SidesTabControl.Controls.Add(this.RightTabPage);
      resources.ApplyResources(this.SidesTabControl, "SidesTabControl");
      this.SidesTabControl.Name = "SidesTabControl";
      this.SidesTabControl.SelectedIndex = 0;
      this.SidesTabControl.SelectedIndexChanged += new System.EventHandler(this.SidesTabControl_SelectedIndexChanged);
      // 
      // LeftTabPage
      // 
      this.LeftTabPage.Controls.Add(this.usrCtrlBeamLeft);
      resources.ApplyResources(this.LeftTabPage, "LeftTabPage");
      this.LeftTabPage.Name = "LeftTabPage";
      this.LeftTabPage.UseVisualStyleBackColor = true;
      // 
      // usrCtrlBeamLeft
      // 
      resources.ApplyResources(this.usrCtrlBeamLeft, "usrCtrlBeamLeft");
      this.usrCtrlBeamLeft.Name = "usrCtrlBeamLeft";
      this.usrCtrlBeamLeft.ThisExtension = null;
      // 
      // RightTabPage
      // 
      this.RightTabPage.Controls.Add(this.usrCtrlBeamRight);
      resources.ApplyResources(this.RightTabPage, "RightTabPage");
      this.RightTabPage.Name = "RightTabPage";
      this.RightTabPage.UseVisualStyleBackColor = true;
      // 
      // usrCtrlBeamRight
      // 
      resources.ApplyResources(this.usrCtrlBeamRight, "usrCtrlBeamRight");
      this.usrCtrlBeamRight.Name = "usrCtrlBeamRight";
      this.usrCtrlBeamRight.ThisExtension = null;
      // 
      // pictureBox
      // 
      this.pictureBox.BackColor = System.Drawing.Color.White;
      this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.pictureBox, "pictureBox");
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.TabStop = false;
      // 
      // UsrCtrlProfiles
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pictureBox);
      this.Controls.Add(this.BeamsGroupBox);
      this.Controls.Add(this.GirderGroupBox);
      this.Name = "UsrCtrlProfiles";
      this.VisibleChanged += new System.EventHandler(this.UsrCtrlProfiles_VisibleChanged);
      this.GirderGroupBox.ResumeLayout(false);
      this.BeamsGroupBox.ResumeLayout(false);
      this.SidesTabControl.ResumeLayout(false);
      this.LeftTabPage.ResumeLayout(false);
      this.RightTabPage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
      this.ResumeLayout(false);
    }
    
  }
}
