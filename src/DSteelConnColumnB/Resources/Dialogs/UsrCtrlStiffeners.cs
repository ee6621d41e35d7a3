/*
 * Binds a stiffener panel for a column-base connection to the stiffener records in ThisData: seven
 * length edit boxes, an image combo that picks the stiffener sub-type, a picture, and labels whose
 * captions and enabled state follow the chosen type. Work is split between a code-independent path
 * and a Robot path; shared steps (filling the combo, choosing the picture, enabling controls,
 * resolving the section shape) go through Query with a name constant, and Query_CodeIndependent
 * and Query_Robot each answer only their own subset of names. The combo's SelectedIndex is cast
 * straight into a sub-type enum in ThisData, so the item order built by the *_ComboInitialize
 * methods must line up with those enum numbers and with the index thresholds used when captions
 * and controls are chosen. A profile change runs shape resolution, then combo rebuild, then
 * control enabling, because each step reads what the one before it stored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Steel.Connections;
using REX.Controls.Common;
using REX.DSteelConnColumnB.Data;
using Texts = REX.DSteelConnColumnB.Resources.Strings.Texts;
using REX.DSteelConnColumnB.Properties;
using REX.DSteelConnColumnB.Resources.Strings;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
  using Resources = REX.DSteelConnColumnB.Properties.Resources;

  internal partial class UsrCtrlStiffeners : UserControlBaseClass
  {
    /// <summary>
    /// Caption that wsLabel has after InitializeComponent, saved in InitializeControl_Common before
    /// any dialog method can replace it with the spacing caption, so non-welded types can put the
    /// original text back.
    /// </summary>
    private string wsLabelText;
    /// <summary>
    /// Names passed to Query; Query_CodeIndependent and Query_Robot switch on these strings. A name
    /// missing from a switch does nothing and returns null: SetShapeParam is only answered on the
    /// Robot path, and the two additional-combo names only on the code-independent path.
    /// </summary>
    private const string queryStiffTypeComboInitialize = "StiffTypeComboInitialize";
    private const string querySetShapeParam = "SetShapeParam";
    private const string queryShowProperControls = "ShowProperControls";
    private const string queryI_AdditionalComboRevitInitialize = "I_AdditionalComboRevitInitialize";
    private const string queryO_AdditionalComboRevitInitialize = "O_AdditionalComboRevitInitialize";
    private const string querySetProperPicture = "SetProperPicture";
    
    /// <summary>
    /// InitializeComponent has to run first: InitializeControl and AdjustToCurrentResolution work
    /// on the edit boxes, labels and combo it creates, and those fields are null until it has run.
    /// </summary>
    public UsrCtrlStiffeners(REXExtension Ext)
      : base(Ext)
    {
      this.InitializeComponent();
      this.InitializeControl();

      TypeComboBoxImage.AdjustToCurrentResolution();
    }

    /// <summary>
    /// Registers all seven edit boxes with DFM as length values, which SetDataBase and GetDataBase
    /// later use to move numbers between the boxes and ThisData, and gives each box a lower limit.
    /// wsLabelText is captured here, before any SetDialog call can overwrite that caption.
    /// </summary>
    protected override void InitializeControl_Common()
    {
      wsLabelText = wsLabel.Text;

      // Set unit proxies
      EUnitType type_1 = EUnitType.Length;
      base.DFM.AddUnitObject(this.lsEditBox, type_1, 1);
      base.DFM.AddUnitObject(this.hsEditBox, type_1, 1);
      base.DFM.AddUnitObject(this.wsEditBox, type_1, 1);
      base.DFM.AddUnitObject(this.tsEditBox, type_1, 1);
      base.DFM.AddUnitObject(this.tpEditBox, type_1, 1);
      base.DFM.AddUnitObject(this.d1EditBox, type_1, 1);
      base.DFM.AddUnitObject(this.d2EditBox, type_1, 1);

      // Set other properties
      base.DFM.SetBaseMinValue(this.lsEditBox, true, EPS);
      base.DFM.SetBaseMinValue(this.hsEditBox, true, EPS);
      base.DFM.SetBaseMinValue(this.wsEditBox, true, EPS);
      base.DFM.SetBaseMinValue(this.tsEditBox, true, EPS);
      base.DFM.SetBaseMinValue(this.tpEditBox, true, EPS);
      // The two cut boxes d1 and d2 get -1E-11 rather than EPS, so a cut of exactly 0 lies above
      // their limit, while the five dimension boxes stay tied to EPS.
      base.DFM.SetBaseMinValue(this.d1EditBox, true, -1E-11);
      base.DFM.SetBaseMinValue(this.d2EditBox, true, -1E-11);
    }

    /// <summary>
    /// Runs the common set-up, then sets the five dimension minima again to 1E-12. These calls come
    /// after InitializeControl_Common, so they are the last values given; the d1 and d2 calls
    /// repeat the -1E-11 already set.
    /// </summary>
    protected override void InitializeControl_CodeIndependent()
    {
      this.InitializeControl_Common();

      // Set other properties
      base.DFM.SetBaseMinValue(this.lsEditBox, true, 1E-12);
      base.DFM.SetBaseMinValue(this.hsEditBox, true, 1E-12);
      base.DFM.SetBaseMinValue(this.wsEditBox, true, 1E-12);
      base.DFM.SetBaseMinValue(this.tsEditBox, true, 1E-12);
      base.DFM.SetBaseMinValue(this.tpEditBox, true, 1E-12);
      base.DFM.SetBaseMinValue(this.d1EditBox, true, -1E-11);
      base.DFM.SetBaseMinValue(this.d2EditBox, true, -1E-11);
    }

    /// <summary>
    /// Nothing shared is needed at layout time; unit captions are refreshed separately through the
    /// public SetLayout.
    /// </summary>
    protected override void SetLayout_Common()
    {
    }

    /// <summary>
    /// First step of both dialog paths. Shape resolution has to come before
    /// StiffTypeComboInitialize, because the combo builders switch on sectionShapeType; on the
    /// code-independent path the SetShapeParam query is unanswered, so the stored shape is used.
    /// The four index captions are reset to the stiffener forms before the combo is built, and the
    /// path-specific dialog methods may change them afterwards.
    /// </summary>
    protected override void SetDialog_Common()
    {
      this.SetShapeParam();

      this.hsIndexLabel.Text = "h{s} =";
      this.wsIndexLabel.Text = "w{s} =";
      this.tsIndexLabel.Text = "t{s} =";
      this.tpIndexLabel.Text = "t{hr} =";

      this.StiffTypeComboInitialize();

    }

    /// <summary>
    /// Loads the edit boxes from the ThisData record matching stiffType and sets captions to match.
    /// For welded rib types the same hs, ws and ts boxes are reused for rib height, spacing and
    /// thickness. StiffTypes.none is handled exactly like simple, and complex loads only three
    /// boxes.
    /// </summary>
    private void SetRevitDialog() 
    {
      switch (base.ThisData.BaseStiffTypes.stiffType)
      {
        case BaseStiffTypesParams.StiffTypes.none:
        case BaseStiffTypesParams.StiffTypes.simple:

          // In the I-section list built for simple stiffeners, the seven plain images take indices
          // 0–6 and I_AdditionalComboRevitInitialize appends the welded images from index 7, so an
          // index above 6 selects one of those. For example, index 9 switches wsLabel to the
          // spacing text and the index labels to the r forms; index 3 restores the original
          // stiffener captions.
          if (base.ThisData.BaseStiffTypes.pinnCompl == BaseStiffTypesParams.PinnCompls.welds)
          {
            if (TypeComboBoxImage.SelectedIndex > 6)
            {
              wsLabel.Text = Texts.WEDGE_Ctrl_Spacing;
              hsIndexLabel.Text = "h{r} =";
              wsIndexLabel.Text = "s{r} =";
              tsIndexLabel.Text = "t{r} =";
            }
            else
            {
              wsLabel.Text = wsLabelText;
              hsIndexLabel.Text = "h{s} =";
              wsIndexLabel.Text = "w{s} =";
              tsIndexLabel.Text = "t{s} =";
              tpIndexLabel.Text = "t{hr} =";
            }
            // Both caption cases load the same fields: hs, ws, ts and tp come from pinnComplStiff,
            // and ls, d1 and d2 still come from simpleStiff. hs shows pinnComplStiff.length, the
            // field that SetData_CodeIndependent fills from hsEditBox.
            base.DFM.SetDataBase(this.lsEditBox, base.ThisData.Stiffeners.simpleStiff.length);
            base.DFM.SetDataBase(this.hsEditBox, base.ThisData.Stiffeners.pinnComplStiff.length);
            base.DFM.SetDataBase(this.wsEditBox, base.ThisData.Stiffeners.pinnComplStiff.width);
            base.DFM.SetDataBase(this.tsEditBox, base.ThisData.Stiffeners.pinnComplStiff.thick);
            base.DFM.SetDataBase(this.tpEditBox, base.ThisData.Stiffeners.pinnComplStiff.thickHoriz);
            base.DFM.SetDataBase(this.d1EditBox, base.ThisData.Stiffeners.simpleStiff.cutHorizontal);
            base.DFM.SetDataBase(this.d2EditBox, base.ThisData.Stiffeners.simpleStiff.cutVertical);
          }
          else
          {
            // Without welded completion, every box except tp is loaded from simpleStiff. tp is
            // loaded from pinnComplStiff.thickHoriz in every non-complex case, even when
            // ShowProperRevitControls then disables it.
            wsLabel.Text = wsLabelText;
            hsIndexLabel.Text = "h{s} =";
            wsIndexLabel.Text = "w{s} =";
            tsIndexLabel.Text = "t{s} =";
            tpIndexLabel.Text = "t{hr} =";

            base.DFM.SetDataBase(this.lsEditBox, base.ThisData.Stiffeners.simpleStiff.length);
            base.DFM.SetDataBase(this.hsEditBox, base.ThisData.Stiffeners.simpleStiff.height);
            base.DFM.SetDataBase(this.wsEditBox, base.ThisData.Stiffeners.simpleStiff.width);
            base.DFM.SetDataBase(this.tsEditBox, base.ThisData.Stiffeners.simpleStiff.thick);
            base.DFM.SetDataBase(this.d1EditBox, base.ThisData.Stiffeners.simpleStiff.cutHorizontal);
            base.DFM.SetDataBase(this.d2EditBox, base.ThisData.Stiffeners.simpleStiff.cutVertical);
            base.DFM.SetDataBase(this.tpEditBox, base.ThisData.Stiffeners.pinnComplStiff.thickHoriz);
          }
          break;
        case BaseStiffTypesParams.StiffTypes.trapezoid:
          // The threshold here is 7 because I_ComboInitialize lists eight trapezoid images at
          // indices 0–7, so only an index past them takes the rib captions. Values always come
          // from trapezoidStiff, plus the shared pinnComplStiff.thickHoriz for tp.
          if (this.TypeComboBoxImage.SelectedIndex > 7)
          {
            wsLabel.Text = Texts.WEDGE_Ctrl_Spacing;
            hsIndexLabel.Text = "h{r} =";
            wsIndexLabel.Text = "s{r} =";
            tsIndexLabel.Text = "t{r} =";
          }
          else
          {
            wsLabel.Text = wsLabelText;
            hsIndexLabel.Text = "h{s} =";
            wsIndexLabel.Text = "w{s} =";
            tsIndexLabel.Text = "t{s} =";
            tpIndexLabel.Text = "t{hr} =";
          }
          base.DFM.SetDataBase(this.lsEditBox, base.ThisData.Stiffeners.trapezoidStiff.length);
          base.DFM.SetDataBase(this.hsEditBox, base.ThisData.Stiffeners.trapezoidStiff.height);
          base.DFM.SetDataBase(this.wsEditBox, base.ThisData.Stiffeners.trapezoidStiff.width);
          base.DFM.SetDataBase(this.tsEditBox, base.ThisData.Stiffeners.trapezoidStiff.thick);
          base.DFM.SetDataBase(this.d1EditBox, base.ThisData.Stiffeners.trapezoidStiff.cutHorizontal);
          base.DFM.SetDataBase(this.d2EditBox, base.ThisData.Stiffeners.trapezoidStiff.cutVertical);
          base.DFM.SetDataBase(this.tpEditBox, base.ThisData.Stiffeners.pinnComplStiff.thickHoriz);

          break;
        case BaseStiffTypesParams.StiffTypes.complex:
          // Complex loads only ls, hs and ts from complexStiff. ws, tp, d1 and d2 keep whatever
          // they last showed, and the index captions stay as SetDialog_Common left them.
          wsLabel.Text = wsLabelText;
          base.DFM.SetDataBase(this.lsEditBox, base.ThisData.Stiffeners.complexStiff.length);
          base.DFM.SetDataBase(this.hsEditBox, base.ThisData.Stiffeners.complexStiff.height);
          base.DFM.SetDataBase(this.tsEditBox, base.ThisData.Stiffeners.complexStiff.thickStiff);
          break;
      }
    }

    /// <summary>
    /// The order matters: SetDialog_Common rebuilds the combo and restores its selection, and
    /// SetRevitDialog reads TypeComboBoxImage.SelectedIndex to choose captions. Reversing the two
    /// would pick captions from a stale selection.
    /// </summary>
    protected override void SetDialog_CodeIndependent()
    {
      this.SetDialog_Common();
      this.SetRevitDialog();
    }

    /// <summary>
    /// On the Robot path, captions depend on the design code rather than on the combo index. Simple
    /// stiffeners with welded completion under either CM66 code get the rib captions, and only the
    /// four pinnComplStiff boxes are loaded before the early return. Every other simple case falls
    /// through to the plain simpleStiff loading, which never loads tp.
    /// </summary>
    protected override void SetDialog_Robot()
    {
      this.SetDialog_Common();

      switch (base.ThisData.BaseStiffTypes.stiffType)
      {
        case BaseStiffTypesParams.StiffTypes.none:
        // nic nedelam
        break;
        case BaseStiffTypesParams.StiffTypes.simple:

          if (base.ThisData.BaseStiffTypes.pinnCompl == BaseStiffTypesParams.PinnCompls.welds) 
          {
            if (base.ThisData.Global.code == JointCodeNumber.cod_CP_CM66 || base.ThisData.Global.code == JointCodeNumber.cod_PP_CM66)
            {
              wsLabel.Text = Texts.WEDGE_Ctrl_Spacing;
              hsIndexLabel.Text = "h{r} =";
              wsIndexLabel.Text = "s{r} =";
              tsIndexLabel.Text = "t{r} =";

              base.DFM.SetDataBase(this.hsEditBox, base.ThisData.Stiffeners.pinnComplStiff.length);
              base.DFM.SetDataBase(this.wsEditBox, base.ThisData.Stiffeners.pinnComplStiff.width);
              base.DFM.SetDataBase(this.tsEditBox, base.ThisData.Stiffeners.pinnComplStiff.thick);
              base.DFM.SetDataBase(this.tpEditBox, base.ThisData.Stiffeners.pinnComplStiff.thickHoriz);

              // Returning here skips the simpleStiff loading, so ls, d1 and d2 keep their previous
              // contents; ShowProperRobotControls disables them for this case.
              return;
            }
          }

          wsLabel.Text = wsLabelText;
          base.DFM.SetDataBase(this.lsEditBox, base.ThisData.Stiffeners.simpleStiff.length);
          base.DFM.SetDataBase(this.hsEditBox, base.ThisData.Stiffeners.simpleStiff.height);
          base.DFM.SetDataBase(this.wsEditBox, base.ThisData.Stiffeners.simpleStiff.width);
          base.DFM.SetDataBase(this.tsEditBox, base.ThisData.Stiffeners.simpleStiff.thick);
          base.DFM.SetDataBase(this.d1EditBox, base.ThisData.Stiffeners.simpleStiff.cutHorizontal);
          base.DFM.SetDataBase(this.d2EditBox, base.ThisData.Stiffeners.simpleStiff.cutVertical);
          break;
        case BaseStiffTypesParams.StiffTypes.trapezoid:
          wsLabel.Text = wsLabelText;
          base.DFM.SetDataBase(this.lsEditBox, base.ThisData.Stiffeners.trapezoidStiff.length);
          base.DFM.SetDataBase(this.hsEditBox, base.ThisData.Stiffeners.trapezoidStiff.height);
          base.DFM.SetDataBase(this.wsEditBox, base.ThisData.Stiffeners.trapezoidStiff.width);
          base.DFM.SetDataBase(this.tsEditBox, base.ThisData.Stiffeners.trapezoidStiff.thick);
          base.DFM.SetDataBase(this.d1EditBox, base.ThisData.Stiffeners.trapezoidStiff.cutHorizontal);
          base.DFM.SetDataBase(this.d2EditBox, base.ThisData.Stiffeners.trapezoidStiff.cutVertical);
          break;
        case BaseStiffTypesParams.StiffTypes.complex:
          wsLabel.Text = wsLabelText;
          base.DFM.SetDataBase(this.lsEditBox, base.ThisData.Stiffeners.complexStiff.length);
          base.DFM.SetDataBase(this.hsEditBox, base.ThisData.Stiffeners.complexStiff.height);
          base.DFM.SetDataBase(this.tsEditBox, base.ThisData.Stiffeners.complexStiff.thickStiff);
          break;
      }
    }

    /// <summary>
    /// Reads the seven boxes once and writes the values into every stiffener family, whatever
    /// stiffType is, so the simple, welded, trapezoid and complex records all end up with the same
    /// numbers. hs also goes into pinnComplStiff.length, and tp into both pinnComplStiff.thickHoriz
    /// and complexStiff.thickPlateHor.
    /// </summary>
    protected override void SetData_CodeIndependent()
    {
      double length = base.DFM.GetDataBase(this.lsEditBox);
      double height = base.DFM.GetDataBase(this.hsEditBox);
      // The local names are swapped relative to the boxes: d1 is read into cutVertical and then
      // stored in the cutHorizontal fields, and d2 the other way round. The net mapping is d1 to
      // cutHorizontal and d2 to cutVertical, the same one SetRevitDialog uses when loading.
      double cutVertical = base.DFM.GetDataBase(this.d1EditBox);
      double cutHorizontal = base.DFM.GetDataBase(this.d2EditBox);
      double width = base.DFM.GetDataBase(this.wsEditBox);
      double thick = base.DFM.GetDataBase(this.tsEditBox);
      double thickHor = base.DFM.GetDataBase(this.tpEditBox);

      base.ThisData.Stiffeners.simpleStiff.length = length;
      base.ThisData.Stiffeners.simpleStiff.height = height;
      base.ThisData.Stiffeners.simpleStiff.width = width;
      base.ThisData.Stiffeners.simpleStiff.cutHorizontal = cutVertical;
      base.ThisData.Stiffeners.simpleStiff.cutVertical = cutHorizontal;
      base.ThisData.Stiffeners.simpleStiff.thick = thick;     
      base.ThisData.Stiffeners.pinnComplStiff.length = height;
      base.ThisData.Stiffeners.pinnComplStiff.width = width;
      base.ThisData.Stiffeners.pinnComplStiff.thick = thick;
      base.ThisData.Stiffeners.pinnComplStiff.thickHoriz = thickHor;
      base.ThisData.Stiffeners.trapezoidStiff.height = height;
      base.ThisData.Stiffeners.trapezoidStiff.length = length;
      base.ThisData.Stiffeners.trapezoidStiff.thick = thick;
      base.ThisData.Stiffeners.trapezoidStiff.width = width;
      base.ThisData.Stiffeners.trapezoidStiff.cutHorizontal = cutVertical;
      base.ThisData.Stiffeners.trapezoidStiff.cutVertical = cutHorizontal;
      base.ThisData.Stiffeners.complexStiff.height = height;
      base.ThisData.Stiffeners.complexStiff.length = length;
      base.ThisData.Stiffeners.complexStiff.thickStiff = thick;
      base.ThisData.Stiffeners.complexStiff.thickPlateHor = thickHor;
    }

    /// <summary>
    /// Mirrors SetDialog_Robot and writes only into the record for the current stiffType. Simple
    /// stiffeners with welded completion under CM66 write the four pinnComplStiff fields and
    /// return; other simple cases write simpleStiff; none writes nothing. Here d1 maps directly to
    /// cutHorizontal and d2 to cutVertical.
    /// </summary>
    protected override void SetData_Robot()
    {
      switch (base.ThisData.BaseStiffTypes.stiffType)
      {
        case BaseStiffTypesParams.StiffTypes.none:
        //nic nedelam
        break;
        case BaseStiffTypesParams.StiffTypes.simple:
          if (base.ThisData.BaseStiffTypes.pinnCompl == BaseStiffTypesParams.PinnCompls.welds)
          {
            if (base.ThisData.Global.code == JointCodeNumber.cod_CP_CM66 || base.ThisData.Global.code == JointCodeNumber.cod_PP_CM66)
            {
              base.ThisData.Stiffeners.pinnComplStiff.length = base.DFM.GetDataBase(this.hsEditBox);
              base.ThisData.Stiffeners.pinnComplStiff.width = base.DFM.GetDataBase(this.wsEditBox);
              base.ThisData.Stiffeners.pinnComplStiff.thick = base.DFM.GetDataBase(this.tsEditBox);
              base.ThisData.Stiffeners.pinnComplStiff.thickHoriz = base.DFM.GetDataBase(this.tpEditBox);

              return;
            }
          }

          base.ThisData.Stiffeners.simpleStiff.height = base.DFM.GetDataBase(this.hsEditBox);
          base.ThisData.Stiffeners.simpleStiff.length = base.DFM.GetDataBase(this.lsEditBox);
          base.ThisData.Stiffeners.simpleStiff.thick = base.DFM.GetDataBase(this.tsEditBox);
          base.ThisData.Stiffeners.simpleStiff.width = base.DFM.GetDataBase(this.wsEditBox);
          base.ThisData.Stiffeners.simpleStiff.cutHorizontal = base.DFM.GetDataBase(this.d1EditBox);
          base.ThisData.Stiffeners.simpleStiff.cutVertical = base.DFM.GetDataBase(this.d2EditBox);
          break;
        case BaseStiffTypesParams.StiffTypes.trapezoid:
          base.ThisData.Stiffeners.trapezoidStiff.height = base.DFM.GetDataBase(this.hsEditBox);
          base.ThisData.Stiffeners.trapezoidStiff.length = base.DFM.GetDataBase(this.lsEditBox);
          base.ThisData.Stiffeners.trapezoidStiff.thick = base.DFM.GetDataBase(this.tsEditBox);
          base.ThisData.Stiffeners.trapezoidStiff.width = base.DFM.GetDataBase(this.wsEditBox);
          base.ThisData.Stiffeners.trapezoidStiff.cutHorizontal = base.DFM.GetDataBase(this.d1EditBox);
          base.ThisData.Stiffeners.trapezoidStiff.cutVertical = base.DFM.GetDataBase(this.d2EditBox);
          break;
        case BaseStiffTypesParams.StiffTypes.complex:
          base.ThisData.Stiffeners.complexStiff.height = base.DFM.GetDataBase(this.hsEditBox);
          base.ThisData.Stiffeners.complexStiff.length = base.DFM.GetDataBase(this.lsEditBox);
          base.ThisData.Stiffeners.complexStiff.thickStiff = base.DFM.GetDataBase(this.tsEditBox);
          break;
      }
    }

    /// <summary>
    /// Code-independent answers. The two additional-combo names are handled only here, and
    /// SetShapeParam is not, so the section shape already stored in ThisData is used. It always
    /// returns null.
    /// </summary>
    protected override object Query_CodeIndependent(string query, params object[] args)
    {
      switch (query)
      {
      case queryStiffTypeComboInitialize:
        StiffTypeComboRevitInitialize();
        break;
      case queryShowProperControls:
        ShowProperRevitControls();
        break;
      case queryI_AdditionalComboRevitInitialize:
        I_AdditionalComboRevitInitialize();
        break;
      case queryO_AdditionalComboRevitInitialize:
        O_AdditionalComboRevitInitialize();
        break;
      case querySetProperPicture:
        SetRevitProperPicture();
        break;
      }

      return null;
    }

    /// <summary>
    /// Robot answers. Unlike the code-independent switch, this one resolves the section shape and
    /// has no additional-combo cases. It always returns null.
    /// </summary>
    protected override object Query_Robot(string query, params object[] args)
    {
      switch (query)
      {
      case queryStiffTypeComboInitialize:
        StiffTypeComboRobotInitialize();
        break;
      case querySetShapeParam:
        // Converts the column's integer shapeType through RobotFactory into the sectionShapeType
        // that the Robot combo, control and picture methods switch on. SetDialog_Common and
        // OnChangeProfile trigger it before the combo is built.
        int sstBottomColumn = base.ThisData.Column.shapeType;
        base.ThisData.SectionShapeType.sectionShapeType = base.ThisMainExtension.RobotFactory.SectionShapeType(sstBottomColumn);
        break;
      case queryShowProperControls:
        ShowProperRobotControls();
        break;
      case querySetProperPicture:
        SetRobotProperPicture();
        break;
      }

      return null;
    }
  
    /// <summary>
    /// Routes through Query, so the Revit or Robot combo builder runs depending on which Query_*
    /// override answers.
    /// </summary>
    private void StiffTypeComboInitialize()
    {
      this.Query(queryStiffTypeComboInitialize);
    }

    /// <summary>
    /// Rebuilds the items for the current section shape, then restores the selection from stored
    /// data. Out-of-range stored values fall back to item 0; for example, with eight trapezoid
    /// items a stored subType of 9 selects 0. Setting SelectedIndex raises SelectedIndexChanged
    /// when the value changes, and that handler writes the index back into ThisData and refreshes
    /// the picture and controls.
    /// </summary>
    private void StiffTypeComboRevitInitialize()
    {
      switch (base.ThisData.SectionShapeType.sectionShapeType)
      {
        case SectionShapeTypeParams.SectionShapeType.I:
          this.I_ComboInitialize();
          break;
        case SectionShapeTypeParams.SectionShapeType.O:
          this.O_ComboInitialize();
          break;
        case SectionShapeTypeParams.SectionShapeType.R:
          this.R_ComboInitialize();
          break;
      }
      // If the builder produced no items (for example an R section with complex stiffeners, or
      // under CM66 a type with no images listed), no selection is attempted.
      if (this.TypeComboBoxImage.Items.Count > 0)
      {
        switch (base.ThisData.BaseStiffTypes.stiffType)
        {
          case BaseStiffTypesParams.StiffTypes.none:
            //nic nedelam
            break;
          case BaseStiffTypesParams.StiffTypes.complex:
            // For complex stiffeners, a fixed base restores the index from simpleStiff.subType and
            // any other base type from pinnComplStiffType. An index not below Items.Count becomes
            // 0.
            int complexIndex = base.ThisData.Global.columnBaseType == ColumnBaseType.FIXED ? (int)base.ThisData.Stiffeners.simpleStiff.subType : (int)base.ThisData.BaseStiffTypes.pinnComplStiffType;
            this.TypeComboBoxImage.SelectedIndex = this.TypeComboBoxImage.Items.Count > complexIndex ? complexIndex : 0;
            break;
          case BaseStiffTypesParams.StiffTypes.simple:
            switch (base.ThisData.BaseStiffTypes.pinnCompl)
            {
              case BaseStiffTypesParams.PinnCompls.none:
                this.TypeComboBoxImage.SelectedIndex = (int)base.ThisData.Stiffeners.simpleStiff.subType >= TypeComboBoxImage.Items.Count ? 0 : (int)base.ThisData.Stiffeners.simpleStiff.subType;
                break;
              case BaseStiffTypesParams.PinnCompls.welds:
                // The welded selection is restored from pinnComplStiffType, the field the change
                // handler fills with the raw item index. For example, item 9 is stored as
                // pinnComplStiffType value 9 and read back as index 9.
                this.TypeComboBoxImage.SelectedIndex = (int)base.ThisData.BaseStiffTypes.pinnComplStiffType >= TypeComboBoxImage.Items.Count ? 0 : (int)base.ThisData.BaseStiffTypes.pinnComplStiffType;
                break;
              case BaseStiffTypesParams.PinnCompls.angles:
                this.TypeComboBoxImage.SelectedIndex = 0;
                break;
              default:
                this.TypeComboBoxImage.SelectedIndex = 0;
                break;
            }
            break;
          case BaseStiffTypesParams.StiffTypes.trapezoid:
            this.TypeComboBoxImage.SelectedIndex = (int)base.ThisData.Stiffeners.trapezoidStiff.subType >= TypeComboBoxImage.Items.Count ? 0 : (int)base.ThisData.Stiffeners.trapezoidStiff.subType;
            break;
        }
      }
    }

    /// <summary>
    /// Robot version of the same rebuild. The differences: complex always selects item 0, and the
    /// clamp is written as &gt; Count − 1, which is the same test as &gt;= Count.
    /// </summary>
    private void StiffTypeComboRobotInitialize()
    {
      switch (base.ThisData.SectionShapeType.sectionShapeType)
      {
        case SectionShapeTypeParams.SectionShapeType.I:
          this.I_ComboInitialize();
          break;
        case SectionShapeTypeParams.SectionShapeType.O:
          this.O_ComboInitialize();
          break;
        case SectionShapeTypeParams.SectionShapeType.R:
          this.R_ComboInitialize();
          break;
      }
      if (this.TypeComboBoxImage.Items.Count > 0)
      {
        switch (base.ThisData.BaseStiffTypes.stiffType)
        {
          case BaseStiffTypesParams.StiffTypes.none:
          //nic nedelam
          break;
          case BaseStiffTypesParams.StiffTypes.complex:
            this.TypeComboBoxImage.SelectedIndex = 0;
            break;
          case BaseStiffTypesParams.StiffTypes.simple:
            switch (base.ThisData.BaseStiffTypes.pinnCompl)
            {
              case BaseStiffTypesParams.PinnCompls.none:
                this.TypeComboBoxImage.SelectedIndex = (int)base.ThisData.Stiffeners.simpleStiff.subType > (this.TypeComboBoxImage.Items.Count - 1) ? 0 : (int)base.ThisData.Stiffeners.simpleStiff.subType;
                break;

              case BaseStiffTypesParams.PinnCompls.welds:

                // pinnComplStiffType none selects the first item; any other stored value is used
                // as the item index directly.
                if (base.ThisData.BaseStiffTypes.pinnComplStiffType == BaseStiffTypesParams.PinnComplStiffTypes.none)
                {
                  this.TypeComboBoxImage.SelectedIndex = 0;
                }
                else
                {
                  this.TypeComboBoxImage.SelectedIndex = (int)base.ThisData.BaseStiffTypes.pinnComplStiffType;
                } 
                      
                break;
              case BaseStiffTypesParams.PinnCompls.angles:
                this.TypeComboBoxImage.SelectedIndex = 0;
                break;
            }
            break;
          case BaseStiffTypesParams.StiffTypes.trapezoid:
            this.TypeComboBoxImage.SelectedIndex = (int)base.ThisData.Stiffeners.trapezoidStiff.subType > (this.TypeComboBoxImage.Items.Count - 1) ? 0 : (int)base.ThisData.Stiffeners.trapezoidStiff.subType;
            break;
        }
      }
    }

    /// <summary>
    /// Only Query_Robot answers this name, so on the code-independent path the call changes
    /// nothing.
    /// </summary>
    private void SetShapeParam()
    {
      Query(querySetShapeParam);
    }

    /// <summary>
    /// Refreshes the unit captions shown on this control for the extension's current unit settings.
    /// </summary>
    public void SetLayout()
    {
      REXTools.UpdateUnitName(base.ThisExtension, this);
    }

    /// <summary>
    /// Returns early while no data is attached. Otherwise the order is fixed: shape first, because
    /// the combo builders and control logic switch on sectionShapeType; then the combo rebuild with
    /// its selection; then enabling the controls for that selection.
    /// </summary>
    public void OnChangeProfile()
    {
      if (this.ThisData == null)
        return;

      this.SetShapeParam();
      this.StiffTypeComboInitialize();
      this.ShowProperControls();
    }

    /// <summary>
    /// Routes to the Revit or Robot enabling logic through Query.
    /// </summary>
    public void ShowProperControls()
    {
      Query(queryShowProperControls);
    }

    /// <summary>
    /// Enables all seven boxes first, so each call recomputes the state from scratch instead of
    /// keeping disables from an earlier call. SetRevitDialog then reloads values and captions for
    /// the current selection, and the switch below disables what the section shape does not use.
    /// </summary>
    private void ShowProperRevitControls()
    {
      this.lsEditBox.Enabled = true;
      this.hsEditBox.Enabled = true;
      this.wsEditBox.Enabled = true;
      this.tsEditBox.Enabled = true;
      this.tpEditBox.Enabled = true;
      this.d1EditBox.Enabled = true;
      this.d2EditBox.Enabled = true;
      
      this.SetRevitDialog();

      int index;

      switch (this.ThisData.SectionShapeType.sectionShapeType)
      {
        case SectionShapeTypeParams.SectionShapeType.I:
          // The thresholds mirror SetRevitDialog: 6 for simple (seven plain items) and 7 for other
          // types. Above the threshold (a welded rib) d1, d2 and ls are disabled; otherwise tp is.
          // For example, simple with index 8 leaves hs, ws, ts and tp on, and index 3 turns tp
          // off. An upper plate then also disables d1 and d2 in either case.
          index = this.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple ? 6 : 7;
          if (TypeComboBoxImage.SelectedIndex > index)
            d1EditBox.Enabled = d2EditBox.Enabled = lsEditBox.Enabled = false;
          else
              tpEditBox.Enabled =  false;          

          if (base.ThisData.BaseStiffTypes.isUpperPlate)
          {
            d2EditBox.Enabled = d1EditBox.Enabled = false;
          }
          break;
        case SectionShapeTypeParams.SectionShapeType.O:
          // O sections disable tp and ws; R sections disable only tp. All other boxes stay as
          // SetRevitDialog left them, enabled.
          this.tpEditBox.Enabled = this.wsEditBox.Enabled  = false;
          break;
        case SectionShapeTypeParams.SectionShapeType.R:
          this.tpEditBox.Enabled = false;
          break;
      }
    }

    /// <summary>
    /// Computes NoWelds (welded completion with no rib type picked), ShowWelds (welded completion),
    /// and the EnableLs/EnableWs flags, then applies them to each label, index label and edit box
    /// together. OnDisableAction is set alongside Enabled: ResetControl for a box being disabled,
    /// ResetOldValue for one being enabled.
    /// </summary>
    private void ShowProperRobotControls()
    {
      bool EnableLs = true;
      bool EnableWs = true;

      bool NoWelds = false;
      if ((base.ThisData.BaseStiffTypes.pinnCompl == BaseStiffTypesParams.PinnCompls.welds) &&
        (base.ThisData.BaseStiffTypes.pinnComplStiffType == BaseStiffTypesParams.PinnComplStiffTypes.none))
        NoWelds = true;

      bool ShowWelds = false;
      // With welded completion, ls is turned off and the hs group is left as it was. Without it
      // NoWelds is false, so the else branch enables the hs group with ResetOldValue.
      if (base.ThisData.BaseStiffTypes.pinnCompl == BaseStiffTypesParams.PinnCompls.welds)
      {
        ShowWelds = true;
        EnableLs = false;
      }
      else
      {
        this.hsLabel.Enabled = !NoWelds;
        this.hsIndexLabel.Enabled = !NoWelds;
        this.hsEditBox.OnDisableAction = NoWelds ? EOnDisable.ResetControl: EOnDisable.ResetOldValue;
        this.hsEditBox.Enabled = !NoWelds;
      }
      this.tsLabel.Enabled = !NoWelds;
      this.tsIndexLabel.Enabled = !NoWelds;
      this.tsEditBox.OnDisableAction =  NoWelds ? EOnDisable.ResetControl : EOnDisable.ResetOldValue;
      this.tsEditBox.Enabled = !NoWelds;
      // tp is enabled only when welded completion has a rib type. For example, welds with
      // pinnComplStiffType none disables tp and resets it.
      this.tpLabel.Enabled = ShowWelds && !NoWelds;
      this.tpIndexLabel.Enabled = ShowWelds && !NoWelds;
      this.tpEditBox.OnDisableAction = ShowWelds && !NoWelds ? EOnDisable.ResetOldValue : EOnDisable.ResetControl;
      this.tpEditBox.Enabled = ShowWelds && !NoWelds;

      // Under CM66 codes the cut boxes are always disabled. In the PN90/CN90 family, d1 is off for
      // welds or an upper plate, and d2 is on only without welds. Any other code leaves d1 and d2
      // as they were.
      if ((base.ThisData.Global.code == JointCodeNumber.cod_PP_CM66) || (base.ThisData.Global.code == JointCodeNumber.cod_CP_CM66))
      {
        this.d1Label.Enabled = this.d2Label.Enabled = false;
        this.d1IndexLabel.Enabled = this.d2IndexLabel.Enabled = false;
        this.d1EditBox.OnDisableAction = this.d2EditBox.OnDisableAction = EOnDisable.ResetControl;
        this.d1EditBox.Enabled = this.d2EditBox.Enabled = false;
      }
      else if ((base.ThisData.Global.code == JointCodeNumber.cod_PN90) || (base.ThisData.Global.code == JointCodeNumber.cod_CN90) || (base.ThisData.Global.code == JointCodeNumber.cod_CN90_FRICTION) || (base.ThisData.Global.code == JointCodeNumber.cod_PN90_FRICTION) || (base.ThisData.Global.code == JointCodeNumber.cod_PN90_QUARTER))
      {
        if (ShowWelds || base.ThisData.BaseStiffTypes.isUpperPlate)
        {
          this.d1Label.Enabled = false;
          this.d1IndexLabel.Enabled = false;
          this.d1EditBox.OnDisableAction = EOnDisable.ResetControl;
          this.d1EditBox.Enabled = false;
        }
        else
        {
          this.d1Label.Enabled = !NoWelds;
          this.d1IndexLabel.Enabled = !NoWelds;
          this.d1EditBox.OnDisableAction = NoWelds ? EOnDisable.ResetControl : EOnDisable.ResetOldValue;
          this.d1EditBox.Enabled =  !NoWelds;
        }

        this.d2Label.Enabled = !ShowWelds && !NoWelds;
        this.d2IndexLabel.Enabled = !ShowWelds && !NoWelds;
        this.d2EditBox.OnDisableAction = !ShowWelds && !NoWelds ? EOnDisable.ResetOldValue: EOnDisable.ResetControl;
        this.d2EditBox.Enabled = !ShowWelds && !NoWelds;
      }

      // The shape table refines ls and ws only when there is no pin completion. Each break only
      // ends the innermost switch.
      if (base.ThisData.BaseStiffTypes.pinnCompl == BaseStiffTypesParams.PinnCompls.none)
      {
        switch (base.ThisData.SectionShapeType.sectionShapeType)
        {
          case SectionShapeTypeParams.SectionShapeType.O:

            // O section: under a non-CM66 code, ws stays enabled when the simple subType is jfst_1
            // or when stiffType is neither simple nor trapezoid. Every other case, including all
            // CM66 cases, clears EnableWs. For example, PN90 with simple jfst_2 disables ws.
            if (!((base.ThisData.Global.code == JointCodeNumber.cod_CP_CM66) || (base.ThisData.Global.code == JointCodeNumber.cod_PP_CM66)))
            {
              if ((base.ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_1) ||
                  (base.ThisData.BaseStiffTypes.stiffType != BaseStiffTypesParams.StiffTypes.simple &&
                   base.ThisData.BaseStiffTypes.stiffType != BaseStiffTypesParams.StiffTypes.trapezoid))
              {
                break;
              }
            }
            EnableWs = false;
            break;

          case SectionShapeTypeParams.SectionShapeType.R:
            // R section, simple: CM66 disables ws; otherwise jfst_2 or jfst_5 disables ls and any
            // other subType disables ws. Trapezoid: CM66 disables ws only for jfst_0; other codes
            // keep ws only for jfst_1.
            switch (base.ThisData.BaseStiffTypes.stiffType)
            {
              case BaseStiffTypesParams.StiffTypes.simple:
                if ((base.ThisData.Global.code == JointCodeNumber.cod_CP_CM66) || (base.ThisData.Global.code == JointCodeNumber.cod_PP_CM66))
                {
                  EnableWs = false;
                  break;
                }
                else if ((base.ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_2) || (base.ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_5))
                {
                  EnableLs = false;
                  break;
                }
                else
                {
                  EnableWs = false;
                  break;
                }
              case BaseStiffTypesParams.StiffTypes.trapezoid:
                if ((base.ThisData.Global.code == JointCodeNumber.cod_CP_CM66) || (base.ThisData.Global.code == JointCodeNumber.cod_PP_CM66))
                {
                  if (base.ThisData.Stiffeners.trapezoidStiff.subType != StiffParams.SubTypes.jfst_0)
                  {
                    break;
                  }
                  else
                  {
                    EnableWs = false;
                    break;
                  }
                }
                else if (base.ThisData.Stiffeners.trapezoidStiff.subType == StiffParams.SubTypes.jfst_1)
                {
                  break;
                }
                else
                {
                  EnableWs = false;
                  break;
                }
            }
            break;
          case SectionShapeTypeParams.SectionShapeType.I:
            switch (base.ThisData.BaseStiffTypes.stiffType)
            {
              case BaseStiffTypesParams.StiffTypes.simple:
                if (base.ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_0)
                {
                  EnableWs = false;
                }
                if ((base.ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_1) || (base.ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_2)
                  || (base.ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_5) )
                {
                  EnableLs = false;
                } 
                break;
              case BaseStiffTypesParams.StiffTypes.trapezoid:
                if (base.ThisData.Stiffeners.trapezoidStiff.subType == StiffParams.SubTypes.jfst_0 || base.ThisData.Stiffeners.trapezoidStiff.subType == StiffParams.SubTypes.jfst_1)
                {
                  EnableWs =  false;
                }
                break;
            }
            break;
        }
      }

      // The non-short-circuit & on bools gives the same result as &&. Each group is on only when
      // NoWelds is false and its flag is still set; for example, welds with a rib type chosen
      // keeps ls off because EnableLs was cleared above.
      this.lsLabel.Enabled = !NoWelds & EnableLs;
      this.lsIndexLabel.Enabled = !NoWelds & EnableLs;
      this.lsEditBox.OnDisableAction = NoWelds || !EnableLs ? EOnDisable.ResetControl : EOnDisable.ResetOldValue;
      this.lsEditBox.Enabled = !NoWelds & EnableLs;

      this.wsLabel.Enabled = !NoWelds & EnableWs;
      this.wsIndexLabel.Enabled = !NoWelds & EnableWs;
      this.wsEditBox.OnDisableAction = NoWelds || !EnableWs ? EOnDisable.ResetControl : EOnDisable.ResetOldValue;
      this.wsEditBox.Enabled = !NoWelds & EnableWs;

    }

    /// <summary>
    /// Runs both for user picks and for the SelectedIndex assignments made by the combo
    /// initializers. It stores the selection in ThisData first, then refreshes everything that
    /// reads that data.
    /// </summary>
    private void TypeComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The designer wires only TypeComboBoxImage to this handler, so comboBoxImage and
      // TypeComboBoxImage are the same control here.
      ComboBoxImage comboBoxImage = sender as ComboBoxImage;

      switch (base.ThisData.BaseStiffTypes.stiffType)
      {
        case BaseStiffTypesParams.StiffTypes.none:
            // A panel without stiffeners clears any stored welded rib type.
            base.ThisData.BaseStiffTypes.pinnComplStiffType = BaseStiffTypesParams.PinnComplStiffTypes.none;
          break;
        case BaseStiffTypesParams.StiffTypes.simple:
          switch (base.ThisData.BaseStiffTypes.pinnCompl)
          {
            case BaseStiffTypesParams.PinnCompls.none:
              // The item index is cast straight into the enum, so item i becomes the SubTypes
              // value numbered i; the combo order must follow the enum numbering.
              base.ThisData.Stiffeners.simpleStiff.subType = (StiffParams.SubTypes)comboBoxImage.SelectedIndex;
              base.ThisData.BaseStiffTypes.pinnComplStiffType = BaseStiffTypesParams.PinnComplStiffTypes.none;
              break;
            case BaseStiffTypesParams.PinnCompls.welds:
              base.ThisData.BaseStiffTypes.pinnComplStiffType = (BaseStiffTypesParams.PinnComplStiffTypes)TypeComboBoxImage.SelectedIndex;
              break;
            case BaseStiffTypesParams.PinnCompls.angles:
              base.ThisData.BaseStiffTypes.pinnComplStiffType = BaseStiffTypesParams.PinnComplStiffTypes.none;
              break;
          }
          break;
        case BaseStiffTypesParams.StiffTypes.trapezoid:
          base.ThisData.Stiffeners.trapezoidStiff.subType = (StiffParams.SubTypes)comboBoxImage.SelectedIndex;
          break;
        case BaseStiffTypesParams.StiffTypes.complex:
          // Complex stiffeners store nothing, so changing the selection leaves the data unchanged;
          // only the refresh below follows.
          break;
      }

      // These run after the data update because the picture and control logic read the stored
      // sub-types; the anchorage panel is refreshed afterwards.
      this.SetProperPicture();
      this.ShowProperControls();
      this.ThisMainExtension.CtrlAnchorage.RefreshControls();

      JointCodeNumber JC;

      // The welds panel is notified only for welded completion on a pinned base. On the Robot path
      // the joint type comes from RobotFactory and the code must also be one of the CM66 codes; on
      // the other path any code qualifies.
      if (base.ThisMainExtension.IsRobotContext)
      {
        bool bPin = this.ThisMainExtension.RobotFactory.JointType == RobotColumnBFactory.ColumnBTypes.Pinned;
        JC = base.ThisData.Global.code;

        if ((bPin) && (BaseStiffTypesParams.PinnCompls.welds == base.ThisData.BaseStiffTypes.pinnCompl) && ((JointCodeNumber.cod_CP_CM66 == JC) || (JointCodeNumber.cod_PP_CM66 == JC)))
          this.ThisMainExtension.CtrlWelds.OnStiffTypeChanged();
      }
      else
      {

        bool isPin = base.ThisData.Global.columnBaseType == ColumnBaseType.PINNED;
        JC = base.ThisData.Global.code;

        if ((isPin) && (BaseStiffTypesParams.PinnCompls.welds == base.ThisData.BaseStiffTypes.pinnCompl))
          this.ThisMainExtension.CtrlWelds.OnStiffTypeChanged();
      }
    }

    /// <summary>
    /// Builds the I-section list from one of four image sets, chosen by isUpperPlate and by simple
    /// or trapezoid; other stiffTypes leave the list as it was. Each set clears both the image list
    /// and the items and adds one ImageComboItem per image, at the same index. CM66 codes then
    /// rebuild the list, and the additional query may append welded items.
    /// </summary>
    private void I_ComboInitialize()
    {
      if (base.ThisData.BaseStiffTypes.isUpperPlate && (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple))
      {
        StiffTypeImageList.Images.Clear();
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Simple_Top_1);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Simple_Top_2);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Simple_Top_3);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Simple_Top_4);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Simple_Top_5);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Simple_Top_6);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Simple_Top_7);
        TypeComboBoxImage.ImageList = StiffTypeImageList;
        TypeComboBoxImage.Items.Clear();
        for (int i = 0; i < StiffTypeImageList.Images.Count; i++)
        {
          TypeComboBoxImage.Items.Add(new ImageComboItem(i));
        }
      }

      if (base.ThisData.BaseStiffTypes.isUpperPlate && (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid))
      {
        StiffTypeImageList.Images.Clear();
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Trapezoid_Top_1);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Trapezoid_Top_2);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Trapezoid_Top_3);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Trapezoid_Top_4);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Trapezoid_Top_5);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Trapezoid_Top_6);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Trapezoid_Top_7);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Trapezoid_Top_8);
        TypeComboBoxImage.ImageList = StiffTypeImageList;
        TypeComboBoxImage.Items.Clear();
        for (int i = 0; i < StiffTypeImageList.Images.Count; i++)
        {
          TypeComboBoxImage.Items.Add(new ImageComboItem(i));
        }
      }


      if (!base.ThisData.BaseStiffTypes.isUpperPlate && (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple))
      {
        StiffTypeImageList.Images.Clear();
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Simple_1);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Simple_2);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Simple_3);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Simple_4);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Simple_5);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Simple_6);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Simple_7);
        TypeComboBoxImage.ImageList = StiffTypeImageList;
        TypeComboBoxImage.Items.Clear();
        for (int i = 0; i < StiffTypeImageList.Images.Count; i++)
        {
          TypeComboBoxImage.Items.Add(new ImageComboItem(i));
        }
      }

      if (!base.ThisData.BaseStiffTypes.isUpperPlate && (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid))
      {
        StiffTypeImageList.Images.Clear();
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Trapezoid_1);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Trapezoid_2);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Trapezoid_3);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Trapezoid_4);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Trapezoid_5);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Trapezoid_6);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Trapezoid_7);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Trapezoid_8);
        TypeComboBoxImage.ImageList = StiffTypeImageList;
        TypeComboBoxImage.Items.Clear();
        for (int i = 0; i < StiffTypeImageList.Images.Count; i++)
        {
          TypeComboBoxImage.Items.Add(new ImageComboItem(i));
        }
      }

      // CM66 replaces whatever the blocks above built. Fixed or pinned is read from RobotFactory
      // in Robot context and from Global.columnBaseType otherwise. Fixed gives 1 simple, 4
      // trapezoid or 1 complex image; pinned with welds gives six welded images; any other case
      // leaves the list empty, and the combo initializers then skip the selection because
      // Items.Count is 0.
      if (base.ThisData.Global.code == JointCodeNumber.cod_PP_CM66 || base.ThisData.Global.code == JointCodeNumber.cod_CP_CM66 )
      {
        this.StiffTypeImageList.Images.Clear();
        bool bFix = (base.ThisMainExtension.IsRobotContext) ? (RobotColumnBFactory.ColumnBTypes.Fixed == base.ThisExtension.RobotFactory.JointType) : (base.ThisData.Global.columnBaseType == ColumnBaseType.FIXED);
        bool bPin = (base.ThisMainExtension.IsRobotContext) ? (base.ThisExtension.RobotFactory.JointType == RobotColumnBFactory.ColumnBTypes.Pinned) : (base.ThisData.Global.columnBaseType == ColumnBaseType.PINNED);
        if (bFix)
        {
          switch (base.ThisData.BaseStiffTypes.stiffType)
          {
            case BaseStiffTypesParams.StiffTypes.simple:
              StiffTypeImageList.Images.Add(Properties.Resources.Combo_Stiff_ProfI_Simple_1);
              break;

            case BaseStiffTypesParams.StiffTypes.trapezoid:
              StiffTypeImageList.Images.Add(Properties.Resources.Combo_Stiff_ProfI_Trapezoid_1);
              StiffTypeImageList.Images.Add(Properties.Resources.Combo_Stiff_ProfI_Trapezoid_2);
              StiffTypeImageList.Images.Add(Properties.Resources.Combo_Stiff_ProfI_Trapezoid_4);
              StiffTypeImageList.Images.Add(Properties.Resources.Combo_Stiff_ProfI_Trapezoid_6);
              break;

            case BaseStiffTypesParams.StiffTypes.complex:
              StiffTypeImageList.Images.Add(Properties.Resources.Combo_Stiff_ProfI_Bracket_1);
              break;
          }
        }
        else if (bPin && base.ThisData.BaseStiffTypes.pinnCompl == BaseStiffTypesParams.PinnCompls.welds)
        {
          StiffTypeImageList.Images.Add(Properties.Resources.Combo_Stiff_ProfI_Welded_1);
          StiffTypeImageList.Images.Add(Properties.Resources.Combo_Stiff_ProfI_Welded_2);
          StiffTypeImageList.Images.Add(Properties.Resources.Combo_Stiff_ProfI_Welded_3);
          StiffTypeImageList.Images.Add(Properties.Resources.Combo_Stiff_ProfI_Welded_4);
          StiffTypeImageList.Images.Add(Properties.Resources.Combo_Stiff_ProfI_Welded_5);
          StiffTypeImageList.Images.Add(Properties.Resources.Combo_Stiff_ProfI_Welded_6);
        }

        TypeComboBoxImage.ImageList = StiffTypeImageList;
        TypeComboBoxImage.Items.Clear();
        for (int i = 0; i < StiffTypeImageList.Images.Count; i++)
          TypeComboBoxImage.Items.Add(new ImageComboItem(i));
      }
      // Only Query_CodeIndependent answers this name, so the welded items are appended only
      // outside Robot context.
      this.Query(queryI_AdditionalComboRevitInitialize);
    }

    /// <summary>
    /// Appends the six welded images when the base is pinned, completion is welds and stiffType is
    /// simple. imageIndex starts at the current count, so the new items point at the new images;
    /// for example, after seven plain images the items are 7–12. Items are not cleared here, so
    /// this relies on I_ComboInitialize having just rebuilt the list.
    /// </summary>
    private void I_AdditionalComboRevitInitialize()
    {
      if (base.ThisData.Global.columnBaseType == ColumnBaseType.PINNED && base.ThisData.BaseStiffTypes.pinnCompl == BaseStiffTypesParams.PinnCompls.welds && base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
      {
        int imageIndex = this.StiffTypeImageList.Images.Count;
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Welded_1);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Welded_2);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Welded_3);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Welded_4);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Welded_5);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfI_Welded_6);
        TypeComboBoxImage.ImageList = StiffTypeImageList;
        for (; imageIndex < StiffTypeImageList.Images.Count; imageIndex++)
        {
          TypeComboBoxImage.Items.Add(new ImageComboItem(imageIndex));
        }
      }
    }

    /// <summary>
    /// O section: a fixed base or a PN90/CN90 code gives four images, or three top-plate images for
    /// an upper plate; CM66 codes give three images plus Combo_Wedge_No. Any other combination
    /// leaves the list unchanged before the additional query.
    /// </summary>
    private void O_ComboInitialize()
    {
      if (base.ThisData.Global.columnBaseType == ColumnBaseType.FIXED || 
        base.ThisData.Global.code == JointCodeNumber.cod_CN90 ||
        base.ThisData.Global.code == JointCodeNumber.cod_CN90_FRICTION ||
        base.ThisData.Global.code == JointCodeNumber.cod_PN90 ||
        base.ThisData.Global.code == JointCodeNumber.cod_PN90_FRICTION ||
        base.ThisData.Global.code == JointCodeNumber.cod_PN90_QUARTER)
      {
        if (!base.ThisData.BaseStiffTypes.isUpperPlate)
        {
          this.StiffTypeImageList.Images.Clear();
          this.StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfO_1);
          this.StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfO_2);
          this.StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfO_3);
          this.StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfO_4);
          TypeComboBoxImage.ImageList = StiffTypeImageList;
          TypeComboBoxImage.Items.Clear();
          for (int i = 0; i < StiffTypeImageList.Images.Count; i++)
          {
            TypeComboBoxImage.Items.Add(new ImageComboItem(i));
          }
        }

        if (base.ThisData.BaseStiffTypes.isUpperPlate)
        {
          this.StiffTypeImageList.Images.Clear();
          this.StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfO_Top_1);
          this.StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfO_Top_2);
          this.StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfO_Top_3);
          TypeComboBoxImage.ImageList = StiffTypeImageList;
          TypeComboBoxImage.Items.Clear();
          for (int i = 0; i < StiffTypeImageList.Images.Count; i++)
          {
            TypeComboBoxImage.Items.Add(new ImageComboItem(i));
          }
        }

      }
      else if (base.ThisData.Global.code == JointCodeNumber.cod_PP_CM66 || base.ThisData.Global.code == JointCodeNumber.cod_CP_CM66)
      {
        this.StiffTypeImageList.Images.Clear();
        this.StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfO_5);
        this.StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfO_6);
        this.StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfO_7);
        this.StiffTypeImageList.Images.Add(Resources.Combo_Wedge_No);


        TypeComboBoxImage.ImageList = StiffTypeImageList;
        TypeComboBoxImage.Items.Clear();
        for (int i = 0; i < StiffTypeImageList.Images.Count; i++)
        {
          TypeComboBoxImage.Items.Add(new ImageComboItem(i));
        }
      }

      base.Query(queryO_AdditionalComboRevitInitialize);
    }

    /// <summary>
    /// For a pinned base, appends three O images after the existing ones whatever the code is; for
    /// example, after four images the new items are 4–6.
    /// </summary>
    private void O_AdditionalComboRevitInitialize()
    {
      if (base.ThisData.Global.columnBaseType == ColumnBaseType.PINNED)
      {
        int imageIndex = this.StiffTypeImageList.Images.Count;
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfO_5);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfO_6);
        StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfO_7);
        TypeComboBoxImage.ImageList = StiffTypeImageList;
        for (; imageIndex < StiffTypeImageList.Images.Count; imageIndex++)
        {
          TypeComboBoxImage.Items.Add(new ImageComboItem(imageIndex));
        }
      }
    }

    /// <summary>
    /// R section: a fixed base or a PN90/CN90 code gives two images for simple (ProfR_1, ProfR_4),
    /// two for trapezoid (ProfR_2, ProfR_3), and none for other types; an upper plate gives four
    /// top images instead. CM66 gives ProfR_5 plus the no-wedge image. R has no additional step.
    /// </summary>
    private void R_ComboInitialize()
    {
      if (base.ThisData.Global.columnBaseType == ColumnBaseType.FIXED || 
        base.ThisData.Global.code == JointCodeNumber.cod_CN90 || 
        base.ThisData.Global.code == JointCodeNumber.cod_CN90_FRICTION ||
        base.ThisData.Global.code == JointCodeNumber.cod_PN90 ||
        base.ThisData.Global.code == JointCodeNumber.cod_PN90_FRICTION ||
        base.ThisData.Global.code == JointCodeNumber.cod_PN90_QUARTER)

        {
        if (!base.ThisData.BaseStiffTypes.isUpperPlate)
        {
            this.StiffTypeImageList.Images.Clear();
            switch (base.ThisData.BaseStiffTypes.stiffType)
            {
              case BaseStiffTypesParams.StiffTypes.simple:
                this.StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfR_1);
                this.StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfR_4);
                break;
              case BaseStiffTypesParams.StiffTypes.trapezoid:
                this.StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfR_2);
                this.StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfR_3);
                break;
            }
            TypeComboBoxImage.ImageList = StiffTypeImageList;
            TypeComboBoxImage.Items.Clear();
            for (int i = 0; i < StiffTypeImageList.Images.Count; i++)
            {
              TypeComboBoxImage.Items.Add(new ImageComboItem(i));
            }
        }

        if (base.ThisData.BaseStiffTypes.isUpperPlate)
        {
          this.StiffTypeImageList.Images.Clear();
          this.StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfR_Top_1);
          this.StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfR_Top_2);
          this.StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfR_Top_3);
          this.StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfR_Top_4);
          TypeComboBoxImage.ImageList = StiffTypeImageList;
          TypeComboBoxImage.Items.Clear();
          for (int i = 0; i < StiffTypeImageList.Images.Count; i++)
          {
            TypeComboBoxImage.Items.Add(new ImageComboItem(i));
          }
        }
      }
      else if (base.ThisData.Global.code == JointCodeNumber.cod_PP_CM66 || base.ThisData.Global.code == JointCodeNumber.cod_CP_CM66)
      {
          this.StiffTypeImageList.Images.Clear();
          this.StiffTypeImageList.Images.Add(Resources.Combo_Stiff_ProfR_5);
          this.StiffTypeImageList.Images.Add(Resources.Combo_Wedge_No);
          TypeComboBoxImage.ImageList = StiffTypeImageList;
          TypeComboBoxImage.Items.Clear();
          for (int i = 0; i < StiffTypeImageList.Images.Count; i++)
          {
            TypeComboBoxImage.Items.Add(new ImageComboItem(i));
          }
      }
    }

    /// <summary>
    /// Routes to the Revit or Robot picture logic through Query.
    /// </summary>
    private void SetProperPicture()
    {
      Query(querySetProperPicture);
    }

    /// <summary>
    /// FIXED uses the fixed-base pictures; every other columnBaseType uses the pin pictures.
    /// </summary>
    private void SetRevitProperPicture()
    {
      if (base.ThisData.Global.columnBaseType == ColumnBaseType.FIXED)
      {
        this.SetRevitFixPicture();
      }
      else
      {
        this.SetRevitPinPicture();
      }
    }

    private void SetRevitPinPicture()
    {
      int index = 0;

      switch (base.ThisData.SectionShapeType.sectionShapeType)
      {
        case SectionShapeTypeParams.SectionShapeType.I:
          index = (int)base.ThisData.BaseStiffTypes.pinnComplStiffType;
          switch (index)
          {
            case 0:
              this.pictureBox.Image = Resources.BMP_Stiff_I_simple_1;
              break;
            case 7:
              this.pictureBox.Image = Resources.BMP_Stiff_CM66_LRdiag;
              break;
            case 1:
              this.pictureBox.Image = Resources.BMP_Stiff_I_simple_2;
              break;
            case 8:
              this.pictureBox.Image = Resources.BMP_Stiff_CM66_Ldiag;
              break;
            case 2:
              this.pictureBox.Image = Resources.BMP_Stiff_I_simple_1;
              break;
            case 9:
              this.pictureBox.Image = Resources.BMP_Stiff_CM66_Rdiag;
              break;
            case 3:
              this.pictureBox.Image = Resources.BMP_Stiff_I_simple_3;
              break;
            case 10:
              this.pictureBox.Image = Resources.BMP_Stiff_CM66_LRi;
              break;
            case 4:
              this.pictureBox.Image = Resources.BMP_Stiff_I_simple_1;
              break;
            case 11:
              this.pictureBox.Image = Resources.BMP_Stiff_CM66_Ri;
              break;
            case 5:
              this.pictureBox.Image = Resources.BMP_Stiff_I_simple_2;
              break;
            case 12:
              this.pictureBox.Image = Resources.BMP_Stiff_CM66_Li;
              break;
            case 6:
              this.pictureBox.Image = Resources.BMP_Stiff_I_simple_3;
              break;
            case 13:
              this.pictureBox.Image = Resources.BMP_Stiff_CM66_none;
              break;
            default:
              this.pictureBox.Image = Resources.BMP_Stiff_I_simple_1;
              break;
          }
          break;
        case SectionShapeTypeParams.SectionShapeType.O:
          index = (int)base.ThisData.Stiffeners.simpleStiff.subType;
          switch (index)
          {
            case 0:
              this.pictureBox.Image = Resources.BMP_Stiff_O_1;
              break;
            case 1:
              this.pictureBox.Image = Resources.BMP_Stiff_O_3;
              break;
            case 2:
              this.pictureBox.Image = Resources.BMP_Stiff_O_2;
              break;
            case 3:
              this.pictureBox.Image = Resources.BMP_Stiff_O_4;
              break;
            default:
              this.pictureBox.Image = Resources.BMP_Stiff_O_1;
              break;
          }
          break;
        case SectionShapeTypeParams.SectionShapeType.R:
          break;
      }
    }

    private void SetRevitFixPicture()
    {
      switch (base.ThisData.SectionShapeType.sectionShapeType)
      {
        case SectionShapeTypeParams.SectionShapeType.I:
          if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid)
          {
            if (base.ThisData.BaseStiffTypes.isUpperPlate)
            {
              this.pictureBox.Image = Resources.BMP_Stiff_I_trapezoid_plate;
            }
            else
            {
              switch (base.ThisData.Stiffeners.trapezoidStiff.subType)
              {
                case StiffParams.SubTypes.jfst_0:
                case StiffParams.SubTypes.jfst_2:
                case StiffParams.SubTypes.jfst_3:
                case StiffParams.SubTypes.jfst_6:
                  this.pictureBox.Image = Resources.BMP_Stiff_I_trapezoid_1;
                  break;
                case StiffParams.SubTypes.jfst_1:
                case StiffParams.SubTypes.jfst_4:
                case StiffParams.SubTypes.jfst_5:
                case StiffParams.SubTypes.jfst_7:
                  this.pictureBox.Image = Resources.BMP_Stiff_I_trapezoid_2;
                  break;
                default:
                  this.pictureBox.Image = Resources.BMP_Stiff_I_trapezoid_1;
                  break;
              }
            }
          }
          else if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
          {
            if (base.ThisData.BaseStiffTypes.isUpperPlate)
            {
              this.pictureBox.Image = Resources.BMP_Stiff_I_simple_plate;
            }
            else
            {
              switch (base.ThisData.Stiffeners.simpleStiff.subType)
              {
                case StiffParams.SubTypes.jfst_0:
                case StiffParams.SubTypes.jfst_2:
                case StiffParams.SubTypes.jfst_4:
                  this.pictureBox.Image = Resources.BMP_Stiff_I_simple_1;
                  break;
                case StiffParams.SubTypes.jfst_1:
                case StiffParams.SubTypes.jfst_5:
                  this.pictureBox.Image = Resources.BMP_Stiff_I_simple_2;
                  break;
                case StiffParams.SubTypes.jfst_3:
                case StiffParams.SubTypes.jfst_6:
                  this.pictureBox.Image = Resources.BMP_Stiff_I_simple_3;
                  break;
                default:
                  this.pictureBox.Image = Resources.BMP_Stiff_I_simple_1;
                  break;
              }
            }
          }
          break;
        case SectionShapeTypeParams.SectionShapeType.O:
          switch (base.ThisData.Stiffeners.simpleStiff.subType)
          {
            case StiffParams.SubTypes.jfst_0:
              this.pictureBox.Image = Resources.BMP_Stiff_O_1;
              break;
            case StiffParams.SubTypes.jfst_1:
              this.pictureBox.Image = Resources.BMP_Stiff_O_3;
              break;
            case StiffParams.SubTypes.jfst_2:
              this.pictureBox.Image = Resources.BMP_Stiff_O_2;
              break;
            case StiffParams.SubTypes.jfst_3:
              this.pictureBox.Image = Resources.BMP_Stiff_O_4;
              break;
            default:
              this.pictureBox.Image = Resources.BMP_Stiff_O_1;
              break;
          }
          break;
        case SectionShapeTypeParams.SectionShapeType.R:
          if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
          {
            if (base.ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_0 || base.ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_1 || base.ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_2)
            {
              this.pictureBox.Image = Resources.BMP_Stiff_R_2;
            }
          }
          else
          {
            this.pictureBox.Image = Resources.BMP_Stiff_R_1;
          }
          break;
      }
    }

    /// <summary>
    /// The joint type comes from RobotFactory. Fixed and pinned both use the PN90 pictures for the
    /// PN90/CN90 family, while CM66 splits into fixed and pinned pictures. Any other code or joint
    /// type keeps the current picture.
    /// </summary>
    private void SetRobotProperPicture()
    {
      bool bFix = RobotColumnBFactory.ColumnBTypes.Fixed == base.ThisExtension.RobotFactory.JointType;
      bool bPin = base.ThisExtension.RobotFactory.JointType == RobotColumnBFactory.ColumnBTypes.Pinned;

      if (bFix)
      {
        // PN90, CP_CM66 a PP_CM66

        if (base.ThisData.Global.code == JointCodeNumber.cod_CN90 ||
          base.ThisData.Global.code == JointCodeNumber.cod_CN90_FRICTION ||
          base.ThisData.Global.code == JointCodeNumber.cod_PN90 ||
          base.ThisData.Global.code == JointCodeNumber.cod_PN90_FRICTION ||
          base.ThisData.Global.code == JointCodeNumber.cod_PN90_QUARTER
          )
        {
          this.SetProperPicturePN90();
        }
        else if (base.ThisData.Global.code == JointCodeNumber.cod_CP_CM66 || base.ThisData.Global.code == JointCodeNumber.cod_PP_CM66)
        {
          this.SetFixProperPictureCM66();
        }
      }
      else if (bPin)
      {
        // PN90, CP_CM66 a PP_CM66

        if (base.ThisData.Global.code == JointCodeNumber.cod_CN90 || 
          base.ThisData.Global.code == JointCodeNumber.cod_PN90 ||
          base.ThisData.Global.code == JointCodeNumber.cod_CN90_FRICTION ||
          base.ThisData.Global.code == JointCodeNumber.cod_PN90_FRICTION ||
          base.ThisData.Global.code == JointCodeNumber.cod_PN90_QUARTER)
        {
          this.SetProperPicturePN90();
        }
        else if (base.ThisData.Global.code == JointCodeNumber.cod_PP_CM66 || base.ThisData.Global.code == JointCodeNumber.cod_CP_CM66)
        {
          this.SetPinProperPictureCM66();
        }
      }
    }

    private void SetProperPicturePN90()
    {
      switch (base.ThisData.SectionShapeType.sectionShapeType)
      {
        case SectionShapeTypeParams.SectionShapeType.O:
          if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
            switch (base.ThisData.Stiffeners.simpleStiff.subType)
            {
              case StiffParams.SubTypes.jfst_0:
                this.pictureBox.Image = Resources.BMP_Stiff_O_1;
                break;
              case StiffParams.SubTypes.jfst_1:
                this.pictureBox.Image = Resources.BMP_Stiff_O_3;
                break;
              case StiffParams.SubTypes.jfst_2:
                this.pictureBox.Image = Resources.BMP_Stiff_O_2_PN90;
                break;
              case StiffParams.SubTypes.jfst_3:
                this.pictureBox.Image = Resources.BMP_Stiff_O_4;
                break;
            }
          break;
        case SectionShapeTypeParams.SectionShapeType.R:
          if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
          {
            if (base.ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_0)
            {
              this.pictureBox.Image = Resources.BMP_Stiff_R_3;
            }
            else
            {
              this.pictureBox.Image = Resources.BMP_Stiff_R_2_PN90;
            }

          }
          else if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid)
          {
            this.pictureBox.Image = Resources.BMP_Stiff_R_1;
          }
          break;
        case SectionShapeTypeParams.SectionShapeType.I:
          if ((base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple) && !base.ThisData.BaseStiffTypes.isUpperPlate)
          {
            this.pictureBox.Image = Resources.BMP_Stiff_I_simple_3;
          }
          else if ((base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple) && base.ThisData.BaseStiffTypes.isUpperPlate)
          {
            this.pictureBox.Image = Resources.BMP_Stiff_I_simple_plate;
          }
          else if ((base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid) && !base.ThisData.BaseStiffTypes.isUpperPlate)
          {
            this.pictureBox.Image = Resources.BMP_Stiff_I_trapezoid_1;
          }
          else if ((base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid) && base.ThisData.BaseStiffTypes.isUpperPlate)
          {
            this.pictureBox.Image = Resources.BMP_Stiff_I_trapezoid_plate;
          }
          break;
      }
    }

    private void SetFixProperPictureCM66()
    {
      switch (base.ThisData.SectionShapeType.sectionShapeType)
      {
        case SectionShapeTypeParams.SectionShapeType.I:
          switch (base.ThisData.BaseStiffTypes.stiffType)
          {
            case BaseStiffTypesParams.StiffTypes.simple:
              this.pictureBox.Image = Resources.BMP_Stiff_I_simple_1;
              break;

            case BaseStiffTypesParams.StiffTypes.trapezoid:
              this.pictureBox.Image = Resources.BMP_Stiff_I_trapezoid_1;
              break;

            case BaseStiffTypesParams.StiffTypes.complex:
              this.pictureBox.Image = Resources.BMP_Stiff_I_trapezoid_plate;
              break;
          }
          break;
        case SectionShapeTypeParams.SectionShapeType.O:
          if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
            switch (base.ThisData.Stiffeners.simpleStiff.subType)
            {
              case StiffParams.SubTypes.jfst_0:
                this.pictureBox.Image = Resources.BMP_Stiff_O_1;
                break;
              case StiffParams.SubTypes.jfst_1:
                this.pictureBox.Image = Resources.BMP_Stiff_O_3;
                break;
              case StiffParams.SubTypes.jfst_2:
                this.pictureBox.Image = Resources.BMP_Stiff_O_2;
                break;
              case StiffParams.SubTypes.jfst_3:
                this.pictureBox.Image = Resources.BMP_Stiff_O_4;
                break;
            }
          break;
        case SectionShapeTypeParams.SectionShapeType.R:
          if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
          {
            if (base.ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_0)
            {
              this.pictureBox.Image = Resources.BMP_Stiff_R_3;
            }
            else
            {
              this.pictureBox.Image = Resources.BMP_Stiff_R_2;
            }
          }
          else
          {
            this.pictureBox.Image = Resources.BMP_Stiff_R_1;
          }
          break;
      }
    }

    /// <summary>
    /// Each plain rib type and its CM66 counterpart share one diagram. Any other value, including
    /// none, shows the CM66 no-stiffener picture.
    /// </summary>
    private void SetPinProperPictureCM66()
    {
      switch (base.ThisData.BaseStiffTypes.pinnComplStiffType)
      {
        case BaseStiffTypesParams.PinnComplStiffTypes.LRdiag:
        case BaseStiffTypesParams.PinnComplStiffTypes.LRdiagCM66:
          this.pictureBox.Image = Resources.BMP_Stiff_CM66_LRdiag;
          break;
        case BaseStiffTypesParams.PinnComplStiffTypes.Ldiag:
        case BaseStiffTypesParams.PinnComplStiffTypes.LdiagCM66:
          this.pictureBox.Image = Resources.BMP_Stiff_CM66_Ldiag;
          break;
        case BaseStiffTypesParams.PinnComplStiffTypes.Rdiag:
        case BaseStiffTypesParams.PinnComplStiffTypes.RdiagCM66:
          this.pictureBox.Image = Resources.BMP_Stiff_CM66_Rdiag;
          break;
        case BaseStiffTypesParams.PinnComplStiffTypes.LRI:
        case BaseStiffTypesParams.PinnComplStiffTypes.LRICM66:
          this.pictureBox.Image = Resources.BMP_Stiff_CM66_LRi;
          break;
        case BaseStiffTypesParams.PinnComplStiffTypes.RI:
        case BaseStiffTypesParams.PinnComplStiffTypes.RICM66:
          this.pictureBox.Image = Resources.BMP_Stiff_CM66_Ri;
          break;
        case BaseStiffTypesParams.PinnComplStiffTypes.LI:
        case BaseStiffTypesParams.PinnComplStiffTypes.LICM66:
          this.pictureBox.Image = Resources.BMP_Stiff_CM66_Li;
          break;
        default:
          this.pictureBox.Image = Resources.BMP_Stiff_CM66_none;
          break;
      }
    }
  }
}
