/*
 * Edits the wedge of a column base joint. A type combo offers profile, X or none; four length
 * boxes sit beside it, and a profile selector is hosted in sectionPanel. That selector is a
 * Revit-side control in the code-independent path and a Robot-side control in the Robot path,
 * chosen by whichever InitializeControl_, SetLayout_, SetDialog_ and SetData_ override runs.
 * SetDialog moves ThisData.Wedge into the boxes and combo, and SetData reads them back. The type
 * combo handler and EnableControls decide which boxes are editable, and they reach the
 * context-specific profile control by sending the query constants through Query.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RobotOM;
using REX.Common;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
  internal partial class UsrCtrlWedge : UserControlBaseClass
  {
    #region InnerMessage

    /// <summary>
    /// These keys are matched in both Query_CodeIndependent and Query_Robot, so a new or renamed
    /// key must be handled in both switches.
    /// </summary>
    private const string queryComboInitialize = "ComboInitialize";
    private const string queryEnableNoControls = "EnableNoControls";
    private const string queryEnableXControls = "EnableXControls";
    private const string queryEnableProfControls = "EnableProfControls";
    /// <summary>
    /// Created only by InitializeControl_Robot, so it stays null in the code-independent path and
    /// is used only by Robot-side members.
    /// </summary>
    private REX.Common.Robot.Components.UserCtrlProfileWithLabels usrCtrlProfile;

    #endregion

    public UsrCtrlWedge(REX.Common.REXExtension Ext) : base(Ext)
    {
      // InitializeComponent must run first so the edit boxes, panel and combo exist before
      // InitializeControl and the resolution adjustment touch them.
      InitializeComponent();
      InitializeControl();
      TypeComboBoxImage.AdjustToCurrentResolution();
    }

    #region DialogFunction

    /// <summary>
    /// Shared by both context initializers: registers each of the four boxes as a length field and
    /// gives each a base minimum of EPS.
    /// </summary>
    protected override void InitializeControl_Common()
    {
      Autodesk.REX.Framework.EUnitType unit = Autodesk.REX.Framework.EUnitType.kLength;
      DFM.AddUnitObject(hwEditBox, unit, 1);
      DFM.AddUnitObject(lwEditBox, unit, 1);
      DFM.AddUnitObject(bwEditBox, unit, 1);
      DFM.AddUnitObject(twEditBox, unit, 1);
      DFM.SetBaseMinValue(hwEditBox, true, EPS);
      DFM.SetBaseMinValue(lwEditBox, true, EPS);
      DFM.SetBaseMinValue(bwEditBox, true, EPS);
      DFM.SetBaseMinValue(twEditBox, true, EPS);
    }
    /// <summary>
    /// Created only by InitializeControl_CodeIndependent; the Robot path leaves it null.
    /// </summary>
    private Revit.UserCtrlProfile revitCtrlProfile;

    protected override void InitializeControl_CodeIndependent()
    {
      InitializeControl_Common();
      revitCtrlProfile = new Revit.UserCtrlProfile(ThisMainExtension);
      sectionPanel.Controls.Add(revitCtrlProfile);
      revitCtrlProfile.Dock = DockStyle.Fill;
    }

    protected override void InitializeControl_Robot()
    {
      InitializeControl_Common();
      this.usrCtrlProfile = new REX.Common.Robot.Components.UserCtrlProfileWithLabels();
      this.usrCtrlProfile.Name = "userCtrlProfile";
      if (resources != null) resources.ApplyResources(this.usrCtrlProfile, "usrCtrlProfile");
      // Binds the Robot profile control to the wedge joint component type before it is placed in
      // the panel.
      usrCtrlProfile.SetParameters(ThisExtension, IRJointComponentType.ICT_110_Wedge);
      this.sectionPanel.Controls.Add(this.usrCtrlProfile);
      this.usrCtrlProfile.Dock = DockStyle.Fill;
    }

    protected override void SetLayout_Common()
    {
      // ComboInitialize fills the type list and asks the context for its material and section
      // lists; EnableControls then applies the enabled state for the stored wedge type.
      ComboInitialize();
      EnableControls();
    }
    protected override void SetLayout_CodeIndependent()
    {
      SetLayout_Common();
      // Hands the shared section object and the OnProfileChanged callback to the profile control,
      // so a profile pick refreshes the boxes here.
      revitCtrlProfile.SetLayout(ThisData.Wedge.section, OnProfileChanged);
    }
    protected override void SetLayout_Robot()
    {
      SetLayout_Common();
      usrCtrlProfile.SetLayout(ThisData.Wedge.section, OnProfileChanged);
    }

    protected override void SetDialog_Common()
    {
      // The mapping is crossed by name: hwEditBox holds length and lwEditBox holds height.
      DFM.SetDataBase(hwEditBox, ThisData.Wedge.length);
      DFM.SetDataBase(lwEditBox, ThisData.Wedge.height);
      DFM.SetDataBase(bwEditBox, ThisData.Wedge.width);
      DFM.SetDataBase(twEditBox, ThisData.Wedge.thick);
      // For an X wedge the height box shows the width text, the same rule that
      // bwEditBox_TextChanged keeps afterwards.
      if (ThisData.Wedge.type == Data.WedgeParams.Types.x) lwEditBox.Text = bwEditBox.Text;
    }
    protected override void SetDialog_CodeIndependent()
    {
      SetDialog_Common();
      // The lists are refilled before the type is selected, so later selection by material or
      // section name finds its items.
      ComboRevitInitialize();
      switch (ThisData.Wedge.type)
      {
        case Data.WedgeParams.Types.prof:
          // Indices 0, 1 and 2 must follow the image order in ComboInitialize (prof, X, no).
          // Setting a different index raises SelectedIndexChanged, which runs the type handler.
          TypeComboBoxImage.SelectedIndex = 0;
          // Only the data is updated here; the boxes were already filled by SetDialog_Common from
          // the previous values.
          ThisData.Wedge.width = ThisData.Wedge.section.Dimens.b;
          ThisData.Wedge.thick = ThisData.Wedge.section.Dimens.tf;
          break;
        case Data.WedgeParams.Types.x: 
          TypeComboBoxImage.SelectedIndex = 1;
          break;
        case Data.WedgeParams.Types.no:
          TypeComboBoxImage.SelectedIndex = 2;
          break;
      }
      revitCtrlProfile.SetDialog();
    }
    protected override void SetDialog_Robot()
    {
      SetDialog_Common();
      RobotColumnBFactory RbtFact = ThisExtension.RobotFactory;
      this.usrCtrlProfile.SetDialog(RbtFact.WedgeProfile, RbtFact.JointInfo);
      switch (ThisData.Wedge.type)
      {
        case Data.WedgeParams.Types.prof:
          TypeComboBoxImage.SelectedIndex = 0;
          // Reads Robot's wedge profile into ThisData.Wedge.section by ref, then copies its h, b
          // and tf into height, width and thick.
          REX.Common.Robot.Tools.RobotDataManagers.ReadSectionData(RbtFact.WedgeProfile, ref ThisData.Wedge.section, RbtFact.RobotApp, ThisExtension.Units, RbtFact.JointInfo.DefType);
          ThisData.Wedge.height = ThisData.Wedge.section.Dimens.h;
          ThisData.Wedge.width = ThisData.Wedge.section.Dimens.b;
          ThisData.Wedge.thick = ThisData.Wedge.section.Dimens.tf;
          break;
        case Data.WedgeParams.Types.x:
          TypeComboBoxImage.SelectedIndex = 1;
          break;
        case Data.WedgeParams.Types.no:
          TypeComboBoxImage.SelectedIndex = 2;
          break;
      }
    }

    protected override void SetData_Common()
    {
      // Any other index, such as -1 when nothing is selected, leaves the stored type unchanged.
      switch (TypeComboBoxImage.SelectedIndex)
      {
        case 0:
          ThisData.Wedge.type = Data.WedgeParams.Types.prof;
          break;
        case 1: 
          ThisData.Wedge.type = Data.WedgeParams.Types.x;
          break;
        case 2:
          ThisData.Wedge.type = Data.WedgeParams.Types.no;
          break;
      }
      // All four boxes are read back whatever the type. For type no they were disabled with
      // ClearValue by EnableControls.
      ThisData.Wedge.length = DFM.GetDataBase(hwEditBox);
      ThisData.Wedge.height = DFM.GetDataBase(lwEditBox);
      ThisData.Wedge.width = DFM.GetDataBase(bwEditBox);
      ThisData.Wedge.thick = DFM.GetDataBase(twEditBox);
    }
    protected override void SetData_CodeIndependent()
    {
      SetData_Common();
      revitCtrlProfile.SetData();
    }
    protected override void SetData_Robot()
    {
      SetData_Common();
      // Only a profile wedge pushes the whole section; an X wedge takes just the material name
      // from the combo text.
      if (ThisData.Wedge.type == Data.WedgeParams.Types.prof) usrCtrlProfile.SetData();
      if (Data.WedgeParams.Types.x == ThisData.Wedge.type)
        usrCtrlProfile.m_Section.materialName = usrCtrlProfile.materialCombo.Text;
    }

    /// <summary>
    /// Always returns null; a query string matching no case does nothing.
    /// </summary>
    protected override object Query_CodeIndependent(string query, params object[] args)
    {
      switch (query)
      {
        case queryComboInitialize:
          ComboRevitInitialize();
          break;
        case queryEnableNoControls:
          EnableRevitNoControls();
          break;
        case queryEnableProfControls:
          EnableRevitProfControls();
          break;
        case queryEnableXControls:
          EnableRevitXControls();
          break;
      }
      return null;
    }
    protected override object Query_Robot(string query, params object[] args)
    {
      switch (query)
      {
        case queryComboInitialize:
          ComboRobotInitialize();
          break;
        case queryEnableNoControls:
          EnableRobotNoControls();
          break;
        case queryEnableProfControls:
          EnableRobotProfControls();
          break;
        case queryEnableXControls:
          EnableRobotXControls();
          break;
      }
      return null;
    }

    /// <summary>
    /// Runs after a profile pick. It first updates the state for the current context, then shows
    /// the section's h and b in the height and width boxes. The thickness comes from the section
    /// only for a profile wedge and otherwise keeps the stored thick.
    /// </summary>
    private void OnProfileChanged()
    {
      if (ThisMainExtension.IsRobotContext) OnRobotProfileChanged();
      else if (ThisMainExtension.IsRevitContext) OnRevitProfileChanged();
      DFM.SetDataBase(lwEditBox, ThisData.Wedge.section.Dimens.h);
      DFM.SetDataBase(bwEditBox, ThisData.Wedge.section.Dimens.b);
      if (ThisData.Wedge.type == Data.WedgeParams.Types.prof)
        DFM.SetDataBase(twEditBox, ThisData.Wedge.section.Dimens.tf);
      else DFM.SetDataBase(twEditBox, ThisData.Wedge.thick);
    }
    private void OnRevitProfileChanged()
    {
      // The selected section name decides the profile kind: an L section in RevitData gives
      // prof_L, and any other name gives prof_I.
      string str = revitCtrlProfile.SectionCombo.SelectedItem.ToString();
      if (ThisMainExtension.RevitFactory.RevitData.IsLSection(str))
        ThisData.Wedge.profType = Data.WedgeParams.ProfTypes.prof_L;
      else ThisData.Wedge.profType = Data.WedgeParams.ProfTypes.prof_I;
    }
    private void OnRobotProfileChanged()
    {
      // Shows the name of Robot's current wedge profile section on the section button.
      usrCtrlProfile.sectionButton.Text = ThisExtension.RobotFactory.WedgeProfile.Section;
    }
    private void TypeComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Type is set before EnableControls runs, because EnableControls switches on
      // ThisData.Wedge.type and not on the combo.
      ComboBox combo = sender as ComboBox;
      if (combo == null) return;
      switch (combo.SelectedIndex)
      {
        case 0:
          ThisData.Wedge.type = Data.WedgeParams.Types.prof;
          // A profile wedge takes height, width and thickness from the current section dimensions.
          DFM.SetDataBase(lwEditBox, ThisData.Wedge.section.Dimens.h);
          DFM.SetDataBase(bwEditBox, ThisData.Wedge.section.Dimens.b);
          DFM.SetDataBase(twEditBox, ThisData.Wedge.section.Dimens.tf);
          break;
        case 1:
          ThisData.Wedge.type = Data.WedgeParams.Types.x;
          // An X wedge starts with height equal to the width text.
          lwEditBox.Text = bwEditBox.Text;
          break;
        case 2:
          ThisData.Wedge.type = Data.WedgeParams.Types.no;
          break;
      }
      EnableControls();
      // Other controls are told of the new wedge type after this control has updated the data and
      // its own enabled state.
      ThisExtension.CtrlWelds.OnWedgeTypeChanged();
    }
    private void ComboInitialize()
    {
      // The image order sets the meaning of each index: 0 prof, 1 X, 2 no. Each ImageComboItem(i)
      // shows image i.
      TypeImageList.Images.Clear();
      TypeImageList.Images.Add(Properties.Resources.Combo_Wedge_Prof);
      TypeImageList.Images.Add(Properties.Resources.Combo_Wedge_X);
      TypeImageList.Images.Add(Properties.Resources.Combo_Wedge_No);
      TypeComboBoxImage.ImageList = TypeImageList;
      TypeComboBoxImage.Items.Clear();
      for (int i = 0; i < TypeImageList.Images.Count; i++)
        TypeComboBoxImage.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(i));
      // The context-specific list filling happens through the query, so it runs after the type
      // items exist.
      Query(queryComboInitialize);
    }
    private void ComboRevitInitialize()
    {
      // Both combos are cleared before being filled. L-section names are added before I-section
      // names.
      revitCtrlProfile.MaterialCombo.Items.Clear();
      revitCtrlProfile.MaterialCombo.Items.AddRange(ThisData.Global.availableMaterials);
      revitCtrlProfile.SectionCombo.Items.Clear();
      revitCtrlProfile.sectionCombo_AddRange(ThisMainExtension.RevitFactory.RevitData.FamiliesLSection.Keys.ToArray());
      revitCtrlProfile.sectionCombo_AddRange(ThisMainExtension.RevitFactory.RevitData.FamiliesISection.Keys.ToArray());
    }
    private void ComboRobotInitialize()
    {
      // Fills the Robot material combo with the globally available materials.
      usrCtrlProfile.materialCombo.Items.AddRange(ThisData.Global.availableMaterials);
    }
    /// <summary>
    /// Profile type enables only the length box, since the other three come from the section. X
    /// type enables length, width and thickness, while height follows width. Type no disables all
    /// four with ClearValue. Any other disabled box keeps its value.
    /// </summary>
    private void EnableControls()
    {
      switch (ThisData.Wedge.type)
      {
        case Data.WedgeParams.Types.prof:
          Query(queryEnableProfControls);
          hwLabel.Enabled = true; hwIndexLabel.Enabled = true; hwEditBox.Enabled = true;
          hwEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.KeepValue;
          LengthLabel.Enabled = false; lwIndexLabel.Enabled = false; lwEditBox.Enabled = false;
          lwEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.KeepValue;
          WidthLabel.Enabled = false; bwIndexLabel.Enabled = false; bwEditBox.Enabled = false;
          bwEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.KeepValue;
          ThickLabel.Enabled = false; twIndexLabel.Enabled = false; twEditBox.Enabled = false;
          twEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.KeepValue;
          break;
        case Data.WedgeParams.Types.x:
          Query(queryEnableXControls);
          hwLabel.Enabled = true; hwIndexLabel.Enabled = true; hwEditBox.Enabled = true;
          hwEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.KeepValue;
          LengthLabel.Enabled = false; lwIndexLabel.Enabled = false; lwEditBox.Enabled = false;
          lwEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.KeepValue;
          WidthLabel.Enabled = true; bwIndexLabel.Enabled = true; bwEditBox.Enabled = true;
          bwEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.KeepValue;
          ThickLabel.Enabled = true; twIndexLabel.Enabled = true; twEditBox.Enabled = true;
          twEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.KeepValue;
          break;
        case Data.WedgeParams.Types.no:
          Query(queryEnableNoControls);
          hwLabel.Enabled = false; hwIndexLabel.Enabled = false; hwEditBox.Enabled = false;
          hwEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ClearValue;
          LengthLabel.Enabled = false; lwIndexLabel.Enabled = false; lwEditBox.Enabled = false;
          lwEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ClearValue;
          WidthLabel.Enabled = false; bwIndexLabel.Enabled = false; bwEditBox.Enabled = false;
          bwEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ClearValue;
          ThickLabel.Enabled = false; twIndexLabel.Enabled = false; twEditBox.Enabled = false;
          twEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ClearValue;
          break;
      }
    }
    private void EnableRevitNoControls()
    {
      // With no wedge, both selectors are cleared and locked.
      revitCtrlProfile.SectionCombo.SelectedIndex = -1;
      revitCtrlProfile.MaterialCombo.SelectedIndex = -1;
      revitCtrlProfile.SectionCombo.Enabled = false;
      revitCtrlProfile.MaterialCombo.Enabled = false;
    }
    private void EnableRobotNoControls()
    {
      usrCtrlProfile.sectionLabel.Enabled = false;
      usrCtrlProfile.sectionButton.Enabled = false;
      usrCtrlProfile.sectionButton.Text = "";
      usrCtrlProfile.materialLabel.Enabled = false;
      usrCtrlProfile.materialCombo.Enabled = false;
      // The material text is stored in the section before the selection is cleared, so the last
      // chosen material stays in the data.
      ThisData.Wedge.section.materialName = usrCtrlProfile.materialCombo.Text;
      usrCtrlProfile.materialCombo.SelectedIndex = -1;
    }
    private void EnableRevitXControls()
    {
      // An X wedge has no section, but its material stays selectable and is restored from the
      // data.
      revitCtrlProfile.SectionCombo.SelectedIndex = -1;
      revitCtrlProfile.SectionCombo.Enabled = false;
      revitCtrlProfile.MaterialCombo.Enabled = true;
      revitCtrlProfile.materialCombo_SelectItem(ThisData.Wedge.section.materialName);
    }
    private void EnableRobotXControls()
    {
      usrCtrlProfile.sectionLabel.Enabled = false;
      usrCtrlProfile.sectionButton.Enabled = false;
      usrCtrlProfile.sectionButton.Text = "";
      usrCtrlProfile.materialLabel.Enabled = true;
      usrCtrlProfile.materialCombo.Enabled = true;
      // The material is restored from the data only if nothing is selected and the stored name is
      // in the list; an existing choice is kept.
      if (usrCtrlProfile.materialCombo.SelectedIndex < 0)
      {
        int comboIndex = usrCtrlProfile.materialCombo.Items.IndexOf(ThisData.Wedge.section.materialName);
        if (comboIndex >= 0) usrCtrlProfile.materialCombo.SelectedIndex = comboIndex;
      }
    }
    private void EnableRevitProfControls()
    {
      revitCtrlProfile.SectionCombo.Enabled = true;
      revitCtrlProfile.MaterialCombo.Enabled = true;
      revitCtrlProfile.materialCombo_SelectItem(ThisData.Wedge.section.materialName);
      revitCtrlProfile.sectionCombo_SelectItem(ThisData.Wedge.section.name);
    }
    private void EnableRobotProfControls()
    {
      usrCtrlProfile.sectionLabel.Enabled = true;
      usrCtrlProfile.sectionButton.Enabled = true;
      // The section button shows the stored section name.
      usrCtrlProfile.sectionButton.Text = ThisData.Wedge.section.name;
      usrCtrlProfile.materialLabel.Enabled = true;
      usrCtrlProfile.materialCombo.Enabled = true;
      // Unlike the X case, this also requires a non-empty stored name before searching the list.
      if ((usrCtrlProfile.materialCombo.SelectedIndex < 0) && (ThisData.Wedge.section.materialName.Length > 0))
      {
        int comboIndex = usrCtrlProfile.materialCombo.Items.IndexOf(ThisData.Wedge.section.materialName);
        if (comboIndex >= 0) usrCtrlProfile.materialCombo.SelectedIndex = comboIndex;
      }
    }
    #endregion

    /// <summary>
    /// Keeps height mirrored to width for an X wedge. For example, typing 120 as the width shows
    /// 120 as the height, so SetData stores equal height and width.
    /// </summary>
    private void bwEditBox_TextChanged(object sender, EventArgs e)
    {
      if (ThisData.Wedge.type == Data.WedgeParams.Types.x)
        lwEditBox.Text = bwEditBox.Text;
    }
  }
}
