/*
 * Edits per-bar parameters of concentric bracing elements in two grids. The tube grid holds the
 * RigidTube flag, and the buckling grid holds BetaY, BetaZ, Landa and OmegaConcActive. The
 * constructor builds each grid's columns and then its rows from the element lists on the
 * extension's Data. SetData reloads those lists through the parameters manager and rebuilds the
 * rows, and SetDialog pushes the stored betas into the two edit boxes. Changes reach data.schema
 * by element uniqueID, either per cell through CellValueChanged or in bulk through the apply
 * buttons, which turn a bar-list text into a RobotOM selection. Selected rows write their bar
 * numbers back into the text boxes, and CreateNotes and CreateNotesTubes copy grid contents into
 * HTML report tables, so grid row i must stay list element i.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using DM2008Steel;
using DM2008Steel.DM2008GlobalFunctions;

using DM2008Steel.DM2008SteelElement;
using REX.DM2008SteelMembersCodeParameters.Resources.Strings;
using RobotOM;
using ROHTMLLib;
using DM2008Steel.DM2008GlobalCostants;

namespace REX.DM2008SteelMembersCodeParameters.Resources.Dialogs
{
	public partial class SubControlConcentricBracings : REX.Common.REXExtensionControl
	{

		/// <summary>
		/// Container for designer components, released by Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private global::System.Windows.Forms.GroupBox groupBoxBracingTube;
		private global::System.Windows.Forms.DataGridView dataGridViewBracingTube;
		private global::System.Windows.Forms.GroupBox groupBox2;
		private global::System.Windows.Forms.DataGridView dataGridViewBracingBuckling;
		private global::System.Windows.Forms.Label label5;
		private global::REX.Controls.Forms.REXEditBox rexEditBoxBracingBetaZ;
		private global::System.Windows.Forms.Label label4;
		private global::REX.Controls.Forms.REXEditBox rexEditBoxBracingBetaY;
		private global::System.Windows.Forms.CheckBox checkBoxLambda;
		private global::System.Windows.Forms.Button buttonApplyTo;
		private global::REX.Controls.Forms.REXEditBox rexEditBoxBarList;
		private global::System.Windows.Forms.CheckBox checkBoxOmegaActive;
		private global::System.Windows.Forms.CheckBox checkBoxStiffenings;
		private global::System.Windows.Forms.Label label1;
		private global::REX.Controls.Forms.REXEditBox rexEditBoxSelectionTube;
		private global::System.Windows.Forms.Button buttonApplyStiffenings;
		private global::System.Windows.Forms.Label label2;
		private global::System.Windows.Forms.Label labelOmegaActive;
		private global::System.Windows.Forms.PictureBox pictureBoxLambda;
		private global::System.Windows.Forms.Label label3;


		/// <summary>
		/// The order of calls matters: InitializeComponent creates the controls that the DFM
		/// registrations, the omega label and the grid setup then use.
		/// </summary>
		public SubControlConcentricBracings(REX.Common.REXExtension Ext) : base(Ext)
		{
			
			this.InitializeComponent();
			// Both beta boxes are bound to DFM keys. "ConcBetaY"/"ConcBetaZ" must match the keys
			// used in SetDialog and the TextChanged/Leave handlers. Entries outside 0.1..10.0 are
			// outside the base range set below.
			base.ThisExtension.DFM.AddUnitObject(this.rexEditBoxBracingBetaY, "ConcBetaY", EUnitType.Dimensions_Length, 1);
			base.ThisExtension.DFM.AddUnitObject(this.rexEditBoxBracingBetaZ, "ConcBetaZ", EUnitType.Dimensions_Length, 1);
			// Both keys get the same bounds from ConcentricBracingCostants, so BetaY and BetaZ
			// accept the same range.
			base.ThisExtension.DFM.SetBaseMinValue("ConcBetaY", true, ConcentricBracingCostants.CONC_BRACING_BETA_MIN_VALUE);
			base.ThisExtension.DFM.SetBaseMaxValue("ConcBetaY", true, ConcentricBracingCostants.CONC_BRACING_BETA_MAX_VALUE);
			base.ThisExtension.DFM.SetBaseMinValue("ConcBetaZ", true, ConcentricBracingCostants.CONC_BRACING_BETA_MIN_VALUE);
			base.ThisExtension.DFM.SetBaseMaxValue("ConcBetaZ", true, ConcentricBracingCostants.CONC_BRACING_BETA_MAX_VALUE);
			// Character 937 is the Greek capital omega, used as a prefix for the label text.
			this.labelOmegaActive.Text = ((char)937).ToString() + "   " + REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_omega_active;
			// Columns must exist before rows are added, because each row is an object array placed
			// by column index.
			this.AddDataGridViewBracingsTubeColumns();
			// Rows come from Data.concentricBracingsTube as it stands at construction; SetData
			// reloads the list and rebuilds these rows later.
			this.AddDefiniedBracingsTube();
			this.AddDataGridViewBracingsBucklingColumns();
			this.AddDefiniedBracingsBuckling();
		}


		/// <summary>
		/// Throws InvalidCastException if the hosting extension is not this module's Extension
		/// type.
		/// </summary>
		internal REX.DM2008SteelMembersCodeParameters.Extension ThisMainExtension
		{
			get
			{
				return (REX.DM2008SteelMembersCodeParameters.Extension)base.ThisExtension;
			}
		}

		
		/// <summary>
		/// Refreshes only the two beta boxes; the grids, the check boxes and the bar lists are left
		/// as they are and are rebuilt by SetData.
		/// </summary>
		public void SetDialog()
		{
			// Pushes the stored betas into the boxes through DFM, so that they are shown in the
			// current display units.
			REX.DM2008SteelMembersCodeParameters.Data data = ((REX.DM2008SteelMembersCodeParameters.Extension)base.ThisExtension).Data;
			base.ThisExtension.DFM.SetDataBase("ConcBetaY", data.ConcentricBracingElementBetaY);
			base.ThisExtension.DFM.SetDataBase("ConcBetaZ", data.ConcentricBracingElementBetaZ);
		}
		
		/// <summary>
		/// Rebuilds the page from Data: the bar list box, both element lists and the rows of both
		/// grids. The columns are not added again, because the Add* row builders clear only rows.
		/// </summary>
		public void SetData()
		{
			REX.DM2008SteelMembersCodeParameters.Data data = ((REX.DM2008SteelMembersCodeParameters.Extension)base.ThisExtension).Data;
			// The bar list starts from the bars currently selected in Robot.
			this.rexEditBoxBarList.Text = data.robotApp.Project.Structure.Selections.Get(IRobotObjectType.I_OT_BAR).ToText();
			// The element lists are reloaded before the tables are rebuilt, because both Add*
			// methods read these lists.
			data.concentricBracingsTube = data.ParametersManager.GetConcentricBracingsTube(data.steelElementList);
			data.concentricBracingBuckling = data.ParametersManager.GetConcentricBracings(data.steelElementList);
			this.AddDefiniedBracingsTube();
			this.AddDefiniedBracingsBuckling();
		}


		/// <summary>
		/// Builds the two-column tube grid: 0 is the element number and 1 is the RigidTube check
		/// box. The handlers address cells by these hard-coded indexes, so inserting a column
		/// before index 1 shifts every Cells[1] reference.
		/// </summary>
		private void AddDataGridViewBracingsTubeColumns()
		{
			// Element numbers are shown as text. FindAssociatedRow and the selection handlers
			// parse or pass them back to Robot.
			this.dataGridViewBracingTube.Columns.Add("ColumnElementNum",REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_element_num);
			DataGridViewCheckBoxColumn column1 = new DataGridViewCheckBoxColumn();
			column1.HeaderText = REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_element_check_tube;
			column1.Name = "ColumnChecked";
			this.dataGridViewBracingTube.Columns.Add(column1);
			DataGridViewColumn column;
			// Every column is made read-only and unsortable, then index 1 (the check-box column)
			// is reopened for editing. Keeping rows unsortable preserves the row-to-list index
			// match that ModifyElementsTube depends on.
			for (int i = 0; i < this.dataGridViewBracingTube.Columns.Count; i++)
			{
				column = this.dataGridViewBracingTube.Columns[i];
				column.ReadOnly = true;
				column.SortMode = DataGridViewColumnSortMode.NotSortable; 
				if (i == 1) column.ReadOnly = false;
				// The second argument is true only for the check-box column at index 1.
				DataGridFormatFunction.FormatColumns(column, i == 1);
			}
			
			DataGridFormatFunction.FormatDataGridView(this.dataGridViewBracingTube);
		}


		/// <summary>
		/// Buckling columns by index: 0 element number, 1 BetaY, 2 BetaZ, 3 Landa check box, 4
		/// OmegaConcActive check box. AddDefiniedBracingsBuckling, CellValueChanged,
		/// ApplyParameterToElement and CreateNotes all address cells by these indexes.
		/// </summary>
		private void AddDataGridViewBracingsBucklingColumns()
		{
			this.dataGridViewBracingBuckling.Columns.Add("ColumnElementNum",REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_element_num);
			this.dataGridViewBracingBuckling.Columns.Add("ColumnElementBetaY",("ß" + "y"));
			this.dataGridViewBracingBuckling.Columns.Add("ColumnElementBetaZ",("ß" + "z"));
			
			DataGridViewCheckBoxColumn column1 = new DataGridViewCheckBoxColumn();
			// The column Name "Landa active" is only an identifier; code here addresses the column
			// by index 3.
			column1.Name = "Landa active";
			// The header text is left empty because CellPainting draws an image in this header.
			column1.HeaderText = "";
			column1.Width = 90;
			this.dataGridViewBracingBuckling.Columns.Add(column1);

			DataGridViewCheckBoxColumn column2 = new DataGridViewCheckBoxColumn();
			column2.HeaderText = ((char)937).ToString() + " " + REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_omega_active;
			column2.Name = "ColumnOmegaActive";
			column2.Width = 90;
			this.dataGridViewBracingBuckling.Columns.Add(column2);
			DataGridFormatFunction.FormatDataGridView(this.dataGridViewBracingBuckling);
			for (int i = 0; i < this.dataGridViewBracingBuckling.Columns.Count; i++)
			{
				// Indexes 3 and 4 are the two check-box columns.
				DataGridFormatFunction.FormatColumns(this.dataGridViewBracingBuckling.Columns[i], (i == 3 || i == 4));

			}
		}

		/// <summary>
		/// Clears and refills the tube rows from Data.concentricBracingsTube in list order, so row
		/// i is element i. Fill auto-size is turned on only while the rows are added and is
		/// switched off afterwards.
		/// </summary>
		private void AddDefiniedBracingsTube()
		{
			DataGridFormatFunction.SetAutoSizeModeFill(this.dataGridViewBracingTube);
			this.dataGridViewBracingTube.Rows.Clear();
			var Data = ((REX.DM2008SteelMembersCodeParameters.Extension)base.ThisExtension).Data;
			string strPar = "";
			foreach (SteelElement steelElement in Data.concentricBracingsTube)
			{
				object[] arrayObject = new object[2];
				arrayObject[0] = steelElement.elementNumber.ToString();
				Data.schema.GetElementParameterValue(steelElement.uniqueID, "RigidTube", ref strPar);
				// The stored string is placed in the check-box cell as it is, whereas the buckling
				// grid parses its flags to bool. Convert.ToBoolean in the cell handler and
				// BoolToString in the report both accept either form.
				arrayObject[1] = strPar;
				this.dataGridViewBracingTube.Rows.Add(arrayObject);
			}
			DataGridFormatFunction.SetAutoSizeModeNone(this.dataGridViewBracingTube);
		}


		/// <summary>
		/// Uses the same rebuild pattern for the buckling rows from Data.concentricBracingBuckling.
		/// Betas are parsed to double and formatted in the current length units, and the two flags
		/// are parsed to bool so that columns 3 and 4 hold real bools for the unboxing casts in
		/// CellValueChanged.
		/// </summary>
		private void AddDefiniedBracingsBuckling()
		{
			DataGridFormatFunction.SetAutoSizeModeFill(this.dataGridViewBracingBuckling);
			this.dataGridViewBracingBuckling.Rows.Clear();
			var Data = ((REX.DM2008SteelMembersCodeParameters.Extension)base.ThisExtension).Data;
			string strPar = "";
			bool value = true;
			foreach (SteelElement steelElement in Data.concentricBracingBuckling)
			{
				object[] arrayObject = new object[5];
				arrayObject[0] = steelElement.elementNumber.ToString();
				Data.schema.GetElementParameterValue(steelElement.uniqueID, "BetaY", ref strPar);
				// The parameters are stored with double.ToString() and read back with
				// double.Parse, both in the current culture. Text written under a different
				// decimal separator would not parse the same way.
				arrayObject[1] = FormatFunctions.FormatValue(base.ThisExtension.Units, double.Parse(strPar), EUnitType.Dimensions_Length, false);
				Data.schema.GetElementParameterValue(steelElement.uniqueID, "BetaZ", ref strPar);
				arrayObject[2] = FormatFunctions.FormatValue(base.ThisExtension.Units, double.Parse(strPar), EUnitType.Dimensions_Length, false);
				Data.schema.GetElementParameterValue(steelElement.uniqueID, "Landa", ref strPar);
				// bool.Parse accepts only "True"/"False" (case-insensitive) and throws on any
				// other text. The writers in this class store bool.ToString(), which matches.
				value = bool.Parse(strPar);
				arrayObject[3] = value;
				Data.schema.GetElementParameterValue(steelElement.uniqueID, "OmegaConcActive", ref strPar);
				value = bool.Parse(strPar);
				arrayObject[4] = value;
				this.dataGridViewBracingBuckling.Rows.Add(arrayObject);
			}
			DataGridFormatFunction.SetAutoSizeModeNone(this.dataGridViewBracingBuckling);
		}

		private void buttonAllTube_Click(object sender, System.EventArgs e)
		{
			var data = ((REX.DM2008SteelMembersCodeParameters.Extension)base.ThisExtension).Data;
			int row = 0;
			foreach (SteelElement steelElement in data.concentricBracingsTube)
			{
				data.schema.SetElementParameter(steelElement.uniqueID, "RigidTube", true.ToString());
				this.dataGridViewBracingTube.Rows[row].Cells[1].Value = true;
				row++;
			}
		}
		
		private void buttonNoneTube_Click(object sender, System.EventArgs e)
		{
			var data = ((REX.DM2008SteelMembersCodeParameters.Extension)base.ThisExtension).Data;
			int row = 0;
			foreach (SteelElement steelElement in data.concentricBracingsTube)
			{
				data.schema.SetElementParameter(steelElement.uniqueID, "RigidTube", false.ToString());
				this.dataGridViewBracingTube.Rows[row].Cells[1].Value = false;
				row++;
			}
		}

		/// <summary>
		/// Runs on every keystroke, so Data follows the box while the user types. DFM.GetDataBase
		/// reads the value back under the same key that SetDialog writes with SetDataBase.
		/// </summary>
		private void rexEditBoxBracingBetaY_TextChanged(object sender, System.EventArgs e)
		{
			var data = ((REX.DM2008SteelMembersCodeParameters.Extension)base.ThisExtension).Data;
			// The value is copied only when the box holds a valid, non-empty entry. Otherwise data
			// keeps its last good value.
			if (this.rexEditBoxBracingBetaY.ControlState == EControlState.eOK && this.rexEditBoxBracingBetaY.Text != "")
			{
				data.ConcentricBracingElementBetaY = base.ThisExtension.DFM.GetDataBase("ConcBetaY");
			}
		}

		/// <summary>
		/// Mirror of the BetaY handler, for the key ConcBetaZ and ConcentricBracingElementBetaZ.
		/// </summary>
		private void rexEditBoxBracingBetaZ_TextChanged(object sender, System.EventArgs e)
		{
			var data = ((REX.DM2008SteelMembersCodeParameters.Extension)base.ThisExtension).Data;
			if (this.rexEditBoxBracingBetaZ.ControlState == EControlState.eOK && this.rexEditBoxBracingBetaZ.Text != "")
			{
				data.ConcentricBracingElementBetaZ = base.ThisExtension.DFM.GetDataBase("ConcBetaZ");
			}
		}

		/// <summary>
		/// Uses the same validity test as TextChanged; the two handlers differ only in the else
		/// branch below.
		/// </summary>
		private void rexEditBoxBracingBetaY_Leave(object sender, System.EventArgs e)
		{
			var data = ((REX.DM2008SteelMembersCodeParameters.Extension)base.ThisExtension).Data;
			if (this.rexEditBoxBracingBetaY.ControlState == EControlState.eOK && this.rexEditBoxBracingBetaY.Text != "")
			{
				data.ConcentricBracingElementBetaY = base.ThisExtension.DFM.GetDataBase("ConcBetaY");
			}
			else
			{
				// On leaving with an invalid or empty entry, the box is reset from the stored
				// value, so the box and the data agree again.
				base.ThisExtension.DFM.SetDataBase("ConcBetaY", data.ConcentricBracingElementBetaY);
			}
		}

		/// <summary>
		/// Mirror of rexEditBoxBracingBetaY_Leave, for the key ConcBetaZ.
		/// </summary>
		private void rexEditBoxBracingBetaZ_Leave(object sender, System.EventArgs e)
		{
			var data = ((REX.DM2008SteelMembersCodeParameters.Extension)base.ThisExtension).Data;
			if (this.rexEditBoxBracingBetaZ.ControlState == EControlState.eOK && this.rexEditBoxBracingBetaZ.Text != "")
			{
				data.ConcentricBracingElementBetaZ = base.ThisExtension.DFM.GetDataBase("ConcBetaZ");
			}
			else
			{
				base.ThisExtension.DFM.SetDataBase("ConcBetaZ", data.ConcentricBracingElementBetaZ);
			}
		}

		private void buttonAllBuckling_Click(object sender, System.EventArgs e)
		{
			var data = ((REX.DM2008SteelMembersCodeParameters.Extension)base.ThisExtension).Data;
			int row = 0;
			foreach (SteelElement steelElement in data.concentricBracingBuckling)
			{
				data.schema.SetElementParameter(steelElement.uniqueID, "BetaY", data.ConcentricBracingElementBetaY.ToString());
				data.schema.SetElementParameter(steelElement.uniqueID, "BetaZ", data.ConcentricBracingElementBetaZ.ToString());
				data.schema.SetElementParameter(steelElement.uniqueID, "Landa", this.checkBoxLambda.Checked.ToString());
				data.schema.SetElementParameter(steelElement.uniqueID, "OmegaConcActive", this.checkBoxOmegaActive.Checked.ToString());
				this.dataGridViewBracingBuckling.Rows[row].Cells[2].Value = FormatFunctions.FormatValue(base.ThisExtension.Units, data.ConcentricBracingElementBetaY, EUnitType.Dimensions_Length, false);
				this.dataGridViewBracingBuckling.Rows[row].Cells[3].Value = FormatFunctions.FormatValue(base.ThisExtension.Units, data.ConcentricBracingElementBetaZ, EUnitType.Dimensions_Length, false);
				this.dataGridViewBracingBuckling.Rows[row].Cells[4].Value = this.checkBoxLambda.Checked;
				this.dataGridViewBracingBuckling.Rows[row].Cells[5].Value = this.checkBoxOmegaActive.Checked;
				row++;
			}
		}

		/// <summary>
		/// Applies the two beta values and the Lambda and omega check boxes to every buckling
		/// element whose bar number is in rexEditBoxBarList. FromText parses the box text into a
		/// new bar selection, which is then read out into plain bar numbers. For example, a text
		/// resolving to bars 4 and 7 gives barNumbers [4, 7].
		/// </summary>
		private void buttonApplyTo_Click(object sender, System.EventArgs e)
		{
			this.EnableDisableButtons(false);
			RobotOM.RobotSelection selection = this.ThisMainExtension.Data.robotApp.Project.Structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_BAR) as RobotOM.RobotSelection;
			selection.FromText(this.rexEditBoxBarList.Text);
			List<int> barNumbers = new List<int>();
			for (int i = 0; i < selection.Count; i++)
			{
				// Robot selections are read with a 1-based index, so positions 0..Count-1 map to
				// Get(1)..Get(Count).
				barNumbers.Add(selection.Get(i + 1));
			}

			this.ApplyParameterToElement(barNumbers);
			this.EnableDisableButtons(true);
		}


		private DataGridViewRow FindAssociatedRow(int barNumber)
		{
			foreach (DataGridViewRow item in this.dataGridViewBracingBuckling.Rows)
			{
				// Column 0 holds the element number as text and is parsed back to compare. The
				// first matching row wins, and null means no row matches.
				if (int.Parse(item.Cells[0].Value.ToString()) == barNumber) return item;
			}
			return null;
		}
		
		/// <summary>
		/// Runs the same linear search as FindAssociatedRow over the same buckling grid, and is the
		/// variant ApplyParameterToElement calls. It throws if a column 0 cell is null or does not
		/// hold an integer.
		/// </summary>
		private DataGridViewRow FindAssociatedRowBracing(int barNumber)
		{
			foreach (DataGridViewRow item in this.dataGridViewBracingBuckling.Rows)
			{
				if (int.Parse(item.Cells[0].Value.ToString()) == barNumber) return item;
			}
			return null;
		}
		
		/// <summary>
		/// Writes BetaY, BetaZ, Landa and OmegaConcActive to the schema for each listed bracing,
		/// then mirrors them into its grid row. The betas are stored with double.ToString() so that
		/// AddDefiniedBracingsBuckling can read them back with double.Parse. Contains on a List is
		/// a linear scan, so the cost grows with the element count times the number of listed bars.
		/// </summary>
		private void ApplyParameterToElement(List<int> barNumbers)
		{
			var data = ((REX.DM2008SteelMembersCodeParameters.Extension)base.ThisExtension).Data;
			foreach (SteelElement steelElement in data.concentricBracingBuckling)
			{
				// Bars in the typed list that are not concentric bracings are skipped. A bar
				// listed twice is written once, since the loop runs over the element list.
				if (barNumbers.Contains(steelElement.elementNumber))
				{
					data.schema.SetElementParameter(steelElement.uniqueID, "BetaY", data.ConcentricBracingElementBetaY.ToString());
					data.schema.SetElementParameter(steelElement.uniqueID, "BetaZ", data.ConcentricBracingElementBetaZ.ToString());
					data.schema.SetElementParameter(steelElement.uniqueID, "Landa", this.checkBoxLambda.Checked.ToString());
					data.schema.SetElementParameter(steelElement.uniqueID, "OmegaConcActive", this.checkBoxOmegaActive.Checked.ToString());

					var row = this.FindAssociatedRowBracing(steelElement.elementNumber);
					// The element may have no row in the grid. In that case only the schema is
					// updated.
					if (row != null)
					{
						// Columns 1 and 2 receive the formatted betas, in the same form
						// AddDefiniedBracingsBuckling shows.
						row.Cells[1].Value = FormatFunctions.FormatValue(base.ThisExtension.Units, data.ConcentricBracingElementBetaY, EUnitType.Dimensions_Length, false);
						row.Cells[2].Value = FormatFunctions.FormatValue(base.ThisExtension.Units, data.ConcentricBracingElementBetaZ, EUnitType.Dimensions_Length, false);
						// Setting cells 3 and 4 raises
						// dataGridViewBracingBuckling_CellValueChanged, which writes the same
						// flags to the schema again with the values just written above.
						row.Cells[3].Value = this.checkBoxLambda.Checked;
						row.Cells[4].Value = this.checkBoxOmegaActive.Checked;
					}
				}
			}

			
		}

		/// <summary>
		/// Builds a bar selection from the element numbers of all selected tube rows and shows its
		/// text in rexEditBoxSelectionTube, the box that buttonApplyStiffenings_Click reads.
		/// </summary>
		private void dataGridViewBracingTube_SelectionChanged(object sender, System.EventArgs e)
		{
			// SelectionChanged also fires when rows are cleared or added in code. The focus test
			// limits the sync to selections the user makes, so refreshing the grid does not
			// overwrite the bar text box.
			if (this.dataGridViewBracingTube.Focused)
			{
				RobotOM.RobotSelection selection = this.ThisMainExtension.Data.robotApp.Project.Structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_BAR) as RobotOM.RobotSelection;
				foreach (DataGridViewRow item in this.dataGridViewBracingTube.Rows)
				{
					if (item.Selected)
					{
						selection.AddText(item.Cells[0].Value.ToString());
					}
				}
				this.rexEditBoxSelectionTube.Text = selection.ToText();
			}
		}


		private void EnableDisableButtons(bool enable)
		{
			this.buttonApplyTo.Enabled = this.Enabled;
			this.buttonApplyStiffenings.Enabled = enable;
		}

		/// <summary>
		/// Applies checkBoxStiffenings to the tube bracings named in rexEditBoxSelectionTube, using
		/// the same text-to-selection step as buttonApplyTo_Click.
		/// </summary>
		private void buttonApplyStiffenings_Click(object sender, System.EventArgs e)
		{
			this.EnableDisableButtons(false);
			RobotOM.RobotSelection selection = this.ThisMainExtension.Data.robotApp.Project.Structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_BAR) as RobotOM.RobotSelection;
			selection.FromText(this.rexEditBoxSelectionTube.Text);
			this.ModifyElementsTube(selection);
			this.EnableDisableButtons(true);
		}


		/// <summary>
		/// Walks the selection with the 1-based Get, maps each bar number to its index in
		/// concentricBracingsTube with data.GetElementIndex, and writes RigidTube to both the
		/// schema and that grid row. For example, a text resolving to bars 12 and 30, where only
		/// bar 30 is a tube bracing at list index 2, updates row 2 only.
		/// </summary>
		private void ModifyElementsTube(RobotSelection selection)
		{
			// The value is stored as "True"/"False" so that bool.Parse can read it back.
			string value = this.checkBoxStiffenings.Checked.ToString();
			var data = ((REX.DM2008SteelMembersCodeParameters.Extension)base.ThisExtension).Data;
			SteelElement element = null;
			int barNumber = 1;
			int itemIndex = -1;
			for (int i = 0; i < selection.Count; i++)
			{
				barNumber = selection.Get(i + 1);
				// A negative index means the selected bar is not a tube bracing, and it is
				// skipped.
				itemIndex = data.GetElementIndex(data.concentricBracingsTube, barNumber);
				if (itemIndex >= 0)
				{
					element = data.concentricBracingsTube[itemIndex];
					// Uses the list index as the grid row index. This relies on the tube rows
					// being added in list order, and on the columns being NotSortable so the user
					// cannot reorder them.
					DataGridViewRow row = this.dataGridViewBracingTube.Rows[itemIndex];
					data.schema.SetElementParameter(element.uniqueID, "RigidTube", value);
					// Setting the cell raises dataGridViewBracingTube_CellValueChanged, which
					// writes RigidTube to the schema again from the cell's value.
					row.Cells[1].Value = this.checkBoxStiffenings.Checked;
				}
			}
		}

		/// <summary>
		/// Fires for user clicks once CurrentCellDirtyStateChanged commits them, and also for cell
		/// values set in code, as ApplyParameterToElement does.
		/// </summary>
		private void dataGridViewBracingBuckling_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			var data = ((REX.DM2008SteelMembersCodeParameters.Extension)base.ThisExtension).Data;
			DataGridViewRow row = this.dataGridViewBracingBuckling.Rows[e.RowIndex];
			int index = row.Index;
			// Maps the grid row back to the element by position, so row i must stay
			// concentricBracingBuckling[i]. That holds only while rows are built in list order and
			// never sorted or removed.
			SteelElement element = data.concentricBracingBuckling[index];

			// Only the two check-box columns, Landa at 3 and OmegaConcActive at 4, are written to
			// the schema from here.
			if (e.ColumnIndex == 3)
			{
				// The unboxing cast assumes a bool in the cell, which the row builder supplies for
				// columns 3 and 4.
				if ((bool)row.Cells[3].Value)
				{
					data.schema.SetElementParameter(element.uniqueID, "Landa", true.ToString());
				}
				else
				{
					data.schema.SetElementParameter(element.uniqueID, "Landa", false.ToString());
				}
			}
			else if (e.ColumnIndex == 4)
			{
				if ((bool)row.Cells[4].Value)
				{
					data.schema.SetElementParameter(element.uniqueID, "OmegaConcActive", true.ToString());
				}
				else
				{
					data.schema.SetElementParameter(element.uniqueID, "OmegaConcActive", false.ToString());
				}
			}
		}

		private void dataGridViewBracingBuckling_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
		{
			if (this.dataGridViewBracingBuckling.CurrentCell is DataGridViewCheckBoxCell)
			{
				// A check-box cell otherwise stays dirty until it loses focus. Committing here
				// makes CellValueChanged fire on the click itself, so the schema is updated at
				// once.
				this.dataGridViewBracingBuckling.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}

		/// <summary>
		/// Performs the same immediate commit for the tube grid, so a click on its RigidTube check
		/// box reaches dataGridViewBracingTube_CellValueChanged at once.
		/// </summary>
		private void dataGridViewBracingTube_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
		{
			if (this.dataGridViewBracingTube.CurrentCell is DataGridViewCheckBoxCell)
			{
				this.dataGridViewBracingTube.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}

		private void dataGridViewBracingBuckling_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// Row -1 is the column header. The default header is painted first, then the Lambda
			// image is drawn centred over it. Handled stops the grid from painting again over the
			// image. For example, a 90-wide header and a 16-wide image give an X offset of (90 -
			// 16) / 2 = 37.
			if (e.ColumnIndex == 3 && e.RowIndex == -1)
			{
				e.Paint(e.CellBounds, DataGridViewPaintParts.All);
				Point ptPicture = e.CellBounds.Location;
				Image imgLambda = REX.DM2008SteelMembersCodeParameters.Resources.Other.Images.Lambda;
				// Integer division rounds down, so an odd leftover, for example (91 - 16) / 2 =
				// 37, places the image one pixel nearer the left or top edge.
				int width = (e.CellBounds.Width - imgLambda.Width) / 2;
				int height = (e.CellBounds.Height - imgLambda.Height) / 2;

				ptPicture.X = ptPicture.X + width;
				ptPicture.Y = ptPicture.Y + height;
				e.Graphics.DrawImage(imgLambda, ptPicture);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Performs the same selection-to-text sync as the tube grid, but over the buckling rows.
		/// </summary>
		private void dataGridViewBracingBuckling_SelectionChanged(object sender, System.EventArgs e)
		{
			if (this.dataGridViewBracingBuckling.Focused)
			{
				RobotOM.RobotSelection selection = this.ThisMainExtension.Data.robotApp.Project.Structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_BAR) as RobotOM.RobotSelection;
				foreach (DataGridViewRow item in this.dataGridViewBracingBuckling.Rows)
				{
					if (item.Selected)
					{
						selection.AddText(item.Cells[0].Value.ToString());
					}
				}
				// Buckling rows feed rexEditBoxBarList, which buttonApplyTo_Click reads back. Tube
				// rows feed rexEditBoxSelectionTube instead.
				this.rexEditBoxBarList.Text = selection.ToText();
			}
		}


		/// <summary>
		/// The report is built from the grid contents, not from the schema. Table cells are
		/// 1-based: row 1 is the header, and data starts at row 2.
		/// </summary>
		public IXHTMLTable CreateNotesTubes(IXHTMLElement poem)
		{
			poem.AddLineBreak();
			IXHTMLTable tableNotes = poem.AddTable();
			tableNotes.Columns = 2;
			tableNotes.AddRow();
			tableNotes.get_Cell(1, 1).AddText(Texts.COLUMN_element_num);
			tableNotes.get_Cell(1, 2).AddText(Texts.COLUMN_element_check_tube);
			// rowTable tracks the report row, so grid row index n lands in table row n + 2.
			int rowTable = 2;
			foreach (DataGridViewRow row in this.dataGridViewBracingTube.Rows)
			{
				tableNotes.AddRow();
				tableNotes.get_Cell(rowTable, 1).AddText(row.Cells[0].Value.ToString());
				tableNotes.get_Cell(rowTable, 2).AddText(this.BoolToString(row, 1));
				rowTable = rowTable + 1;
			}
			tableNotes.AutoFormat(ROHTMLTableFormats.rhtFrameBox | ROHTMLTableFormats.rhtNumeric);

			return tableNotes;
		}
		/// <summary>
		/// Writes the buckling table to the report with five columns, one report row per grid row,
		/// starting at row 2.
		/// </summary>
		public IXHTMLTable CreateNotes(IXHTMLElement poem)
		{
			poem.AddLineBreak();
			poem.AddText(Texts.Title_CONC_Bracing);
			poem.AddLineBreak();
			IXHTMLTable tableNotes = poem.AddTable();
			tableNotes.Columns = 5;
			tableNotes.AddRow();
			tableNotes.get_Cell(1, 1).AddText(Texts.COLUMN_element_num);
			tableNotes.get_Cell(1, 2).AddSymbol("B");
			tableNotes.get_Cell(1, 2).AddSubscript("y");
			tableNotes.get_Cell(1, 3).AddSymbol("B");
			tableNotes.get_Cell(1, 3).AddSubscript("z");
			tableNotes.get_Cell(1, 4).AddSymbol("W");
			ImagesFunction.AddImage(tableNotes.get_Cell(1, 5), REX.DM2008SteelMembersCodeParameters.Resources.Other.Images.Lambda, "Lambda");
			int rowTable = 2;
			foreach (DataGridViewRow row in this.dataGridViewBracingBuckling.Rows)
			{
				tableNotes.AddRow();
				tableNotes.get_Cell(rowTable, 1).AddText(row.Cells[0].Value.ToString());
				// Betas are copied as the formatted display strings in the cells, so the report
				// shows them in the units that were current when the rows were built or last
				// updated.
				tableNotes.get_Cell(rowTable, 2).AddText(row.Cells[1].Value.ToString());
				tableNotes.get_Cell(rowTable, 3).AddText(row.Cells[2].Value.ToString());
				// Report column 4 takes grid column 4 and report column 5 takes grid column 3, so
				// the two flags appear in the reverse of the grid's order; the header cells above
				// follow the same order.
				tableNotes.get_Cell(rowTable, 4).AddText(this.BoolToString(row, 4));
				tableNotes.get_Cell(rowTable, 5).AddText(this.BoolToString(row, 3));
				rowTable = rowTable + 1;
			}
			tableNotes.AutoFormat(ROHTMLTableFormats.rhtFrameBox | ROHTMLTableFormats.rhtNumeric);

			return tableNotes;
		}

		private string BoolToString(DataGridViewRow row, int cellIndex)
		{
			// Going through ToString() accepts both a bool and a "True"/"False" string in the
			// cell. An empty (null) cell throws.
			if (bool.Parse(row.Cells[cellIndex].Value.ToString()))
			{
				return REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.Yes;
			}
			return REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.No;
 		}


		/// <summary>
		/// Releases designer components, then the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Creates and lays out the controls and wires the event handlers that the methods above
		/// rely on. Text, position and size come from the class resources through ApplyResources,
		/// and layout stays suspended until all controls are added.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(REX.DM2008SteelMembersCodeParameters.Resources.Dialogs.SubControlConcentricBracings));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.groupBoxBracingTube = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.rexEditBoxSelectionTube = new REX.Controls.Forms.REXEditBox();
			this.buttonApplyStiffenings = new System.Windows.Forms.Button();
			this.checkBoxStiffenings = new System.Windows.Forms.CheckBox();
			this.dataGridViewBracingTube = new System.Windows.Forms.DataGridView();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.pictureBoxLambda = new System.Windows.Forms.PictureBox();
			this.labelOmegaActive = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonApplyTo = new System.Windows.Forms.Button();
			this.checkBoxOmegaActive = new System.Windows.Forms.CheckBox();
			this.rexEditBoxBarList = new REX.Controls.Forms.REXEditBox();
			this.checkBoxLambda = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.rexEditBoxBracingBetaZ = new REX.Controls.Forms.REXEditBox();
			this.label4 = new System.Windows.Forms.Label();
			this.rexEditBoxBracingBetaY = new REX.Controls.Forms.REXEditBox();
			this.dataGridViewBracingBuckling = new System.Windows.Forms.DataGridView();
			this.groupBoxBracingTube.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBracingTube)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLambda)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBracingBuckling)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxBracingTube
			// 
			this.groupBoxBracingTube.Controls.Add(this.label1);
			this.groupBoxBracingTube.Controls.Add(this.rexEditBoxSelectionTube);
			this.groupBoxBracingTube.Controls.Add(this.buttonApplyStiffenings);
			this.groupBoxBracingTube.Controls.Add(this.checkBoxStiffenings);
			this.groupBoxBracingTube.Controls.Add(this.dataGridViewBracingTube);
			resources.ApplyResources(this.groupBoxBracingTube, "groupBoxBracingTube");
			this.groupBoxBracingTube.Name = "groupBoxBracingTube";
			this.groupBoxBracingTube.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// rexEditBoxSelectionTube
			// 
			this.rexEditBoxSelectionTube.BackColor = System.Drawing.SystemColors.Window;
			this.rexEditBoxSelectionTube.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.rexEditBoxSelectionTube.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.rexEditBoxSelectionTube.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.rexEditBoxSelectionTube.Complex = false;
			this.rexEditBoxSelectionTube.ComplexSpaceSeparator = false;
			this.rexEditBoxSelectionTube.ComplexUnitOnEnd = false;
			this.rexEditBoxSelectionTube.CorrectValue = "";
			this.rexEditBoxSelectionTube.DataType = REX.Controls.Common.EControlType.Text;
			this.rexEditBoxSelectionTube.Epsilon = 0;
			this.rexEditBoxSelectionTube.InvalidCharacters = "";
			resources.ApplyResources(this.rexEditBoxSelectionTube, "rexEditBoxSelectionTube");
			this.rexEditBoxSelectionTube.MaxTokens = 0;
			this.rexEditBoxSelectionTube.MinTokens = 0;
			this.rexEditBoxSelectionTube.Name = "rexEditBoxSelectionTube";
			this.rexEditBoxSelectionTube.OnDisableAction = REX.Controls.Common.EOnDisable.ReadOnly;
			this.rexEditBoxSelectionTube.OriginalTextOnEnter = false;
			this.rexEditBoxSelectionTube.RangeMax = 0D;
			this.rexEditBoxSelectionTube.RangeMin = 0D;
			this.rexEditBoxSelectionTube.RememberCorrect = false;
			this.rexEditBoxSelectionTube.RoundingFractional = REX.Controls.Common.EFractialRound.None;
			this.rexEditBoxSelectionTube.RoundingIncrement = 1E-08D;
			this.rexEditBoxSelectionTube.Separator = ".";
			// 
			// buttonApplyStiffenings
			// 
			resources.ApplyResources(this.buttonApplyStiffenings, "buttonApplyStiffenings");
			this.buttonApplyStiffenings.Name = "buttonApplyStiffenings";
			this.buttonApplyStiffenings.UseVisualStyleBackColor = true;
			this.buttonApplyStiffenings.Click += new System.EventHandler(this.buttonApplyStiffenings_Click);
			// 
			// checkBoxStiffenings
			// 
			resources.ApplyResources(this.checkBoxStiffenings, "checkBoxStiffenings");
			this.checkBoxStiffenings.Checked = true;
			this.checkBoxStiffenings.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxStiffenings.Name = "checkBoxStiffenings";
			this.checkBoxStiffenings.UseVisualStyleBackColor = true;
			// 
			// dataGridViewBracingTube
			// 
			this.dataGridViewBracingTube.AllowUserToAddRows = false;
			this.dataGridViewBracingTube.AllowUserToDeleteRows = false;
			this.dataGridViewBracingTube.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlDark;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewBracingTube.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewBracingTube.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			resources.ApplyResources(this.dataGridViewBracingTube, "dataGridViewBracingTube");
			this.dataGridViewBracingTube.Name = "dataGridViewBracingTube";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewBracingTube.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewBracingTube.RowHeadersVisible = false;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.dataGridViewBracingTube.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewBracingTube.RowTemplate.Height = 24;
			this.dataGridViewBracingTube.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewBracingTube.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBracingTube_CellValueChanged);
			this.dataGridViewBracingTube.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewBracingTube_CurrentCellDirtyStateChanged);
			this.dataGridViewBracingTube.SelectionChanged += new System.EventHandler(this.dataGridViewBracingTube_SelectionChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.pictureBoxLambda);
			this.groupBox2.Controls.Add(this.labelOmegaActive);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.buttonApplyTo);
			this.groupBox2.Controls.Add(this.checkBoxOmegaActive);
			this.groupBox2.Controls.Add(this.rexEditBoxBarList);
			this.groupBox2.Controls.Add(this.checkBoxLambda);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.rexEditBoxBracingBetaZ);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.rexEditBoxBracingBetaY);
			this.groupBox2.Controls.Add(this.dataGridViewBracingBuckling);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// pictureBoxLambda
			// 
			this.pictureBoxLambda.Image = REX.DM2008SteelMembersCodeParameters.Properties.Resources.Lambda;
			resources.ApplyResources(this.pictureBoxLambda, "pictureBoxLambda");
			this.pictureBoxLambda.Name = "pictureBoxLambda";
			this.pictureBoxLambda.TabStop = false;
			// 
			// labelOmegaActive
			// 
			resources.ApplyResources(this.labelOmegaActive, "labelOmegaActive");
			this.labelOmegaActive.Name = "labelOmegaActive";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// buttonApplyTo
			// 
			resources.ApplyResources(this.buttonApplyTo, "buttonApplyTo");
			this.buttonApplyTo.Name = "buttonApplyTo";
			this.buttonApplyTo.UseVisualStyleBackColor = true;
			this.buttonApplyTo.Click += new System.EventHandler(this.buttonApplyTo_Click);
			// 
			// checkBoxOmegaActive
			// 
			resources.ApplyResources(this.checkBoxOmegaActive, "checkBoxOmegaActive");
			this.checkBoxOmegaActive.Checked = true;
			this.checkBoxOmegaActive.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxOmegaActive.Name = "checkBoxOmegaActive";
			this.checkBoxOmegaActive.UseVisualStyleBackColor = true;
			// 
			// rexEditBoxBarList
			// 
			this.rexEditBoxBarList.BackColor = System.Drawing.SystemColors.Window;
			this.rexEditBoxBarList.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.rexEditBoxBarList.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.rexEditBoxBarList.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.rexEditBoxBarList.Complex = false;
			this.rexEditBoxBarList.ComplexSpaceSeparator = false;
			this.rexEditBoxBarList.ComplexUnitOnEnd = false;
			this.rexEditBoxBarList.CorrectValue = "";
			this.rexEditBoxBarList.DataType = REX.Controls.Common.EControlType.Text;
			this.rexEditBoxBarList.Epsilon = 0;
			this.rexEditBoxBarList.InvalidCharacters = "";
			resources.ApplyResources(this.rexEditBoxBarList, "rexEditBoxBarList");
			this.rexEditBoxBarList.MaxTokens = 0;
			this.rexEditBoxBarList.MinTokens = 0;
			this.rexEditBoxBarList.Name = "rexEditBoxBarList";
			this.rexEditBoxBarList.OnDisableAction = REX.Controls.Common.EOnDisable.ReadOnly;
			this.rexEditBoxBarList.OriginalTextOnEnter = false;
			this.rexEditBoxBarList.RangeMax = 0D;
			this.rexEditBoxBarList.RangeMin = 0D;
			this.rexEditBoxBarList.RememberCorrect = false;
			this.rexEditBoxBarList.RoundingFractional = REX.Controls.Common.EFractialRound.None;
			this.rexEditBoxBarList.RoundingIncrement = 1E-08D;
			this.rexEditBoxBarList.Separator = ".";
			// 
			// checkBoxLambda
			// 
			resources.ApplyResources(this.checkBoxLambda, "checkBoxLambda");
			this.checkBoxLambda.Checked = true;
			this.checkBoxLambda.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxLambda.Name = "checkBoxLambda";
			this.checkBoxLambda.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// rexEditBoxBracingBetaZ
			// 
			this.rexEditBoxBracingBetaZ.BackColor = System.Drawing.SystemColors.Window;
			this.rexEditBoxBracingBetaZ.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.rexEditBoxBracingBetaZ.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.rexEditBoxBracingBetaZ.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.rexEditBoxBracingBetaZ.Complex = false;
			this.rexEditBoxBracingBetaZ.ComplexSpaceSeparator = false;
			this.rexEditBoxBracingBetaZ.ComplexUnitOnEnd = false;
			this.rexEditBoxBracingBetaZ.CorrectValue = "";
			this.rexEditBoxBracingBetaZ.DataType = REX.Controls.Common.EControlType.Text;
			this.rexEditBoxBracingBetaZ.Epsilon = 0;
			this.rexEditBoxBracingBetaZ.InvalidCharacters = "";
			resources.ApplyResources(this.rexEditBoxBracingBetaZ, "rexEditBoxBracingBetaZ");
			this.rexEditBoxBracingBetaZ.MaxTokens = 0;
			this.rexEditBoxBracingBetaZ.MinTokens = 0;
			this.rexEditBoxBracingBetaZ.Name = "rexEditBoxBracingBetaZ";
			this.rexEditBoxBracingBetaZ.OnDisableAction = REX.Controls.Common.EOnDisable.ReadOnly;
			this.rexEditBoxBracingBetaZ.OriginalTextOnEnter = false;
			this.rexEditBoxBracingBetaZ.RangeMax = 0D;
			this.rexEditBoxBracingBetaZ.RangeMin = 0D;
			this.rexEditBoxBracingBetaZ.RememberCorrect = false;
			this.rexEditBoxBracingBetaZ.RoundingFractional = REX.Controls.Common.EFractialRound.None;
			this.rexEditBoxBracingBetaZ.RoundingIncrement = 1E-08D;
			this.rexEditBoxBracingBetaZ.Separator = ".";
			this.rexEditBoxBracingBetaZ.TextChanged += new System.EventHandler(this.rexEditBoxBracingBetaZ_TextChanged);
			this.rexEditBoxBracingBetaZ.Leave += new System.EventHandler(this.rexEditBoxBracingBetaZ_Leave);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// rexEditBoxBracingBetaY
			// 
			this.rexEditBoxBracingBetaY.BackColor = System.Drawing.SystemColors.Window;
			this.rexEditBoxBracingBetaY.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.rexEditBoxBracingBetaY.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.rexEditBoxBracingBetaY.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.rexEditBoxBracingBetaY.Complex = false;
			this.rexEditBoxBracingBetaY.ComplexSpaceSeparator = false;
			this.rexEditBoxBracingBetaY.ComplexUnitOnEnd = false;
			this.rexEditBoxBracingBetaY.CorrectValue = "";
			this.rexEditBoxBracingBetaY.DataType = REX.Controls.Common.EControlType.Text;
			this.rexEditBoxBracingBetaY.Epsilon = 0;
			this.rexEditBoxBracingBetaY.InvalidCharacters = "";
			resources.ApplyResources(this.rexEditBoxBracingBetaY, "rexEditBoxBracingBetaY");
			this.rexEditBoxBracingBetaY.MaxTokens = 0;
			this.rexEditBoxBracingBetaY.MinTokens = 0;
			this.rexEditBoxBracingBetaY.Name = "rexEditBoxBracingBetaY";
			this.rexEditBoxBracingBetaY.OnDisableAction = REX.Controls.Common.EOnDisable.ReadOnly;
			this.rexEditBoxBracingBetaY.OriginalTextOnEnter = false;
			this.rexEditBoxBracingBetaY.RangeMax = 0D;
			this.rexEditBoxBracingBetaY.RangeMin = 0D;
			this.rexEditBoxBracingBetaY.RememberCorrect = false;
			this.rexEditBoxBracingBetaY.RoundingFractional = REX.Controls.Common.EFractialRound.None;
			this.rexEditBoxBracingBetaY.RoundingIncrement = 1E-08D;
			this.rexEditBoxBracingBetaY.Separator = ".";
			this.rexEditBoxBracingBetaY.TextChanged += new System.EventHandler(this.rexEditBoxBracingBetaY_TextChanged);
			this.rexEditBoxBracingBetaY.Leave += new System.EventHandler(this.rexEditBoxBracingBetaY_Leave);
			// 
			// dataGridViewBracingBuckling
			// 
			this.dataGridViewBracingBuckling.AllowUserToAddRows = false;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewBracingBuckling.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			resources.ApplyResources(this.dataGridViewBracingBuckling, "dataGridViewBracingBuckling");
			this.dataGridViewBracingBuckling.Name = "dataGridViewBracingBuckling";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewBracingBuckling.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
			this.dataGridViewBracingBuckling.RowHeadersVisible = false;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.dataGridViewBracingBuckling.RowsDefaultCellStyle = dataGridViewCellStyle6;
			this.dataGridViewBracingBuckling.RowTemplate.Height = 24;
			this.dataGridViewBracingBuckling.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewBracingBuckling.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBracingBuckling_CellValueChanged);
			this.dataGridViewBracingBuckling.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewBracingBuckling_CellPainting);
			this.dataGridViewBracingBuckling.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewBracingBuckling_CurrentCellDirtyStateChanged);
			this.dataGridViewBracingBuckling.SelectionChanged += new System.EventHandler(this.dataGridViewBracingBuckling_SelectionChanged);
			// 
			// SubControlConcentricBracings
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBoxBracingTube);
			this.Name = "SubControlConcentricBracings";
			this.groupBoxBracingTube.ResumeLayout(false);
			this.groupBoxBracingTube.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBracingTube)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLambda)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBracingBuckling)).EndInit();
			this.ResumeLayout(false);

		}
		
	}
}
