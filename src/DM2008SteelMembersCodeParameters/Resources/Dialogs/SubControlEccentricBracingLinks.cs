/*
 * Shows the eccentric bracing link elements in a two-column grid (element number, and a checkbox
 * for the "OmegaEccActive" element parameter) and writes that checkbox back to the schema. The
 * constructor builds the columns, fills one row per entry of Data.eccentricBracingsLinks, and
 * copies the current Robot bar selection into the selection box. The Apply button turns the
 * selection text into bar numbers and writes the single checkbox state to every matching link,
 * both in the schema and in its grid row. Selecting grid rows rewrites the selection text.
 * CreateNotes exports the grid rows as an HTML table.
 */
using System;
using System.Windows.Forms;
using REX;
using REX.Common;
using REX.Controls.Forms;
using RobotOM;
using ROHTMLLib;
using DM2008Steel;
using DM2008Steel.DM2008SteelElement;
using DM2008Steel.DM2008GlobalFunctions;

namespace REX.DM2008SteelMembersCodeParameters.Resources.Dialogs
{
    public partial class SubControlEccentricBracingLinks : REXExtensionControl 
    {
        #region Constructeurs
        /// <summary>
        /// The order matters: InitializeComponent creates the grid, AddDataGridViewColumns must
        /// then add both columns, and only after that can AddDefiniedBracingsLinks add rows of two
        /// values.
        /// </summary>
        public SubControlEccentricBracingLinks(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
            AddDataGridViewColumns();
            AddDefiniedBracingsLinks();
            var omega = '\u03A9';
            groupBoxLinks.Text = omega + " " + DM2008SteelMembersCodeParameters.Resources.Strings.Texts.Verification;
            labelOmegaActive.Text = omega + " " + DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_omega_active;
            Data lData = ThisMainExtension.Data;
            rexEditBoxSelection.Text = lData.robotApp.Project.Structure.Selections.Get(IRobotObjectType.I_OT_BAR).ToText();
        }
        #endregion

        #region Properties
        /// <summary>
        /// A cast rather than an `as`, so an extension of another type throws InvalidCastException
        /// here instead of returning null.
        /// </summary>
        internal Extension ThisMainExtension
        {
            get { return (Extension)ThisExtension; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Refreshes only the selection box; the grid rows are left as they are.
        /// </summary>
        public void SetDialog()
        {
            Data lData = ThisMainExtension.Data;
            rexEditBoxSelection.Text = lData.robotApp.Project.Structure.Selections.Get(IRobotObjectType.I_OT_BAR).ToText();
        }

        public void SetData()
        {
            Data lData = ThisMainExtension.Data;
            rexEditBoxSelection.Text = lData.robotApp.Project.Structure.Selections.Get(IRobotObjectType.I_OT_BAR).ToText();
            // Fetches the links again from steelElementList before rebuilding the rows, so the
            // grid matches the current element list.
            lData.eccentricBracingsLinks = lData.ParametersManager.GetCEccentricBracingsLinks(lData.steelElementList);
            AddDefiniedBracingsLinks();
        }

        /// <summary>
        /// Column 0 holds the element number as text and column 1 the checkbox; FormatColumns
        /// receives true only for index 1.
        /// </summary>
        private void AddDataGridViewColumns()
        {
            DataGridFormatFunction.FormatDataGridView(dataGridViewLinks);

            dataGridViewLinks.Columns.Add("ColumnElementNum", DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_element_num);
            var omega = '\u03A9';
            var colOmegaActive = new DataGridViewCheckBoxColumn
            {
                HeaderText = omega + " " + DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_omega_active,
                Name = "ColumnOmegaActive"
            };
            dataGridViewLinks.Columns.Add(colOmegaActive);

            for (int i = 0; i < dataGridViewLinks.Columns.Count; i++)
            {
                DataGridFormatFunction.FormatColumns(dataGridViewLinks.Columns[i], i == 1);
            }
        }

        private void AddDefiniedBracingsLinks()
        {
            // Change DataGridView AutoSize
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewLinks);

            // Clear rows before filling
            dataGridViewLinks.Rows.Clear();

            Data lData = ThisMainExtension.Data;
            // If Boolean.Parse rejects the stored text (anything other than "true"/"false",
            // ignoring case and surrounding spaces), the catch below leaves the box checked.
            string strOmegaEccActive = "";
            bool omegaEccActive = true;

            foreach (SteelElement lLink in lData.eccentricBracingsLinks)
            {
                object[] row = new object[2];
                row[0] = lLink.elementNumber.ToString();

                lData.schema.GetElementParameterValue(lLink.uniqueID, "OmegaEccActive", ref strOmegaEccActive);

                try
                {
                    omegaEccActive = Boolean.Parse(strOmegaEccActive);
                }
                catch
                {
                    omegaEccActive = true;
                }
                finally
                {
                    // Because this runs in finally, each link gets exactly one row whether or not
                    // parsing succeeded.
                    row[1] = omegaEccActive;
                    dataGridViewLinks.Rows.Add(row);
                }
            }

            // Change DataGridView AutoSize
            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewLinks);
        }

        /// <summary>
        /// EndEdit commits any edit in progress before a cell is overwritten. The loop does not
        /// stop at the first match, so every link with this number is written.
        /// </summary>
        private void ApplyParameterToElement(int barNumber)
        {
            Data lData = ThisMainExtension.Data;
            dataGridViewLinks.EndEdit();

            foreach (SteelElement lLink in lData.eccentricBracingsLinks)
            {
                if (lLink.elementNumber == barNumber)
                {
                    lData.schema.SetElementParameter(lLink.uniqueID, "OmegaEccActive", checkBoxOmegaActive.Checked.ToString());

                    // Search associated row to modify parameters
                    DataGridViewRow lAssociatedRow = FindAssociatedRow(barNumber);

                    if (lAssociatedRow != null)
                    {
                        lAssociatedRow.Cells[1].Value = checkBoxOmegaActive.Checked;
                    }
                }
            }
        }

        private DataGridViewRow FindAssociatedRow(int barNumber)
        {
            foreach (DataGridViewRow row in dataGridViewLinks.Rows)
            {
                // Cell 0 was filled with elementNumber.ToString(), so parsing it back gives the
                // same integer to compare with the bar number.
                if (int.Parse(row.Cells[0].Value.ToString()) == barNumber)
                {
                    return row;
                }
            }

            return null;
        }
        #endregion

        #region Form Events
        /// <summary>
        /// The selection collection is read with indices 1 to Count, which is why Get receives i +
        /// 1. The button stays disabled for the whole loop.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            buttonApplyTo.Enabled = false;

            Data lData = ThisMainExtension.Data;
            RobotSelection mBeamSel = lData.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);

            mBeamSel.FromText(rexEditBoxSelection.Text);
            int lBarNumber = 0;
            for (int i = 0; i < mBeamSel.Count; ++i)
            {
                lBarNumber = mBeamSel.Get(i + 1);
                ApplyParameterToElement(lBarNumber);
            }
            buttonApplyTo.Enabled = true;
        }

        private void dataGridViewLinks_SelectionChanged(object sender, EventArgs e)
        {
            // The focus check means only user selection updates the box; selection changes while
            // the rows are cleared and refilled in code leave it alone.
            if (dataGridViewLinks.Focused)
            {
                Data lData = ThisMainExtension.Data;
                RobotSelection mElemSel = lData.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);

                foreach (DataGridViewRow row in dataGridViewLinks.Rows)
                {
                    if (row.Selected)
                    {
                        // Each selected row adds its element number, so the box ends up listing
                        // exactly the selected elements in Robot selection text.
                        mElemSel.AddText(row.Cells[0].Value.ToString());
                    }
                }

                rexEditBoxSelection.Text = mElemSel.ToText();
            }
        }

        private void dataGridViewLinks_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing at once means a checkbox click takes effect immediately and raises
            // CellValueChanged, rather than waiting until the cell loses focus.
            if (dataGridViewLinks.CurrentCell is DataGridViewCheckBoxCell)
            {
                dataGridViewLinks.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        #endregion

        #region Notes
        /// <summary>
        /// Row 1 is the header and data rows start at 2. Values come from the grid rather than the
        /// schema, so ticks that have not been applied are exported as shown.
        /// </summary>
        public IXHTMLTable CreateNotes(IXHTMLElement poem)
        {
            // Add table
            poem.AddText(DM2008SteelMembersCodeParameters.Resources.Strings.Texts.Title_ECC_Links);
            poem.AddLineBreak();
            IXHTMLTable lTable = poem.AddTable();
            lTable.Columns = 2;
            lTable.AddRow();

            // Add columns ...
            lTable.get_Cell(1, 1).AddText(DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_element_num);
            lTable.get_Cell(1, 2).AddSymbol("W ");
            lTable.get_Cell(1, 2).AddText(DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_omega_active);

            // Rows
            int lCurrentRow = 2;
            foreach (DataGridViewRow row in dataGridViewLinks.Rows)
            {
                lTable.AddRow();
                lTable.get_Cell(lCurrentRow, 1).AddText(row.Cells[0].Value.ToString());
                lTable.get_Cell(lCurrentRow, 2).AddText(BoolToString(row));
                ++lCurrentRow;
            }

            // Format for the table
            lTable.AutoFormat(ROHTMLTableFormats.ROHTML_TABLE_FORMAT_CLASSIC_1 | ROHTMLTableFormats.ROHTML_TABLE_FORMAT_SHORTENED_LINE);

            return lTable;
        }

        private String BoolToString(DataGridViewRow row)
        {
            // Cell 1 holds a bool from the row fill or from ApplyParameterToElement, so its text
            // parses back to the same value.
            if (Boolean.Parse(row.Cells[1].Value.ToString()))
            {
                return DM2008SteelMembersCodeParameters.Resources.Strings.Texts.Yes;
            }
            else
            {
                return DM2008SteelMembersCodeParameters.Resources.Strings.Texts.No;
            }
        }
        #endregion
    }
}
