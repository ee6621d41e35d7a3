/*
 * Lets the user pick a connection element type and shows the matching picture and image combo. The
 * constructor builds one BitmapManagerSelection and hands it to the beam-number and component-type
 * child controls, so all three drive the same picture box and combo. SetLayout, SetDialog and
 * SetData each forward to the children and, except on the Hsbx product, to the joint-name control.
 * BitmapManagerSelection turns the Data.Selection flags into a Data.ElemTypeC value, which picks
 * the picture and the combo images. The shear-plane check box and radio buttons write straight
 * into m_Data.Global when their events fire.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Robot.Components;
using REX.Common.Robot.Tools;
using REX.Controls;
using REX.DSteelConnB2C.Properties;
using REX.DSteelConnBeamData;
using REX.Mathematics;

namespace REX.DSteelConnB2C.Resources.Dialogs
{
  public partial class UsrCtrlSelectElement : REXExtensionControl, RassExtensionDialInterface
  {
    /// <summary>
    /// Created only when the host product type is not Hsbx and stays null otherwise, so every use
    /// must sit behind the same product-type check.
    /// </summary>
    public UserControlJointNoName m_UsrCtrlRobotJointNoName;

    private Data m_Data = null;
    private Extension ext;

    /// <summary>
    /// The same instance is passed to ctrlBeamsNumber and ctrlComponentType through SetParameters,
    /// so changes made in either child refresh one shared picture and combo.
    /// </summary>
    internal BitmapManagerSelection bMgr;
    private IContainer components;
    private REX.Controls.Forms.REXPictureBox pictureBox;
    internal UsrCtrlBeamsNumber ctrlBeamsNumber;
    internal UsrCtrlComponentType ctrlComponentType;
    private Panel jointNoNamePanel;
    private GroupBox SherPlaneGroupBox;
    private CheckBox ShearPlaneCheckBox;
    private RadioButton UnthreadedRadioButton;
    private RadioButton ThreadedRadioButton;

    /// <summary>
    /// Ratio of the screen's vertical DPI to 96, used to scale the pixel gaps in SetDialog; for
    /// example, 120 dpi gives 1.25.
    /// </summary>
    private double screenFactorY = 1;

    public UsrCtrlSelectElement(REXExtension Ext, string[] img, string[] combos) : base(Ext)
    {
      InitializeComponent();
      // ThisExtension is set by the base constructor from Ext; the cast throws
      // InvalidCastException if the extension is not an Extension.
      ext = (Extension)ThisExtension;
      m_Data = ext.Data;

      // Throws unless img holds exactly 30 names, one per element type.
      bMgr = new BitmapManagerSelection(Ext, pictureBox, img, combos);
      ctrlBeamsNumber.SetParameters(Ext, bMgr);
      ctrlComponentType.SetParameters(Ext, bMgr);
      if (Autodesk.REX.Framework.REXInterfaceType.Hsbx != ThisExtension.ThisApplication.Context2.Product.Type)
      {
        m_UsrCtrlRobotJointNoName = new UserControlJointNoName(ThisExtension);
        m_UsrCtrlRobotJointNoName.Location = jointNoNamePanel.Location;
        jointNoNamePanel.Controls.Add(m_UsrCtrlRobotJointNoName);
      }

      // Graphics for the desktop window handle (IntPtr.Zero), read only for its DPI; DpiY is a
      // float, so the division keeps fractions.
      Graphics g = Graphics.FromHwnd(IntPtr.Zero);
      screenFactorY = g.DpiY / 96;
    }

    public void SetLayout()
    {
      REXTools.UpdateUnitName(ThisExtension, this);
      ctrlBeamsNumber.SetLayout();
      ctrlComponentType.SetLayout();

      if (Autodesk.REX.Framework.REXInterfaceType.Hsbx != ThisExtension.ThisApplication.Context2.Product.Type)
      {
        m_UsrCtrlRobotJointNoName.SetLayout();
      }


    }

    /// <summary>
    /// Places the child controls one under another below the joint-name panel, then refreshes
    /// pictures and the shear-plane controls from m_Data. Example at 96 dpi: panel at Y=10 with
    /// height 40 gives vertSpace 3 and space 53; with a 60-pixel beam-number control, py is 53+60+3
    /// = 116.
    /// </summary>
    public void SetDialog()
    {
      // The beam-number control is shown only for web connections.
      ctrlBeamsNumber.Visible = (m_Data.Selection.beamType == Data.SelectionParams.BeamType.web);

      int vertSpace = (int)(screenFactorY * 3);
      
      int space = jointNoNamePanel.Location.Y + jointNoNamePanel.Size.Height + vertSpace;

      int py = (space + ctrlBeamsNumber.Size.Height) + vertSpace;
      ctrlBeamsNumber.Location = new Point(0, space);
      // For a flange connection the hidden beam-number control leaves its slot free, so the
      // component-type control moves up to space.
      ctrlComponentType.Location = (m_Data.Selection.beamType == Data.SelectionParams.BeamType.web) ? new Point(0, py) : new Point(0, space);

      ctrlBeamsNumber.SetDialog();
      ctrlComponentType.SetDialog();

      // ManageBitmaps reads the combo stored by BitmapManagerSelection.Initialize, so Initialize
      // must have run before this call.
      bMgr.ManageBitmaps();

      if (Autodesk.REX.Framework.REXInterfaceType.Hsbx != ThisExtension.ThisApplication.Context2.Product.Type)
      {
        m_UsrCtrlRobotJointNoName.SetDialog();
      }

      SherPlaneGroupBox.Enabled = m_Data.Global.isAllShearPortion;
      // Assigning Checked raises ShearPlaneCheckBox_CheckedChanged only when the value changes,
      // and that handler writes the same value back.
      ShearPlaneCheckBox.Checked = m_Data.Global.isAllShearPortion;
      

      // Values other than the two listed leave both radio buttons as they were.
      switch (m_Data.Global.allShearPortion)
      {
        case (Data.ShearPortionType.unthreaded):
          UnthreadedRadioButton.Checked = true;
          break;
        case (Data.ShearPortionType.threaded):
          ThreadedRadioButton.Checked = true;
          break;
      }
    }

    /// <summary>
    /// The shear-plane settings are not written here because their event handlers store them in
    /// m_Data as soon as the controls change.
    /// </summary>
    public void SetData()
    {
      ctrlBeamsNumber.SetData();
      ctrlComponentType.SetData();

      if (Autodesk.REX.Framework.REXInterfaceType.Hsbx != ThisExtension.ThisApplication.Context2.Product.Type)
      {
        m_UsrCtrlRobotJointNoName.SetData();
      }
    }

    public bool IsVisible()
    {
      return true;
    }

    /// <summary>
    /// Keeps the radio buttons editable only while the shared shear-plane setting is on.
    /// </summary>
    private void ShearPlaneCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      CheckBox cb = sender as CheckBox;
      m_Data.Global.isAllShearPortion = cb.Checked;
      SherPlaneGroupBox.Enabled = cb.Checked;
    }

    private void UnthreadedRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      m_Data.Global.allShearPortion = Data.ShearPortionType.unthreaded;
    }

    private void ThreadedRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      m_Data.Global.allShearPortion = Data.ShearPortionType.threaded;
    }
  }

  /// <summary>
  /// Maps the selection flags in Data to a Data.ElemTypeC value and loads the matching resource
  /// bitmaps into the picture box and the image combo.
  /// </summary>
  internal class BitmapManagerSelection
  {
    
    private Extension ext;

    private PictureBox m_Picture;
    private Data m_Data;

    #region Graphic Data
    /// <summary>
    /// Resource names indexed by (Int32)ElemTypeC; the constructor requires picture_size entries.
    /// </summary>
    private string[] m_Img;

    /// <summary>
    /// Resource names for combo images, read at fixed positions for seat types and at
    /// (Int32)elemType for all other types; the constructor does not check its length.
    /// </summary>
    private string[] m_ComboImg;
    private ComboBoxImage m_Combo;
    private const Int32 picture_size = 30;
    #endregion

    /// <summary>
    /// Wraps ResourceManager.GetObject so a bitmap can be fetched by resource name.
    /// </summary>
    public delegate object GetObjectDelegate(string name);

    public BitmapManagerSelection(REXExtension Ext, PictureBox m_Pict, string[] img, string[] combos)
    {
      m_Picture = m_Pict;
      if (img.Length != picture_size)
      {
        throw new Exception("I expected image list length: " + picture_size.ToString() + ", but very unfortunatelly the length I have is: " + img.Length.ToString());
      }
      m_Img = img;
      m_ComboImg = combos;

      ext = (Extension)Ext;
      m_Data = ext.Data;
    }

    /// <summary>
    /// Must be called before ManageBitmaps or ElementsComboChanged, both of which use m_Combo.
    /// </summary>
    public void Initialize(ref ComboBoxImage combo)
    {
      m_Combo = combo;
    }

    /// <summary>
    /// True for all 18 seat element types (L and T seats, alone or with angles or plates, web,
    /// flange and left-web variants), the only types whose combo offers two choices.
    /// </summary>
    public Boolean IsComboVisible()
    {
      Data.ElemTypeC elemType = GetElemType();
      if (elemType == Data.ElemTypeC.lseats_web ||
          elemType == Data.ElemTypeC.lseats_flange ||
          elemType == Data.ElemTypeC.tseats_web ||
          elemType == Data.ElemTypeC.tseats_flange ||
          elemType == Data.ElemTypeC.angles_lseats_web ||
          elemType == Data.ElemTypeC.angles_lseats_flange ||
          elemType == Data.ElemTypeC.angles_tseats_web ||
          elemType == Data.ElemTypeC.angles_tseats_flange ||
          elemType == Data.ElemTypeC.plates_lseats_web ||
          elemType == Data.ElemTypeC.plates_lseats_flange ||
          elemType == Data.ElemTypeC.plates_tseats_web ||
          elemType == Data.ElemTypeC.plates_tseats_flange ||
          elemType == Data.ElemTypeC.lseats_web_left ||
          elemType == Data.ElemTypeC.tseats_web_left ||
          elemType == Data.ElemTypeC.angles_lseats_web_left ||
          elemType == Data.ElemTypeC.angles_tseats_web_left ||
          elemType == Data.ElemTypeC.plates_lseats_web_left ||
          elemType == Data.ElemTypeC.plates_tseats_web_left)
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    public void ManageBitmaps()
    {
      // Only shows the combo; it is never hidden here, so a combo shown for a seat type stays
      // visible unless other code hides it.
      if (IsComboVisible() == true) m_Combo.Visible = true;

      m_Combo.Items.Clear();
      // The image size is set before images are added to the list.
      m_Combo.ImageList.ImageSize = new Size(55, 55);
      m_Combo.ImageList.Images.Clear();

      Data.ElemTypeC elemType = GetElemType();
      m_Picture.BackgroundImage = (Bitmap)Properties.Resources.ResourceManager.GetObject(m_Img[(Int32)elemType]);

      GetObjectDelegate gr = new GetObjectDelegate(Properties.Resources.ResourceManager.GetObject);
      // Each seat case loads the L-seat image first (combo index 0) and the T-seat image second
      // (index 1), so the L and T types of one element share a pair; for example, lseats_web and
      // tseats_web both load m_ComboImg[4] and m_ComboImg[6]. Every other type gets its single
      // image at its own index.
      switch (elemType)
      {
        case (Data.ElemTypeC.lseats_web):
        case (Data.ElemTypeC.tseats_web):
          m_Combo.ImageList.Images.Add(((Bitmap)gr.Invoke(m_ComboImg[4])));
          m_Combo.ImageList.Images.Add(((Bitmap)gr.Invoke(m_ComboImg[6])));
          m_Combo.Items.Add(new ImageComboItem(0));
          m_Combo.Items.Add(new ImageComboItem(1));
          break;
        case (Data.ElemTypeC.lseats_flange):
        case (Data.ElemTypeC.tseats_flange):
          m_Combo.ImageList.Images.Add(((Bitmap)gr.Invoke(m_ComboImg[5])));
          m_Combo.ImageList.Images.Add(((Bitmap)gr.Invoke(m_ComboImg[7])));
          m_Combo.Items.Add(new ImageComboItem(0));
          m_Combo.Items.Add(new ImageComboItem(1));
          break;
        case (Data.ElemTypeC.angles_lseats_web):
        case (Data.ElemTypeC.angles_tseats_web):
          m_Combo.ImageList.Images.Add(((Bitmap)gr.Invoke(m_ComboImg[8])));
          m_Combo.ImageList.Images.Add(((Bitmap)gr.Invoke(m_ComboImg[10])));
          m_Combo.Items.Add(new ImageComboItem(0));
          m_Combo.Items.Add(new ImageComboItem(1));
          break;
        case (Data.ElemTypeC.angles_lseats_flange):
        case (Data.ElemTypeC.angles_tseats_flange):
          m_Combo.ImageList.Images.Add(((Bitmap)gr.Invoke(m_ComboImg[9])));
          m_Combo.ImageList.Images.Add(((Bitmap)gr.Invoke(m_ComboImg[11])));
          m_Combo.Items.Add(new ImageComboItem(0));
          m_Combo.Items.Add(new ImageComboItem(1));
          break;
        case (Data.ElemTypeC.plates_lseats_web):
        case (Data.ElemTypeC.plates_tseats_web):
          m_Combo.ImageList.Images.Add(((Bitmap)gr.Invoke(m_ComboImg[14])));
          m_Combo.ImageList.Images.Add(((Bitmap)gr.Invoke(m_ComboImg[16])));
          m_Combo.Items.Add(new ImageComboItem(0));
          m_Combo.Items.Add(new ImageComboItem(1));
          break;
        case (Data.ElemTypeC.plates_lseats_flange):
        case (Data.ElemTypeC.plates_tseats_flange):
          m_Combo.ImageList.Images.Add(((Bitmap)gr.Invoke(m_ComboImg[15])));
          m_Combo.ImageList.Images.Add(((Bitmap)gr.Invoke(m_ComboImg[17])));
          m_Combo.Items.Add(new ImageComboItem(0));
          m_Combo.Items.Add(new ImageComboItem(1));
          break;
        case (Data.ElemTypeC.lseats_web_left):
        case (Data.ElemTypeC.tseats_web_left):
          m_Combo.ImageList.Images.Add(((Bitmap)gr.Invoke(m_ComboImg[22])));
          m_Combo.ImageList.Images.Add(((Bitmap)gr.Invoke(m_ComboImg[23])));
          m_Combo.Items.Add(new ImageComboItem(0));
          m_Combo.Items.Add(new ImageComboItem(1));
          break;
        case (Data.ElemTypeC.angles_lseats_web_left):
        case (Data.ElemTypeC.angles_tseats_web_left):
          m_Combo.ImageList.Images.Add(((Bitmap)gr.Invoke(m_ComboImg[24])));
          m_Combo.ImageList.Images.Add(((Bitmap)gr.Invoke(m_ComboImg[25])));
          m_Combo.Items.Add(new ImageComboItem(0));
          m_Combo.Items.Add(new ImageComboItem(1));
          break;
        case (Data.ElemTypeC.plates_lseats_web_left):
        case (Data.ElemTypeC.plates_tseats_web_left):
          m_Combo.ImageList.Images.Add(((Bitmap)gr.Invoke(m_ComboImg[27])));
          m_Combo.ImageList.Images.Add(((Bitmap)gr.Invoke(m_ComboImg[28])));
          m_Combo.Items.Add(new ImageComboItem(0));
          m_Combo.Items.Add(new ImageComboItem(1));
          break;
        default:
          m_Combo.ImageList.Images.Add(((Bitmap)gr.Invoke(m_ComboImg[(Int32)elemType])));
          m_Combo.Items.Add(new ImageComboItem(0));
          break;
      }
      // The preselection matches the current seat kind: T-seat types select index 1, all others
      // index 0, in line with the image order above.
      switch (elemType)
      {
        case (Data.ElemTypeC.tseats_web):
        case (Data.ElemTypeC.tseats_flange):
        case (Data.ElemTypeC.angles_tseats_web):
        case (Data.ElemTypeC.angles_tseats_flange):
        case (Data.ElemTypeC.plates_tseats_web):
        case (Data.ElemTypeC.plates_tseats_flange):
        case (Data.ElemTypeC.tseats_web_left):
        case (Data.ElemTypeC.angles_tseats_web_left):
        case (Data.ElemTypeC.plates_tseats_web_left):
          m_Combo.SelectedIndex = 1;
          break;
        default:
          m_Combo.SelectedIndex = 0;
          break;
      }
    }

    /// <summary>
    /// Index 0 means an L seat and any other index a T seat; both the right and left seats get the
    /// same type. Because GetElemType reads SeatRight.seatType, the rebuild picks the new type:
    /// from lseats_web, choosing index 1 yields tseats_web and index 1 stays selected.
    /// </summary>
    public void ElementsComboChanged()
    {
      Int32 index = m_Combo.SelectedIndex;

      if (m_Data.Selection.seat == true)
      {
        m_Data.SeatRight.seatType = (index == 0) ? Data.SeatsParams.SeatType.seatL : Data.SeatsParams.SeatType.seatT;
        m_Data.SeatLeft.seatType = (index == 0) ? Data.SeatsParams.SeatType.seatL : Data.SeatsParams.SeatType.seatT;
      }
      ManageBitmaps();
    }

    /// <summary>
    /// Tests the flags in a fixed order, angle before plate before seat, and returns the first
    /// match, so angle and plate both set with stiff and seat clear gives the angle type. Only the
    /// right seat's type is read. Throws when no branch matches, for example plate, stiff and seat
    /// all set, or none of angle, plate and seat set, or a beam type that is neither web nor
    /// flange.
    /// </summary>
    public Data.ElemTypeC GetElemType()
    {
      Data.SelectionParams SP = m_Data.Selection;
      Boolean angle = SP.angle;
      Boolean plate = SP.plate;
      Boolean stiff = SP.stiff;
      Boolean seat = SP.seat;

      Data.SeatsParams.SeatType seatType = m_Data.SeatRight.seatType;

      // Web connection with no beam on the left side.
      if (SP.beamType == Data.SelectionParams.BeamType.web && SP.beamExistLeft == false)
      {
        // Web, Column right - no left beam.
        if (angle == true && stiff == false && seat == false)
        {
          return Data.ElemTypeC.angles_web;
        }
        else if (angle == true)
        {
          if (stiff == true && seat == false)
          {
            return Data.ElemTypeC.angles_brackets_web;
          }
        }

        if (plate == true && stiff == false && seat == false)
        {
          return Data.ElemTypeC.plates_web;
        }
        else if (plate == true)
        {
          if (stiff == true && seat == false)
          {
            return Data.ElemTypeC.plates_brackets_web;
          }
        }

        if (seat == true)
        {
          if (plate == true && seatType == Data.SeatsParams.SeatType.seatL && stiff == false)
          {
            return Data.ElemTypeC.plates_lseats_web;
          }
        }
        if (seat == true)
        {
          if (plate == true && seatType == Data.SeatsParams.SeatType.seatT && stiff == false)
          {
            return Data.ElemTypeC.plates_tseats_web;
          }
        }
        // Seat alone (no angle or plate) ignores stiff, so stiff plus seat still yields a plain
        // seat type here.
        if (seat == true && seatType == Data.SeatsParams.SeatType.seatL && angle == false && plate == false)
        {
          return Data.ElemTypeC.lseats_web;
        }
        if (seat == true && seatType == Data.SeatsParams.SeatType.seatT && angle == false && plate == false)
        {
          return Data.ElemTypeC.tseats_web;
        }
        // Angle with seat also ignores stiff, unlike the plate-seat checks above, which require
        // stiff to be false.
        if (seat == true && seatType == Data.SeatsParams.SeatType.seatL && plate == false)
        {
          if (angle == true)
          {
            return Data.ElemTypeC.angles_lseats_web;
          }
        }
        if (seat == true && seatType == Data.SeatsParams.SeatType.seatT && plate == false)
        {
          if (angle == true)
          {
            return Data.ElemTypeC.angles_tseats_web;
          }
        }
      }

      // Web connection with a beam on the left side; same checks as above but returning the left
      // variants.
      if (SP.beamType == Data.SelectionParams.BeamType.web && SP.beamExistLeft == true)
      {
        // Web, Column left - you have beam left.
        if (angle == true && stiff == false && seat == false)
        {
          return Data.ElemTypeC.angles_web_left;
        }
        else if (angle == true)
        {
          if (stiff == true && seat == false)
          {
            return Data.ElemTypeC.angles_brackets_web_left;
          }
        }

        if (plate == true && stiff == false && seat == false)
        {
          return Data.ElemTypeC.plates_web_left;
        }
        else if (plate == true)
        {
          if (stiff == true && seat == false)
          {
            return Data.ElemTypeC.plates_brackets_web_left;
          }
        }

        if (seat == true && seatType == Data.SeatsParams.SeatType.seatL)
        {
          if (plate == true && stiff == false)
          {
            return Data.ElemTypeC.plates_lseats_web_left;
          }
        }
        if (seat == true && seatType == Data.SeatsParams.SeatType.seatT)
        {
          if (plate == true && stiff == false)
          {
            return Data.ElemTypeC.plates_tseats_web_left;
          }
        }
        if (seat == true && seatType == Data.SeatsParams.SeatType.seatL && angle == false && plate == false)
        {
          return Data.ElemTypeC.lseats_web_left;
        }
        if (seat == true && seatType == Data.SeatsParams.SeatType.seatT && angle == false && plate == false)
        {
          return Data.ElemTypeC.tseats_web_left;
        }

        if (seat == true && seatType == Data.SeatsParams.SeatType.seatL && plate == false)
        {
          if (angle == true)
          {
            return Data.ElemTypeC.angles_lseats_web_left;
          }
        }
        if (seat == true && seatType == Data.SeatsParams.SeatType.seatT && plate == false)
        {
          if (angle == true)
          {
            return Data.ElemTypeC.angles_tseats_web_left;
          }
        }
      }

      // Flange connection; beamExistLeft is not consulted.
      if (SP.beamType == Data.SelectionParams.BeamType.flange)
      {
        // Flange, Column between beams.
        if (angle == true && stiff == false && seat == false)
        {
          return Data.ElemTypeC.angles_flange;
        }
        else if (angle == true)
        {
          if (stiff == true && seat == false)
          {
            return Data.ElemTypeC.angles_brackets_flange;
          }
        }

        if (plate == true && stiff == false && seat == false)
        {
          return Data.ElemTypeC.plates_flange;
        }
        else if (plate == true)
        {
          if (stiff == true && seat == false)
          {
            return Data.ElemTypeC.plates_brackets_flange;
          }
        }

        if (seat == true && seatType == Data.SeatsParams.SeatType.seatL)
        {
          if (plate == true && stiff == false)
          {
            return Data.ElemTypeC.plates_lseats_flange;
          }
        }
        if (seat == true && seatType == Data.SeatsParams.SeatType.seatT)
        {
          if (plate == true && stiff == false)
          {
            return Data.ElemTypeC.plates_tseats_flange;
          }
        }
        if (seat == true && seatType == Data.SeatsParams.SeatType.seatL && angle == false && plate == false)
        {
          return Data.ElemTypeC.lseats_flange;
        }
        if (seat == true && seatType == Data.SeatsParams.SeatType.seatT && angle == false && plate == false)
        {
          return Data.ElemTypeC.tseats_flange;
        }

        if (seat == true && seatType == Data.SeatsParams.SeatType.seatL && plate == false)
        {
          if (angle == true)
          {
            return Data.ElemTypeC.angles_lseats_flange;
          }
        }
        if (seat == true && seatType == Data.SeatsParams.SeatType.seatT && plate == false)
        {
          if (angle == true)
          {
            return Data.ElemTypeC.angles_tseats_flange;
          }
        }
      }
      // Reached when no combination above matched; see the cases listed before this method.
      throw new Exception("Incoherent Data.Selection fields");
    }
  }
}
