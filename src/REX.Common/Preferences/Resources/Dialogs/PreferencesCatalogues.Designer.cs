using System.ComponentModel;
using System.Windows.Forms;
using REX.Preferences.Properties;
using REX.Preferences.Resources.Strings;

namespace REX.Preferences.Resources.Dialogs
{
	public partial class PreferencesCatalogues
	{
		private IContainer components = null;

		private ListView listViewCats;

		private ColumnHeader columnName;

		private ColumnHeader columnCatName;

		private ColumnHeader columnCatDescription;

		private ToolStripContainer toolStripContainer1;

		private ToolStrip toolStripDatabases;

		private ToolStripButton toolStripButtonAdd;

		private ToolStripButton toolStripButtonRemove;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripButton toolStripButtonSetCurrent;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripButton toolStripButtonUp;

		private ToolStripButton toolStripButtonDown;

		private ToolStripSeparator toolStripSeparatorCG;

		private ToolStripButton toolStripButtonUseCG;


		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreferencesCatalogues));
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.listViewCats = new System.Windows.Forms.ListView();
			this.columnName = new System.Windows.Forms.ColumnHeader();
			this.columnCatName = new System.Windows.Forms.ColumnHeader();
			this.columnCatDescription = new System.Windows.Forms.ColumnHeader();
			this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();

			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonSetCurrent = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonUp = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDown = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparatorCG = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonUseCG = new System.Windows.Forms.ToolStripButton();
			this.toolStripDatabases = new System.Windows.Forms.ToolStrip();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();

			this.toolStripDatabases.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainer1.ContentPanel
			// 
			this.toolStripContainer1.ContentPanel.Controls.Add(this.listViewCats);
			resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
			resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
			this.toolStripContainer1.Name = "toolStripContainer1";

			// 
			// toolStripContainer1.TopToolStripPanel
			// 
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripDatabases);
			// 
			// listViewCats
			// 
			this.listViewCats.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewCats.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnCatName,
            this.columnCatDescription});
			resources.ApplyResources(this.listViewCats, "listViewCats");
			this.listViewCats.FullRowSelect = true;
			this.listViewCats.HideSelection = false;
			this.listViewCats.Name = "listViewCats";
			this.listViewCats.UseCompatibleStateImageBehavior = false;
			this.listViewCats.View = System.Windows.Forms.View.Details;
			this.listViewCats.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewCats_ItemSelectionChanged);
			// 
			// columnName
			// 
			resources.ApplyResources(this.columnName, "columnName");
			// 
			// columnCatName
			// 
			resources.ApplyResources(this.columnCatName, "columnCatName");
			// 
			// columnCatDescription
			// 
			resources.ApplyResources(this.columnCatDescription, "columnCatDescription");
			// 
			// toolStripButtonAdd
			// 
			this.toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonAdd.Image = global::REX.Preferences.Properties.Resources.TOOLBAR_db_add;
			resources.ApplyResources(this.toolStripButtonAdd, "toolStripButtonAdd");
			this.toolStripButtonAdd.Name = "toolStripButtonAdd";
			this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
			// 
			// toolStripButtonRemove
			// 
			this.toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonRemove.Image = global::REX.Preferences.Properties.Resources.TOOLBAR_db_remove;
			resources.ApplyResources(this.toolStripButtonRemove, "toolStripButtonRemove");
			this.toolStripButtonRemove.Name = "toolStripButtonRemove";
			this.toolStripButtonRemove.Click += new System.EventHandler(this.toolStripButtonRemove_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// toolStripButtonSetCurrent
			// 
			this.toolStripButtonSetCurrent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonSetCurrent.Image = global::REX.Preferences.Properties.Resources.TOOLBAR_db_def;
			resources.ApplyResources(this.toolStripButtonSetCurrent, "toolStripButtonSetCurrent");
			this.toolStripButtonSetCurrent.Name = "toolStripButtonSetCurrent";
			this.toolStripButtonSetCurrent.Click += new System.EventHandler(this.toolStripButtonSetCurrent_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// toolStripButtonUp
			// 
			this.toolStripButtonUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonUp.Image = global::REX.Preferences.Properties.Resources.TOOLBAR_up;
			resources.ApplyResources(this.toolStripButtonUp, "toolStripButtonUp");
			this.toolStripButtonUp.Name = "toolStripButtonUp";
			this.toolStripButtonUp.Click += new System.EventHandler(this.toolStripButtonUp_Click);
			// 
			// toolStripButtonDown
			// 
			this.toolStripButtonDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonDown.Image = global::REX.Preferences.Properties.Resources.TOOLBAR_down;
			resources.ApplyResources(this.toolStripButtonDown, "toolStripButtonDown");
			this.toolStripButtonDown.Name = "toolStripButtonDown";
			this.toolStripButtonDown.Click += new System.EventHandler(this.toolStripButtonDown_Click);
			// 
			// toolStripSeparatorCG
			// 
			this.toolStripSeparatorCG.Name = "toolStripSeparatorCG";
			resources.ApplyResources(this.toolStripSeparatorCG, "toolStripSeparatorCG");
			// 
			// toolStripButtonUseCG
			// 
			this.toolStripButtonUseCG.CheckOnClick = true;
			this.toolStripButtonUseCG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.toolStripButtonUseCG, "toolStripButtonUseCG");
			this.toolStripButtonUseCG.Name = "toolStripButtonUseCG";
			// 
			// toolStripDatabases
			// 
			resources.ApplyResources(this.toolStripDatabases, "toolStripDatabases");
			this.toolStripDatabases.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripDatabases.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAdd,
            this.toolStripButtonRemove,
            this.toolStripSeparator1,
            this.toolStripButtonSetCurrent,
            this.toolStripSeparator2,
            this.toolStripButtonUp,
            this.toolStripButtonDown,
            this.toolStripSeparatorCG,
            this.toolStripButtonUseCG});
			this.toolStripDatabases.Name = "toolStripDatabases";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.toolStripContainer1);
			this.Name = "PreferencesCatalogues";
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();

			this.toolStripDatabases.ResumeLayout(false);
			this.toolStripDatabases.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
