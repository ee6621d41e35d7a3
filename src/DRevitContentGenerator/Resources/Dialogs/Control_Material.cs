/*
 * Shows material families in a checkable tree next to a property grid, linked through
 * ObjectMediator with no drawing control. Initialize must run before selections are read.
 * Selections come straight from the tree, with no beam/column expansion or naming options.
 */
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
    /// Tab control for the Material category, used through IElementControl.
    /// </summary>
    class Control_Material : REXExtensionControl, IElementControl
    {

        private IContainer components;

        #region Controls
        private System.Windows.Forms.GroupBox groupBox2;
        #endregion

        #region Constructors

        public Control_Material(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        #endregion

        #region Properties
        internal Extension ThisMainExtension
        {
            get { return (Extension)ThisExtension; }
        }

        private ContentTreeView contentTreeView1;
        private ContentPropertyGrid rexPropertyGrid1;
        #endregion

        #region IElementControl Members

        public void Initialize()
        {
            // The drawing-control slot and the one after it are null because this tab has no
            // drawing view; the tree, grid and database manager are still linked.
            ObjectMediator.SetSubjectAndObservers(contentTreeView1, rexPropertyGrid1, null, null,
                contentTreeView1, ThisMainExtension.Manager.DBManager, rexPropertyGrid1);
            // Unlike the structural section tab, the tree is not sorted after initialization.
            contentTreeView1.Initialize(ThisExtension, Category);
            rexPropertyGrid1.Initialize(ThisExtension, Category);
        }

        public List<ContentCompositeLevel> GetSelectedFamilies()
        {
            // Passes the tree's list through unchanged, one entry per selected family.
            return contentTreeView1.GetSelectedFamilies();

        }
        

        public REX.ContentGenerator.Families.ECategoryType Category
        {
            // Category handed to the tree and property grid in Initialize.
            get { return ECategoryType.Material; }
        }


        #endregion

        public REX.DRevitContentGenerator.Main.ContentCompositeLevel GetSelectedFamily()
        {
            return contentTreeView1.GetSelectedFamily();
        }
        public void UpdateTreeView()
        {
            contentTreeView1.EnsureSelectedNodeVisible();
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose (disposing true)
            // and only if it was created.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Control_Material));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rexPropertyGrid1 = new ContentPropertyGrid();
            this.contentTreeView1 = new ContentTreeView();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rexPropertyGrid1);
            this.groupBox2.Controls.Add(this.contentTreeView1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rexPropertyGrid1
            // 
            resources.ApplyResources(this.rexPropertyGrid1, "rexPropertyGrid1");
            this.rexPropertyGrid1.Name = "rexPropertyGrid1";
            // 
            // contentTreeView1
            // 
            this.contentTreeView1.CheckBoxes = true;
            this.contentTreeView1.HideSelection = false;
            resources.ApplyResources(this.contentTreeView1, "contentTreeView1");
            this.contentTreeView1.Name = "contentTreeView1";
            this.contentTreeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("contentTreeView1.Nodes")))});
            // 
            // Control_Material
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Name = "Control_Material";
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
