/*
 * Lets the user browse parametric section series in a tree, add example sections or remove them,
 * and choose whether selections are generated as beams, columns or both. Initialize links the
 * tree, property grid and drawing control through ObjectMediator, fills the tree from the
 * parametric section manager, and registers this control as an observer of the tree. sendMessage
 * then records the current tree entry, which the add and remove buttons act on. It enables the
 * start/end view choice only for tapered sections at the GeneralFunctions.levType level. The beam
 * and column fields keep at least one check box ticked, and GetSelectedFamilies expands each
 * selection into a beam copy, a column copy or both.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.ContentGenerator.Families;
using REX.Common;
using REX.ContentGenerator.Dialog;
using REX.DRevitContentGenerator.Main;


namespace REX.DRevitContentGenerator.Resources.Dialogs
{
    /// <summary>
    /// Tab control for the ParametricSectionSerie category; as an Observer it receives tree
    /// selection messages through sendMessage.
    /// </summary>
    class Control_ParamSection : REXExtensionControl, IElementControl, Observer
    {

        private IContainer components;

        bool column;
        bool beam;
        
        /// <summary>
        /// Entry last reported by the tree. It is null until a message with a ContentCompositeLevel
        /// arrives, and is reset to null after a removal that leaves nothing selected.
        /// </summary>
        REX.DRevitContentGenerator.Main.ContentCompositeLevel CurrentCompositeLevel;
        #region Controls
        private System.Windows.Forms.GroupBox groupBox2;
        #endregion
        #region Components
        private ContentTreeView treeView1;
        private ContentDrawingControl rexDrawingControl2D1;
        private System.Windows.Forms.Button button_remove;
        private System.Windows.Forms.Button button_add;
        private GroupBox groupBox1;
        private CheckBox check_column;
        private CheckBox check_beam;
        private ContentPropertyGrid contentPropertyGrid1;
        private GroupBox group_View;
        private RadioButton radio_end;
        private RadioButton radio_start;

        #endregion
        #region Constructors

        public Control_ParamSection(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
            // Because the handlers are attached first, checking radio_start below raises
            // CheckedChanged when its state changes, which sets AdditionalDrawInfo to true and
            // redraws.
            radio_end.CheckedChanged += new EventHandler(radio_CheckedChanged);
            radio_start.CheckedChanged += new EventHandler(radio_CheckedChanged);
            radio_start.Checked = true;
            // Stays disabled until sendMessage reports a tapered section at the
            // GeneralFunctions.levType level.
            group_View.Enabled = false;
            column = true;
            beam = true;
            FillCheckBoxes();
            check_column.CheckedChanged += new EventHandler(check_CheckedChanged);
            check_beam.CheckedChanged += new EventHandler(check_CheckedChanged);
        }

        private void check_CheckedChanged(object sender, EventArgs e)
        {
            GetDataFromCheckBoxes();
        }

        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            // True when the start view is chosen and false for the end view; the drawing is
            // refreshed so the change shows at once.
            rexDrawingControl2D1.AdditionalDrawInfo = radio_start.Checked;
            rexDrawingControl2D1.RefreshDrawing();
        }
        #endregion
        #region Properties
        internal Extension ThisMainExtension
        {
            get { return (Extension)ThisExtension; }
        }
        public void UpdateTreeView()
        {
            treeView1.EnsureSelectedNodeVisible();
        }
        public REX.DRevitContentGenerator.Main.ContentCompositeLevel GetSelectedFamily()
        {
            return treeView1.GetSelectedFamily();
        }
        
        /// <summary>
        /// There is no dialog-mode check here, so every selected family is expanded. Example: two
        /// selected series with only column ticked give two column entries; with both ticked they
        /// give four, beam then column for each.
        /// </summary>
        public List<ContentCompositeLevel> GetSelectedFamilies()
        {
            List<ContentCompositeLevel> treeFamilies = treeView1.GetSelectedFamilies();
            List<ContentCompositeLevel> outList = new List<ContentCompositeLevel>();
            foreach (ContentCompositeLevel c in treeFamilies)
            {
                REXFamilyType_ParamSection r = c.family as REXFamilyType_ParamSection;
                if (check_beam.Checked)
                {
                    ContentCompositeLevel ccl = new ContentCompositeLevel();
                    ccl.name = c.name;
                    REXFamilyType_ParamSection family = new REXFamilyType_ParamSection(r);
                    family.ElementType = EElementType.Beam;
                    ccl.family = family;
                    outList.Add(ccl);

                }
                // Not else-if, so with both boxes ticked each family gives one entry of each type.
                if (check_column.Checked)
                {
                    ContentCompositeLevel ccl = new ContentCompositeLevel();
                    ccl.name = c.name;
                    REXFamilyType_ParamSection family = new REXFamilyType_ParamSection(r);
                    family.ElementType = EElementType.Column;
                    ccl.family = family;
                    outList.Add(ccl);
                }
            }
            return outList;

        }

        public REX.ContentGenerator.Families.ECategoryType Category
        {
            get { return ECategoryType.ParametricSectionSerie; }
        }
        #endregion
        #region IElementControl Members
        public void Initialize()
        {
            // The database manager slot is null, and the tree is filled from the parametric
            // section manager below rather than through its own Initialize.
            ObjectMediator.SetSubjectAndObservers(treeView1, contentPropertyGrid1, rexDrawingControl2D1, null,
                treeView1, null, contentPropertyGrid1);
            contentPropertyGrid1.Initialize(ThisExtension, Category);
            rexDrawingControl2D1.Initialize(ThisExtension, Category);
            ThisMainExtension.Manager.DBManager.GetParamSectionManager().FillTree(treeView1);
            // Registers this control so tree selections reach sendMessage and update
            // CurrentCompositeLevel.
            treeView1.registerInterest(this);
        }


        #endregion
        #region Private Methods
        private void button_add_Click(object sender, EventArgs e)
        {
            // Uses the entry last reported by the tree; CurrentCompositeLevel is null if no
            // selection message has arrived yet.
            ThisMainExtension.Manager.DBManager.GetParamSectionManager().GenerateExampleSection(CurrentCompositeLevel);

        }
         private void button_remove_Click(object sender, EventArgs e)
        {
            ThisMainExtension.Manager.DBManager.GetParamSectionManager().RemoveSection(CurrentCompositeLevel);
            // If the tree has no selected node after removal, CurrentCompositeLevel is cleared so
            // the next add or remove does not receive the removed entry.
            if (treeView1.SelectedNode == null)
            {
                CurrentCompositeLevel = null;
            }

        }

         private void EnableButtons(bool enable)
         {
             button_add.Enabled = enable;
             button_remove.Enabled = enable;

         }
        private void FillCheckBoxes()
        {
            check_beam.Checked = beam;
            check_column.Checked = column;
        }

        /// <summary>
        /// If both boxes end up unticked, the stored flags are written back, re-ticking the box
        /// that was last on; that write raises CheckedChanged again and stores the same values.
        /// </summary>
        private void GetDataFromCheckBoxes()
        {
            if (check_column.Checked || check_beam.Checked)
            {
                beam = check_beam.Checked;
                column = check_column.Checked;

            }
            else
            {
                FillCheckBoxes();
            }
        }
        #endregion
        #region Observer
        public void sendMessage(object message, Subject subject)
        {
            // A message that is not a ContentCompositeLevel, including null, disables the view
            // group and leaves CurrentCompositeLevel unchanged.
            ContentCompositeLevel ccl = message as ContentCompositeLevel;
            if (ccl != null){
                REXFamilyType_ParamSection family = ccl.family as REXFamilyType_ParamSection;
                CurrentCompositeLevel = ccl;
                if(family != null)
                {
                    // The view group is enabled only for a tapered section whose entry level
                    // equals GeneralFunctions.levType; other levels disable it.
                    if(family.Parameters.Tapered)
                    {
                        group_View.Enabled = ccl.level == GeneralFunctions.levType;

                    }
                    else
                    {
                        group_View.Enabled = false;
                    }
                }
                else
                {
                     // The entry is still recorded as current even when its family is not a
                     // parametric section.
                     group_View.Enabled = false;
                }

            }
            else
            {
                group_View.Enabled = false;
            }
        }


        #endregion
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Control_ParamSection));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.group_View = new System.Windows.Forms.GroupBox();
            this.radio_end = new System.Windows.Forms.RadioButton();
            this.radio_start = new System.Windows.Forms.RadioButton();
            this.contentPropertyGrid1 = new ContentPropertyGrid();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.check_column = new System.Windows.Forms.CheckBox();
            this.check_beam = new System.Windows.Forms.CheckBox();
            this.button_remove = new System.Windows.Forms.Button();
            this.button_add = new System.Windows.Forms.Button();
            this.treeView1 = new ContentTreeView();
            this.rexDrawingControl2D1 = new ContentDrawingControl();
            this.groupBox2.SuspendLayout();
            this.group_View.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.group_View);
            this.groupBox2.Controls.Add(this.contentPropertyGrid1);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.button_remove);
            this.groupBox2.Controls.Add(this.button_add);
            this.groupBox2.Controls.Add(this.treeView1);
            this.groupBox2.Controls.Add(this.rexDrawingControl2D1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // group_View
            // 
            this.group_View.Controls.Add(this.radio_end);
            this.group_View.Controls.Add(this.radio_start);
            resources.ApplyResources(this.group_View, "group_View");
            this.group_View.Name = "group_View";
            this.group_View.TabStop = false;
            // 
            // radio_end
            // 
            resources.ApplyResources(this.radio_end, "radio_end");
            this.radio_end.Name = "radio_end";
            this.radio_end.TabStop = true;
            this.radio_end.UseVisualStyleBackColor = true;
            // 
            // radio_start
            // 
            resources.ApplyResources(this.radio_start, "radio_start");
            this.radio_start.Name = "radio_start";
            this.radio_start.TabStop = true;
            this.radio_start.UseVisualStyleBackColor = true;
            // 
            // contentPropertyGrid1
            // 
            resources.ApplyResources(this.contentPropertyGrid1, "contentPropertyGrid1");
            this.contentPropertyGrid1.Name = "contentPropertyGrid1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.check_column);
            this.groupBox1.Controls.Add(this.check_beam);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // check_column
            // 
            resources.ApplyResources(this.check_column, "check_column");
            this.check_column.Name = "check_column";
            this.check_column.UseVisualStyleBackColor = true;
            // 
            // check_beam
            // 
            resources.ApplyResources(this.check_beam, "check_beam");
            this.check_beam.Name = "check_beam";
            this.check_beam.UseVisualStyleBackColor = true;
            // 
            // button_remove
            // 
            resources.ApplyResources(this.button_remove, "button_remove");
            this.button_remove.Name = "button_remove";
            this.button_remove.UseVisualStyleBackColor = true;
            this.button_remove.Click += new System.EventHandler(this.button_remove_Click);
            // 
            // button_add
            // 
            resources.ApplyResources(this.button_add, "button_add");
            this.button_add.Name = "button_add";
            this.button_add.UseVisualStyleBackColor = true;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.HideSelection = false;
            resources.ApplyResources(this.treeView1, "treeView1");
            this.treeView1.Name = "treeView1";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeView1.Nodes"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeView1.Nodes1")))});
            // 
            // rexDrawingControl2D1
            // 
            this.rexDrawingControl2D1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.rexDrawingControl2D1, "rexDrawingControl2D1");
            this.rexDrawingControl2D1.Name = "rexDrawingControl2D1";

            // 
            // Control_ParamSection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Name = "Control_ParamSection";
            this.groupBox2.ResumeLayout(false);
            this.group_View.ResumeLayout(false);
            this.group_View.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }

}
