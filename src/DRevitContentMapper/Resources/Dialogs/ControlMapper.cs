/*
 * Shows the map elements of one category in a two-column grid and hosts a regional-settings
 * catalogue control in a side panel. The main constructor creates the designer controls, embeds
 * the catalogue control and wires the filter radios and text box. SetDialog then builds the grid
 * once, refills it from the extension's data and applies the filter, but only when the category
 * settings are visible. Clicking a destination cell opens the manager's content dialog, stores the
 * result on the row's MapElement and refilters that row. Adding or removing a catalogue entry
 * hands the catalogue's list back to the factory.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.ContentGenerator.Families;
using REX.ContentGenerator.Map;
using REX.DRevitContentMapper.Main;
using DB = Autodesk.Revit.DB;
namespace REX.DRevitContentMapper.Resources.Dialogs
{
	internal class ControlMapper : REXExtensionControl
	{
		private ECategoryType m_Category;

		/// <summary>
		/// Set once BuildDataGrid has created both columns; it stops a rebuild and keeps
		/// OnSizeChanged from indexing columns that do not exist yet.
		/// </summary>
		protected bool m_GridBuilt;

		protected const int ColumnSource = 0;

		protected const int ColumnDest = 1;

		private IREXRegionalSettingsCatalogueControl RegionalSettingsCatalogueControlRef;

		private System.ComponentModel.IContainer components;

		private DataGridView dataGridView1;

		private Panel panelRegional;

		private GroupBox groupBox1;

		private RadioButton radio_unmapped;

		private RadioButton radio_mapped;

		private RadioButton radio_all;

		private TextBox text_Filter;

		private Label label1;

		private Label label2;

		public ECategoryType Category
		{
			get
			{
				return m_Category;
			}
			set
			{
				m_Category = value;
			}
		}

		protected DataGridView Grid => dataGridView1;

		public DBManager Manager => ((Extension)base.ThisExtension).Factory.Manager;

		internal Extension ThisMainExtension => (Extension)base.ThisExtension;

		/// <summary>
		/// Looked up from the factory on every access using the current Category, so changing
		/// Category changes what SetDialog and AddDatabasesControl read.
		/// </summary>
		public REXContentMapCategorySettings Settings => ((Extension)base.ThisExtension).Factory.Settings.GetSettings(Category);

		public ControlMapper(REXExtension ext, ECategoryType cat)
			: base(ext)
		{
			m_Category = cat;
			m_GridBuilt = false;
			InitializeComponent();
			AddDatabasesControl();
			radio_all.Checked = true;
			radio_all.CheckedChanged += radioFilter_CheckedChanged;
			radio_mapped.CheckedChanged += radioFilter_CheckedChanged;
			radio_unmapped.CheckedChanged += radioFilter_CheckedChanged;
			text_Filter.TextChanged += text_Filter_TextChanged;
		}

		/// <summary>
		/// This constructor and the parameterless one skip AddDatabasesControl and the filter
		/// wiring, so InitDatabases needs the constructor that takes an extension.
		/// </summary>
		public ControlMapper(ECategoryType cat)
		{
			m_Category = cat;
			InitializeComponent();
		}

		public ControlMapper()
		{
			InitializeComponent();
		}

		public virtual void SetDialog()
		{
			// When the settings are not visible, the grid is neither built nor filled.
			if (Settings.Visible)
			{
				BuildDataGrid();
				FillDataGrid();
				FilterDataGrid();
			}
		}

		public virtual void SetData()
		{
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (m_GridBuilt)
			{
				// Each column gets half of the width left after 20 pixels are taken off; a
				// 420-pixel grid gives two 200-pixel columns.
				int width = (Grid.Width - 20) / 2;
				Grid.Columns[0].Width = width;
				Grid.Columns[1].Width = width;
			}
		}

		private void BuildDataGrid()
		{
			if (m_GridBuilt)
			{
				return;
			}
			((Extension)base.ThisExtension).Factory.GetHeaderText(out var source, out var dest);
			if (Grid != null)
			{
				Grid.Rows.Clear();
				Grid.Columns.Clear();
				int width = (Grid.Width - 20) / 2;
				DataGridViewTextBoxColumn dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
				dataGridViewTextBoxColumn.HeaderText = source;
				dataGridViewTextBoxColumn.Width = width;
				dataGridViewTextBoxColumn.ReadOnly = true;
				Grid.Columns.Add(dataGridViewTextBoxColumn);
				DataGridViewButtonColumn dataGridViewButtonColumn = new DataGridViewButtonColumn();
				dataGridViewButtonColumn.HeaderText = dest;
				dataGridViewButtonColumn.Width = width;
				Grid.Columns.Add(dataGridViewButtonColumn);
				Grid.AllowUserToAddRows = false;
				Grid.AllowUserToDeleteRows = false;
				Grid.AllowUserToOrderColumns = false;
				Grid.RowHeadersVisible = false;
				// Attached only on the first build, because later calls return early on
				// m_GridBuilt, so the handler is never added twice.
				Grid.CellClick += Grid_CellClick;
				m_GridBuilt = true;
			}
		}

		private void FillDataGrid()
		{
			if (Grid != null)
			{
				Grid.Rows.Clear();
				// Rows are cleared and rebuilt on every call; the Tag keeps the MapElement so
				// Grid_CellClick can update it.
				foreach (MapElement mapElem in ThisMainExtension.Data.GetMapElemList(m_Category))
				{
					int rowIndex = Grid.Rows.Add();
					Grid.Rows[rowIndex].Cells[0].Value = mapElem.GetSourceName();
					Grid.Rows[rowIndex].Cells[1].Value = mapElem.GetDestName();
					Grid.Rows[rowIndex].Tag = mapElem;
				}
			}
		}

		private void FilterDataGrid()
		{
			for (int rowIndex = 0; rowIndex < Grid.RowCount; rowIndex++)
			{
				FilterDataGridRow(Grid.Rows[rowIndex]);
			}
		}

		private void FilterDataGridRow(DataGridViewRow row)
		{
			string sourceName = row.Cells[0].FormattedValue.ToString();
			string destName = row.Cells[1].FormattedValue.ToString();
			// A row stays visible only if it passes all three tests. Mapped means the destination
			// text differs from General.DefaultText. The trimmed filter is a case-sensitive
			// substring test on the source name, and an empty filter matches every row. For
			// example, " wall " becomes "wall", which matches "Basic wall" but not "Wall".
			string filter = text_Filter.Text.Trim();
			bool visible = true;
			if (radio_mapped.Checked && destName == General.DefaultText)
			{
				visible = false;
			}
			if (radio_unmapped.Checked && destName != General.DefaultText)
			{
				visible = false;
			}
			if (!string.IsNullOrEmpty(filter) && !sourceName.Contains(filter))
			{
				visible = false;
			}
			row.Visible = visible;
		}

		private void AddDatabasesControl()
		{
			IREXRegionalSettings2 regionalSettingsBase = base.ThisExtension.System.RegionalSettings.RegionalSettingsBase;
			RegionalSettingsCatalogueControlRef = regionalSettingsBase.NewControl;
			RegionalSettingsCatalogueControlRef.Event += RegionalSettingsCatalogueControlRef_Event;
			RegionalSettingsCatalogueControlRef.Catalogue = General.GetCategory(Category);
			RegionalSettingsCatalogueControlRef.Columns = REXRegionalSettingsCatalogueControlColumnsType.Name | REXRegionalSettingsCatalogueControlColumnsType.Description;
			// Options starts at zero and is replaced when databases may be added. The User bit is
			// then set or cleared according to factory support.
			RegionalSettingsCatalogueControlRef.Options = 0;
			if (Settings.AllowToAddDatabases)
			{
				// This replaces the base option value, and the User bit is then set or cleared on
				// top of it either way.
				RegionalSettingsCatalogueControlRef.Options = REXRegionalSettingsCatalogueControlOptionsType.Add | REXRegionalSettingsCatalogueControlOptionsType.Remove | REXRegionalSettingsCatalogueControlOptionsType.Order;
			}
			if (((Extension)base.ThisExtension).Factory.AreUserDatabasesSupported())
			{
				RegionalSettingsCatalogueControlRef.Options |= REXRegionalSettingsCatalogueControlOptionsType.User;
			}
			else
			{
				// This clears only the User bit and keeps the others.
				RegionalSettingsCatalogueControlRef.Options &= ~REXRegionalSettingsCatalogueControlOptionsType.User;
			}
			// Setup runs after all properties are set. The resulting control is then docked to
			// fill the panel.
			RegionalSettingsCatalogueControlRef.Setup();
			Control control = RegionalSettingsCatalogueControlRef.CatalogueControl as Control;
			panelRegional.Controls.Add(control);
			control.Dock = DockStyle.Fill;
		}

		public void InitDatabases(List<string> databases)
		{
			RegionalSettingsCatalogueControlRef.List = databases;
			// Setup is called again so the catalogue shows the new list.
			RegionalSettingsCatalogueControlRef.Setup();
		}

		private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Only destination-column clicks are handled, and RowIndex -1 (the header) is
			// excluded.
			if (e.ColumnIndex == 1 && e.RowIndex >= 0 && Grid.Rows[e.RowIndex].Tag is MapElement mapElement)
			{
				// The current destination is passed to the dialog, and whatever it returns
				// replaces it.
				mapElement.DestElement = Manager.LoadContentDialog(Category, mapElement.DestElement);
				Grid.Rows[e.RowIndex].Cells[1].Value = mapElement.GetDestName();
				// Only this row is refiltered, so under "unmapped" a row that just got a
				// destination disappears at once.
				FilterDataGridRow(Grid.Rows[e.RowIndex]);
			}
		}

		private void radioFilter_CheckedChanged(object sender, EventArgs e)
		{
			FilterDataGrid();
		}

		private void text_Filter_TextChanged(object sender, EventArgs e)
		{
			FilterDataGrid();
		}

		private void RegionalSettingsCatalogueControlRef_Event(object sender, REXRegionalSettingsCatalogueControlEventArgs e)
		{
			// Only add and remove selection events pass the catalogue list and this control to the
			// factory.
			if (e.Type == REXRegionalSettingsCatalogueControlEventArgs.EventType.AddCategoryRegionalSettingsSelect || e.Type == REXRegionalSettingsCatalogueControlEventArgs.EventType.RemoveCategoryRegionalSettingsSelect)
			{
				((Extension)base.ThisExtension).Factory.ActualizeListOfDataBases(Category, RegionalSettingsCatalogueControlRef.List, this);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout and texts are applied from the control's resources; the grid's columns are
		/// created later by BuildDataGrid.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlMapper));
			dataGridView1 = new System.Windows.Forms.DataGridView();
			panelRegional = new System.Windows.Forms.Panel();
			groupBox1 = new System.Windows.Forms.GroupBox();
			label1 = new System.Windows.Forms.Label();
			text_Filter = new System.Windows.Forms.TextBox();
			radio_unmapped = new System.Windows.Forms.RadioButton();
			radio_mapped = new System.Windows.Forms.RadioButton();
			radio_all = new System.Windows.Forms.RadioButton();
			label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
			groupBox1.SuspendLayout();
			SuspendLayout();
			resources.ApplyResources(dataGridView1, "dataGridView1");
			dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridView1.Name = "dataGridView1";
			resources.ApplyResources(panelRegional, "panelRegional");
			panelRegional.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panelRegional.Name = "panelRegional";
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Controls.Add(label1);
			groupBox1.Controls.Add(text_Filter);
			groupBox1.Controls.Add(radio_unmapped);
			groupBox1.Controls.Add(radio_mapped);
			groupBox1.Controls.Add(radio_all);
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			resources.ApplyResources(text_Filter, "text_Filter");
			text_Filter.Name = "text_Filter";
			resources.ApplyResources(radio_unmapped, "radio_unmapped");
			radio_unmapped.Name = "radio_unmapped";
			radio_unmapped.TabStop = true;
			radio_unmapped.UseVisualStyleBackColor = true;
			resources.ApplyResources(radio_mapped, "radio_mapped");
			radio_mapped.Name = "radio_mapped";
			radio_mapped.TabStop = true;
			radio_mapped.UseVisualStyleBackColor = true;
			resources.ApplyResources(radio_all, "radio_all");
			radio_all.Name = "radio_all";
			radio_all.TabStop = true;
			radio_all.UseVisualStyleBackColor = true;
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(label2);
			Controls.Add(groupBox1);
			Controls.Add(panelRegional);
			Controls.Add(dataGridView1);
			Name = "ControlMapper";
			((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
