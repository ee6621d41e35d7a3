/*
 * Loads the main column bar settings from m_Data.FormsRnfB into the page and writes the user's
 * choices back. SetDialog sets the counts, refills the hook and bar lists, draws the preview and
 * selects the stored items, and SetData copies them into the stored form data. The combo handlers
 * keep four private fields (m_HookMainStr, m_RebarMain, m_ParamMain, m_HookMainEnd) in step with
 * the lists, and choosing a bar refills the steel list through ControlComboSteel. The bStarted
 * flag separates loading from user edits: clearing additional stirrups, recalculating dowel
 * stirrups and switching the bar group all wait until SetDialog has finished. Changes to bar
 * counts, bundles and the bars check box reach the stirrup, additional-stirrup and dowel pages
 * through the Extension.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using Autodesk.REX.Framework;

using REX.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.Common;
using REX.Common.Reinforcement;
using REX.Common.Structural.Concrete;
using REX.Common.Engine.Controls;
using REX.DReinfColumn.Resources.Images;

namespace REX.DReinfColumn.Resources.Dialogs
{
	/// <summary>
	/// A REX extension page whose public getters read the current fields and controls directly, so
	/// callers see unsaved edits rather than the values in m_Data.
	/// </summary>
	internal class UserControlBars : REXExtensionControl
	{
    /// <summary>
    /// These four fields hold the current selection. They change only in SetDialog and the combo
    /// handlers, and SetData writes them back.
    /// </summary>
    private REXHook m_HookMainStr;
    private REXBar m_RebarMain;
    private REXBarParam m_ParamMain;
    private REXHook m_HookMainEnd;
    /// <summary>
    /// Null until SetDialog runs, which is what SetData checks before writing anything.
    /// </summary>
    private Data m_Data;
    /// <summary>
    /// The extension's unit manager, used here to register editBox5 and to write the bar diameter
    /// into it.
    /// </summary>
    private REXDFM m_Dfm;
    /// <summary>
    /// False during construction and while SetDialog fills the controls, true afterwards.
    /// ReInitSection and most handlers do nothing while it is false.
    /// </summary>
    private bool bStarted;

    private bool bAsd;

    private IContainer components;
    private GroupBox groupBox1;
    private Label label1;
    private UserComboBox comboBox1;
    private Label label2;
    private UserComboBox comboBox2;
    private UserComboBox comboBox4;
    private Label label4;
    private Label label13;
    private Label label12;
    private Label label10;
    private Label label9;
    private Label label8;
    private Label label16;
    private REXPictureBox pictureBox1;
    private Label label23;
    private Label label29;
    private UserComboBox comboBox9;
    private REXEditBox editBox5;
    private NumericUpDown numericUpDown2;
    private NumericUpDown numericUpDown1;
    private NumericUpDown numericUpDown3;
    private Label label7;
    private Label label11;
    private CheckBox chkBarsExist;
    private NumericUpDown updnBundleCount;
    private CheckBox chkBundles;
    private Label lblBundle;
    private GroupBox grpBundles;

    public UserControlBars(REXExtension Ext) : base(Ext)
    {
      this.InitializeComponent();

      // The padding is applied after InitializeComponent, so it is added to the caption text that
      // the resources load there.
      this.groupBox1.Text = "       " + this.groupBox1.Text;
      this.grpBundles.Text = "       " + this.grpBundles.Text;

      this.bStarted = false;

      this.bAsd = Ext.ThisApplication.Context2.Product.Type == REXInterfaceType.ASD;

      m_Dfm = base.ThisExtension.DFM;
    }

    public void SetLayout()
    {
      // Hands the unit label refresh for this control to REXTools. No field of this class changes.
      REXTools.UpdateUnitName(this.ThisExtension, this);
    }

    public void SetDialog()
    {
      // The cast assumes ThisExtension is this module's Extension. m_Data is replaced on every
      // call, so it follows the extension's current data.
      Extension extension = (Extension)ThisExtension;

      m_Data = extension.Data;
      // bStarted stays false while controls are filled, so the value and selection handlers
      // neither clear additional stirrups nor recalculate dowels during loading.
      this.bStarted = false;
      Data.UserCntrlBars formsBars = this.m_Data.FormsRnfB;
      // The registration runs again every time SetDialog runs, including when it is called from
      // EnableControls(true).
      m_Dfm.AddUnitObject(editBox5, EUnitType.UT_BAR_DIAMETER, 1);

      // Limits are set before the stored counts are assigned because NumericUpDown.Value throws
      // when it is outside Minimum..Maximum. A stored count above 1000, or a NumberBundles outside
      // 2..4, would throw here. These limits replace the designer maximum of 27.
      numericUpDown1.Minimum = 2;
      numericUpDown2.Minimum = 2;
      numericUpDown3.Minimum = 4;
      updnBundleCount.Minimum = 2;

      numericUpDown1.Maximum = 1000;
      numericUpDown2.Maximum = 1000;
      numericUpDown3.Maximum = 1000;
      updnBundleCount.Maximum = 4;

      // The stored double is truncated, so 3.7 loads as 3.
      this.numericUpDown1.Value = (int)formsBars.NumberB;
      this.numericUpDown2.Value = (int)formsBars.NumberH;
      this.numericUpDown3.Value = (int)formsBars.NumberCirc;
      updnBundleCount.Value = (int)formsBars.NumberBundles;
      chkBundles.Checked = formsBars.BundlesChecked;
      // Order matters. chkBundles must be set before InitializePicture, which reads it. Setting
      // Checked here also fires the bundle handler when the value changes, because that handler
      // ignores bStarted.
      this.InitializeComboBoxes();

      this.InitializeTextBoxes();

      this.InitializePicture();

      // On a non-rectangular section this unchecks chkBundles after the stored BundlesChecked was
      // applied, so the next SetData saves false.
      this.InitializeBundles();

      // Fields are taken from the stored data after the lists are refilled, then pushed into the
      // combos. Where a list is empty, the field keeps the stored object.
      this.m_HookMainStr = formsBars.HookMainStr;
      this.m_HookMainEnd = formsBars.HookMainEnd;
      this.m_RebarMain = formsBars.RebarMain;
      // m_ParamMain must be set before comboBox2 is selected below, because that selection refills
      // the steel list and tries to reselect this parameter.
      this.m_ParamMain = formsBars.ParamMain;
      if (this.comboBox1.Items.Count > 0)
      {
        this.comboBox1.SelectedItem = this.m_HookMainStr;
      }
      if (this.comboBox2.Items.Count > 0)
      {
        // Selecting the bar fires comboBox2's handler, which refills comboBox4 with this bar's
        // parameters and selects m_ParamMain or the first entry.
        this.comboBox2.SelectedItem = this.m_RebarMain;
      }
      if (this.comboBox9.Items.Count > 0)
      {
        // comboBox9's handler runs here but skips the dowel recalculation, because bStarted is
        // still false.
        this.comboBox9.SelectedItem = this.m_HookMainEnd;
      }
      // The handler ignores this assignment because bStarted is still false. The explicit call
      // below applies the disabled state only when bars are off; otherwise controls stay as
      // initialised above.
      this.chkBarsExist.Checked = formsBars.BarsExist;
      this.bStarted = true;

      if (!formsBars.BarsExist)
        chkBarsExist_CheckedChanged(this, new EventArgs());
    }

    public void SetData()
    {
      // Does nothing until SetDialog has supplied m_Data. Both hooks, the bar and the steel
      // parameter must be set, since their names are stored below.
      if (this.m_Data != null && m_Dfm != null)
      {
        Data.UserCntrlBars formsBars = this.m_Data.FormsRnfB;
        formsBars.NumberB = (double) this.numericUpDown1.Value;
        formsBars.NumberH = (double) this.numericUpDown2.Value;
        formsBars.NumberCirc = (double) this.numericUpDown3.Value;
        formsBars.NumberBundles = (double) updnBundleCount.Value;
        formsBars.BundlesChecked = chkBundles.Checked;
        // The Cntrl_ values are positions looked up through InfoData and the bar, while the
        // Families values are names. Both come from the same four fields.
        formsBars.Cntrl_ComboMainHookStr = this.GetHooksStart;
        formsBars.Cntrl_ComboRebarMain = this.GetRebarMain;
        formsBars.Cntrl_ComboSteelMain = this.GetParamBar;
        formsBars.Cntrl_ComboMainHookEnd = this.GetHooksEnd;
        formsBars.ParamMain = this.m_ParamMain;
        formsBars.HookMainStr = this.m_HookMainStr;
        formsBars.HookMainEnd = this.m_HookMainEnd;
        formsBars.RebarMain = this.m_RebarMain;
        formsBars.Cntrl_FamiliesMainHookStr = this.m_HookMainStr.Name;
        formsBars.Cntrl_FamiliesMainHookEnd = this.m_HookMainEnd.Name;
        formsBars.Cntrl_FamiliesRebarMain = this.m_RebarMain.Name;
        formsBars.Cntrl_FamiliesSteelMain = this.m_ParamMain.Material.Name;
        formsBars.BarsExist = this.chkBarsExist.Checked;
      }
    }

    /// <summary>
    /// Reads the control at call time, so it can differ from FormsRnfB.NumberB until SetData runs.
    /// </summary>
    public int GetBarNumberAlongB
    {
      get
      {
        return (int) this.numericUpDown1.Value;
      }
    }

    /// <summary>
    /// Reads numericUpDown2 at call time, so it can differ from FormsRnfB.NumberH until SetData
    /// runs.
    /// </summary>
    public int GetBarNumberAlongH
    {
      get
      {
        return (int) this.numericUpDown2.Value;
      }
    }

    /// <summary>
    /// Looked up through InfoData on each read. Within this class only SetData reads it.
    /// </summary>
    private int GetHooksStart
    {
      get
      {
        return this.m_Data.InfoData.Get_ReinfHook(this.m_HookMainStr);
      }
    }

    private int GetHooksEnd
    {
      get
      {
        return this.m_Data.InfoData.Get_ReinfHook(this.m_HookMainEnd);
      }
    }

    private int GetRebarMain
    {
      get
      {
        return this.m_Data.InfoData.Get_ReinfBar(this.m_RebarMain);
      }
    }

    /// <summary>
    /// The position is asked of the chosen bar, not of InfoData, so it depends on m_RebarMain as
    /// well as m_ParamMain.
    /// </summary>
    private int GetParamBar
    {
      get
      {
        return this.m_RebarMain.GetParameter(this.m_ParamMain);
      }
    }

    public void SetBarsCount()
    {
      // Assumes userControlStirrup already exists. ShowHideAddStirrup, by contrast, checks it for
      // null.
      UserControlStirrup stirrups = ((Extension)ThisExtension).userControlStirrup;
      int iNumberB = 2;
      int iNumberH = 2;
      if (stirrups.GetTypeStirrups == RnfStirType.FOUR_LEG)
      {
        iNumberB = 4;
      }
      else if (stirrups.GetTypeStirrups == RnfStirType.U_LETTER)
      {
        iNumberH = 4;
      }
      int iSectType = ((Extension)ThisExtension).Data.GeomData.SectType;

      // Section type overrides the stirrup-based defaults. FOUR_LEG on section type 3 gives 3 and
      // 3, not 4 and 2.
      if (iSectType == (int)SectionType.L_SECTION)
      {
        iNumberB = 3;
        iNumberH = 3;
      }
      else if (iSectType == (int)SectionType.T_SECTION)
      {
        iNumberB = 4;
        iNumberH = 3;
      }

      // Example: a rectangular section with FOUR_LEG stirrups and 3 bars along B. Since 3 < 4, the
      // value becomes 4 and the minimum becomes 4. Raising the value fires
      // numericUpDown1_ValueChanged, which may clear additional stirrups.
      if (numericUpDown1.Value < iNumberB)
      {
        numericUpDown1.Value = iNumberB;
      }
      if (numericUpDown2.Value < iNumberH)
      {
        numericUpDown2.Value = iNumberH;
      }
      // Value is raised before Minimum. The minimum can also drop, for example from 4 to 2,
      // without lowering the current value.
      numericUpDown1.Minimum = iNumberB;
      numericUpDown2.Minimum = iNumberH;
    }

    private void InitializeComboBoxes()
    { 
      // The selection is reset before clearing. The handlers ignore index -1, so the stored fields
      // are left untouched.
      this.comboBox1.SelectedIndex = -1;
      this.comboBox2.SelectedIndex = -1;
      this.comboBox4.SelectedIndex = -1;
      this.comboBox9.SelectedIndex = -1;

      this.comboBox1.Items.Clear();
      this.comboBox2.Items.Clear();
      this.comboBox4.Items.Clear();
      this.comboBox9.Items.Clear();

      // The diameter box is display only. ControlComboSteel writes the selected bar's diameter
      // into it.
      this.editBox5.Enabled = false;

      // The steel grade can be chosen only with the content generator. Otherwise the box is
      // disabled but keeps the window background.
      if (this.m_Data.UsingContentGenerator)
      {
        this.comboBox4.Enabled = true;
      }
      else
      {
        this.comboBox4.Enabled = false;
        this.comboBox4.BackColor = System.Drawing.SystemColors.Window;
      }

      // The start and end hook combos get the same InfoData hook collection. comboBox4 is not
      // filled here; it is filled when a bar is selected.
      ReadOnlyCollection<REXHook> collectionReinfHook = this.m_Data.InfoData.CollectionReinfHook;
      this.comboBox1.AddToItemHook = collectionReinfHook;
      this.comboBox9.AddToItemHook = collectionReinfHook;
      ReadOnlyCollection<REXBar> collectionReinfBar = this.m_Data.InfoData.CollectionReinfBar;
      this.comboBox2.AddToItemBar = collectionReinfBar;
    }

    private void InitializeTextBoxes()
    {
      bool perSideCounts = true;
      // Section type 7 uses the single count in numericUpDown3. Every other type uses the two
      // per-side counts.
      if (this.m_Data.GeomData.SectType == (int)SectionType.CIRCULAR)
        perSideCounts = false;
      // label23 is shown exactly when numericUpDown3 is, and the per-side labels and counts are
      // shown in the opposite case.
      this.label23.Visible = !perSideCounts;
      this.label8.Visible = perSideCounts;
      this.label10.Visible = perSideCounts;
      this.label12.Visible = perSideCounts;
      this.label9.Visible = perSideCounts;
      this.label11.Visible = perSideCounts;
      this.label13.Visible = perSideCounts;
      this.numericUpDown1.Visible = perSideCounts;
      this.numericUpDown2.Visible = perSideCounts;
      this.numericUpDown3.Visible = !perSideCounts;
    }

    private void InitializePicture()
    {
      // Section types without a case below get a blank bitmap the size of the picture box.
      Bitmap image = new Bitmap(this.pictureBox1.Width, this.pictureBox1.Height);
      // A new bitmap is built on each call. The chosen image is drawn at its own size from the
      // top-left corner, and the new bitmap replaces pictureBox1.Image at the end.
      Graphics graphics = Graphics.FromImage(image);
      switch (this.m_Data.GeomData.SectType)
      {
        case 7:
          graphics.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_shapebar2_walec, 0, 0);
          break;
        case 2:
          // Only case 2 depends on chkBundles, which is why the bundle handler redraws through
          // this method.
          if (chkBundles.Checked)
            graphics.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_shapebar2_bundles, 0, 0);
          else
            graphics.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_shapebar2, 0, 0);
          break;
        case 4:
          graphics.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_shapebar2_T, 0, 0);
          break;
        case 3:
          graphics.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_shapebar2_L, 0, 0);
          break;
      }

      this.pictureBox1.Image = image;
    }

    private void InitializeBundles()
    {
      // SetDialog, ReInitSection and chkBarsExist_CheckedChanged call this, so a section change
      // clears bundles at once.
      if (m_Data.GeomData.SectType == (int)SectionType.RECTANGULAR)
      {
        // lblBundle and updnBundleCount are not enabled here. They follow chkBundles through its
        // handler.
        chkBundles.Enabled = true;
      }
      else
      {
        // Clearing the box fires its handler, which resets dowel types and redraws the preview.
        if (chkBundles.Checked)
          chkBundles.Checked = false;
        chkBundles.Enabled = false;
        lblBundle.Enabled = false;
        updnBundleCount.Enabled = false;
      }
    }

    /// <summary>
    /// Refills ComboBoxSteel from the bar selected in ComboBoxMain and shows that bar's diameter in
    /// CurEditBox. Clearing the steel list sets its index to -1, which comboBox4's handler ignores,
    /// so m_ParamMain survives the clear and can be reselected.
    /// </summary>
    private void ControlComboSteel(UserComboBox ComboBoxMain, UserComboBox ComboBoxSteel, REXBarParam ComboBoxSteelIndx, REXEditBox CurEditBox)
    {
      REXBar bar = ComboBoxMain.SelectedItem as REXBar;
      ComboBoxSteel.Items.Clear();
      // With no bar selected, the steel list stays empty and the diameter box keeps its last
      // value.
      if (bar != (REXBar)null)
      {
        double Diam = 0.0;
        if (this.m_Data.InfoData.Count_ReinfBar > 0)
        {
          Diam = bar.Diameter;
          ComboBoxSteel.AddToItemParam = bar.CollectionParameter;
        }
        // The diameter shown is 0 when InfoData has no bars.
        this.m_Dfm.SetDataBase(CurEditBox, Diam);
        // The previous steel parameter is kept when the new bar offers it. Otherwise selection
        // falls back to the first entry.
        if (ComboBoxSteelIndx != (REXBarParam)null && ComboBoxSteel.Items.Count > 0)
          ComboBoxSteel.SelectedItem = ComboBoxSteelIndx;
        // Choosing index 0 fires comboBox4's handler, so m_ParamMain becomes that entry and the
        // earlier parameter is replaced.
        if (ComboBoxSteel.SelectedItem == null && ComboBoxSteel.Items.Count > 0)
          ComboBoxSteel.SelectedIndex = 0;
      }
    }

    /// <summary>
    /// Reacts to a section change. It does nothing before SetDialog has run, and it leaves the bar
    /// counts and their minimums to SetBarsCount.
    /// </summary>
    public void ReInitSection()
    {
      if (this.bStarted)
      {
        this.InitializeTextBoxes();
        this.InitializeBundles();
        // The preview is redrawn only in the ASD product. Labels, counts and bundle state are
        // updated in every product.
        if (ThisExtension.ThisApplication.Context2.Product.Type == REXInterfaceType.ASD)
        {
          this.InitializePicture();
        }
      }
    }

    /// <summary>
    /// Returns 0 when no bar has been chosen or loaded. It reads the field, not the combo.
    /// </summary>
    public double GetBarDiam
    {
      get
      {
        if (this.m_RebarMain != (REXBar)null)
          return this.m_RebarMain.Diameter;
        return 0.0;
      }
    }

    /// <summary>
    /// Gives the bend diameter of the selected steel parameter, or 0 when none is set.
    /// </summary>
    public double GetBarHookBendDiam
    {
      get
      {
        if (this.m_ParamMain != (REXBarParam)null)
          return this.m_ParamMain.BendHookDiameter;
        return 0.0;
      }
    }

    /// <summary>
    /// Null before SetDialog has run.
    /// </summary>
    public REXHook GetHookEnd
    {
      get
      {
        return this.m_HookMainEnd;
      }
    }
    /// <summary>
    /// Index -1 comes from InitializeComboBoxes or an empty list. Skipping it keeps the last hook.
    /// </summary>
    private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.comboBox1.SelectedIndex>= 0)
        this.m_HookMainStr = this.comboBox1.SelectedItem as REXHook;
    }

    /// <summary>
    /// A bar change always rebuilds the steel list and passes the current m_ParamMain, so a
    /// matching grade survives.
    /// </summary>
    private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.comboBox2.SelectedIndex >= 0)
      {
        this.m_RebarMain = this.comboBox2.SelectedItem as REXBar;
        this.ControlComboSteel(this.comboBox2, this.comboBox4, this.m_ParamMain, this.editBox5);
      }
    }

    /// <summary>
    /// The recalculation below runs even when the index is -1, as long as loading is finished.
    /// </summary>
    private void comboBox9_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.comboBox9.SelectedIndex >= 0)
        this.m_HookMainEnd = this.comboBox9.SelectedItem as REXHook;
      // Dowel stirrups are recalculated on every end-hook change, but only once loading is done.
      if (this.bStarted)
        ((Extension) ThisExtension).userControlDowels.CalculateDowelStirrups();
    }

    /// <summary>
    /// Only a valid index updates the parameter, so the reset in ControlComboSteel leaves
    /// m_ParamMain unchanged.
    /// </summary>
    private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.comboBox4.SelectedIndex >= 0)
        this.m_ParamMain = this.comboBox4.SelectedItem as REXBarParam;
    }

    public void EnableControls(bool Enable)
    {
      if (Enable)
      {
        // Only direct children are visited. Controls inside groupBox1 follow the group's enabled
        // state.
        foreach (object control in (ArrangedElementCollection)this.Controls)
          ((Control)control).Enabled = true;
        // Enabling reloads every control from m_Data, so edits not yet written by SetData are
        // lost.
        this.SetDialog();
      }
      else
      {
        // The direct children are pictureBox1 and groupBox1, so on disable only pictureBox1 gets
        // the window colour.
        foreach (Control control in (ArrangedElementCollection)this.Controls)
        {
          control.Enabled = false;
          if (!(control is GroupBox))
            control.BackColor = System.Drawing.SystemColors.Window;
        }
      }
    }

    public void EnableControls(bool Enable, GroupBox grp)
    {
      if (Enable)
      {
        // On enable, only combo boxes regain the window colour. Labels keep the control colour
        // they were given when disabled.
        foreach (Control control in (ArrangedElementCollection) grp.Controls)
        {
          control.Enabled = true;
          if (control is ComboBox)
            control.BackColor = System.Drawing.SystemColors.Window;
        }
        // The diameter stays read-only, and the steel grade follows the same content generator
        // rule as InitializeComboBoxes.
        editBox5.Enabled = false;

        if (this.m_Data.UsingContentGenerator)
        {
          this.comboBox4.Enabled = true;
        }
        else
        {
          this.comboBox4.Enabled = false;
          // The check reads comboBox2 after the loop above, so when grp contains comboBox2 the
          // condition holds.
          if (this.comboBox2.Enabled)
            this.comboBox4.BackColor = System.Drawing.SystemColors.Window;
        }
      }
      else
      {
        // Labels and combo boxes take the control colour, check boxes keep theirs, and the rest,
        // such as the count boxes and editBox5, take the window colour. A nested group like
        // grpBundles is disabled but not recoloured.
        foreach (Control c in (ArrangedElementCollection) grp.Controls)
        {
          c.Enabled = false;

          if (!(c is GroupBox))
          {
            if (c is Label)
              c.BackColor = System.Drawing.SystemColors.Control;
            else if (c is ComboBox)
              c.BackColor = System.Drawing.SystemColors.Control;
            else if (!(c is CheckBox))
              c.BackColor = System.Drawing.SystemColors.Window;
          }
        }
      }
    }

    private void chkBarsExist_CheckedChanged(object sender, EventArgs e)
    {
      if (this.bStarted)
      {
        this.EnableControls(chkBarsExist.Checked, this.groupBox1);
        // EnableControls has just disabled every child of groupBox1, including this box. It is
        // re-enabled so bars can be switched back on.
        this.chkBarsExist.Enabled = true;

        Extension extension = (Extension)ThisExtension;
        if (chkBarsExist.Checked)
        {
          // Enabling the group also enabled the bundle group, so this re-applies the rule that
          // bundles are allowed only for section type 2.
          InitializeBundles();
          // The dowel types are set here explicitly, because InitializeBundles fires the bundle
          // handler only when it unchecks the box.
          if (chkBundles.Checked)
            extension.userControlDowels.ReduceDowelTypesForBundles();
          else
            extension.userControlDowels.SetAllDowelTypes();
        }
        else
        {
          extension.userControlDowels.SetDowelType3Only();
        }
      }
    }

    /// <summary>
    /// Unlike the other handlers, this one is not gated by bStarted. It also runs when SetDialog or
    /// InitializeBundles changes the box, so userControlDowels must already exist by then.
    /// </summary>
    private void chkBundles_CheckedChanged(object sender, EventArgs e)
    {
      // Example: checking the box enables the label and count, narrows the dowel types and redraws
      // the preview. On a non-rectangular section the redrawn preview ignores the flag.
      bool bundlesChecked = chkBundles.Checked;
      lblBundle.Enabled = bundlesChecked;
      updnBundleCount.Enabled = bundlesChecked;

      Extension extension = (Extension)ThisExtension;
      if (bundlesChecked)
      {
        extension.userControlDowels.ReduceDowelTypesForBundles();
      }
      else
      {
        extension.userControlDowels.SetAllDowelTypes();
      }
      InitializePicture();
    }

    private void numericUpDown2_ValueChanged(object sender, EventArgs e)
    {
      if (this.bStarted)
      {
        // The comparison is against the last saved count, not the previous value of the control.
        if (this.m_Data.GeomData.SectType == (int)SectionType.RECTANGULAR && numericUpDown2.Value != (int)m_Data.FormsRnfB.NumberH)
        {
          // Example: with a saved NumberH of 3, moving the control to 4 clears the additional
          // stirrups. Moving it back to 3 clears nothing, and the already cleared list stays
          // empty.
          RemoveAddStirrups();
        }
        // Visibility is checked again on every change after loading, even on sections where the
        // panel ends up hidden.
        ShowHideAddStirrup();
      }
    }

    private void numericUpDown1_ValueChanged(object sender, EventArgs e)
    {
      if (this.bStarted)
      {
        if (m_Data.GeomData.SectType == (int)SectionType.RECTANGULAR && numericUpDown1.Value != (int)m_Data.FormsRnfB.NumberB)
        {
          RemoveAddStirrups();
        }
        // Same rule as for numericUpDown2, compared against the saved NumberB.
        ShowHideAddStirrup();
      }
    }

    private void ShowHideAddStirrup()
    {   // pokazuje lub ukrywa grupê stirrupAddLayout
      Extension extension = (Extension)ThisExtension;
      bool bOpenStirrups = true;
      // When the stirrup page does not exist yet, stirrups count as open.
      if (extension.userControlStirrup != null)
      {
        if (extension.userControlStirrup.GetTypeStirrups == RnfStirType.FOUR_LEG ||
            extension.userControlStirrup.GetTypeStirrups == RnfStirType.U_LETTER)
        {
          bOpenStirrups = false;
        }
      }
      // Example: on section type 2 with open stirrups, 3 bars along B and 2 along H shows the
      // panel, while 2 by 2 hides it.
      bool bShowHide = (m_Data.GeomData.SectType == (int)SectionType.RECTANGULAR &&
                        (numericUpDown1.Value > 2 || numericUpDown2.Value > 2)) &&
                        bOpenStirrups;
      // The flag is kept on the extension so that RemoveAddStirrups can tell whether the page is
      // shown.
      extension.IsStirrupAdd = bShowHide;
      extension.ShowStirrupAddLayout(bShowHide);
    }

    private void RemoveAddStirrups()
    {
      // Saved additional stirrups are always dropped. The page itself is cleared only when it is
      // shown and exists.
      m_Data.FormsRnfSAdd.Stirrups.Clear();
      Extension extension = (Extension)ThisExtension;
      if (extension.IsStirrupAdd && extension.userControlStirrupAdd != null)
      {
        extension.userControlStirrupAdd.ClearStirrups();
      }
    }

    /// <summary>
    /// Disposes the designer container when it exists, then lets the base class release the
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the controls, nests grpBundles inside groupBox1, loads text and positions from the
    /// resources and wires the change handlers. chkBundles is checked before its handler is wired,
    /// so that handler first runs when SetDialog or InitializeBundles changes the box.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(UserControlBars));
      this.groupBox1 = new GroupBox();
      this.grpBundles = new GroupBox();
      this.chkBundles = new CheckBox();
      this.lblBundle = new Label();
      this.updnBundleCount = new NumericUpDown();
      this.chkBarsExist = new CheckBox();
      this.label7 = new Label();
      this.numericUpDown3 = new NumericUpDown();
      this.numericUpDown2 = new NumericUpDown();
      this.numericUpDown1 = new NumericUpDown();
      this.editBox5 = new REXEditBox();
      this.label29 = new Label();
      this.label23 = new Label();
      this.label16 = new Label();
      this.label11 = new Label();
      this.label10 = new Label();
      this.label9 = new Label();
      this.label8 = new Label();
      this.label4 = new Label();
      this.label2 = new Label();
      this.label1 = new Label();
      this.label13 = new Label();
      this.label12 = new Label();
      this.pictureBox1 = new REXPictureBox();
      this.comboBox9 = new UserComboBox();
      this.comboBox4 = new UserComboBox();
      this.comboBox2 = new UserComboBox();
      this.comboBox1 = new UserComboBox();
      this.groupBox1.SuspendLayout();
      this.grpBundles.SuspendLayout();
      ((ISupportInitialize)this.updnBundleCount).BeginInit();
      ((ISupportInitialize)this.numericUpDown3).BeginInit();
      ((ISupportInitialize)this.numericUpDown2).BeginInit();
      ((ISupportInitialize)this.numericUpDown1).BeginInit();
      ((ISupportInitialize)this.pictureBox1).BeginInit();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.grpBundles);
      this.groupBox1.Controls.Add(this.chkBarsExist);
      this.groupBox1.Controls.Add(this.label7);
      this.groupBox1.Controls.Add(this.numericUpDown3);
      this.groupBox1.Controls.Add(this.numericUpDown2);
      this.groupBox1.Controls.Add(this.numericUpDown1);
      this.groupBox1.Controls.Add(this.editBox5);
      this.groupBox1.Controls.Add(this.comboBox9);
      this.groupBox1.Controls.Add(this.label23);
      this.groupBox1.Controls.Add(this.label16);
      this.groupBox1.Controls.Add(this.label11);
      this.groupBox1.Controls.Add(this.label10);
      this.groupBox1.Controls.Add(this.label9);
      this.groupBox1.Controls.Add(this.label8);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.comboBox4);
      this.groupBox1.Controls.Add(this.comboBox2);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.comboBox1);
      this.groupBox1.Controls.Add(this.label13);
      this.groupBox1.Controls.Add(this.label12);
      this.groupBox1.Controls.Add(this.label29);
      this.groupBox1.Controls.Add(this.label1);
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // grpBundles
      // 
      this.grpBundles.Controls.Add(this.chkBundles);
      this.grpBundles.Controls.Add(this.lblBundle);
      this.grpBundles.Controls.Add(this.updnBundleCount);
      resources.ApplyResources(this.grpBundles, "grpBundles");
      this.grpBundles.Name = "grpBundles";
      this.grpBundles.TabStop = false;
      // 
      // chkBundles
      // 
      resources.ApplyResources(this.chkBundles, "chkBundles");
      this.chkBundles.Checked = true;
      this.chkBundles.CheckState = CheckState.Checked;
      this.chkBundles.Name = "chkBundles";
      this.chkBundles.UseVisualStyleBackColor = true;
      this.chkBundles.CheckedChanged += new EventHandler(this.chkBundles_CheckedChanged);
      // 
      // lblBundle
      // 
      resources.ApplyResources(this.lblBundle, "lblBundle");
      this.lblBundle.Name = "lblBundle";
      // 
      // updnBundleCount
      // 
      resources.ApplyResources(this.updnBundleCount, "updnBundleCount");
      this.updnBundleCount.Name = "updnBundleCount";
      // 
      // chkBarsExist
      // 
      resources.ApplyResources(this.chkBarsExist, "chkBarsExist");
      this.chkBarsExist.Name = "chkBarsExist";
      this.chkBarsExist.UseVisualStyleBackColor = true;
      this.chkBarsExist.CheckedChanged += new EventHandler(this.chkBarsExist_CheckedChanged);
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      // 
      // numericUpDown3
      // 
      resources.ApplyResources(this.numericUpDown3, "numericUpDown3");
      this.numericUpDown3.Maximum = new decimal(new int[] { 27, 0, 0, 0 });
      this.numericUpDown3.Name = "numericUpDown3";
      // 
      // numericUpDown2
      // 
      resources.ApplyResources(this.numericUpDown2, "numericUpDown2");
      this.numericUpDown2.Maximum = new decimal(new int[] { 27, 0, 0, 0 });
      this.numericUpDown2.Name = "numericUpDown2";
      this.numericUpDown2.ValueChanged += new EventHandler(this.numericUpDown2_ValueChanged);
      // 
      // numericUpDown1
      // 
      resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
      this.numericUpDown1.Name = "numericUpDown1";
      this.numericUpDown1.ValueChanged += new EventHandler(this.numericUpDown1_ValueChanged);
      // 
      // editBox5
      // 
      this.editBox5.BackColor = System.Drawing.SystemColors.Window;
      this.editBox5.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.editBox5.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.editBox5.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.editBox5.Complex = false;
      this.editBox5.ComplexSpaceSeparator = false;
      this.editBox5.ComplexUnitOnEnd = false;
      this.editBox5.CorrectValue = "";
      this.editBox5.DataType = EControlType.Text;
      this.editBox5.Epsilon = 0.0;
      this.editBox5.InvalidCharacters = "";
      resources.ApplyResources(this.editBox5, "editBox5");
      this.editBox5.MaxTokens = 0;
      this.editBox5.MinTokens = 0;
      this.editBox5.Name = "editBox5";
      this.editBox5.OnDisableAction = EOnDisable.NoAction;
      this.editBox5.OriginalTextOnEnter = false;
      this.editBox5.RangeMax = 0.0;
      this.editBox5.RangeMin = 0.0;
      this.editBox5.RememberCorrect = false;
      this.editBox5.RoundingFractional = EFractialRound.Nearest;
      this.editBox5.RoundingIncrement = 0.01;
      this.editBox5.Separator = ".";
      this.editBox5.Tag = "UC_BarDiameter";
      // 
      // label29
      // 
      resources.ApplyResources(this.label29, "label29");
      this.label29.Name = "label29";
      // 
      // label23
      // 
      resources.ApplyResources(this.label23, "label23");
      this.label23.Name = "label23";
      // 
      // label16
      // 
      resources.ApplyResources(this.label16, "label16");
      this.label16.Name = "label16";
      // 
      // label11
      // 
      resources.ApplyResources(this.label11, "label11");
      this.label11.Name = "label11";
      // 
      // label10
      // 
      resources.ApplyResources(this.label10, "label10");
      this.label10.Name = "label10";
      // 
      // label9
      // 
      resources.ApplyResources(this.label9, "label9");
      this.label9.Name = "label9";
      // 
      // label8
      // 
      resources.ApplyResources(this.label8, "label8");
      this.label8.Name = "label8";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // label13
      // 
      resources.ApplyResources(this.label13, "label13");
      this.label13.Name = "label13";
      // 
      // label12
      // 
      resources.ApplyResources(this.label12, "label12");
      this.label12.Name = "label12";
      // 
      // pictureBox1
      // 
      this.pictureBox1.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.pictureBox1, "pictureBox1");
      this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.TabStop = false;
      // 
      // comboBox9
      // 
      this.comboBox9.BackColor = System.Drawing.SystemColors.Window;
      this.comboBox9.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
      this.comboBox9.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.comboBox9.ColorBackgroundStandard = System.Drawing.Color.LightGray;
      this.comboBox9.Complex = false;
      this.comboBox9.ComplexSpaceSeparator = false;
      this.comboBox9.ComplexUnitOnEnd = false;
      this.comboBox9.CorrectValue = "";
      this.comboBox9.DataType = EControlType.Text;
      this.comboBox9.DrawMode = DrawMode.OwnerDrawFixed;
      this.comboBox9.DropDownStyle = ComboBoxStyle.DropDownList;
      this.comboBox9.DropDownWidthLimit = 400;
      this.comboBox9.Epsilon = 0.0;
      this.comboBox9.FormattingEnabled = true;
      this.comboBox9.InvalidCharacters = "";
      this.comboBox9.ListValidation = false;
      resources.ApplyResources(this.comboBox9, "comboBox9");
      this.comboBox9.MaxTokens = 0;
      this.comboBox9.MinTokens = 0;
      this.comboBox9.Name = "comboBox9";
      this.comboBox9.OnDisableAction = EOnDisable.NoAction;
      this.comboBox9.OriginalTextOnEnter = false;
      this.comboBox9.RangeMax = 0.0;
      this.comboBox9.RangeMin = 0.0;
      this.comboBox9.RememberCorrect = false;
      this.comboBox9.RoundingFractional = EFractialRound.Nearest;
      this.comboBox9.RoundingIncrement = 1E-08;
      this.comboBox9.Separator = ".";
      this.comboBox9.TextAlign = HorizontalAlignment.Left;
      this.comboBox9.TextBoxMode = false;
      this.comboBox9.SelectedIndexChanged += new EventHandler(this.comboBox9_SelectedIndexChanged);
      // 
      // comboBox4
      // 
      this.comboBox4.BackColor = System.Drawing.SystemColors.Window;
      this.comboBox4.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
      this.comboBox4.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.comboBox4.ColorBackgroundStandard = System.Drawing.Color.LightGray;
      this.comboBox4.Complex = false;
      this.comboBox4.ComplexSpaceSeparator = false;
      this.comboBox4.ComplexUnitOnEnd = false;
      this.comboBox4.CorrectValue = "";
      this.comboBox4.DataType = EControlType.Text;
      this.comboBox4.DrawMode = DrawMode.OwnerDrawFixed;
      this.comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
      this.comboBox4.DropDownWidthLimit = 400;
      this.comboBox4.Epsilon = 0.0;
      this.comboBox4.FormattingEnabled = true;
      this.comboBox4.InvalidCharacters = "";
      this.comboBox4.ListValidation = false;
      resources.ApplyResources(this.comboBox4, "comboBox4");
      this.comboBox4.MaxTokens = 0;
      this.comboBox4.MinTokens = 0;
      this.comboBox4.Name = "comboBox4";
      this.comboBox4.OnDisableAction = EOnDisable.NoAction;
      this.comboBox4.OriginalTextOnEnter = false;
      this.comboBox4.RangeMax = 0.0;
      this.comboBox4.RangeMin = 0.0;
      this.comboBox4.RememberCorrect = false;
      this.comboBox4.RoundingFractional = EFractialRound.Nearest;
      this.comboBox4.RoundingIncrement = 1E-08;
      this.comboBox4.Separator = ".";
      this.comboBox4.TextAlign = HorizontalAlignment.Left;
      this.comboBox4.TextBoxMode = false;
      this.comboBox4.SelectedIndexChanged += new EventHandler(this.comboBox4_SelectedIndexChanged);
      // 
      // comboBox2
      // 
      this.comboBox2.BackColor = System.Drawing.SystemColors.Window;
      this.comboBox2.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
      this.comboBox2.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.comboBox2.ColorBackgroundStandard = System.Drawing.Color.LightGray;
      this.comboBox2.Complex = false;
      this.comboBox2.ComplexSpaceSeparator = false;
      this.comboBox2.ComplexUnitOnEnd = false;
      this.comboBox2.CorrectValue = "";
      this.comboBox2.DataType = EControlType.Text;
      this.comboBox2.DrawMode = DrawMode.OwnerDrawFixed;
      this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
      this.comboBox2.DropDownWidthLimit = 400;
      this.comboBox2.Epsilon = 0.0;
      this.comboBox2.FormattingEnabled = true;
      this.comboBox2.InvalidCharacters = "";
      this.comboBox2.ListValidation = false;
      resources.ApplyResources(this.comboBox2, "comboBox2");
      this.comboBox2.MaxTokens = 0;
      this.comboBox2.MinTokens = 0;
      this.comboBox2.Name = "comboBox2";
      this.comboBox2.OnDisableAction = EOnDisable.NoAction;
      this.comboBox2.OriginalTextOnEnter = false;
      this.comboBox2.RangeMax = 0.0;
      this.comboBox2.RangeMin = 0.0;
      this.comboBox2.RememberCorrect = false;
      this.comboBox2.RoundingFractional = EFractialRound.Nearest;
      this.comboBox2.RoundingIncrement = 1E-08;
      this.comboBox2.Separator = ".";
      this.comboBox2.TextAlign = HorizontalAlignment.Left;
      this.comboBox2.TextBoxMode = false;
      this.comboBox2.SelectedIndexChanged += new EventHandler(this.comboBox2_SelectedIndexChanged);
      // 
      // comboBox1
      // 
      this.comboBox1.BackColor = System.Drawing.SystemColors.Window;
      this.comboBox1.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
      this.comboBox1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.comboBox1.ColorBackgroundStandard = System.Drawing.Color.LightGray;
      this.comboBox1.Complex = false;
      this.comboBox1.ComplexSpaceSeparator = false;
      this.comboBox1.ComplexUnitOnEnd = false;
      this.comboBox1.CorrectValue = "";
      this.comboBox1.DataType = EControlType.Text;
      this.comboBox1.DrawMode = DrawMode.OwnerDrawFixed;
      this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
      this.comboBox1.DropDownWidthLimit = 400;
      this.comboBox1.Epsilon = 0.0;
      this.comboBox1.ForeColor = System.Drawing.SystemColors.WindowText;
      this.comboBox1.FormattingEnabled = true;
      this.comboBox1.InvalidCharacters = "";
      this.comboBox1.ListValidation = false;
      resources.ApplyResources(this.comboBox1, "comboBox1");
      this.comboBox1.MaxTokens = 0;
      this.comboBox1.MinTokens = 0;
      this.comboBox1.Name = "comboBox1";
      this.comboBox1.OnDisableAction = EOnDisable.NoAction;
      this.comboBox1.OriginalTextOnEnter = false;
      this.comboBox1.RangeMax = 0.0;
      this.comboBox1.RangeMin = 0.0;
      this.comboBox1.RememberCorrect = false;
      this.comboBox1.RoundingFractional = EFractialRound.Nearest;
      this.comboBox1.RoundingIncrement = 1E-08;
      this.comboBox1.Separator = ".";
      this.comboBox1.TextAlign = HorizontalAlignment.Left;
      this.comboBox1.TextBoxMode = false;
      this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
      // 
      // UserControlBars
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.groupBox1);
      this.Name = "UserControlBars";
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.grpBundles.ResumeLayout(false);
      this.grpBundles.PerformLayout();
      ((ISupportInitialize)this.updnBundleCount).EndInit();
      ((ISupportInitialize)this.numericUpDown3).EndInit();
      ((ISupportInitialize)this.numericUpDown2).EndInit();
      ((ISupportInitialize)this.numericUpDown1).EndInit();
      ((ISupportInitialize)this.pictureBox1).EndInit();
      this.ResumeLayout(false);
    }
  }
}
