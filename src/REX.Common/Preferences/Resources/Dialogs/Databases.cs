/*
 * Shows the databases of a REXCatalogue in a sortable list and lets the user pick one or more,
 * optionally including user databases and adding a new one from an XML file. The caller supplies
 * the catalogue and an exclusion list through Update(catalogue, remove_dbs), shows the form, and
 * reads Selected once it closes with OK. Every list rebuild goes through the parameterless Update,
 * whether the catalogue is set, the user check box changes or a database is added. The add button
 * has DialogResult OK, so shouldClose and the FormClosing handler together cancel the one close
 * that the click triggers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Autodesk.REX.Framework;
using REX.Common.Forms;

namespace REX.Preferences.Resources.Dialogs
{
	public class Databases : Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListView listViewCats;
		private System.Windows.Forms.ColumnHeader columnName;
		private System.Windows.Forms.ColumnHeader columnCatName;
		private System.Windows.Forms.ColumnHeader columnCatDescription;
		private System.Windows.Forms.Button ButtonClose;
		private System.Windows.Forms.Button ButtonApply;
		private System.Windows.Forms.CheckBox checkBoxUser;
		private System.Windows.Forms.Button buttonAddUserDB;
		private REXCatalogue catalogue;
		private REX.Common.Forms.ListViewColumnSorter lvwColumnSorter;
		/// <summary>
		/// Lowercase names to leave out; Update compares each database's lowercased name against
		/// these, so entries in any other case never match. May be null.
		/// </summary>
		private System.Collections.Generic.List<string> remove_dbs;
		/// <summary>
		/// Cleared while the add button runs, so the close its click triggers is cancelled once.
		/// </summary>
		private bool shouldClose = true;

		public Databases()
		{
			InitializeComponent();
			// The images are added in this order, so they take indices 0, 1 and 2 in the list's
			// image list.
			listViewCats.SmallImageList = new System.Windows.Forms.ImageList();
			listViewCats.SmallImageList.Images.Add(global::REX.Preferences.Properties.Resources.TOOLBAR_sup);
			listViewCats.SmallImageList.Images.Add(global::REX.Preferences.Properties.Resources.TOOLBAR_sdown);
			listViewCats.SmallImageList.Images.Add(global::REX.Preferences.Properties.Resources.TOOLBAR_sno);
			this.lvwColumnSorter = new REX.Common.Forms.ListViewColumnSorter(listViewCats, 0, 1, 2);
			this.lvwColumnSorter.Sort(0);
		}

		/// <summary>
		/// Get Selected Database(s)
		/// </summary>
		public List<Autodesk.REX.Framework.REXDatabase> Selected
		{
			get
			{
				// Returns null, not an empty list, when nothing is selected; otherwise each
				// selected item's Tag as a REXDatabase.
				if (listViewCats.SelectedItems.Count > 0)
				{
					List<REXDatabase> list = new List<REXDatabase>();
					//Get selected items
					foreach (ListViewItem lvi in listViewCats.SelectedItems)
					{
						list.Add((REXDatabase)lvi.Tag);
					}
					return list;
				}
				return null;
			}
		}

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public bool User
		{
			get { return this.checkBoxUser.Checked; }
			// Assigning a different value raises CheckedChanged, which rebuilds the list at once.
			set
			{
				this.checkBoxUser.Checked = value;
				this.buttonAddUserDB.Enabled = value;
			}
		}

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public bool UserCheckBox
		{
			get { return this.checkBoxUser.Visible; }
			set
			{
				this.checkBoxUser.Visible = value;
				this.buttonAddUserDB.Visible = value;
			}
		}

		/// <summary>
		/// Update window
		/// </summary>
		public void Update()
		{
			// Does nothing until a catalogue has been supplied through the two-argument overload.
			if (catalogue == null) return;
			//Populate cats
			listViewCats.Items.Clear();
			foreach (REXDatabase db in catalogue.Databases)
			{
				bool add = true;
				// A database is skipped when its lowercased name is excluded, when an item keyed
				// by that name is already listed, or when it is a user database and the check box
				// is clear.
				if (remove_dbs != null && remove_dbs.Contains(db.Name.ToLower())) add = false;
				if (listViewCats.Items.ContainsKey(db.Name.ToLower())) add = false;
				if (!User && db.IsUser) add = false;
				if (add)
				{
					listViewCats.Items.Add(PreferencesCatalogues.GetDatabaseLVI(db));
				}
			}
			//Atleast one item needs to be selected initialy 
			if (listViewCats.Items.Count > 0)
			{
				// Selecting the first item keeps Apply enabled after each rebuild.
				listViewCats.Items[0].Selected = true;
			}
			EnableButtons();
		}

		/// <summary>
		/// Set the catalogue and the names of databases to leave out.
		/// </summary>
		/// <param name="catalogue">REXCatalogue</param>
		/// <param name="remove_dbs">List&lt;string&gt;</param>
		public void Update(REXCatalogue catalogue, List<string> remove_dbs)
		{
			// Both are kept so later rebuilds, from the check box or the add button, reuse them.
			this.catalogue = catalogue;
			this.remove_dbs = remove_dbs;
			Update();
		}

		private void EnableButtons()
		{
			ButtonApply.Enabled = listViewCats.SelectedItems.Count == 0 ? false : true;
			this.buttonAddUserDB.Enabled = this.checkBoxUser.Checked;
		}

		private void listViewCats_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			EnableButtons();
		}

		private void checkBoxUser_CheckedChanged(object sender, EventArgs e)
		{
			Update();
		}
		private void buttonAddUserDB_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				// Set first because this button's DialogResult is OK, so its click would otherwise
				// close the form.
				this.shouldClose = false;
				dialog.Filter = @"(*.xml)|*.xml";
				dialog.CheckFileExists = true;
				dialog.CheckPathExists = true;
				dialog.InitialDirectory = REXEnvironment.Current.GetDocumentsLocation();
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					string name = System.IO.Path.GetFileNameWithoutExtension(dialog.FileName);
					try
					{
						// File.Copy does not overwrite, so a file of that name already in the user
						// folder throws; that failure, like any other here, is swallowed and the
						// list is still rebuilt.
						System.IO.File.Copy(dialog.FileName, System.IO.Path.Combine(catalogue.Catalogues.UserFullPath, System.IO.Path.GetFileName(dialog.FileName)));
						if (catalogue.Catalogues.Settings is RegionalSettings RS)
						{
							RS.RefreshUserDataBases();
						}
					}
					catch { }
					Update();
					// Case-insensitive match of the file name without extension against each
					// database name; the first match becomes the only selection and is scrolled
					// into view.
					foreach (ListViewItem lvi in listViewCats.Items)
					{
						if (String.Compare(((REXDatabase)lvi.Tag).Name, name, true) == 0)
						{
							listViewCats.SelectedItems.Clear();
							lvi.Selected = true;
							listViewCats.EnsureVisible(lvi.Index);
							break;
						}
					}
				}
			}
		}
		private void Databases_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancels a single close attempt, then resets the flag so later closes go through.
			if (!shouldClose)
			{
				e.Cancel = true;
				shouldClose = true;
			}
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Databases));
			this.listViewCats = new System.Windows.Forms.ListView();
			this.columnName = new System.Windows.Forms.ColumnHeader();
			this.columnCatName = new System.Windows.Forms.ColumnHeader();
			this.columnCatDescription = new System.Windows.Forms.ColumnHeader();
			this.ButtonClose = new System.Windows.Forms.Button();
			this.ButtonApply = new System.Windows.Forms.Button();
			this.checkBoxUser = new System.Windows.Forms.CheckBox();
			this.buttonAddUserDB = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listViewCats
			// 
			resources.ApplyResources(this.listViewCats, "listViewCats");
			this.listViewCats.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewCats.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnCatName,
            this.columnCatDescription});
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
			// ButtonClose
			// 
			resources.ApplyResources(this.ButtonClose, "ButtonClose");
			this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonClose.Name = "ButtonClose";
			this.ButtonClose.UseVisualStyleBackColor = true;
			// 
			// ButtonApply
			// 
			resources.ApplyResources(this.ButtonApply, "ButtonApply");
			this.ButtonApply.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonApply.Name = "ButtonApply";
			this.ButtonApply.UseVisualStyleBackColor = true;
			// 
			// checkBoxUser
			// 
			resources.ApplyResources(this.checkBoxUser, "checkBoxUser");
			this.checkBoxUser.Name = "checkBoxUser";
			this.checkBoxUser.UseVisualStyleBackColor = true;
			this.checkBoxUser.CheckedChanged += new System.EventHandler(this.checkBoxUser_CheckedChanged);
			// 
			// buttonAddUserDB
			// 
			resources.ApplyResources(this.buttonAddUserDB, "buttonAddUserDB");
			this.buttonAddUserDB.BackgroundImage = global::REX.Preferences.Properties.Resources.TOOLBAR_db_add;
			this.buttonAddUserDB.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonAddUserDB.Name = "buttonAddUserDB";
			this.buttonAddUserDB.UseVisualStyleBackColor = true;
			this.buttonAddUserDB.Click += new System.EventHandler(this.buttonAddUserDB_Click);
			// 
			// Databases
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ButtonClose;
			this.Controls.Add(this.checkBoxUser);
			this.Controls.Add(this.ButtonClose);
			this.Controls.Add(this.buttonAddUserDB);
			this.Controls.Add(this.ButtonApply);
			this.Controls.Add(this.listViewCats);
			this.Name = "Databases";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Databases_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}

}
