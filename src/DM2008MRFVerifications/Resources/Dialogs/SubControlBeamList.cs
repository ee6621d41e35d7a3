/*
 * Shows the frame beams held in the extension's shared Data in a five-column grid, along with beam
 * and combination counts. It also lets the user edit the direction tolerance, the number of
 * division points and the ductility class. The constructor builds the controls and registers the
 * two edit boxes with the extension's DFM, so their values pass through it in base units within
 * limits. It then fills the grid and labels from Data and checks the radio button that matches the
 * stored class. The edit-box and radio handlers write changes straight back into the same Data
 * object and clear its result-updated flags. SetDialog copies Data back into the boxes, and
 * CreateNotes writes the grid rows into an HTML report table.
 */
using DM2008Steel.DM2008GenericBar;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008MRFBeams;
using DM2008Steel.DM2008SLVCombinations.SLV;
using ROHTMLLib;
using System;
using System.ComponentModel;
using System.Resources;
using REX.Common;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.DM2008MRFVerifications.Resources.Strings;
using REX.DM2008MRFVerifications.Main.DM2008;

namespace REX.DM2008MRFVerifications.Resources.Dialogs
{
	/// <summary>
	/// Beam list page: shows the frame beams and counts and edits the direction tolerance, division
	/// points and ductility class kept in Data.
	/// </summary>
	public class SubControlBeamList : REXExtensionControl
	{
		private IContainer components;

		private global::System.Windows.Forms.GroupBox groupBoxStatistics;

		private global::System.Windows.Forms.Label labelSLVCombinations;

		/// <summary>
		/// Shows the number of beams in the beam list, set once by UpdateTotalMRFBeams.
		/// </summary>
		private global::System.Windows.Forms.Label labelTotalBeams;

		private global::System.Windows.Forms.Label label3;

		private global::System.Windows.Forms.Label label2;

		/// <summary>
		/// Holds the beam rows; CreateNotes reads it back as the source of the report table.
		/// </summary>
		private global::System.Windows.Forms.DataGridView dataGridViewMRFBeams;

		private global::System.Windows.Forms.Label labelSelectedSeismicCombination;

		private global::System.Windows.Forms.Label label4;

		private global::System.Windows.Forms.GroupBox groupBoxDirection;

		/// <summary>
		/// Edits the division count; DFM addresses it by the key NumOfDivisionPoints.
		/// </summary>
		private REXEditBox rexEditBoxPointDivision;

		private global::System.Windows.Forms.Label label7;

		private global::System.Windows.Forms.Label label1;

		/// <summary>
		/// Edits the direction tolerance as a length; DFM addresses it by the key MaxTolerance.
		/// </summary>
		private REXEditBox rexEditBoxMaxDirTolerance;

		private global::System.Windows.Forms.GroupBox groupBoxStructureDuctility;

		private global::System.Windows.Forms.RadioButton radioButtonDcutilityClassCDB;

		private global::System.Windows.Forms.RadioButton radioButtonDuctilityClassCDA;

		/// <summary>
		/// Casts the base extension to Extension. The methods below repeat the same cast inline,
		/// and the cast throws InvalidCastException if the host extension is of another type.
		/// </summary>
		internal Extension ThisMainExtension => (Extension)base.ThisExtension;

		public SubControlBeamList(REXExtension Ext)
			: base(Ext)
		{
			InitializeComponent();
			// Every later DFM call in this class reuses these two string keys, so they must be
			// spelled exactly the same.
			base.ThisExtension.DFM.AddUnitObject(rexEditBoxMaxDirTolerance, "MaxTolerance", global::Autodesk.REX.Framework.EUnitType.Dimensions_Length, 1);
			// The division count is registered as a plain number, with no length unit like the
			// tolerance has.
			base.ThisExtension.DFM.AddUnitObject(rexEditBoxPointDivision, "NumOfDivisionPoints", global::Autodesk.REX.Framework.EUnitType.Other_Number, 1);
			// Limits are in base units: tolerance 0.0001 to 0.1, division points 3 to 100.
			// InitializeComponent must run first so the edit boxes exist when registered.
			base.ThisExtension.DFM.SetBaseMinValue("MaxTolerance", true, MRFCostants.DM2008_MRF_DIRECTION_TOL_MIN);
			base.ThisExtension.DFM.SetBaseMaxValue("MaxTolerance", true, MRFCostants.DM2008_MRF_DIRECTION_TOL_MAX);
			base.ThisExtension.DFM.SetBaseMinValue("NumOfDivisionPoints", true, GenericCostants.NUM_OF_DIVISION_POINT_MIN);
			base.ThisExtension.DFM.SetBaseMaxValue("NumOfDivisionPoints", true, GenericCostants.NUM_OF_DIVISION_POINT_MAX);
			// Columns must exist before AddDefiniedMRFBeam adds rows. Each row array is matched to
			// these five columns by position, as are the cell indices in CreateNotes.
			AddDataGridViewColumns();
			AddDefiniedMRFBeam();
			UpdateTotalMRFBeams();
			UpdateSLVCombinationsCount();
			// Setting Checked raises CheckedChanged, so building the panel also clears the beam,
			// column and node result flags and saves the ductility class to Robot.
			UpdateRadioButton();
		}

		/// <summary>
		/// Pushes the stored tolerance and division count into the edit boxes through DFM, which
		/// holds them in base units.
		/// </summary>
		public void SetDialog()
		{
			Data data = ((Extension)base.ThisExtension).Data;
			base.ThisExtension.DFM.SetDataBase("MaxTolerance", data.DirectionTolerance);
			// The int count widens to double for DFM and comes back truncated through the casts in
			// the point-division handlers.
			base.ThisExtension.DFM.SetDataBase("NumOfDivisionPoints", data.NumOfDivisionPoint);
		}

		private void AddDataGridViewColumns()
		{
			// Grid-wide formatting is applied before any column exists; each column is then
			// formatted on its own in the loop below.
			DataGridFormatFunction.FormatDataGridView(dataGridViewMRFBeams);
			dataGridViewMRFBeams.Columns.Add("ColBeamNum", Texts.COLUMN_element_num);
			dataGridViewMRFBeams.Columns.Add("ColBeamElementType", Texts.COLUMN_element_type);
			dataGridViewMRFBeams.Columns.Add("ColBeamSection", Texts.COLUMN_bar_Section);
			dataGridViewMRFBeams.Columns.Add("ColBeamMaterial", Texts.COLUMN_element_material);
			dataGridViewMRFBeams.Columns.Add("ColBeamLocalZ", Texts.COLUMN_element_local_z);
			global::System.Windows.Forms.DataGridViewColumn column = null;
			for (int i = 0; i < dataGridViewMRFBeams.Columns.Count; i++)
			{
				column = dataGridViewMRFBeams.Columns[i];
				DataGridFormatFunction.FormatColumns(column, isACheckBox: false);
				// Column 1 is the element type column and gets double width.
				if (i == 1)
				{
					column.Width = GlobalCostants.COLUMNS_WIDTH_WIDE;
				}
				else
				{
					column.Width = GlobalCostants.COLUMNS_WIDTH_SMALL;
				}
			}
		}

		private void AddDefiniedMRFBeam()
		{
			// Row insertion sits between the two sizing calls, so the grid leaves this method with
			// its sizing mode set to none.
			DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewMRFBeams);
			foreach (MRFBeam mrfBeam in ((Extension)base.ThisExtension).Data.mrfBeamsVerification.GetMRFBeamList)
			{
				dataGridViewMRFBeams.Rows.Add(mrfBeam.ToDataGridViewElementSelection());
			}
			DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewMRFBeams);
		}

		private void UpdateTotalMRFBeams()
		{
			Data data = ((Extension)base.ThisExtension).Data;
			// In this class only the constructor calls this, so the label is not refreshed if the
			// beam list changes later.
			labelTotalBeams.Text = data.mrfBeamsVerification.GetMRFBeamList.Count.ToString();
		}

		private void UpdateSLVCombinationsCount()
		{
			Data data = ((Extension)base.ThisExtension).Data;
			labelSLVCombinations.Text = data.slvCombinationsList.Count.ToString();
			// Two counts: the SLV combinations in the list and the total seismic combinations.
			labelSelectedSeismicCombination.Text = data.totalSeismicCombinations.ToString();
		}

		private void UpdateRadioButton()
		{
			// Any type other than CDA selects the CDB button, so one of the two buttons ends up
			// checked.
			if (((Extension)base.ThisExtension).Data.ductilicyClass.ductilityType == DM2008DuctilityType.CDA)
			{
				radioButtonDuctilityClassCDA.Checked = true;
			}
			else
			{
				radioButtonDcutilityClassCDB.Checked = true;
			}
		}

		/// <summary>
		/// For example, if cell 1 holds the Definition of the third beam in the list, the loop
		/// counts past two beams and returns 2.
		/// </summary>
		private int FindAssociateIndex(global::System.Windows.Forms.DataGridViewRow row)
		{
			Data data = ((Extension)base.ThisExtension).Data;
			int result = 0;
			// Compares column 1 (element type) with Definition. The first equal beam wins, its
			// position in GetMRFBeamList is returned, and -1 means no match.
			string text = (string)row.Cells[1].Value;
			foreach (MRFBeam mrfBeam in data.mrfBeamsVerification.GetMRFBeamList)
			{
				if (mrfBeam.Definition == text)
				{
					return result;
				}
				result++;
			}
			return -1;
		}

		/// <summary>
		/// Runs on every text change, so the stored tolerance follows valid typing keystroke by
		/// keystroke; DFM turns the text into the base-unit value before it is stored.
		/// </summary>
		private void rexEditBoxMaxDirTolerance_TextChanged(object sender, EventArgs e)
		{
			Data data = ((Extension)base.ThisExtension).Data;
			// An invalid or empty entry leaves the stored tolerance unchanged, yet the beam
			// results are still marked stale.
			if (rexEditBoxMaxDirTolerance.ControlState == EControlState.eOK && rexEditBoxMaxDirTolerance.Text != "")
			{
				data.DirectionTolerance = base.ThisExtension.DFM.GetDataBase("MaxTolerance");
			}
			data.BeamResultsUpdated = false;
		}

		/// <summary>
		/// Follows the same store-then-mark-stale rule as the tolerance handler, for the division
		/// count.
		/// </summary>
		private void rexEditBoxPointDivision_TextChanged(object sender, EventArgs e)
		{
			Data data = ((Extension)base.ThisExtension).Data;
			if (rexEditBoxPointDivision.ControlState == EControlState.eOK && rexEditBoxPointDivision.Text != "")
			{
				// The box accepts reals and the cast truncates, so 4.7 is stored as 4.
				data.NumOfDivisionPoint = (int)base.ThisExtension.DFM.GetDataBase("NumOfDivisionPoints");
			}
			data.BeamResultsUpdated = false;
		}

		/// <summary>
		/// On leaving the box, repeats the TextChanged store for a valid entry and adds a reset for
		/// an invalid one.
		/// </summary>
		private void rexEditBoxMaxDirTolerance_Leave(object sender, EventArgs e)
		{
			Data data = ((Extension)base.ThisExtension).Data;
			if (rexEditBoxMaxDirTolerance.ControlState == EControlState.eOK && rexEditBoxMaxDirTolerance.Text != "")
			{
				data.DirectionTolerance = base.ThisExtension.DFM.GetDataBase("MaxTolerance");
			}
			else
			{
				// On leaving with an invalid or empty entry, the box is reset from the stored
				// value so a rejected text does not stay on screen.
				base.ThisExtension.DFM.SetDataBase("MaxTolerance", data.DirectionTolerance);
			}
			data.BeamResultsUpdated = false;
		}

		private void rexEditBoxPointDivision_Leave(object sender, EventArgs e)
		{
			Data data = ((Extension)base.ThisExtension).Data;
			if (rexEditBoxPointDivision.ControlState == EControlState.eOK && rexEditBoxPointDivision.Text != "")
			{
				data.NumOfDivisionPoint = (int)base.ThisExtension.DFM.GetDataBase("NumOfDivisionPoints");
			}
			else
			{
				// Puts the stored whole number back into the box when the entry is invalid or
				// empty.
				base.ThisExtension.DFM.SetDataBase("NumOfDivisionPoints", data.NumOfDivisionPoint);
			}
			data.BeamResultsUpdated = false;
		}

		/// <summary>
		/// Unlike the edit boxes, which clear only the beam flag, the ductility handlers also mark
		/// column and node results stale.
		/// </summary>
		private void radioButtonDuctilityClassCDA_CheckedChanged(object sender, EventArgs e)
		{
			Data data = ((Extension)base.ThisExtension).Data;
			if (radioButtonDuctilityClassCDA.Checked)
			{
				data.ductilicyClass.ductilityType = DM2008DuctilityType.CDA;
			}
			// A switch changes both buttons, so both handlers run. Only the checked one writes the
			// type, but each clears the flags and saves the class.
			data.BeamResultsUpdated = false;
			data.ColumnsResultsUpdated = false;
			data.ductilicyClass.SaveToRobot();
			data.NodesResultsUpdated = false;
		}

		/// <summary>
		/// Mirrors the CDA handler, for class CDB.
		/// </summary>
		private void radioButtonDcutilityClassCDB_CheckedChanged(object sender, EventArgs e)
		{
			Data data = ((Extension)base.ThisExtension).Data;
			if (radioButtonDcutilityClassCDB.Checked)
			{
				data.ductilicyClass.ductilityType = DM2008DuctilityType.CDB;
			}
			data.BeamResultsUpdated = false;
			data.ColumnsResultsUpdated = false;
			data.ductilicyClass.SaveToRobot();
			data.NodesResultsUpdated = false;
		}

		/// <summary>
		/// Appends to the document body a centred level-1 title, a line break and a blockquote
		/// holding a five-column table whose header texts match the grid columns.
		/// </summary>
		public void CreateNotes(IXHTMLDocument Doc)
		{
			IXHTMLElement body = Doc.Body;
			body.AddHeader((short)1, Texts.Title_MRF_Beams).AddAttribute("align", "center");
			body.AddLineBreak();
			IXHTMLTable table = body.AddBlockquote("").AddTable();
			table.Columns = 5;
			// This first AddRow creates the header row that the five cells below fill.
			table.AddRow();
			table.get_Cell(1, 1).AddText(Texts.COLUMN_element_num);
			table.get_Cell(1, 2).AddText(Texts.COLUMN_element_type);
			table.get_Cell(1, 3).AddText(Texts.COLUMN_bar_Section);
			table.get_Cell(1, 4).AddText(Texts.COLUMN_element_material);
			table.get_Cell(1, 5).AddText(Texts.COLUMN_element_local_z);
			// Report table rows are 1-based and row 1 holds the headers, so grid row 0 goes to
			// table row 2.
			int tableRow = 2;
			// Reads the grid rather than the beam list, so the report shows the rows as displayed.
			// ToString is called on every cell value directly, so each must be set.
			foreach (global::System.Windows.Forms.DataGridViewRow row in dataGridViewMRFBeams.Rows)
			{
				// Each row is added before its cells are written, so three grid rows leave the
				// table with rows 2, 3 and 4 under the header.
				table.AddRow();
				table.get_Cell(tableRow, 1).AddText(row.Cells[0].Value.ToString());
				table.get_Cell(tableRow, 2).AddText(row.Cells[1].Value.ToString());
				table.get_Cell(tableRow, 3).AddText(row.Cells[2].Value.ToString());
				table.get_Cell(tableRow, 4).AddText(row.Cells[3].Value.ToString());
				table.get_Cell(tableRow, 5).AddText(row.Cells[4].Value.ToString());
				tableRow++;
			}
			// Formatting is applied once, after every row exists.
			table.AutoFormat((ROHTMLTableFormats)513);
		}

		/// <summary>
		/// Disposes the designer container only on an explicit dispose; the base call releases the
		/// child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates every child control and takes its layout and captions from the class resources
		/// through ComponentResourceManager. It styles the grid with bold, centred headers and no
		/// row headers, and wires the TextChanged and Leave handlers of the edit boxes and the
		/// CheckedChanged handlers of the radio buttons. The grid forbids adding and deleting rows,
		/// so its rows come only from AddDefiniedMRFBeam. The boxes' own RangeMin and RangeMax are
		/// left at zero here; their limits come from the DFM calls in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SubControlBeamList));
			global::System.Windows.Forms.DataGridViewCellStyle columnHeaderStyle = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.Windows.Forms.DataGridViewCellStyle cellStyle = new global::System.Windows.Forms.DataGridViewCellStyle();
			groupBoxStatistics = new global::System.Windows.Forms.GroupBox();
			labelSelectedSeismicCombination = new global::System.Windows.Forms.Label();
			label4 = new global::System.Windows.Forms.Label();
			labelSLVCombinations = new global::System.Windows.Forms.Label();
			labelTotalBeams = new global::System.Windows.Forms.Label();
			label3 = new global::System.Windows.Forms.Label();
			label2 = new global::System.Windows.Forms.Label();
			dataGridViewMRFBeams = new global::System.Windows.Forms.DataGridView();
			groupBoxDirection = new global::System.Windows.Forms.GroupBox();
			rexEditBoxPointDivision = new REXEditBox();
			label7 = new global::System.Windows.Forms.Label();
			label1 = new global::System.Windows.Forms.Label();
			rexEditBoxMaxDirTolerance = new REXEditBox();
			groupBoxStructureDuctility = new global::System.Windows.Forms.GroupBox();
			radioButtonDcutilityClassCDB = new global::System.Windows.Forms.RadioButton();
			radioButtonDuctilityClassCDA = new global::System.Windows.Forms.RadioButton();
			groupBoxStatistics.SuspendLayout();
			((ISupportInitialize)dataGridViewMRFBeams).BeginInit();
			groupBoxDirection.SuspendLayout();
			groupBoxStructureDuctility.SuspendLayout();
			base.SuspendLayout();
			groupBoxStatistics.AccessibleDescription = null;
			groupBoxStatistics.AccessibleName = null;
			resources.ApplyResources(groupBoxStatistics, "groupBoxStatistics");
			groupBoxStatistics.BackgroundImage = null;
			groupBoxStatistics.Controls.Add(labelSelectedSeismicCombination);
			groupBoxStatistics.Controls.Add(label4);
			groupBoxStatistics.Controls.Add(labelSLVCombinations);
			groupBoxStatistics.Controls.Add(labelTotalBeams);
			groupBoxStatistics.Controls.Add(label3);
			groupBoxStatistics.Controls.Add(label2);
			groupBoxStatistics.Font = null;
			groupBoxStatistics.Name = "groupBoxStatistics";
			groupBoxStatistics.TabStop = false;
			labelSelectedSeismicCombination.AccessibleDescription = null;
			labelSelectedSeismicCombination.AccessibleName = null;
			resources.ApplyResources(labelSelectedSeismicCombination, "labelSelectedSeismicCombination");
			labelSelectedSeismicCombination.Font = null;
			labelSelectedSeismicCombination.Name = "labelSelectedSeismicCombination";
			label4.AccessibleDescription = null;
			label4.AccessibleName = null;
			resources.ApplyResources(label4, "label4");
			label4.Font = null;
			label4.Name = "label4";
			labelSLVCombinations.AccessibleDescription = null;
			labelSLVCombinations.AccessibleName = null;
			resources.ApplyResources(labelSLVCombinations, "labelSLVCombinations");
			labelSLVCombinations.Font = null;
			labelSLVCombinations.Name = "labelSLVCombinations";
			labelTotalBeams.AccessibleDescription = null;
			labelTotalBeams.AccessibleName = null;
			resources.ApplyResources(labelTotalBeams, "labelTotalBeams");
			labelTotalBeams.Font = null;
			labelTotalBeams.Name = "labelTotalBeams";
			label3.AccessibleDescription = null;
			label3.AccessibleName = null;
			resources.ApplyResources(label3, "label3");
			label3.Font = null;
			label3.Name = "label3";
			label2.AccessibleDescription = null;
			label2.AccessibleName = null;
			resources.ApplyResources(label2, "label2");
			label2.Font = null;
			label2.Name = "label2";
			dataGridViewMRFBeams.AccessibleDescription = null;
			dataGridViewMRFBeams.AccessibleName = null;
			dataGridViewMRFBeams.AllowUserToAddRows = false;
			dataGridViewMRFBeams.AllowUserToDeleteRows = false;
			resources.ApplyResources(dataGridViewMRFBeams, "dataGridViewMRFBeams");
			dataGridViewMRFBeams.BackgroundImage = null;
			columnHeaderStyle.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			columnHeaderStyle.BackColor = global::System.Drawing.SystemColors.Control;
			columnHeaderStyle.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			columnHeaderStyle.ForeColor = global::System.Drawing.SystemColors.WindowText;
			columnHeaderStyle.SelectionBackColor = global::System.Drawing.SystemColors.Highlight;
			columnHeaderStyle.SelectionForeColor = global::System.Drawing.SystemColors.HighlightText;
			columnHeaderStyle.WrapMode = global::System.Windows.Forms.DataGridViewTriState.True;
			dataGridViewMRFBeams.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
			dataGridViewMRFBeams.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			cellStyle.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			cellStyle.BackColor = global::System.Drawing.SystemColors.ControlLightLight;
			cellStyle.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			cellStyle.ForeColor = global::System.Drawing.SystemColors.ControlText;
			cellStyle.SelectionBackColor = global::System.Drawing.SystemColors.Highlight;
			cellStyle.SelectionForeColor = global::System.Drawing.SystemColors.HighlightText;
			cellStyle.WrapMode = global::System.Windows.Forms.DataGridViewTriState.False;
			dataGridViewMRFBeams.DefaultCellStyle = cellStyle;
			dataGridViewMRFBeams.Font = null;
			dataGridViewMRFBeams.Name = "dataGridViewMRFBeams";
			dataGridViewMRFBeams.RowHeadersVisible = false;
			dataGridViewMRFBeams.RowHeadersWidthSizeMode = global::System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewMRFBeams.RowTemplate.Height = 24;
			groupBoxDirection.AccessibleDescription = null;
			groupBoxDirection.AccessibleName = null;
			resources.ApplyResources(groupBoxDirection, "groupBoxDirection");
			groupBoxDirection.BackgroundImage = null;
			groupBoxDirection.Controls.Add(rexEditBoxPointDivision);
			groupBoxDirection.Controls.Add(label7);
			groupBoxDirection.Controls.Add(label1);
			groupBoxDirection.Controls.Add(rexEditBoxMaxDirTolerance);
			groupBoxDirection.Font = null;
			groupBoxDirection.Name = "groupBoxDirection";
			groupBoxDirection.TabStop = false;
			rexEditBoxPointDivision.AccessibleDescription = null;
			rexEditBoxPointDivision.AccessibleName = null;
			resources.ApplyResources(rexEditBoxPointDivision, "rexEditBoxPointDivision");
			rexEditBoxPointDivision.BackColor = global::System.Drawing.SystemColors.Window;
			rexEditBoxPointDivision.BackgroundImage = null;
			rexEditBoxPointDivision.ColorBackgroundDisabled = global::System.Drawing.Color.LightGray;
			rexEditBoxPointDivision.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
			rexEditBoxPointDivision.ColorBackgroundStandard = global::System.Drawing.Color.LightGray;
			rexEditBoxPointDivision.Complex = false;
			rexEditBoxPointDivision.ComplexSpaceSeparator = false;
			rexEditBoxPointDivision.ComplexUnitOnEnd = false;
			rexEditBoxPointDivision.CorrectValue = "";
			rexEditBoxPointDivision.DataType = EControlType.Double;
			rexEditBoxPointDivision.Epsilon = 0.0;
			rexEditBoxPointDivision.Font = null;
			rexEditBoxPointDivision.InvalidCharacters = "";
			rexEditBoxPointDivision.MaxTokens = 0;
			rexEditBoxPointDivision.MinTokens = 0;
			rexEditBoxPointDivision.Name = "rexEditBoxPointDivision";
			rexEditBoxPointDivision.OnDisableAction = EOnDisable.ReadOnly;
			rexEditBoxPointDivision.OriginalTextOnEnter = false;
			rexEditBoxPointDivision.RangeMax = 0.0;
			rexEditBoxPointDivision.RangeMin = 0.0;
			rexEditBoxPointDivision.RememberCorrect = false;
			rexEditBoxPointDivision.RoundingFractional = EFractialRound.None;
			rexEditBoxPointDivision.RoundingIncrement = 1E-08;
			rexEditBoxPointDivision.Separator = ".";
			rexEditBoxPointDivision.TextChanged += rexEditBoxPointDivision_TextChanged;
			rexEditBoxPointDivision.Leave += rexEditBoxPointDivision_Leave;
			label7.AccessibleDescription = null;
			label7.AccessibleName = null;
			resources.ApplyResources(label7, "label7");
			label7.Font = null;
			label7.Name = "label7";
			label1.AccessibleDescription = null;
			label1.AccessibleName = null;
			resources.ApplyResources(label1, "label1");
			label1.Font = null;
			label1.Name = "label1";
			rexEditBoxMaxDirTolerance.AccessibleDescription = null;
			rexEditBoxMaxDirTolerance.AccessibleName = null;
			resources.ApplyResources(rexEditBoxMaxDirTolerance, "rexEditBoxMaxDirTolerance");
			rexEditBoxMaxDirTolerance.BackColor = global::System.Drawing.SystemColors.Window;
			rexEditBoxMaxDirTolerance.BackgroundImage = null;
			rexEditBoxMaxDirTolerance.ColorBackgroundDisabled = global::System.Drawing.Color.LightGray;
			rexEditBoxMaxDirTolerance.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
			rexEditBoxMaxDirTolerance.ColorBackgroundStandard = global::System.Drawing.Color.LightGray;
			rexEditBoxMaxDirTolerance.Complex = false;
			rexEditBoxMaxDirTolerance.ComplexSpaceSeparator = false;
			rexEditBoxMaxDirTolerance.ComplexUnitOnEnd = false;
			rexEditBoxMaxDirTolerance.CorrectValue = "";
			rexEditBoxMaxDirTolerance.DataType = EControlType.Double;
			rexEditBoxMaxDirTolerance.Epsilon = 0.0;
			rexEditBoxMaxDirTolerance.Font = null;
			rexEditBoxMaxDirTolerance.InvalidCharacters = "";
			rexEditBoxMaxDirTolerance.MaxTokens = 0;
			rexEditBoxMaxDirTolerance.MinTokens = 0;
			rexEditBoxMaxDirTolerance.Name = "rexEditBoxMaxDirTolerance";
			rexEditBoxMaxDirTolerance.OnDisableAction = EOnDisable.ReadOnly;
			rexEditBoxMaxDirTolerance.OriginalTextOnEnter = false;
			rexEditBoxMaxDirTolerance.RangeMax = 0.0;
			rexEditBoxMaxDirTolerance.RangeMin = 0.0;
			rexEditBoxMaxDirTolerance.RememberCorrect = false;
			rexEditBoxMaxDirTolerance.RoundingFractional = EFractialRound.None;
			rexEditBoxMaxDirTolerance.RoundingIncrement = 1E-08;
			rexEditBoxMaxDirTolerance.Separator = ".";
			rexEditBoxMaxDirTolerance.TextChanged += rexEditBoxMaxDirTolerance_TextChanged;
			rexEditBoxMaxDirTolerance.Leave += rexEditBoxMaxDirTolerance_Leave;
			groupBoxStructureDuctility.AccessibleDescription = null;
			groupBoxStructureDuctility.AccessibleName = null;
			resources.ApplyResources(groupBoxStructureDuctility, "groupBoxStructureDuctility");
			groupBoxStructureDuctility.BackgroundImage = null;
			groupBoxStructureDuctility.Controls.Add(radioButtonDcutilityClassCDB);
			groupBoxStructureDuctility.Controls.Add(radioButtonDuctilityClassCDA);
			groupBoxStructureDuctility.Font = null;
			groupBoxStructureDuctility.Name = "groupBoxStructureDuctility";
			groupBoxStructureDuctility.TabStop = false;
			radioButtonDcutilityClassCDB.AccessibleDescription = null;
			radioButtonDcutilityClassCDB.AccessibleName = null;
			resources.ApplyResources(radioButtonDcutilityClassCDB, "radioButtonDcutilityClassCDB");
			radioButtonDcutilityClassCDB.BackgroundImage = null;
			radioButtonDcutilityClassCDB.Font = null;
			radioButtonDcutilityClassCDB.Name = "radioButtonDcutilityClassCDB";
			radioButtonDcutilityClassCDB.TabStop = true;
			radioButtonDcutilityClassCDB.UseVisualStyleBackColor = true;
			radioButtonDcutilityClassCDB.CheckedChanged += radioButtonDcutilityClassCDB_CheckedChanged;
			radioButtonDuctilityClassCDA.AccessibleDescription = null;
			radioButtonDuctilityClassCDA.AccessibleName = null;
			resources.ApplyResources(radioButtonDuctilityClassCDA, "radioButtonDuctilityClassCDA");
			radioButtonDuctilityClassCDA.BackgroundImage = null;
			radioButtonDuctilityClassCDA.Font = null;
			radioButtonDuctilityClassCDA.Name = "radioButtonDuctilityClassCDA";
			radioButtonDuctilityClassCDA.TabStop = true;
			radioButtonDuctilityClassCDA.UseVisualStyleBackColor = true;
			radioButtonDuctilityClassCDA.CheckedChanged += radioButtonDuctilityClassCDA_CheckedChanged;
			base.AccessibleDescription = null;
			base.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			BackgroundImage = null;
			base.Controls.Add(groupBoxStructureDuctility);
			base.Controls.Add(groupBoxDirection);
			base.Controls.Add(groupBoxStatistics);
			base.Controls.Add(dataGridViewMRFBeams);
			Font = null;
			base.Name = "SubControlBeamList";
			groupBoxStatistics.ResumeLayout(false);
			groupBoxStatistics.PerformLayout();
			((ISupportInitialize)dataGridViewMRFBeams).EndInit();
			groupBoxDirection.ResumeLayout(false);
			groupBoxDirection.PerformLayout();
			groupBoxStructureDuctility.ResumeLayout(false);
			groupBoxStructureDuctility.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
