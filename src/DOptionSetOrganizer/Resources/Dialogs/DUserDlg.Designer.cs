using System;
using System.Windows.Forms;

namespace Autodesk.Common.DOptionSetOrganizer.Resources.Dialogs;

partial class DUserDlg
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    public Button buttonSave;
    private Button buttonClose;
    private Label labelTempl;
    private Button buttonNew;
    private GroupBox groupBoxTempl;
    private FindModeListBox listBoxChk;
    private Label label1;
    private FindModeListBox listBoxGrp;
    private Button buttonChk2Grp;
    private ComboBox comboBoxTempl;
    private ReadOnlyComboBox comboBoxAllowEl;

    private Button buttonItmDn;
    private Button buttonItmUp;
    private Button buttonRenGrp;
    private Button buttonDelGrp;
    private Button buttonDel;
    private ReadOnlyComboBox comboAckGrp;
    private ToolTip toolTip1;
    public HelpProvider helpPrvdCheCkDlg;
    public Button buttonHelp;
    private Button buttonNewGrp;
    private ContextMenuStrip contextMenu;
    private ToolStripMenuItem ctxMenuNewKat;
    private ToolStripMenuItem ctxMenuEditKat;
    private ToolStripMenuItem ctxMenuDelete;
    private ToolStripMenuItem ctxMenuUp;
    private ToolStripMenuItem ctxMenuDown;
    private ContextMenuStrip contextMenu1;
    private ToolStripMenuItem ctxMenuAdd;
    private ToolStripMenuItem toolSort;
    private ToolStripMenuItem toolSortAsc;
    private ToolStripMenuItem toolSortDesc;
    private ToolStripMenuItem toolNoSort;
    private ToolStripSeparator toolStripSeparator1;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DUserDlg));
        this.buttonSave = new System.Windows.Forms.Button();
        this.buttonClose = new System.Windows.Forms.Button();
        this.labelTempl = new System.Windows.Forms.Label();
        this.groupBoxTempl = new System.Windows.Forms.GroupBox();
        this.comboAckGrp = new DUserDlg.ReadOnlyComboBox();
        this.comboBoxAllowEl = new DUserDlg.ReadOnlyComboBox();
        this.buttonItmDn = new System.Windows.Forms.Button();
        this.buttonChk2Grp = new System.Windows.Forms.Button();
        this.buttonItmUp = new System.Windows.Forms.Button();
        this.buttonRenGrp = new System.Windows.Forms.Button();
        this.buttonDelGrp = new System.Windows.Forms.Button();
        this.buttonNewGrp = new System.Windows.Forms.Button();
        this.listBoxGrp = new FindModeListBox();
        this.listBoxChk = new FindModeListBox();
        this.label1 = new System.Windows.Forms.Label();
        this.comboBoxTempl = new System.Windows.Forms.ComboBox();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.buttonDel = new System.Windows.Forms.Button();
        this.buttonNew = new System.Windows.Forms.Button();
        this.helpPrvdCheCkDlg = new System.Windows.Forms.HelpProvider();
        this.buttonHelp = new System.Windows.Forms.Button();
        this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.ctxMenuNewKat = new System.Windows.Forms.ToolStripMenuItem();
        this.ctxMenuEditKat = new System.Windows.Forms.ToolStripMenuItem();
        this.ctxMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
        this.ctxMenuUp = new System.Windows.Forms.ToolStripMenuItem();
        this.ctxMenuDown = new System.Windows.Forms.ToolStripMenuItem();
        this.contextMenu1 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.ctxMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.toolSort = new System.Windows.Forms.ToolStripMenuItem();
        this.toolSortAsc = new System.Windows.Forms.ToolStripMenuItem();
        this.toolSortDesc = new System.Windows.Forms.ToolStripMenuItem();
        this.toolNoSort = new System.Windows.Forms.ToolStripMenuItem();
        this.groupBoxTempl.SuspendLayout();
        this.contextMenu.SuspendLayout();
        this.contextMenu1.SuspendLayout();
        this.SuspendLayout();
        // 
        // buttonSave
        // 
        resources.ApplyResources(this.buttonSave, "buttonSave");
        this.buttonSave.Name = "buttonSave";
        this.helpPrvdCheCkDlg.SetShowHelp(this.buttonSave, ((bool)(resources.GetObject("buttonSave.ShowHelp"))));
        this.buttonSave.UseVisualStyleBackColor = true;
        this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
        // 
        // buttonClose
        // 
        resources.ApplyResources(this.buttonClose, "buttonClose");
        this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.buttonClose.Name = "buttonClose";
        this.helpPrvdCheCkDlg.SetShowHelp(this.buttonClose, ((bool)(resources.GetObject("buttonClose.ShowHelp"))));
        this.buttonClose.TabStop = false;
        this.buttonClose.UseVisualStyleBackColor = true;
        this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
        // 
        // labelTempl
        // 
        resources.ApplyResources(this.labelTempl, "labelTempl");
        this.labelTempl.Name = "labelTempl";
        this.helpPrvdCheCkDlg.SetShowHelp(this.labelTempl, ((bool)(resources.GetObject("labelTempl.ShowHelp"))));
        // 
        // groupBoxTempl
        // 
        resources.ApplyResources(this.groupBoxTempl, "groupBoxTempl");
        this.groupBoxTempl.Controls.Add(this.comboAckGrp);
        this.groupBoxTempl.Controls.Add(this.comboBoxAllowEl);
        this.groupBoxTempl.Controls.Add(this.buttonItmDn);
        this.groupBoxTempl.Controls.Add(this.buttonChk2Grp);
        this.groupBoxTempl.Controls.Add(this.buttonItmUp);
        this.groupBoxTempl.Controls.Add(this.buttonRenGrp);
        this.groupBoxTempl.Controls.Add(this.buttonDelGrp);
        this.groupBoxTempl.Controls.Add(this.buttonNewGrp);
        this.groupBoxTempl.Controls.Add(this.listBoxGrp);
        this.groupBoxTempl.Controls.Add(this.listBoxChk);
        this.groupBoxTempl.Controls.Add(this.label1);
        this.groupBoxTempl.Name = "groupBoxTempl";
        this.helpPrvdCheCkDlg.SetShowHelp(this.groupBoxTempl, ((bool)(resources.GetObject("groupBoxTempl.ShowHelp"))));
        this.groupBoxTempl.TabStop = false;
        // 
        // comboAckGrp
        // 
        this.comboAckGrp.FormattingEnabled = true;
        resources.ApplyResources(this.comboAckGrp, "comboAckGrp");
        this.comboAckGrp.Name = "comboAckGrp";
        this.helpPrvdCheCkDlg.SetShowHelp(this.comboAckGrp, ((bool)(resources.GetObject("comboAckGrp.ShowHelp"))));
        this.comboAckGrp.TabStop = false;
        this.comboAckGrp.SelectedIndexChanged += new System.EventHandler(this.comboAckGrp_SelectedIndexChanged);
        this.comboAckGrp.TextChanged += new System.EventHandler(this.comboAckGrp_TextChanged);
        // 
        // comboBoxAllowEl
        // 
        resources.ApplyResources(this.comboBoxAllowEl, "comboBoxAllowEl");
        this.comboBoxAllowEl.FormattingEnabled = true;
        this.comboBoxAllowEl.Items.AddRange(new object[] {
            resources.GetString("comboBoxAllowEl.Items"),
            resources.GetString("comboBoxAllowEl.Items1"),
            resources.GetString("comboBoxAllowEl.Items2")});
        this.comboBoxAllowEl.Name = "comboBoxAllowEl";
        this.helpPrvdCheCkDlg.SetShowHelp(this.comboBoxAllowEl, ((bool)(resources.GetObject("comboBoxAllowEl.ShowHelp"))));
        this.comboBoxAllowEl.TabStop = false;
        this.comboBoxAllowEl.SelectedIndexChanged += new System.EventHandler(this.comboBoxAllowEl_SelectedIndexChanged);
        this.comboBoxAllowEl.TextChanged += new System.EventHandler(this.comboBoxAllowEl_TextChanged);
        // 
        // buttonItmDn
        // 
        resources.ApplyResources(this.buttonItmDn, "buttonItmDn");
        this.buttonItmDn.BackColor = System.Drawing.SystemColors.Control;
        this.buttonItmDn.FlatAppearance.BorderSize = 0;
        this.buttonItmDn.Name = "buttonItmDn";
        this.helpPrvdCheCkDlg.SetShowHelp(this.buttonItmDn, ((bool)(resources.GetObject("buttonItmDn.ShowHelp"))));
        this.buttonItmDn.TabStop = false;
        this.toolTip1.SetToolTip(this.buttonItmDn, resources.GetString("buttonItmDn.ToolTip"));
        this.buttonItmDn.UseVisualStyleBackColor = false;
        this.buttonItmDn.Click += new System.EventHandler(this.buttonItmDn_Click);
        // 
        // buttonChk2Grp
        // 
        resources.ApplyResources(this.buttonChk2Grp, "buttonChk2Grp");
        this.buttonChk2Grp.Name = "buttonChk2Grp";
        this.helpPrvdCheCkDlg.SetShowHelp(this.buttonChk2Grp, ((bool)(resources.GetObject("buttonChk2Grp.ShowHelp"))));
        this.buttonChk2Grp.TabStop = false;
        this.toolTip1.SetToolTip(this.buttonChk2Grp, resources.GetString("buttonChk2Grp.ToolTip"));
        this.buttonChk2Grp.UseVisualStyleBackColor = true;
        this.buttonChk2Grp.Click += new System.EventHandler(this.buttonChk2Grp_Click);
        // 
        // buttonItmUp
        // 
        resources.ApplyResources(this.buttonItmUp, "buttonItmUp");
        this.buttonItmUp.BackColor = System.Drawing.SystemColors.Control;
        this.buttonItmUp.FlatAppearance.BorderSize = 0;
        this.buttonItmUp.Name = "buttonItmUp";
        this.helpPrvdCheCkDlg.SetShowHelp(this.buttonItmUp, ((bool)(resources.GetObject("buttonItmUp.ShowHelp"))));
        this.buttonItmUp.TabStop = false;
        this.toolTip1.SetToolTip(this.buttonItmUp, resources.GetString("buttonItmUp.ToolTip"));
        this.buttonItmUp.UseVisualStyleBackColor = false;
        this.buttonItmUp.Click += new System.EventHandler(this.buttonItmUp_Click);
        // 
        // buttonRenGrp
        // 
        resources.ApplyResources(this.buttonRenGrp, "buttonRenGrp");
        this.buttonRenGrp.BackColor = System.Drawing.SystemColors.Control;
        this.buttonRenGrp.FlatAppearance.BorderSize = 0;
        this.buttonRenGrp.Name = "buttonRenGrp";
        this.helpPrvdCheCkDlg.SetShowHelp(this.buttonRenGrp, ((bool)(resources.GetObject("buttonRenGrp.ShowHelp"))));
        this.buttonRenGrp.TabStop = false;
        this.toolTip1.SetToolTip(this.buttonRenGrp, resources.GetString("buttonRenGrp.ToolTip"));
        this.buttonRenGrp.UseVisualStyleBackColor = false;
        this.buttonRenGrp.Click += new System.EventHandler(this.buttonRenGrp_Click);
        // 
        // buttonDelGrp
        // 
        resources.ApplyResources(this.buttonDelGrp, "buttonDelGrp");
        this.buttonDelGrp.BackColor = System.Drawing.SystemColors.Control;
        this.buttonDelGrp.FlatAppearance.BorderSize = 0;
        this.buttonDelGrp.Name = "buttonDelGrp";
        this.helpPrvdCheCkDlg.SetShowHelp(this.buttonDelGrp, ((bool)(resources.GetObject("buttonDelGrp.ShowHelp"))));
        this.buttonDelGrp.TabStop = false;
        this.toolTip1.SetToolTip(this.buttonDelGrp, resources.GetString("buttonDelGrp.ToolTip"));
        this.buttonDelGrp.UseVisualStyleBackColor = false;
        this.buttonDelGrp.Click += new System.EventHandler(this.buttonDelGrp_Click);
        // 
        // buttonNewGrp
        // 
        resources.ApplyResources(this.buttonNewGrp, "buttonNewGrp");
        this.buttonNewGrp.BackColor = System.Drawing.SystemColors.Control;
        this.buttonNewGrp.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
        this.buttonNewGrp.FlatAppearance.BorderSize = 0;
        this.buttonNewGrp.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
        this.buttonNewGrp.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
        this.buttonNewGrp.ForeColor = System.Drawing.Color.Black;
        this.buttonNewGrp.Name = "buttonNewGrp";
        this.helpPrvdCheCkDlg.SetShowHelp(this.buttonNewGrp, ((bool)(resources.GetObject("buttonNewGrp.ShowHelp"))));
        this.buttonNewGrp.TabStop = false;
        this.toolTip1.SetToolTip(this.buttonNewGrp, resources.GetString("buttonNewGrp.ToolTip"));
        this.buttonNewGrp.UseVisualStyleBackColor = false;
        this.buttonNewGrp.Click += new System.EventHandler(this.buttonNewGrp_Click);
        // 
        // listBoxGrp
        // 
        resources.ApplyResources(this.listBoxGrp, "listBoxGrp");
        this.listBoxGrp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.listBoxGrp.FormattingEnabled = true;
        this.listBoxGrp.Name = "listBoxGrp";
        this.listBoxGrp.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
        this.helpPrvdCheCkDlg.SetShowHelp(this.listBoxGrp, ((bool)(resources.GetObject("listBoxGrp.ShowHelp"))));
        this.toolTip1.SetToolTip(this.listBoxGrp, resources.GetString("listBoxGrp.ToolTip"));
        this.listBoxGrp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxGrp_DrawItem);
        this.listBoxGrp.SelectedIndexChanged += new System.EventHandler(this.listBoxGrp_SelectedIndexChanged);
        this.listBoxGrp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBoxGrp_MouseUp);
        this.listBoxGrp.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBoxGrp_MouseMove);
        this.listBoxGrp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxGrp_KeyDown);
        // 
        // listBoxChk
        // 
        resources.ApplyResources(this.listBoxChk, "listBoxChk");
        this.listBoxChk.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.listBoxChk.FormattingEnabled = true;
        this.listBoxChk.Name = "listBoxChk";
        this.listBoxChk.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
        this.helpPrvdCheCkDlg.SetShowHelp(this.listBoxChk, ((bool)(resources.GetObject("listBoxChk.ShowHelp"))));
        this.toolTip1.SetToolTip(this.listBoxChk, resources.GetString("listBoxChk.ToolTip"));
        this.listBoxChk.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxChk_DrawItem);
        this.listBoxChk.SelectedIndexChanged += new System.EventHandler(this.listBoxChk_SelectedIndexChanged);
        this.listBoxChk.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBoxChk_MouseUp);
        this.listBoxChk.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBoxChk_MouseMove);
        this.listBoxChk.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxChk_KeyDown);
        // 
        // label1
        // 
        resources.ApplyResources(this.label1, "label1");
        this.label1.Name = "label1";
        this.helpPrvdCheCkDlg.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
        // 
        // comboBoxTempl
        // 
        resources.ApplyResources(this.comboBoxTempl, "comboBoxTempl");
        this.comboBoxTempl.FormattingEnabled = true;
        this.comboBoxTempl.Name = "comboBoxTempl";
        this.helpPrvdCheCkDlg.SetShowHelp(this.comboBoxTempl, ((bool)(resources.GetObject("comboBoxTempl.ShowHelp"))));
        this.comboBoxTempl.TabStop = false;
        this.comboBoxTempl.SelectedIndexChanged += new System.EventHandler(this.comboBoxTempl_SelectedIndexChanged);
        this.comboBoxTempl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxTempl_KeyPress);
        this.comboBoxTempl.LostFocus += new System.EventHandler(this.comboBoxTempl_LostFocus);
        // 
        // toolTip1
        // 
        resources.ApplyResources(this.toolTip1, "toolTip1");
        this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
        // 
        // buttonDel
        // 
        resources.ApplyResources(this.buttonDel, "buttonDel");
        this.buttonDel.BackColor = System.Drawing.SystemColors.Control;
        this.buttonDel.FlatAppearance.BorderSize = 0;
        this.buttonDel.Name = "buttonDel";
        this.helpPrvdCheCkDlg.SetShowHelp(this.buttonDel, ((bool)(resources.GetObject("buttonDel.ShowHelp"))));
        this.buttonDel.TabStop = false;
        this.toolTip1.SetToolTip(this.buttonDel, resources.GetString("buttonDel.ToolTip"));
        this.buttonDel.UseVisualStyleBackColor = false;
        this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
        // 
        // buttonNew
        // 
        resources.ApplyResources(this.buttonNew, "buttonNew");
        this.buttonNew.BackColor = System.Drawing.SystemColors.Control;
        this.buttonNew.FlatAppearance.BorderSize = 0;
        this.buttonNew.Name = "buttonNew";
        this.helpPrvdCheCkDlg.SetShowHelp(this.buttonNew, ((bool)(resources.GetObject("buttonNew.ShowHelp"))));
        this.buttonNew.TabStop = false;
        this.toolTip1.SetToolTip(this.buttonNew, resources.GetString("buttonNew.ToolTip"));
        this.buttonNew.UseVisualStyleBackColor = false;
        this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
        // 
        // buttonHelp
        // 
        resources.ApplyResources(this.buttonHelp, "buttonHelp");
        this.buttonHelp.Name = "buttonHelp";
        this.helpPrvdCheCkDlg.SetShowHelp(this.buttonHelp, ((bool)(resources.GetObject("buttonHelp.ShowHelp"))));
        this.buttonHelp.UseVisualStyleBackColor = true;
        this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
        // 
        // contextMenu
        // 
        this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxMenuNewKat,
            this.ctxMenuEditKat,
            this.ctxMenuDelete,
            this.ctxMenuUp,
            this.ctxMenuDown});
        this.contextMenu.Name = "contextMenu";
        this.helpPrvdCheCkDlg.SetShowHelp(this.contextMenu, ((bool)(resources.GetObject("contextMenu.ShowHelp"))));
        resources.ApplyResources(this.contextMenu, "contextMenu");
        this.contextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenu_ItemClicked);
        // 
        // ctxMenuNewKat
        // 
        this.ctxMenuNewKat.Name = "ctxMenuNewKat";
        resources.ApplyResources(this.ctxMenuNewKat, "ctxMenuNewKat");
        // 
        // ctxMenuEditKat
        // 
        this.ctxMenuEditKat.Name = "ctxMenuEditKat";
        resources.ApplyResources(this.ctxMenuEditKat, "ctxMenuEditKat");
        // 
        // ctxMenuDelete
        // 
        this.ctxMenuDelete.Name = "ctxMenuDelete";
        resources.ApplyResources(this.ctxMenuDelete, "ctxMenuDelete");
        // 
        // ctxMenuUp
        // 
        this.ctxMenuUp.Name = "ctxMenuUp";
        resources.ApplyResources(this.ctxMenuUp, "ctxMenuUp");
        // 
        // ctxMenuDown
        // 
        this.ctxMenuDown.Name = "ctxMenuDown";
        resources.ApplyResources(this.ctxMenuDown, "ctxMenuDown");
        // 
        // contextMenu1
        // 
        this.contextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxMenuAdd,
            this.toolStripSeparator1,
            this.toolSort});
        this.contextMenu1.Name = "contextMenu1";
        this.helpPrvdCheCkDlg.SetShowHelp(this.contextMenu1, ((bool)(resources.GetObject("contextMenu1.ShowHelp"))));
        resources.ApplyResources(this.contextMenu1, "contextMenu1");
        this.contextMenu1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenu1_ItemClicked);
        // 
        // ctxMenuAdd
        // 
        this.ctxMenuAdd.Name = "ctxMenuAdd";
        resources.ApplyResources(this.ctxMenuAdd, "ctxMenuAdd");
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
        // 
        // toolSort
        // 
        this.toolSort.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSortAsc,
            this.toolSortDesc,
            this.toolNoSort});
        this.toolSort.Name = "toolSort";
        resources.ApplyResources(this.toolSort, "toolSort");
        this.toolSort.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolSort_DropDownItemClicked);
        // 
        // toolSortAsc
        // 
        this.toolSortAsc.Name = "toolSortAsc";
        resources.ApplyResources(this.toolSortAsc, "toolSortAsc");
        // 
        // toolSortDesc
        // 
        this.toolSortDesc.Name = "toolSortDesc";
        resources.ApplyResources(this.toolSortDesc, "toolSortDesc");
        // 
        // toolNoSort
        // 
        this.toolNoSort.Checked = true;
        this.toolNoSort.CheckState = System.Windows.Forms.CheckState.Checked;
        this.toolNoSort.Name = "toolNoSort";
        resources.ApplyResources(this.toolNoSort, "toolNoSort");
        // 
        // DUserDlg
        // 
        this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.Controls.Add(this.buttonHelp);
        this.Controls.Add(this.buttonDel);
        this.Controls.Add(this.comboBoxTempl);
        this.Controls.Add(this.groupBoxTempl);
        this.Controls.Add(this.buttonNew);
        this.Controls.Add(this.labelTempl);
        this.Controls.Add(this.buttonClose);
        this.Controls.Add(this.buttonSave);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.HelpButton = true;
        this.helpPrvdCheCkDlg.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
        this.MaximizeBox = false;
        this.Name = "DUserDlg";
        this.helpPrvdCheCkDlg.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.TopMost = true;
        this.Load += new System.EventHandler(this.UserDlg_Load);
        this.groupBoxTempl.ResumeLayout(false);
        this.groupBoxTempl.PerformLayout();
        this.contextMenu.ResumeLayout(false);
        this.contextMenu1.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion

}
