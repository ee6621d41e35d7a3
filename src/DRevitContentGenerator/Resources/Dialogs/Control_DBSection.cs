/*
 * Lets the user pick structural section families from a tree, see their properties and drawing,
 * and choose whether each pick is generated as a beam, a column or both, and how it is named.
 * Initialize links the tree, property grid, drawing control and database manager through
 * ObjectMediator, and it must run before the tree returns selections. The beam and column fields
 * mirror the two check boxes and keep at least one of them ticked. GetSelectedFamilies expands
 * each selected tree family into copies for each element type. In the database create or update
 * dialog modes it returns one copy per family instead, and Initialize hides the check boxes.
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
    /// Tab control for the StructuralSections category, used through IElementControl.
    /// </summary>
    class Control_DBSection : REXExtensionControl, IElementControl
    {
        private IContainer components;
        /// <summary>
        /// Last check box state that had at least one box ticked; used to undo an attempt to untick
        /// both.
        /// </summary>
        bool column;
        bool beam;
        #region Controls

        #endregion
        #region Components
        private System.Diagnostics.Process process1;
        private System.Windows.Forms.GroupBox groupBox2;
        private CheckBox check_beam;
        private CheckBox check_column;
        private DataGridViewTextBoxColumn DBSize;
        private GroupBox groupBox1;
        private ContentTreeView contentTreeView1;
        private ContentDrawingControl contentDrawingControl1;
        private ContentPropertyGrid rexPropertyGrid1;
        /// <summary>
        /// Index 0 keeps each generated type's TypeName as built; index 1 replaces it with the
        /// section's NAME_REVIT description in GetSelectedFamilies.
        /// </summary>
        private ComboBox comboNamingType;

        #endregion
        #region Constructors

        public Control_DBSection(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
            
            column = true;
            beam = true;
            // The boxes are filled before the handlers are attached, so this first assignment does
            // not run GetDataFromCheckBoxes.
            FillCheckBoxes();
            check_column.CheckedChanged += new EventHandler(check_CheckedChanged);
            check_beam.CheckedChanged += new EventHandler(check_CheckedChanged);

            comboNamingType.Items.Add("Standard");
            comboNamingType.Items.Add("name2");

            comboNamingType.SelectedIndex=0;
            
        }

        private void check_CheckedChanged(object sender, EventArgs e)
        {
            GetDataFromCheckBoxes();
        }
        #endregion
        #region Properties
        internal Extension ThisMainExtension
        {
            get { return (Extension)ThisExtension; }
        }
        #endregion
        #region IElementControl Members

        public void Initialize()
        {
            // Links the tree, property grid, drawing control and database manager through
            // ObjectMediator before any of them is initialized.
            ObjectMediator.SetSubjectAndObservers(contentTreeView1, rexPropertyGrid1, contentDrawingControl1, null,
                contentTreeView1, ThisMainExtension.Manager.DBManager, rexPropertyGrid1);
            contentTreeView1.Initialize(ThisExtension, Category);
            contentTreeView1.Sort();
            rexPropertyGrid1.Initialize(ThisExtension, Category);
            contentDrawingControl1.Initialize(ThisExtension, Category);
            // In the database create and update modes the beam/column choice is not used by
            // GetSelectedFamilies, so the check box group is hidden. The tree is moved up to the
            // grid's top edge and given its height to fill the gap.
            if (ThisMainExtension.Manager.DialogSettings.DialogMode == EContentDialogMode.CreateFamiliesDB
                || ThisMainExtension.Manager.DialogSettings.DialogMode == EContentDialogMode.UpdateFamiliesDB)
            {
                groupBox1.Visible = false;
                contentTreeView1.Location = new System.Drawing.Point(contentTreeView1.Location.X, rexPropertyGrid1.Location.Y);
                contentTreeView1.Height = rexPropertyGrid1.Height;
            }
        }

        
        private void FillCheckBoxes()
        {
            check_beam.Checked = beam;
            check_column.Checked = column;
        }

        /// <summary>
        /// Keeps at least one box ticked. Example: with both ticked, unticking beam stores
        /// beam=false, column=true. Unticking column next leaves none ticked, so FillCheckBoxes
        /// re-ticks column from the stored true, which raises CheckedChanged again and stores the
        /// same values.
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
        public void UpdateTreeView()
        {
            contentTreeView1.EnsureSelectedNodeVisible();
        }

        /// <summary>
        /// Builds new list entries, each carrying the tree entry's name and a new
        /// REXFamilyType_DBSection made from its family. Example: three selected sections with both
        /// boxes ticked give six entries, beam then column for each; with only column ticked they
        /// give three column entries.
        /// </summary>
        public List<ContentCompositeLevel> GetSelectedFamilies()
        {
            List<ContentCompositeLevel> treeFamilies = contentTreeView1.GetSelectedFamilies();
            List<ContentCompositeLevel> outList = new List<ContentCompositeLevel>();
            foreach (ContentCompositeLevel c in treeFamilies)
            {
                REXFamilyType_DBSection r = c.family as REXFamilyType_DBSection;
                // Database modes: one entry per family, with ElementType left as the constructor
                // sets it and no naming rule applied.
                if (ThisMainExtension.Manager.DialogSettings.DialogMode == EContentDialogMode.CreateFamiliesDB
                    || ThisMainExtension.Manager.DialogSettings.DialogMode == EContentDialogMode.UpdateFamiliesDB)
                {
                    ContentCompositeLevel ccl = new ContentCompositeLevel();
                    ccl.name = c.name;
                    REXFamilyType_DBSection family = new REXFamilyType_DBSection(r);
                    ccl.family = family;
                    outList.Add(ccl);
                }
                else
                {
                    REXFamilyType_DBSection family = null;
                    if (check_beam.Checked)
                    {
                        ContentCompositeLevel ccl = new ContentCompositeLevel();
                        ccl.name = c.name;
                        family = new REXFamilyType_DBSection(r);
                        family.ElementType = EElementType.Beam;
                        if (family != null)
                        {
                            // Index 0, and any index other than 1, leaves TypeName unchanged.
                            switch (comboNamingType.SelectedIndex)
                            {
                                default:
                                    break;
                                case 1:
                                    family.TypeName = family.Parameters.Description.NAME_REVIT;
                                    break;


                            }
                        }
                        ccl.family = family;
                        outList.Add(ccl);

                    }
                    // Not else-if: with both boxes ticked, the same family yields a beam entry and
                    // then a column entry.
                    if (check_column.Checked)
                    {
                        ContentCompositeLevel ccl = new ContentCompositeLevel();
                        ccl.name = c.name;
                        family = new REXFamilyType_DBSection(r);
                        family.ElementType = EElementType.Column;
                        if (family != null)
                        {
                            switch (comboNamingType.SelectedIndex)
                            {
                                default:
                                    break;
                                case 1:
                                    family.TypeName = family.Parameters.Description.NAME_REVIT;
                                    break;


                            }
                        }
                        ccl.family = family;
                        outList.Add(ccl);

                    }

                }
            }
            return outList;

        }
            
        

        /// <summary>
        /// Category passed to the tree, property grid and drawing control in Initialize.
        /// </summary>
        public REX.ContentGenerator.Families.ECategoryType Category
        {
            get { return ECategoryType.StructuralSections; }
        }

        #endregion

        /// <summary>
        /// Returns the tree's selected entry as is, without the beam/column expansion done by
        /// GetSelectedFamilies.
        /// </summary>
        public REX.DRevitContentGenerator.Main.ContentCompositeLevel GetSelectedFamily()
        {
            return contentTreeView1.GetSelectedFamily();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Control_DBSection));
            this.process1 = new System.Diagnostics.Process();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboNamingType = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.check_column = new System.Windows.Forms.CheckBox();
            this.check_beam = new System.Windows.Forms.CheckBox();
            this.rexPropertyGrid1 = new ContentPropertyGrid();
            this.contentDrawingControl1 = new ContentDrawingControl();
            this.contentTreeView1 = new ContentTreeView();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // process1
            // 
            this.process1.StartInfo.Domain = "";
            this.process1.StartInfo.LoadUserProfile = false;
            this.process1.StartInfo.Password = null;
            this.process1.StartInfo.StandardErrorEncoding = null;
            this.process1.StartInfo.StandardOutputEncoding = null;
            this.process1.StartInfo.UserName = "";
            this.process1.SynchronizingObject = this;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboNamingType);
            this.groupBox2.Controls.Add(this.rexPropertyGrid1);
            this.groupBox2.Controls.Add(this.contentDrawingControl1);
            this.groupBox2.Controls.Add(this.contentTreeView1);
            this.groupBox2.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // comboNamingType
            // 
            this.comboNamingType.FormattingEnabled = true;
            resources.ApplyResources(this.comboNamingType, "comboNamingType");
            this.comboNamingType.Name = "comboNamingType";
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
            // rexPropertyGrid1
            // 
            resources.ApplyResources(this.rexPropertyGrid1, "rexPropertyGrid1");
            this.rexPropertyGrid1.Name = "rexPropertyGrid1";
            // 
            // contentDrawingControl1
            // 
            this.contentDrawingControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.contentDrawingControl1, "contentDrawingControl1");
            this.contentDrawingControl1.Name = "contentDrawingControl1";
            // 
            // contentTreeView1
            // 
            this.contentTreeView1.CheckBoxes = true;
            this.contentTreeView1.HideSelection = false;
            resources.ApplyResources(this.contentTreeView1, "contentTreeView1");
            this.contentTreeView1.Name = "contentTreeView1";
            this.contentTreeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("contentTreeView1.Nodes"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("contentTreeView1.Nodes1")))});
            // 
            // Control_DBSection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Name = "Control_DBSection";
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }



        #endregion


    }

}
