/*
 * A modal dialog that edits one InternalStirrup: its tie type, the starting bar and tied bar
 * count, the start and end hooks, the seismic flag and the lap length. LoadDialog fills the combo
 * boxes in InitializeControls, copies the stirrup into them in SetDialog, shows the form, and
 * writes the controls back through SetData only when the user presses OK. Choosing a stirrup type
 * raises a chain of handlers that rebuilds the start-bar list, then the tied-count list, then the
 * hook lists. The handlers share the reduced bar counts, the combo-index-to-bar map and the
 * m_bStarted flag. The m_bStarted flag decides whether hooks already set on the stirrup are
 * replaced by default hooks for the chosen type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Geometry;
using REX.Common.Reinforcement;
using REX.Common.Structural.Concrete;
using REX.Controls;
using REX.Foundation;
using REX.Controls.Common;
using REX.DReinfColumn;
using REX.DReinfColumn.Resources.Images;

namespace REX.DReinfColumn.Resources.Dialogs {

  /// <summary>
  /// The dialog for defining the stirrup and tie parameters.
  /// </summary>
  public class StirrupsDefinitionDlg : REXExtensionForm {

    #region Variables

    /// <summary>
    /// Bar counts along each side minus two; the dialog offers and numbers bars from these reduced
    /// counts.
    /// </summary>
    private int m_BarNumberH;
    private int m_BarNumberB;
    /// <summary>
    /// Zero-based index into cboStirType; TypeStirrups adds one to turn it into an RnfInterStirType
    /// value.
    /// </summary>
    private int m_ComboImageIndx;
    private bool m_bDiamond = false;
    /// <summary>
    /// Stays false while SetDialog loads values, so ControlComboImage keeps the stirrup's own hooks
    /// during loading and picks default hooks only after a user change.
    /// </summary>
    private bool m_bStarted = false;
    private ImageList m_ImageList;
    private InternalStirrup m_InterStirr;
    private REXHook m_Hook1 = null;
    private REXHook m_Hook2 = null;
    /// <summary>
    /// Maps a cboStartBarIdx item index to the one-based bar position within its own side, because
    /// B-side and H-side bars share one list.
    /// </summary>
    private Dictionary<int, int> m_BarIndexes;
    private UserComboBox cboHookStart;

    #endregion

    #region Declarations

    private IContainer components;
    private GroupBox grpMain;
    private Button butOK;
    private Button butCancel;
    private Label lblHookEnd;
    private Label lblHookStart;
    private Label lblTiedBarCount;
    private Label lblStartBarIdx;
    private UserComboBox cboTiedBarCount;
    private UserComboBox cboStartBarIdx;
    private CheckBox chkSeismic;
    private ComboBoxImage cboStirType;
    private Label lblStirType;
    private UserComboBox cboHookEnd;
    private Label lblLapSplice;
    private REX.Controls.Forms.REXEditBox edLapSplice;

    #endregion

    /// <summary>
    /// Gets a reference to the associated Main extension.
    /// </summary>
    private Extension ThisMainExtension {
      get { return (Extension)ThisExtension; }
    }

    /// <summary>
    /// Gets or sets the type of the stirrups.
    /// </summary>
    private int TypeStirrups {
      get { return m_ComboImageIndx + 1; }
      // The setter reads cboStirType.Items.Count, so it must run after InitializeControls has
      // filled the type list. Any value outside the list falls back to the first type.
      set {
        int indx = value - 1;
        if (indx < 0 || indx >= cboStirType.Items.Count) indx = 0;
        m_ComboImageIndx = indx;
      }
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public StirrupsDefinitionDlg(REXExtension ext) : base(ext) {
      InitializeComponent();
      Icon = ThisExtension.GetIcon();
      m_BarNumberH = ThisMainExtension.userControlBars.GetBarNumberAlongH - 2;
      m_BarNumberB = ThisMainExtension.userControlBars.GetBarNumberAlongB - 2;
      // The diamond type is offered only when both reduced counts are odd, for example 3 and 5,
      // but not 3 and 4.
      m_bDiamond = (m_BarNumberB % 2 == 1 && m_BarNumberH % 2 == 1);
      m_ImageList = new ImageList();
      m_BarIndexes = new Dictionary<int, int>();
    }

    /// <summary>
    /// Initialize data and comboboxes.
    /// </summary>
    private void InitializeControls() {
      // Image list
      m_ImageList.ImageSize = new Size(80, 50);
      m_ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
      m_ImageList.Images.Clear();
      m_ImageList.Images.Add(Images.Images.stirrup);
      m_ImageList.Images.Add(Images.Images.pin);
      m_ImageList.Images.Add(Images.Images.shackle);
      m_ImageList.Images.Add(Images.Images.stirrup2U);
      m_ImageList.Images.Add(Images.Images.diamond);
      // Control items 
      cboStartBarIdx.Items.Clear();
      cboTiedBarCount.Items.Clear();
      cboHookStart.Items.Clear();
      cboHookEnd.Items.Clear();
      cboStirType.Items.Clear();
      cboStirType.ImageList = m_ImageList;
      cboStirType.Items.Add(new ImageComboItem(0));
      cboStirType.Items.Add(new ImageComboItem(1));
      cboStirType.Items.Add(new ImageComboItem(2));
      cboStirType.Items.Add(new ImageComboItem(3));
      // The diamond image is added last, so it appears only as item index 4, which is type value
      // 5.
      if (m_bDiamond) cboStirType.Items.Add(new ImageComboItem(4));

      // Fills the list with the full bar set; SetDialog refills it through the type handler for
      // the stirrup's real type.
      FillCboStart(false);

      ReadOnlyCollection<REXHook> hookstat = ThisMainExtension.Data.InfoData.
        CollectionReinfStirrupTieHook;
      cboHookStart.AddToItemHook = hookstat;
      cboHookEnd.AddToItemHook = hookstat;

      // Registers the lap splice box as a distance field and clamps its stored value to the lap
      // limits from the form data.
      ThisExtension.DFM.AddUnitObject(edLapSplice,
        Autodesk.REX.Framework.EUnitType.U_DISTANCE, 1);
      ThisExtension.DFM.SetBaseMaxValue(edLapSplice, true,
        ThisMainExtension.Data.FormsRnfS.LapSpliceMax);
      ThisExtension.DFM.SetBaseMinValue(edLapSplice, true,
        ThisMainExtension.Data.FormsRnfS.LapSpliceMin);
    }

    /// <summary>
    /// Filling the Start bar index combobox.
    /// </summary>
    private void FillCboStart(bool WithoutLast) {
      // B-side bars get numbers 1..B and are followed by H-side bars lettered A, B and so on. With
      // WithoutLast, the last bar of each side is left out. Example with B=3 and H=2, without
      // dropping: items "1","2","3","A","B" map to 1,2,3,1,2. With dropping: items "1","2","A" map
      // to 1,2,1.
      m_BarIndexes.Clear();
      cboStartBarIdx.Items.Clear();
      int j = 0;
      for (int i = 1; i <= m_BarNumberB; i++) {
        if (WithoutLast && i == m_BarNumberB) break;
        cboStartBarIdx.Items.Add(i.ToString());
        m_BarIndexes.Add(j++, i);
      }
      for (int k = 0; k < m_BarNumberH; k++) {
        if (WithoutLast && k == (m_BarNumberH - 1)) break;
        int charCode = 'A' + k;
        cboStartBarIdx.Items.Add((char)charCode);
        m_BarIndexes.Add(j++, k + 1);
      }
    }

    /// <summary>
    /// Initialize values in the dialog.
    /// </summary>
    private void SetDialog() {
      m_bStarted = false;
      // A stirrup with no stored hook gets the hook returned for 1 from the info data.
      m_Hook1 = (m_InterStirr.Hook1 != null) ? m_InterStirr.Hook1 :
        ThisMainExtension.Data.InfoData.Get_ReinfStirrupTieHook(1);
      m_Hook2 = (m_InterStirr.Hook2 != null) ? m_InterStirr.Hook2 :
        ThisMainExtension.Data.InfoData.Get_ReinfStirrupTieHook(1);
      TypeStirrups = m_InterStirr.Type;
      SetHooks((RnfInterStirType)TypeStirrups);
      if (cboHookStart.Items.Count > 0) cboHookStart.SelectedItem = m_Hook1;
      if (cboHookEnd.Items.Count > 0) cboHookEnd.SelectedItem = m_Hook2;
      // Selecting the type first raises cboStirType_SelectedIndexChanged, which rebuilds the
      // start-bar list for this type, and that selection rebuilds the tied-count list. Because of
      // this, the later index assignments land on lists sized for the stored type.
      if (cboStirType.Items.Count > 0)
        cboStirType.SelectedIndex = m_ComboImageIndx; 
      if (cboStartBarIdx.Items.Count > 0) {
        int start = m_InterStirr.GetOrginBarIndex();
        if (TypeStirrups == (int)RnfInterStirType.STIRRUP || TypeStirrups == (int)RnfInterStirType.DOUBLE) {
          // Stirrup and double lists leave out the last B-side bar, so a stored index past that
          // point moves down one item. This is the reverse of the increment in SetData.
          if (start > (m_BarNumberB - 1)) start--;
        }
        cboStartBarIdx.SelectedIndex = start;
      }
      if (cboTiedBarCount.Items.Count > 0) {
        if (TypeStirrups == (int)RnfInterStirType.STIRRUP || TypeStirrups == (int)RnfInterStirType.DOUBLE) {
          // The stirrup and double types list tied counts from 2 and the others from 1, so the stored count is
          // shifted to a list index. An out-of-range count falls back to the first entry.
          int count = m_InterStirr.GetTiedBarNumber() - 2;
          if (count >= 0 && count < cboTiedBarCount.Items.Count)
            cboTiedBarCount.SelectedIndex = count;
          else
            cboTiedBarCount.SelectedIndex = 0;
        }
        else
          cboTiedBarCount.SelectedIndex = m_InterStirr.GetTiedBarNumber() - 1;
      }
      chkSeismic.Checked = m_InterStirr.IsSeismic;
      // The lap length applies only to the double type; the other types show zero here, overriding
      // the value ControlComboImage put in the box.
      if (TypeStirrups == (int)RnfInterStirType.DOUBLE)
        ThisMainExtension.DFM.SetDataBase(edLapSplice, m_InterStirr.LapLength);
      else
        ThisMainExtension.DFM.SetDataBase(edLapSplice, 0);
      m_bStarted = true;
    }

    /// <summary>
    /// Store data from the dialog.
    /// </summary>
    private void SetData() {
      m_InterStirr.Type = TypeStirrups;
      // The diamond type ignores the start and count combos, which are disabled for it, and sets
      // its ties in one call.
      if (m_InterStirr.Type == (int)RnfInterStirType.DIAMOND) {
        m_InterStirr.SetDiamondStirrupTies();
      }
      else if (m_InterStirr.Type == (int)RnfInterStirType.STIRRUP ||
        m_InterStirr.Type == (int)RnfInterStirType.DOUBLE) {
        int start = cboStartBarIdx.SelectedIndex + 1;
        // Turns the list index back into the stirrup's bar numbering by skipping the dropped last
        // B-side bar. Example with B=3: the item "A" has index 2, so start becomes 3, which is
        // greater than 2, and the stored start becomes 4.
        if (start > (m_BarNumberB - 1)) start++; //ocet H ramen
        m_InterStirr.SetStirrupTies(start,
          cboTiedBarCount.SelectedIndex + 2);
      }
      else
        m_InterStirr.SetStirrupTies(cboStartBarIdx.SelectedIndex + 1,
          cboTiedBarCount.SelectedIndex + 1);
      // Stores both the hook objects and their names and angles.
      m_InterStirr.Hook1Name = m_Hook1.Name;
      m_InterStirr.Hook1Angle = m_Hook1.Angle;
      m_InterStirr.Hook2Name = m_Hook2.Name;
      m_InterStirr.Hook2Angle = m_Hook2.Angle;
      m_InterStirr.Hook1 = m_Hook1;
      m_InterStirr.Hook2 = m_Hook2;
      m_InterStirr.IsSeismic = chkSeismic.Checked;
      // The lap length is read back for every type, so non-double types store whatever the
      // disabled box holds, normally zero.
      Double lap = ThisExtension.DFM.GetDataBase(edLapSplice);
      m_InterStirr.LapLength = lap;
    }

    /// <summary>
    /// Call this function instead of ShowDialog().
    /// </summary>
    public bool LoadDialog(ref InternalStirrup stirrup) {
      // The caller's stirrup object is edited in place. On Cancel, SetData never runs, and the
      // method returns false with the reference unchanged.
      bool accepted = false;
      m_InterStirr = stirrup;
      // The order matters: the controls need their items before SetDialog can select values in
      // them.
      InitializeControls();
      SetDialog();
      if (ShowDialog(ThisExtension.GetWindowForParent()) == DialogResult.OK) {
        SetData();
        stirrup = m_InterStirr;
        accepted = true;
      }
      return accepted;
    }

    /// <summary>
    /// Environment depending on the type of stirrup.
    /// </summary>
    private void ControlComboImage() {
      if (TypeStirrups == (int)RnfInterStirType.DIAMOND) {
        cboStartBarIdx.Enabled = false;
        cboTiedBarCount.Enabled = false;
      }
      else {
        cboStartBarIdx.Enabled = true;
        cboTiedBarCount.Enabled = true;
      }
      // Only the double type takes a lap splice length; otherwise the box is disabled and drawn in
      // the control colour.
      if (TypeStirrups == (int)RnfInterStirType.DOUBLE) {
        lblLapSplice.Enabled = true;
        edLapSplice.Enabled = true;
        edLapSplice.BackColor = SystemColors.Window;
      }
      else {
        lblLapSplice.Enabled = false;
        edLapSplice.Enabled = false;
        edLapSplice.BackColor = SystemColors.Control;
      }
      // protect hooks
      int oldCountHook = cboHookStart.Items.Count;
      // Double types list the hook collection that includes a null entry, while the other types
      // use the shorter collection without it. When the list grows or shrinks on a type change,
      // both selections shift by one item; a selection already at index 0 stays at 0 when the list
      // shrinks.
      int oldIndxHookStart = cboHookStart.SelectedIndex;
      int oldIndxHookEnd = cboHookEnd.SelectedIndex;
      SetHooks((RnfInterStirType)(cboStirType.SelectedIndex + 1));
      int newCountHook = cboHookStart.Items.Count;
      if (newCountHook > oldCountHook) {
        cboHookStart.SelectedIndex = oldIndxHookStart + 1;
        cboHookEnd.SelectedIndex = oldIndxHookEnd + 1;
      }
      else if (newCountHook < oldCountHook) {
        if (oldIndxHookStart > 0) {
          cboHookStart.SelectedIndex = oldIndxHookStart - 1;
        }
        else {
          cboHookStart.SelectedIndex = 0;
        }
        if (oldIndxHookEnd > 0) {
          cboHookEnd.SelectedIndex = oldIndxHookEnd - 1;
        }
        else {
          cboHookEnd.SelectedIndex = 0;
        }
      }
      else {
        cboHookStart.SelectedIndex = oldIndxHookStart;
        cboHookEnd.SelectedIndex = oldIndxHookEnd;
      }

      // default hooks
      if (m_bStarted || (m_InterStirr.Hook1 == null && m_InterStirr.Hook2 == null)) {
        RnfInterStirType stirtype = (RnfInterStirType)(cboStirType.SelectedIndex + 1);
        ReadOnlyCollection<REXHook> hooks = null;
        if (stirtype == RnfInterStirType.DOUBLE) {
          hooks = ThisMainExtension.Data.InfoData.CollectionReinfStirrupTieHook;
        }
        else {
          hooks = ThisMainExtension.Data.InfoData.
            CollectionReinfStirrupTieHookWithoutNull;
        }
        // angle
        int angStart, angEnd;
        // Target angles in degrees per type. The double type and any other type fall to zero,
        // which matches only a hook whose angle is about zero.
        switch (stirtype) {
          case RnfInterStirType.PIN:
            angStart = 135;
            angEnd = 90;
            break;
          case RnfInterStirType.STIRRUP:
          case RnfInterStirType.DIAMOND:
            angStart = 135;
            angEnd = 135;
            break;
          case RnfInterStirType.SHACKLE:
            angStart = 180;
            angEnd = 180;
            break;
          default:
            angStart = angEnd = 0;
            break;
        }
        // Selects the first hook whose angle in radians is within EpsilonRadian of the target; 135
        // degrees is about 2.356 rad. If no hook matches, the selection made above stays.
        for (int i = 0; i < hooks.Count; i++) {
          if (Math.Abs(hooks[i].Angle - Math.PI / 180.0 * angStart) <
            REXGeometry.EpsilonRadian) {
            cboHookStart.SelectedIndex = i;
            break;
          }
        }
        for (int i = 0; i < hooks.Count; i++) {
          if (Math.Abs(hooks[i].Angle - Math.PI / 180.0 * angEnd) <
            REXGeometry.EpsilonRadian) {
            cboHookEnd.SelectedIndex = i;
            break;
          }
        }
      }
      // Shows the stirrup's stored lap length after any type change.
      ThisMainExtension.DFM.SetDataBase(edLapSplice, m_InterStirr.LapLength);
    }

    /// <summary>
    /// Add the proper hook to the combobox.
    /// </summary>
    private void SetHooks(RnfInterStirType stirtype) {
      // Both hook lists are rebuilt from the same collection, so their item indexes correspond.
      ReadOnlyCollection<REXHook> hooks = null;
      if (stirtype == RnfInterStirType.DOUBLE) {
        hooks = ThisMainExtension.Data.InfoData.CollectionReinfStirrupTieHook;
      }
      else {
        hooks = ThisMainExtension.Data.InfoData.
          CollectionReinfStirrupTieHookWithoutNull;
      }
      cboHookStart.Items.Clear();
      cboHookEnd.Items.Clear();
      cboHookStart.AddToItemHook = hooks;
      cboHookEnd.AddToItemHook = hooks;
    }

    /// <summary>
    /// Click OK button.
    /// </summary>
    private void butOK_Click(object sender, EventArgs e) {
      // Sets the OK result that LoadDialog checks before calling SetData.
      DialogResult = DialogResult.OK;
      Close();
    }

    /// <summary>
    /// Changing selected index in the Start bar index ComboBox.
    /// </summary>
    private void cboStartBarIdx_SelectedIndexChanged(object sender, EventArgs e) {
      cboTiedBarCount.Items.Clear();
      // The largest count comes from the side the selected bar lies on: the B count for B-side
      // items and the H count otherwise.
      int max = (cboStartBarIdx.SelectedIndex + 1 < m_BarNumberB) ?
        m_BarNumberB : m_BarNumberH;
      int index = 0;
      if (cboStartBarIdx.SelectedIndex >= 0)
        index = m_BarIndexes[cboStartBarIdx.SelectedIndex];
      int min = 1;
      // For stirrup and double types, counts start at 2, and the bar's position is subtracted from
      // the largest count. Example with B=3 and H=2: item "1" gives max 3−1=2, so the list is
      // "2","3". Item "A" gives max 2−1=1, so the list is "2". Pins and shackles always get the
      // single entry "1"; the diamond type keeps 1..max.
      if (TypeStirrups == (int)RnfInterStirType.STIRRUP ||
        TypeStirrups == (int)RnfInterStirType.DOUBLE) {
        min = 2;
        max -= index;
      }
      else if (TypeStirrups == (int)RnfInterStirType.PIN ||
        TypeStirrups == (int)RnfInterStirType.SHACKLE) {
        min = 1; max = 1;
      }
      for (int i = 1, j = min; i <= max; i++, j++)
        cboTiedBarCount.Items.Add(j.ToString());
      if (cboTiedBarCount.Items.Count > 0) cboTiedBarCount.SelectedIndex = 0;
    }

    /// <summary>
    /// Changing selected index in the start hook ComboBox.
    /// </summary>
    private void cboHookStart_SelectedIndexChanged(object sender, EventArgs e) {
      // An index of −1 appears while the list is cleared and is ignored, so the last chosen hook
      // is kept.
      if (cboHookStart.SelectedIndex >= 0) {
        object o = cboHookStart.SelectedItem;
        m_Hook1 = o as REXHook;
      }
    }

    /// <summary>
    /// Changing selected index in the end hook ComboBox.
    /// </summary>
    private void cboHookEnd_SelectedIndexChanged(object sender, EventArgs e) {
      if (cboHookEnd.SelectedIndex >= 0) {
        object o = cboHookEnd.SelectedItem;
        m_Hook2 = o as REXHook;
      }
    }

    /// <summary>
    /// Changing selected index in the Stirrup type ComboBox.
    /// </summary>
    private void cboStirType_SelectedIndexChanged(object sender, EventArgs e) {
      if (cboStirType.SelectedIndex >= 0) {
        // The new index is stored before ControlComboImage runs, so TypeStirrups already reports
        // the new type there and in the switch below.
        m_ComboImageIndx = cboStirType.SelectedIndex;
      }
      ControlComboImage();
      butOK.Enabled = true;
      int start = cboStartBarIdx.SelectedIndex;
      switch (TypeStirrups) {
        case (int)RnfInterStirType.STIRRUP:
        case (int)RnfInterStirType.DOUBLE:
          FillCboStart(true);
          // Disables OK for stirrup and double types when neither side has two reduced bars to
          // tie.
          if (m_BarNumberH < 2 && m_BarNumberB < 2) {
            butOK.Enabled = false;
          }
          break;
        case (int)RnfInterStirType.PIN:
        case (int)RnfInterStirType.SHACKLE:
          FillCboStart(false);
          break;
        // The diamond type keeps the current start list, whose combo is disabled.
        case (int)RnfInterStirType.DIAMOND:
          break;
      }
      // Keeps the user's start position when it still fits the rebuilt list; otherwise it selects
      // the first bar.
      if (start >= 0 && start < cboStartBarIdx.Items.Count) {
        cboStartBarIdx.SelectedIndex = start;
      }
      else {
        if (cboStartBarIdx.Items.Count > 0) cboStartBarIdx.SelectedIndex = 0;
      }
    }

    #region Disposing and Initialization

    /// <summary>
    /// Disposes the designer components container along with the form.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) components.Dispose();
      base.Dispose(disposing);
    }
    
    /// <summary>
    /// Builds the layout. It wires the change handlers for type, start bar and both hooks and the
    /// OK click. Cancel closes the form through its DialogResult.Cancel alone.
    /// </summary>
    private void InitializeComponent() {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StirrupsDefinitionDlg));
      grpMain = new GroupBox();
      this.edLapSplice = new REX.Controls.Forms.REXEditBox();
      this.lblLapSplice = new System.Windows.Forms.Label();
      chkSeismic = new CheckBox();
      cboStirType = new ComboBoxImage();
      lblStirType = new Label();
      cboHookEnd = new UserComboBox();
      cboHookStart = new UserComboBox();
      cboTiedBarCount = new UserComboBox();
      cboStartBarIdx = new UserComboBox();
      lblHookEnd = new Label();
      lblHookStart = new Label();
      lblTiedBarCount = new Label();
      lblStartBarIdx = new Label();
      butOK = new Button();
      butCancel = new Button();
      grpMain.SuspendLayout();
      SuspendLayout();
      // 
      // grpMain
      // 
      grpMain.Controls.Add(this.edLapSplice);
      grpMain.Controls.Add(this.lblLapSplice);
      grpMain.Controls.Add(chkSeismic);
      grpMain.Controls.Add(cboStirType);
      grpMain.Controls.Add(lblStirType);
      grpMain.Controls.Add(cboHookEnd);
      grpMain.Controls.Add(cboHookStart);
      grpMain.Controls.Add(cboTiedBarCount);
      grpMain.Controls.Add(cboStartBarIdx);
      grpMain.Controls.Add(lblHookEnd);
      grpMain.Controls.Add(lblHookStart);
      grpMain.Controls.Add(lblTiedBarCount);
      grpMain.Controls.Add(lblStartBarIdx);
      resources.ApplyResources(grpMain, "grpMain");
      grpMain.Name = "grpMain";
      grpMain.TabStop = false;
      // 
      // edLapSplice
      // 
      this.edLapSplice.BackColor = System.Drawing.SystemColors.Window;
      this.edLapSplice.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.edLapSplice.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.edLapSplice.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.edLapSplice.Complex = false;
      this.edLapSplice.ComplexSpaceSeparator = false;
      this.edLapSplice.ComplexUnitOnEnd = false;
      this.edLapSplice.CorrectValue = "";
      this.edLapSplice.DataType = REX.Controls.Common.EControlType.Real;
      this.edLapSplice.Epsilon = 0D;
      this.edLapSplice.InvalidCharacters = "";
      resources.ApplyResources(this.edLapSplice, "edLapSplice");
      this.edLapSplice.MaxTokens = 0;
      this.edLapSplice.MinTokens = 0;
      this.edLapSplice.Name = "edLapSplice";
      this.edLapSplice.OnDisableAction = REX.Controls.Common.EOnDisable.ShowCorrectValue;
      this.edLapSplice.OriginalTextOnEnter = false;
      this.edLapSplice.RangeMax = 0D;
      this.edLapSplice.RangeMin = 0D;
      this.edLapSplice.RememberCorrect = true;
      this.edLapSplice.RoundingFractional = REX.Controls.Common.EFractialRound.NoRounding;
      this.edLapSplice.RoundingIncrement = 0.01D;
      this.edLapSplice.Separator = ",";
      this.edLapSplice.Tag = "UC_StructureDim";
      // 
      // lblLapSplice
      // 
      resources.ApplyResources(this.lblLapSplice, "lblLapSplice");
      this.lblLapSplice.Name = "lblLapSplice";
      // 
      // chkSeismic
      // 
      resources.ApplyResources(chkSeismic, "chkSeismic");
      chkSeismic.Name = "chkSeismic";
      chkSeismic.UseVisualStyleBackColor = true;
      // 
      // cboStirType
      // 
      cboStirType.DrawMode = DrawMode.OwnerDrawFixed;
      cboStirType.DropDownStyle = ComboBoxStyle.DropDownList;
      cboStirType.FormattingEnabled = true;
      resources.ApplyResources(cboStirType, "cboStirType");
      cboStirType.Name = "cboStirType";
      cboStirType.SelectedIndexChanged += new EventHandler(cboStirType_SelectedIndexChanged);
      // 
      // lblStirType
      // 
      resources.ApplyResources(lblStirType, "lblStirType");
      lblStirType.Name = "lblStirType";
      // 
      // cboHookEnd
      // 
      cboHookEnd.BackColor = SystemColors.Window;
      cboHookEnd.ColorBackgroundDisabled = Color.LightGray;
      cboHookEnd.ColorBackgroundNeutral = SystemColors.Window;
      cboHookEnd.ColorBackgroundStandard = Color.LightGray;
      cboHookEnd.Complex = false;
      cboHookEnd.ComplexSpaceSeparator = false;
      cboHookEnd.ComplexUnitOnEnd = false;
      cboHookEnd.CorrectValue = "";
      cboHookEnd.DataType = EControlType.Real;
      cboHookEnd.DrawMode = DrawMode.OwnerDrawFixed;
      cboHookEnd.DropDownStyle = ComboBoxStyle.DropDownList;
      cboHookEnd.DropDownWidthLimit = 400;
      cboHookEnd.Epsilon = 0D;
      cboHookEnd.FormattingEnabled = true;
      cboHookEnd.InvalidCharacters = "";
      cboHookEnd.ListValidation = false;
      resources.ApplyResources(cboHookEnd, "cboHookEnd");
      cboHookEnd.MaxTokens = 0;
      cboHookEnd.MinTokens = 0;
      cboHookEnd.Name = "cboHookEnd";
      cboHookEnd.OnDisableAction = REX.Controls.Common.EOnDisable.DefaultText;
      cboHookEnd.OriginalTextOnEnter = false;
      cboHookEnd.RangeMax = 0D;
      cboHookEnd.RangeMin = 0D;
      cboHookEnd.RememberCorrect = false;
      cboHookEnd.RoundingFractional = EFractialRound.NoRounding;
      cboHookEnd.RoundingIncrement = 1E-08D;
      cboHookEnd.Separator = ".";
      cboHookEnd.TextAlign = HorizontalAlignment.Left;
      cboHookEnd.TextBoxMode = false;
      cboHookEnd.SelectedIndexChanged += new EventHandler(cboHookEnd_SelectedIndexChanged);
      // 
      // cboHookStart
      // 
      cboHookStart.BackColor = SystemColors.Window;
      cboHookStart.ColorBackgroundDisabled = Color.LightGray;
      cboHookStart.ColorBackgroundNeutral = SystemColors.Window;
      cboHookStart.ColorBackgroundStandard = Color.LightGray;
      cboHookStart.Complex = false;
      cboHookStart.ComplexSpaceSeparator = false;
      cboHookStart.ComplexUnitOnEnd = false;
      cboHookStart.CorrectValue = "";
      cboHookStart.DataType = EControlType.Real;
      cboHookStart.DrawMode = DrawMode.OwnerDrawFixed;
      cboHookStart.DropDownStyle = ComboBoxStyle.DropDownList;
      cboHookStart.DropDownWidthLimit = 400;
      cboHookStart.Epsilon = 0D;
      cboHookStart.FormattingEnabled = true;
      cboHookStart.InvalidCharacters = "";
      cboHookStart.ListValidation = false;
      resources.ApplyResources(cboHookStart, "cboHookStart");
      cboHookStart.MaxTokens = 0;
      cboHookStart.MinTokens = 0;
      cboHookStart.Name = "cboHookStart";
      cboHookStart.OnDisableAction = REX.Controls.Common.EOnDisable.DefaultText;
      cboHookStart.OriginalTextOnEnter = false;
      cboHookStart.RangeMax = 0D;
      cboHookStart.RangeMin = 0D;
      cboHookStart.RememberCorrect = false;
      cboHookStart.RoundingFractional = EFractialRound.NoRounding;
      cboHookStart.RoundingIncrement = 1E-08D;
      cboHookStart.Separator = ".";
      cboHookStart.TextAlign = HorizontalAlignment.Left;
      cboHookStart.TextBoxMode = false;
      cboHookStart.SelectedIndexChanged += new EventHandler(cboHookStart_SelectedIndexChanged);
      // 
      // cboTiedBarCount
      // 
      cboTiedBarCount.BackColor = SystemColors.Window;
      cboTiedBarCount.CausesValidation = false;
      cboTiedBarCount.ColorBackgroundDisabled = SystemColors.Window;
      cboTiedBarCount.ColorBackgroundNeutral = SystemColors.Window;
      cboTiedBarCount.ColorBackgroundStandard = Color.LightGray;
      cboTiedBarCount.Complex = false;
      cboTiedBarCount.ComplexSpaceSeparator = false;
      cboTiedBarCount.ComplexUnitOnEnd = false;
      cboTiedBarCount.CorrectValue = "";
      cboTiedBarCount.DataType = EControlType.Integer;
      cboTiedBarCount.DrawMode = DrawMode.OwnerDrawFixed;
      cboTiedBarCount.DropDownStyle = ComboBoxStyle.DropDownList;
      cboTiedBarCount.DropDownWidthLimit = 400;
      cboTiedBarCount.Epsilon = 0D;
      cboTiedBarCount.FormattingEnabled = true;
      cboTiedBarCount.InvalidCharacters = "";
      cboTiedBarCount.ListValidation = false;
      resources.ApplyResources(cboTiedBarCount, "cboTiedBarCount");
      cboTiedBarCount.MaxTokens = 0;
      cboTiedBarCount.MinTokens = 0;
      cboTiedBarCount.Name = "cboTiedBarCount";
      cboTiedBarCount.OnDisableAction = REX.Controls.Common.EOnDisable.ShowCorrectValue;
      cboTiedBarCount.OriginalTextOnEnter = false;
      cboTiedBarCount.RangeMax = 0D;
      cboTiedBarCount.RangeMin = 0D;
      cboTiedBarCount.RememberCorrect = false;
      cboTiedBarCount.RoundingFractional = EFractialRound.NoRounding;
      cboTiedBarCount.RoundingIncrement = 1E-08D;
      cboTiedBarCount.Separator = ".";
      cboTiedBarCount.TextAlign = HorizontalAlignment.Left;
      cboTiedBarCount.TextBoxMode = false;
      // 
      // cboStartBarIdx
      // 
      cboStartBarIdx.BackColor = SystemColors.Window;
      cboStartBarIdx.CausesValidation = false;
      cboStartBarIdx.ColorBackgroundDisabled = SystemColors.Window;
      cboStartBarIdx.ColorBackgroundNeutral = SystemColors.Window;
      cboStartBarIdx.ColorBackgroundStandard = Color.LightGray;
      cboStartBarIdx.Complex = false;
      cboStartBarIdx.ComplexSpaceSeparator = false;
      cboStartBarIdx.ComplexUnitOnEnd = false;
      cboStartBarIdx.CorrectValue = "";
      cboStartBarIdx.DataType = EControlType.Integer;
      cboStartBarIdx.DrawMode = DrawMode.OwnerDrawFixed;
      cboStartBarIdx.DropDownStyle = ComboBoxStyle.DropDownList;
      cboStartBarIdx.DropDownWidthLimit = 400;
      cboStartBarIdx.Epsilon = 0D;
      cboStartBarIdx.FormattingEnabled = true;
      cboStartBarIdx.InvalidCharacters = "";
      cboStartBarIdx.ListValidation = false;
      resources.ApplyResources(cboStartBarIdx, "cboStartBarIdx");
      cboStartBarIdx.MaxTokens = 0;
      cboStartBarIdx.MinTokens = 0;
      cboStartBarIdx.Name = "cboStartBarIdx";
      cboStartBarIdx.OnDisableAction = REX.Controls.Common.EOnDisable.ShowCorrectValue;
      cboStartBarIdx.OriginalTextOnEnter = false;
      cboStartBarIdx.RangeMax = 0D;
      cboStartBarIdx.RangeMin = 0D;
      cboStartBarIdx.RememberCorrect = false;
      cboStartBarIdx.RoundingFractional = EFractialRound.NoRounding;
      cboStartBarIdx.RoundingIncrement = 1E-08D;
      cboStartBarIdx.Separator = ".";
      cboStartBarIdx.TextAlign = HorizontalAlignment.Left;
      cboStartBarIdx.TextBoxMode = false;
      cboStartBarIdx.SelectedIndexChanged += new EventHandler(cboStartBarIdx_SelectedIndexChanged);
      // 
      // lblHookEnd
      // 
      resources.ApplyResources(lblHookEnd, "lblHookEnd");
      lblHookEnd.Name = "lblHookEnd";
      // 
      // lblHookStart
      // 
      resources.ApplyResources(lblHookStart, "lblHookStart");
      lblHookStart.Name = "lblHookStart";
      // 
      // lblTiedBarCount
      // 
      resources.ApplyResources(lblTiedBarCount, "lblTiedBarCount");
      lblTiedBarCount.Name = "lblTiedBarCount";
      // 
      // lblStartBarIdx
      // 
      resources.ApplyResources(lblStartBarIdx, "lblStartBarIdx");
      lblStartBarIdx.Name = "lblStartBarIdx";
      // 
      // butOK
      // 
      resources.ApplyResources(butOK, "butOK");
      butOK.Name = "butOK";
      butOK.UseVisualStyleBackColor = true;
      butOK.Click += new EventHandler(butOK_Click);
      // 
      // butCancel
      // 
      butCancel.DialogResult = DialogResult.Cancel;
      resources.ApplyResources(butCancel, "butCancel");
      butCancel.Name = "butCancel";
      butCancel.UseVisualStyleBackColor = true;
      // 
      // StirrupsDefinitionDlg
      // 
      AcceptButton = butOK;
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = butCancel;
      Controls.Add(butCancel);
      Controls.Add(butOK);
      Controls.Add(grpMain);
      FormBorderStyle = FormBorderStyle.FixedSingle;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "StirrupsDefinitionDlg";
      grpMain.ResumeLayout(false);
      grpMain.PerformLayout();
      ResumeLayout(false);
    }
    #endregion
  }
}
