/*
 * Hosts a checkable tree of rebar shapes, a shape-parameter panel and a 2D drawing control, and
 * expands the tree's selection into every requested shape variant. GetSelectedFamilies passes each
 * selected level to AddComposite2List, which reads the ShapeParameters kept in the level's Tag and
 * chains three expansions: bar type (standard or stirrup), start/end hook angles and hook
 * orientations. Each stage builds new REXFamilyType_RebarShape objects from the previous stage's
 * family and sets only its own parameters, and every output keeps the selected level's name.
 * Initialize must be called after construction to connect and load the child controls.
 */
using REX.Common;
using REX.ContentGenerator.Families;
using REX.DRevitContentGenerator.Main;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

#nullable enable
namespace REX.DRevitContentGenerator.Resources.Dialogs;

internal class Control_Shape : REXExtensionControl, IElementControl
{
  private IContainer components;
  private Process process1;
  private GroupBox groupBox2;
  private ContentTreeView treeView1;
  private ContentDrawingControl rexDrawingControl2D1;
  private ControlShapeParameters controlShapeParameters1;

  public Control_Shape(REXExtension Ext)
    : base(Ext)
  {
    this.InitializeComponent();
  }

  internal new Extension ThisMainExtension => (Extension) this.ThisExtension;

  public void UpdateTreeView()
  {
    this.treeView1.EnsureSelectedNodeVisible();
  }

  /// <summary>
  /// Returns the tree's own selected level, without the variant expansion done by
  /// GetSelectedFamilies.
  /// </summary>
  public ContentCompositeLevel GetSelectedFamily() => this.treeView1.GetSelectedFamily();

  public List<ContentCompositeLevel> GetSelectedFamilies()
  {
    List<ContentCompositeLevel> treeFamilies = this.treeView1.GetSelectedFamilies();
    List<ContentCompositeLevel> l = new List<ContentCompositeLevel>();
    foreach (ContentCompositeLevel ccl in treeFamilies)
      this.AddComposite2List(ccl, l);
    return l;
  }

  /// <summary>
  /// Levels whose Tag is not ShapeParameters add nothing. The count multiplies across stages: with
  /// standard and stirrup both on, two hook angles and both orientations, one level yields 2 × 4 ×
  /// 4 = 32 entries.
  /// </summary>
  private void AddComposite2List(ContentCompositeLevel ccl, List<ContentCompositeLevel> l)
  {
    ShapeParameters tag = ccl.Tag as ShapeParameters;
    REXFamilyType_RebarShape shape = ccl.family as REXFamilyType_RebarShape;
    if (tag == null)
      return;
    List<ContentCompositeLevel> typeVariants = this.GenerateRebarTypeCombinations(tag, ccl);
    // For the two database names checked here only the bar type is varied, and no hook angle or
    // orientation variants are generated.
    if (shape.Parameters.DBName == "barlib7_aci" || shape.Parameters.DBName == "barlib7_sabs")
    {
      l.AddRange(typeVariants);
    }
    else
    {
      foreach (ContentCompositeLevel typeVariant in typeVariants)
      {
        foreach (ContentCompositeLevel hookVariant in this.GenerateHookCombinations(tag, typeVariant))
        {
          List<ContentCompositeLevel> compositeLevelList = this.GenerateHookOrientationCombinations(tag, hookVariant);
          l.AddRange(compositeLevelList);
        }
      }
    }
  }

  /// <summary>
  /// Yields zero, one or two variants: one with Stirrup false if sp.standard and one with Stirrup
  /// true if sp.stirrup. A family that is not a REXFamilyType_RebarShape, or neither flag set,
  /// gives an empty list, which ends that level's expansion.
  /// </summary>
  private List<ContentCompositeLevel> GenerateRebarTypeCombinations(
    ShapeParameters sp,
    ContentCompositeLevel cl)
  {
    REXFamilyType_RebarShape family = cl.family as REXFamilyType_RebarShape;
    List<ContentCompositeLevel> compositeLevelList = new List<ContentCompositeLevel>();
    if (family != null)
    {
      if (sp.standard)
      {
        ContentCompositeLevel contentCompositeLevel = new ContentCompositeLevel();
        contentCompositeLevel.name = cl.name;
        REXFamilyType_RebarShape rexFamilyTypeRebarShape = new REXFamilyType_RebarShape(family);
        rexFamilyTypeRebarShape.Parameters.Stirrup = false;
        contentCompositeLevel.family = rexFamilyTypeRebarShape;
        compositeLevelList.Add(contentCompositeLevel);
      }
      if (sp.stirrup)
      {
        ContentCompositeLevel contentCompositeLevel = new ContentCompositeLevel();
        contentCompositeLevel.name = cl.name;
        REXFamilyType_RebarShape rexFamilyTypeRebarShape = new REXFamilyType_RebarShape(family);
        rexFamilyTypeRebarShape.Parameters.Stirrup = true;
        contentCompositeLevel.family = rexFamilyTypeRebarShape;
        compositeLevelList.Add(contentCompositeLevel);
      }
    }
    return compositeLevelList;
  }

  private List<ContentCompositeLevel> GenerateHookCombinations(
    ShapeParameters sp,
    ContentCompositeLevel cl)
  {
    List<ContentCompositeLevel> l = new List<ContentCompositeLevel>();
    List<EHookAngles> list = new List<EHookAngles>();
    if (sp.angle0)
      list.Add(EHookAngles.H0);
    if (sp.angle90)
      list.Add(EHookAngles.H90);
    if (sp.angle135)
      list.Add(EHookAngles.H135);
    if (sp.angle180)
      list.Add(EHookAngles.H180);
    // angleList is a separate copy so angles can be removed from it while the original list is
    // enumerated. Removing each base after use stops later bases from pairing with it again.
    List<EHookAngles> angleList = new List<EHookAngles>(list);
    // With angle0 and angle90 checked, base H0 with [H0, H90] gives (H0,H0), (H0,H90) and
    // (H90,H0). H0 is then removed, and base H90 with [H90] gives (H90,H90). So n checked angles
    // give n × n start/end pairs, and none checked gives an empty list.
    foreach (EHookAngles angleBase in list)
    {
      // Calls the three-argument overload below, not itself recursively.
      List<ContentCompositeLevel> compositeLevelList = this.GenerateHookCombinations(angleBase, angleList, cl);
      l.AddRange(compositeLevelList);
      angleList.Remove(angleBase);
    }
    return l;
  }

  /// <summary>
  /// Always emits the pair with both ends at angleBase. Then, for each other angle in angleList, it
  /// emits both orders of that angle with angleBase. Entries equal to angleBase are skipped so the
  /// same-angle pair is not duplicated.
  /// </summary>
  public List<ContentCompositeLevel> GenerateHookCombinations(
    EHookAngles angleBase,
    List<EHookAngles> angleList,
    ContentCompositeLevel cl)
  {
    REXFamilyType_RebarShape family = cl.family as REXFamilyType_RebarShape;
    List<ContentCompositeLevel> compositeLevelList = new List<ContentCompositeLevel>();
    ContentCompositeLevel sameAngleLevel = new ContentCompositeLevel();
    sameAngleLevel.name = cl.name;
    REXFamilyType_RebarShape sameAngleShape = new REXFamilyType_RebarShape(family);
    sameAngleShape.Parameters.HookStart = angleBase;
    sameAngleShape.Parameters.HookEnd = angleBase;
    sameAngleLevel.family = sameAngleShape;
    compositeLevelList.Add(sameAngleLevel);
    foreach (EHookAngles angle in angleList)
    {
      if (angle != angleBase)
      {
        ContentCompositeLevel baseFirstLevel = new ContentCompositeLevel();
        baseFirstLevel.name = cl.name;
        REXFamilyType_RebarShape baseFirstShape = new REXFamilyType_RebarShape(family);
        baseFirstShape.Parameters.HookStart = angleBase;
        baseFirstShape.Parameters.HookEnd = angle;
        baseFirstLevel.family = baseFirstShape;
        compositeLevelList.Add(baseFirstLevel);
        ContentCompositeLevel baseLastLevel = new ContentCompositeLevel();
        baseLastLevel.name = cl.name;
        REXFamilyType_RebarShape baseLastShape = new REXFamilyType_RebarShape(family);
        baseLastShape.Parameters.HookStart = angle;
        baseLastShape.Parameters.HookEnd = angleBase;
        baseLastLevel.family = baseLastShape;
        compositeLevelList.Add(baseLastLevel);
      }
    }
    return compositeLevelList;
  }

  /// <summary>
  /// Each checked side gives a variant with both ends oriented that way. With both sides checked,
  /// two mixed variants follow, so left and right together give four: LeftTop/LeftTop,
  /// RightTop/RightTop, LeftTop/RightTop and RightTop/LeftTop. With neither side checked the list
  /// is empty, so that hook variant produces no output.
  /// </summary>
  private List<ContentCompositeLevel> GenerateHookOrientationCombinations(
    ShapeParameters sp,
    ContentCompositeLevel cl)
  {
    REXFamilyType_RebarShape family = cl.family as REXFamilyType_RebarShape;
    List<ContentCompositeLevel> compositeLevelList = new List<ContentCompositeLevel>();
    if (sp.left)
    {
      ContentCompositeLevel contentCompositeLevel = new ContentCompositeLevel();
      contentCompositeLevel.name = cl.name;
      REXFamilyType_RebarShape rexFamilyTypeRebarShape = new REXFamilyType_RebarShape(family);
      rexFamilyTypeRebarShape.Parameters.HookOrientStart = EHookOrient.LeftTop;
      rexFamilyTypeRebarShape.Parameters.HookOrientEnd = EHookOrient.LeftTop;
      contentCompositeLevel.family = rexFamilyTypeRebarShape;
      compositeLevelList.Add(contentCompositeLevel);
    }
    if (sp.right)
    {
      ContentCompositeLevel contentCompositeLevel = new ContentCompositeLevel();
      contentCompositeLevel.name = cl.name;
      REXFamilyType_RebarShape rexFamilyTypeRebarShape = new REXFamilyType_RebarShape(family);
      rexFamilyTypeRebarShape.Parameters.HookOrientStart = EHookOrient.RightTop;
      rexFamilyTypeRebarShape.Parameters.HookOrientEnd = EHookOrient.RightTop;
      contentCompositeLevel.family = rexFamilyTypeRebarShape;
      compositeLevelList.Add(contentCompositeLevel);
    }
    if (sp.right && sp.left)
    {
      ContentCompositeLevel leftRightLevel = new ContentCompositeLevel();
      leftRightLevel.name = cl.name;
      REXFamilyType_RebarShape leftRightShape = new REXFamilyType_RebarShape(family);
      leftRightShape.Parameters.HookOrientStart = EHookOrient.LeftTop;
      leftRightShape.Parameters.HookOrientEnd = EHookOrient.RightTop;
      leftRightLevel.family = leftRightShape;
      compositeLevelList.Add(leftRightLevel);
      ContentCompositeLevel rightLeftLevel = new ContentCompositeLevel();
      rightLeftLevel.name = cl.name;
      REXFamilyType_RebarShape rightLeftShape = new REXFamilyType_RebarShape(family);
      rightLeftShape.Parameters.HookOrientStart = EHookOrient.RightTop;
      rightLeftShape.Parameters.HookOrientEnd = EHookOrient.LeftTop;
      rightLeftLevel.family = rightLeftShape;
      compositeLevelList.Add(rightLeftLevel);
    }
    return compositeLevelList;
  }

  public ECategoryType Category => ECategoryType.Shape;

  public void Initialize()
  {
    // Connects the tree, the shape-parameter panel and the drawing control with the database
    // manager through ObjectMediator before each child is initialized with the extension and the
    // Shape category.
    ObjectMediator.SetSubjectAndObservers(this.treeView1, this.controlShapeParameters1, this.rexDrawingControl2D1, null, this.treeView1, this.ThisMainExtension.Manager.DBManager, this.controlShapeParameters1);
    this.treeView1.Initialize(this.ThisExtension, this.Category);
    this.controlShapeParameters1.Initialize(this.ThisExtension, this.Category);
    this.rexDrawingControl2D1.Initialize(this.ThisExtension, this.Category);
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (Control_Shape));
    this.process1 = new Process();
    this.groupBox2 = new GroupBox();
    this.controlShapeParameters1 = new ControlShapeParameters();
    this.treeView1 = new ContentTreeView();
    this.rexDrawingControl2D1 = new ContentDrawingControl();
    this.groupBox2.SuspendLayout();
    this.SuspendLayout();
    this.process1.StartInfo.Domain = "";
    this.process1.StartInfo.LoadUserProfile = false;
    this.process1.StartInfo.Password = null;
    this.process1.StartInfo.StandardErrorEncoding = null;
    this.process1.StartInfo.StandardOutputEncoding = null;
    this.process1.StartInfo.UserName = "";
    this.process1.SynchronizingObject = this;
    this.groupBox2.Controls.Add(this.controlShapeParameters1);
    this.groupBox2.Controls.Add(this.treeView1);
    this.groupBox2.Controls.Add(this.rexDrawingControl2D1);
    componentResourceManager.ApplyResources(this.groupBox2, "groupBox2");
    this.groupBox2.Name = "groupBox2";
    this.groupBox2.TabStop = false;
    componentResourceManager.ApplyResources(this.controlShapeParameters1, "controlShapeParameters1");
    this.controlShapeParameters1.Name = "controlShapeParameters1";
    this.treeView1.CheckBoxes = true;
    this.treeView1.HideSelection = false;
    componentResourceManager.ApplyResources(this.treeView1, "treeView1");
    this.treeView1.Name = "treeView1";
    this.treeView1.Nodes.AddRange(new TreeNode[2]
    {
      (TreeNode) componentResourceManager.GetObject("treeView1.Nodes"),
      (TreeNode) componentResourceManager.GetObject("treeView1.Nodes1")
    });
    componentResourceManager.ApplyResources(this.rexDrawingControl2D1, "rexDrawingControl2D1");
    this.rexDrawingControl2D1.Name = "rexDrawingControl2D1";
    componentResourceManager.ApplyResources(this, "$this");
    this.AutoScaleMode = AutoScaleMode.Font;
    this.Controls.Add(this.groupBox2);
    this.Name = nameof (Control_Shape);
    this.groupBox2.ResumeLayout(false);
    this.ResumeLayout(false);
  }
}
