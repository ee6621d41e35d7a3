/*
 * Hosts a checkable tree of rebar content beside a property grid and turns the tree's selection
 * into a list for the content generator. Initialize must run after construction. It connects the
 * tree, the grid and the database manager through ObjectMediator, then loads both controls for the
 * Rebar category. GetSelectedFamilies then rebuilds each selected level under a combined name.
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

internal class Control_Rebars : REXExtensionControl, IElementControl
{
  private IContainer components;
  private Process process1;
  private GroupBox groupBox2;
  private ContentTreeView treeView1;
  private ContentPropertyGrid rexPropertyGrid1;

  public Control_Rebars(REXExtension Ext)
    : base(Ext)
  {
    this.InitializeComponent();
  }

  internal new Extension ThisMainExtension => (Extension) this.ThisExtension;

  public void Initialize()
  {
    ObjectMediator.SetSubjectAndObservers(this.treeView1, this.rexPropertyGrid1, null, null, this.treeView1, this.ThisMainExtension.Manager.DBManager, this.rexPropertyGrid1);
    this.treeView1.Initialize(this.ThisExtension, this.Category);
    this.rexPropertyGrid1.Initialize(this.ThisExtension, this.Category);
  }

  public List<ContentCompositeLevel> GetSelectedFamilies()
  {
    List<ContentCompositeLevel> treeFamilies = this.treeView1.GetSelectedFamilies();
    List<ContentCompositeLevel> selectedFamilies = new List<ContentCompositeLevel>();
    foreach (ContentCompositeLevel treeLevel in treeFamilies)
    {
      ContentCompositeLevel namedLevel = new ContentCompositeLevel();
      // Each selected level must have a parent. The new name joins the parent's name and the
      // level's name with a space, so parent "A" and level "B" give "A B".
      namedLevel.name = treeLevel.parent.name + " " + treeLevel.name;
      namedLevel.family = treeLevel.family;
      selectedFamilies.Add(namedLevel);
    }
    return selectedFamilies;
  }

  public ECategoryType Category => ECategoryType.Rebar;

  /// <summary>
  /// Returns the tree's own selected level unchanged, unlike GetSelectedFamilies, which builds new
  /// renamed levels.
  /// </summary>
  public ContentCompositeLevel GetSelectedFamily() => this.treeView1.GetSelectedFamily();

  public void UpdateTreeView()
  {
    this.treeView1.EnsureSelectedNodeVisible();
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (Control_Rebars));
    this.process1 = new Process();
    this.groupBox2 = new GroupBox();
    this.rexPropertyGrid1 = new ContentPropertyGrid();
    this.treeView1 = new ContentTreeView();
    this.groupBox2.SuspendLayout();
    this.SuspendLayout();
    this.process1.StartInfo.Domain = "";
    this.process1.StartInfo.LoadUserProfile = false;
    this.process1.StartInfo.Password = null;
    this.process1.StartInfo.StandardErrorEncoding = null;
    this.process1.StartInfo.StandardOutputEncoding = null;
    this.process1.StartInfo.UserName = "";
    this.process1.SynchronizingObject = this;
    this.groupBox2.Controls.Add(this.rexPropertyGrid1);
    this.groupBox2.Controls.Add(this.treeView1);
    componentResourceManager.ApplyResources(this.groupBox2, "groupBox2");
    this.groupBox2.Name = "groupBox2";
    this.groupBox2.TabStop = false;
    componentResourceManager.ApplyResources(this.rexPropertyGrid1, "rexPropertyGrid1");
    this.rexPropertyGrid1.Name = "rexPropertyGrid1";
    this.treeView1.CheckBoxes = true;
    this.treeView1.HideSelection = false;
    componentResourceManager.ApplyResources(this.treeView1, "treeView1");
    this.treeView1.Name = "treeView1";
    this.treeView1.Nodes.AddRange(new TreeNode[1]
    {
      (TreeNode) componentResourceManager.GetObject("treeView1.Nodes")
    });
    componentResourceManager.ApplyResources(this, "$this");
    this.AutoScaleMode = AutoScaleMode.Font;
    this.Controls.Add(this.groupBox2);
    this.Name = nameof (Control_Rebars);
    this.groupBox2.ResumeLayout(false);
    this.ResumeLayout(false);
  }
}
