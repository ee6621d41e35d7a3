using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using REX.SLVCombinations.Resources.Strings;
using REX.Common;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008SLVCombinations.Cases;
using DM2008Steel.DM2008SLVCombinations;
using Autodesk.REX.Framework;

namespace REX.SLVCombinations.Resources.Dialogs
{
	public partial class SubControlSLVCombinationsSelection : REXExtensionControl
	{
		#region Components
		private IContainer components = null;
		private System.Windows.Forms.Button buttonCancelSelected;
		private Button buttonNone;
		private Button buttonAddSelected;
		private Button buttonAll;
		private System.Windows.Forms.CheckedListBox checkedListBoxSimpleCase;
		private DataGridView dataGridViewSLVCombinations;
		private Button buttonAddByCases;
		private Button buttonRemoveByCases;
		private GroupBox groupBoxFilters;
		#endregion

        #region Constructor
		public SubControlSLVCombinationsSelection(REXExtension Ext) : base (Ext)
		{
			InitializeComponent(); //Init components
			// Columns must exist before rows, since every row added carries one value per column.
			AddDataGridViewColumns();//Add the columns to the grid
			AddAllCombinationsToGrid();//Add the combinations to grid
			AddSimpleCases();//Add SimpleCases to list
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets the main extension.
		/// </summary>
		internal Extension ThisMainExtension
		{
			get
			{
				return (Extension)ThisExtension;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Sets the dialog by filling the combinations grid and the simple cases list.
		/// </summary>
		public void SetDialog()
		{
			Data data = ThisMainExtension.Data;
			// The list is cleared first so its indices keep matching simpleCasesList after the
			// refill.
			checkedListBoxSimpleCase.Items.Clear(); //Clear list
			dataGridViewSLVCombinations.Rows.Clear();//Clear rows
			AddAllCombinationsToGrid();//Add the combinations to grid
			AddSimpleCases();//Add SimpleCases to list
		}
		#endregion

		#region Privates Methods

		/// <summary>
		/// Adds the columns to GridView
		/// </summary>
		private void AddDataGridViewColumns()
		{
			DataGridFormatFunction.FormatDataGridView(dataGridViewSLVCombinations);

			//First column is with checkBox
			DataGridViewCheckBoxColumn colCheck = new DataGridViewCheckBoxColumn();
			colCheck.HeaderText = Texts.COLUMN_combinations_check;
			colCheck.Name = "ColCombinationsCaseCheck";
			colCheck.Width = 95;
			dataGridViewSLVCombinations.Columns.Add(colCheck);

			//Rest columns
			dataGridViewSLVCombinations.Columns.Add("ColCombinationsNum", Texts.COLUMN_combinations_num);
			dataGridViewSLVCombinations.Columns.Add("ColCombinationseName", Texts.COLUMN_combinations_name);			
			dataGridViewSLVCombinations.Columns.Add("ColCombinationsDefinition", Texts.COLUMN_combinations_definition);

			//Define the sizes of the width columns and alignment
			DataGridViewColumn col = null;
			for (int i = 0; i < dataGridViewSLVCombinations.Columns.Count; i++)
			{
				col = dataGridViewSLVCombinations.Columns[i];
				// The widths are 95, 95, 160 and 320 for check, number, name and definition, and
				// only column 0 is formatted as the checkbox column.
				if (i == 1 || i == 0)//First is a checkbox and the second for Id.
					col.Width = 95;
				else if (i == 2) //Third Combination Name
					col.Width = 160;
				else
					col.Width = 320;

				DataGridFormatFunction.FormatColumns(col , (i == 0) ? true : false);
			}
		}

		/// <summary>
		/// Adds the SLV's to grid view.
		/// </summary>
		private void AddCombinationToGrid(SLVCombination slvCombination)
		{
			// The values must follow the column order set in AddDataGridViewColumns: check,
			// number, name, definition. Column 1 is the lookup key for FindAssociateRow and
			// FindAssociateIndex.
			object[] row = new object[] { slvCombination.selected, slvCombination.GetCombinationName, slvCombination.name, slvCombination.definition };
			dataGridViewSLVCombinations.Rows.Add(row); //Add to grid
		}

		/// <summary>
		/// Adds all the SLV's to grid view.
		/// </summary>
		private void AddAllCombinationsToGrid()
		{
			DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewSLVCombinations);

			dataGridViewSLVCombinations.Rows.Clear();
			Data data = ThisMainExtension.Data;
				

			// On the first call the combinations list already loaded is shown as it is; later
			// calls rebuild it from the Robot model with a progress window.
			if (!data.FirstRun)//It is not the first time that is been executed (New Combinations will be load without changes)
			{
				IREXProgress progress = data.ThisExtension.System.SystemBase.Tools.Progress;
				progress.Show(data.ThisExtension.GetWindowForParent());
				data.slvCombinationsList = new SLVCombinationsList(data.robotApp, data.slvLoadCasesList, progress, data.slvMessageManager, ThisExtension.Units);
			}
			else
			{
				data.FirstRun = false; //First time has been executed the process of load all these data
			}
			
			data.slvMessageManager.ReportWarnings();

			//Start the process of filling the grid
			IREXProgress theProgress = data.ThisExtension.System.SystemBase.Tools.Progress;
			theProgress.Show(data.ThisExtension.GetWindowForParent());
			theProgress.Header = Texts.REX_Progress_Title_Add_SLV_To_Grid;
			theProgress.Text = "";
			// There is one progress step per combination, and Position follows the row index, for
			// example 0 to 49 for 50 combinations.
			theProgress.Steps = data.slvCombinationsList.Count;
			int index = 0;
			theProgress.Position = 0;
			theProgress.Step(Texts.REX_Progress_Title_Add_SLV_To_Grid);
			foreach (SLVCombination slvCombination in data.slvCombinationsList) //Add all the combinations to grid
			{
				theProgress.Position = index;
				AddCombinationToGrid(slvCombination);
				index++;
			}
			
			theProgress.Hide();

			//Format grid without filling
			DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewSLVCombinations);

			data.FormDeactivated = false;

		}

		/// <summary>
		/// Updates the grid with the new SLV added.
		/// </summary>
		public void UpdateGrid()
		{
			Data data = ThisMainExtension.Data;
			// The grid is rebuilt only when the flag is set, and the flag is cleared so the next
			// call skips the reload.
			if (data.SLVCasesSelectionChanged)
			{
				AddAllCombinationsToGrid();
				data.SLVCasesSelectionChanged = false;
			}
		}

		/// <summary>
		/// Adds the simple cases to list box.
		/// </summary>
		private void AddSimpleCases()
		{
			Data data = ThisMainExtension.Data;
			foreach (SimpleCase simpleCase in data.simpleCasesList)
			{
				// Item order must follow simpleCasesList, because the by-cases buttons map item i
				// to simpleCasesList[i].
				checkedListBoxSimpleCase.Items.Add(simpleCase.GetDefinition, false);
			}
		}

		/// <summary>
		/// Enables the disables button columns.
		/// </summary>
		/// <param name="enabled">boolean.</param>
		private void EnableDisableButtonColumns(bool enabled)
		{
			buttonAll.Enabled = enabled;
			buttonNone.Enabled = enabled;
			buttonAddSelected.Enabled = enabled;
			buttonCancelSelected.Enabled = enabled;
			buttonAddByCases.Enabled = enabled;
			buttonRemoveByCases.Enabled = enabled;
      dataGridViewSLVCombinations.Columns[0].ReadOnly = !enabled;
		}

		/// <summary>
		/// Handles the Click event of the buttonAll control. Selects all the rows in the grid.
		/// </summary>
		private void buttonAll_Click(object sender, EventArgs e)
		{
			// The buttons are disabled and the check column made read-only while rows and the
			// model are updated, so no second change can start midway.
			EnableDisableButtonColumns(false);
			Data data = ThisMainExtension.Data;
			int index = 0;
			foreach (DataGridViewRow rowGrid in dataGridViewSLVCombinations.Rows)
			{
				rowGrid.Cells[0].Value = true;
				// Row i is paired with list entry i by position, which relies on the rows being in
				// list order, as AddAllCombinationsToGrid adds them.
				data.slvCombinationsList[index].selected = true;
				index++;
			}

			data.slvCombinationsList.SaveSelectedCombinationListToRobot();
			EnableDisableButtonColumns(true);
		}

		/// <summary>
		/// Handles the Click event of the buttonNone control. Unselects all the rows in the grid.
		/// </summary>
		private void buttonNone_Click(object sender, EventArgs e)
		{
			EnableDisableButtonColumns(false);
			Data data = ThisMainExtension.Data;
			int index = 0;
			foreach (DataGridViewRow rowGrid in dataGridViewSLVCombinations.Rows)
			{
				rowGrid.Cells[0].Value = false;
				// Rows and list entries are paired by position, as in buttonAll_Click.
				data.slvCombinationsList[index].selected = false;
				index++;
			}

			data.slvCombinationsList.SaveSelectedCombinationListToRobot();
			EnableDisableButtonColumns(true);
		}

		/// <summary>
		/// Handles the Click event of the buttonAddSelected control. Adds selected combinations.
		/// </summary>
		private void buttonAddSelected_Click(object sender, EventArgs e)
		{
			EnableDisableButtonColumns(false);
			Data data = ThisMainExtension.Data;
			int selected = 0;
			try
			{
				// Iterate rows of DataGridView
				foreach (DataGridViewRow rowGrid in dataGridViewSLVCombinations.Rows)
				{
					if (rowGrid.Selected)//If the row is selected
					{
						rowGrid.Cells[0].Value = true;
						data.slvCombinationsList[FindAssociateIndex(rowGrid)].selected = true;
						selected++;
					}
				}

				if (selected == 0) //None row selected
					MessageBox.Show(Texts.MessageBox_Any_rows_selected);
			}
			catch
			{
				MessageBox.Show(Texts.MessageBox_Error_Selection);
			}

			// This runs after the catch as well, so rows changed before an error are still saved,
			// and so is the unchanged list when no row was selected.
			data.slvCombinationsList.SaveSelectedCombinationListToRobot();
			EnableDisableButtonColumns(true);
		}

		/// <summary>
		/// Handles the CurrentCellDirtyStateChanged event of the dataGridViewSLVCombinations control. Prevents staying on checkbox.
		/// </summary>
		private void dataGridViewSLVCombinations_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			// A checkbox edit is committed at once, so CellValueChanged is raised on the click
			// itself rather than when the cell loses focus.
			if (dataGridViewSLVCombinations.CurrentCell is DataGridViewCheckBoxCell) 
				dataGridViewSLVCombinations.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		/// <summary>
		/// Handles the Click event of the buttonCancelSelected control. Removes selected combinations.
		/// </summary>
		private void buttonCancelSelected_Click(object sender, EventArgs e)
		{
			EnableDisableButtonColumns(false);
			Data data = ThisMainExtension.Data;
			int selected = 0;
			try
			{
				// Iterate rows of dataGridView
				foreach (DataGridViewRow rowGrid in dataGridViewSLVCombinations.Rows)
				{
					if (rowGrid.Selected)
					{
						rowGrid.Cells[0].Value = false;
						data.slvCombinationsList[FindAssociateIndex(rowGrid)].selected = false;
						selected++;
					}
				}

				if (selected == 0) //None row selected
					MessageBox.Show(Texts.MessageBox_Any_rows_selected);
			}
			catch
			{
				MessageBox.Show(Texts.MessageBox_Error_Selection);
			}

			// As in buttonAddSelected_Click, the list is saved even after an error or with no row
			// selected.
			data.slvCombinationsList.SaveSelectedCombinationListToRobot();
			EnableDisableButtonColumns(true);
		}

		/// <summary>
		/// Handles the Click event of the buttonAddCombinationsContain control. It selects in the grid the rows that contain one of
		/// the cases checked in the ListBoxChecked.
		/// </summary>
		private void buttonAddCombinationsContain_Click(object sender, EventArgs e)
		{
			EnableDisableButtonColumns(false);

			Data data = ThisMainExtension.Data;
			for (int i = 0; i < checkedListBoxSimpleCase.Items.Count; i++)//Select or unselect simple cases
			{
				if (checkedListBoxSimpleCase.GetItemChecked(i))
					data.simpleCasesList[i].selected = true;
				else
					data.simpleCasesList[i].selected = false;
			}

			data.slvCombinationsList.UpdateSelectionOfSLV(data.simpleCasesList);//Update slv selection.
			foreach (SLVCombination slvCombination in data.slvCombinationsList)
			{
				FindAssociateRow(slvCombination).Cells[0].Value = slvCombination.selected; 
			}

			data.slvCombinationsList.SaveSelectedCombinationListToRobot();
			EnableDisableButtonColumns(true);
		}

		/// <summary>
		/// Finds the associate index of the slv comntaining a DataGridViewRow.
		/// </summary>
		/// <param name="row">Row.</param>
		/// <returns>The index of the SLV or -1</returns>
		private int FindAssociateIndex(DataGridViewRow row)
		{
			Data data = ThisMainExtension.Data;
			int index = 0;
			// Column 1 holds GetCombinationName and is the key that links a row to its
			// combination. With duplicate names the first match wins, and -1 is returned when no
			// combination has that name.
			string combName = (string)row.Cells[1].Value;
			foreach (SLVCombination slvCombinarion in data.slvCombinationsList)
			{
				if (slvCombinarion.GetCombinationName == combName)
					return index;
				index++;
			}

			return -1;
		}

		/// <summary>
		/// Finds the associate row for a slv.
		/// </summary>
		/// <param name="slvCombination">SLV.</param>
		/// <returns>DataGridViewRow or null</returns>
		private DataGridViewRow FindAssociateRow(SLVCombination slvCombination)
		{
			Data data = ThisMainExtension.Data;
			string combName = "";
			foreach (DataGridViewRow rowGrid in dataGridViewSLVCombinations.Rows)
			{
				// This matches on the same column 1 key as FindAssociateIndex and returns the
				// first matching row, or null.
				combName = (string)rowGrid.Cells[1].Value;
				if (slvCombination.GetCombinationName == combName)
					return rowGrid;
			}
			return null;
		}

		/// <summary>
		/// Handles the Click event of the buttonAddByCases control. It adds to the grid the rows that has selected one of
		/// the cases in the ListBoxChecked. All previous selection will be stayed also.
		/// </summary>
		private void buttonAddByCases_Click(object sender, EventArgs e)
		{
			EnableDisableButtonColumns(false);

			Data data = ThisMainExtension.Data;

			// After UpdateSelectionOfSLV the selected flags are read as the case match, so the
			// previous selection must be copied before that call or it is lost.
			List<bool> allPreviousSelectedState = new List<bool>();
			foreach (SLVCombination slvCombination in data.slvCombinationsList)
			{
				allPreviousSelectedState.Add(slvCombination.selected);
			}


			// Checked list item i stands for simpleCasesList[i], since AddSimpleCases fills both
			// in the same order.
			for (int i = 0; i < checkedListBoxSimpleCase.Items.Count; i++)//Select or unselect simple cases
			{
				if (checkedListBoxSimpleCase.GetItemChecked(i))
				{
					data.simpleCasesList[i].selected = true;
				}
				else
					data.simpleCasesList[i].selected = false;
			}

			data.slvCombinationsList.UpdateSelectionOfSLV(data.simpleCasesList); //Update slv selection.
			bool finalSelection = true;
			int index = 0;
			foreach (SLVCombination slvCombination in data.slvCombinationsList)
			{
				// The previous state is ORed with the new case match, so this button only ever
				// adds. A combination selected before stays selected even if it contains none of
				// the checked cases, and an unselected one becomes selected if it contains one of
				// them.
				finalSelection = allPreviousSelectedState[index] || slvCombination.selected;
				slvCombination.selected = finalSelection;
				FindAssociateRow(slvCombination).Cells[0].Value = slvCombination.selected; 
				index++;
			}

			data.slvCombinationsList.SaveSelectedCombinationListToRobot();
			EnableDisableButtonColumns(true);
		}

		/// <summary>
		/// Handles the Click event of the buttonRemoveByCases control. It unselects in the grid the rows that has selected one of
		/// the cases in the ListBoxChecked. The rest of the previous selection is kept.
		/// </summary>
		private void buttonRemoveByCases_Click(object sender, EventArgs e)
		{
			EnableDisableButtonColumns(false);

			Data data = ThisMainExtension.Data;

			// The previous selection is copied before UpdateSelectionOfSLV, for the same reason as
			// in buttonAddByCases_Click.
			List<bool> allPreviousSelectedState = new List<bool>();
			foreach (SLVCombination slvCombination in data.slvCombinationsList)
			{
				allPreviousSelectedState.Add(slvCombination.selected);
			}


			for (int i = 0; i < checkedListBoxSimpleCase.Items.Count; i++)//Select or unselect simple cases
			{
				if (checkedListBoxSimpleCase.GetItemChecked(i))
				{
					data.simpleCasesList[i].selected = true;
				}
				else
					data.simpleCasesList[i].selected = false;
			}
			data.slvCombinationsList.UpdateSelectionOfSLV(data.simpleCasesList); //Update slv selection.

			bool finalSelection = true;
			int index = 0;
			foreach (SLVCombination slvCombination in data.slvCombinationsList)
			{
				// The previous state is ANDed with the negated case match, so this button only
				// ever removes. A selected combination containing a checked case becomes
				// unselected, and one that was unselected stays unselected whatever it contains.
				finalSelection = allPreviousSelectedState[index] && !slvCombination.selected;
				slvCombination.selected = finalSelection;
				FindAssociateRow(slvCombination).Cells[0].Value = slvCombination.selected;
				index++;
			}

			data.slvCombinationsList.SaveSelectedCombinationListToRobot();
			EnableDisableButtonColumns(true);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlSLVCombinationsSelection));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.buttonCancelSelected = new System.Windows.Forms.Button();
			this.buttonNone = new System.Windows.Forms.Button();
			this.buttonAddSelected = new System.Windows.Forms.Button();
			this.buttonAll = new System.Windows.Forms.Button();
			this.checkedListBoxSimpleCase = new System.Windows.Forms.CheckedListBox();
			this.dataGridViewSLVCombinations = new System.Windows.Forms.DataGridView();
			this.buttonAddByCases = new System.Windows.Forms.Button();
			this.buttonRemoveByCases = new System.Windows.Forms.Button();
			this.groupBoxFilters = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewSLVCombinations)).BeginInit();
			this.groupBoxFilters.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCancelSelected
			// 
			resources.ApplyResources(this.buttonCancelSelected, "buttonCancelSelected");
			this.buttonCancelSelected.Name = "buttonCancelSelected";
			this.buttonCancelSelected.UseVisualStyleBackColor = true;
			this.buttonCancelSelected.Click += new System.EventHandler(this.buttonCancelSelected_Click);
			// 
			// buttonNone
			// 
			resources.ApplyResources(this.buttonNone, "buttonNone");
			this.buttonNone.Name = "buttonNone";
			this.buttonNone.UseVisualStyleBackColor = true;
			this.buttonNone.Click += new System.EventHandler(this.buttonNone_Click);
			// 
			// buttonAddSelected
			// 
			resources.ApplyResources(this.buttonAddSelected, "buttonAddSelected");
			this.buttonAddSelected.Name = "buttonAddSelected";
			this.buttonAddSelected.UseVisualStyleBackColor = true;
			this.buttonAddSelected.Click += new System.EventHandler(this.buttonAddSelected_Click);
			// 
			// buttonAll
			// 
			resources.ApplyResources(this.buttonAll, "buttonAll");
			this.buttonAll.Name = "buttonAll";
			this.buttonAll.UseVisualStyleBackColor = true;
			this.buttonAll.Click += new System.EventHandler(this.buttonAll_Click);
			// 
			// checkedListBoxSimpleCase
			// 
			this.checkedListBoxSimpleCase.FormattingEnabled = true;
			resources.ApplyResources(this.checkedListBoxSimpleCase, "checkedListBoxSimpleCase");
			this.checkedListBoxSimpleCase.Name = "checkedListBoxSimpleCase";
			// 
			// dataGridViewSLVCombinations
			// 
			this.dataGridViewSLVCombinations.AllowUserToAddRows = false;
			this.dataGridViewSLVCombinations.AllowUserToDeleteRows = false;
			this.dataGridViewSLVCombinations.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewSLVCombinations.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewSLVCombinations.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewSLVCombinations.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this.dataGridViewSLVCombinations, "dataGridViewSLVCombinations");
			this.dataGridViewSLVCombinations.Name = "dataGridViewSLVCombinations";
			this.dataGridViewSLVCombinations.RowHeadersVisible = false;
			this.dataGridViewSLVCombinations.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridViewSLVCombinations.RowTemplate.Height = 24;
			this.dataGridViewSLVCombinations.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewSLVCombinations.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSLVCombinations_CellValueChanged);
			this.dataGridViewSLVCombinations.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewSLVCombinations_CurrentCellDirtyStateChanged);
			// 
			// buttonAddByCases
			// 
			resources.ApplyResources(this.buttonAddByCases, "buttonAddByCases");
			this.buttonAddByCases.Name = "buttonAddByCases";
			this.buttonAddByCases.UseVisualStyleBackColor = true;
			this.buttonAddByCases.Click += new System.EventHandler(this.buttonAddByCases_Click);
			// 
			// buttonRemoveByCases
			// 
			resources.ApplyResources(this.buttonRemoveByCases, "buttonRemoveByCases");
			this.buttonRemoveByCases.Name = "buttonRemoveByCases";
			this.buttonRemoveByCases.UseVisualStyleBackColor = true;
			this.buttonRemoveByCases.Click += new System.EventHandler(this.buttonRemoveByCases_Click);
			// 
			// groupBoxFilters
			// 
			this.groupBoxFilters.Controls.Add(this.checkedListBoxSimpleCase);
			this.groupBoxFilters.Controls.Add(this.buttonRemoveByCases);
			this.groupBoxFilters.Controls.Add(this.buttonAddByCases);
			resources.ApplyResources(this.groupBoxFilters, "groupBoxFilters");
			this.groupBoxFilters.Name = "groupBoxFilters";
			this.groupBoxFilters.TabStop = false;
			// 
			// SubControlSLVCombinationsSelection
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxFilters);
			this.Controls.Add(this.buttonCancelSelected);
			this.Controls.Add(this.buttonNone);
			this.Controls.Add(this.buttonAddSelected);
			this.Controls.Add(this.buttonAll);
			this.Controls.Add(this.dataGridViewSLVCombinations);
			this.Name = "SubControlSLVCombinationsSelection";
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewSLVCombinations)).EndInit();
			this.groupBoxFilters.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
