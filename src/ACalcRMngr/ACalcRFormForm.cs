/*
 * Lists the files the user picks in a grid and, on Start, hands the rows one by one, in grid
 * order, to the OncalcFile handler. Each request carries the file, the form's window handle, the
 * row index and the four option check boxes. A row shows its busy state before the call and the
 * handler's returned text after it. Start and end of a run go to the shared OutputLog instance.
 */
using System;
using System.Windows.Forms;

using ACalcRMngr.Resources.Strings;

namespace ACalcRMngr.Resources.Dialogs
{
    /// <summary>
    /// Main window: the list of model files with the state of each, the run options, the engine's
    /// memory and disc, and the log.
    /// </summary>
    public partial class ACalcRFormForm : Form
    {
        /// <summary>
        /// One file request for the engine: the file, the window and row the engine reports to,
        /// and the options.
        /// </summary>
        public class CalcArgs : EventArgs
        {
            public string fullPath;
            public IntPtr hWnd;
            public int row;
            public bool prepr_calc;
            public bool do_calc;
            public bool ign_wrn;
            public bool brk_awrn;
        }

        /// <summary>
        /// Runs one file and returns the status text shown for its row.
        /// </summary>
        public delegate string CalcRDelegat(object sender, CalcArgs args);

        /// <summary>
        /// Start does nothing without a subscriber; with several, only the last handler's returned
        /// text reaches the row.
        /// </summary>
        public event CalcRDelegat OncalcFile;

        public enum rowState
        {
            todo,
            busy_prep,
            busy_calc
        }

        /// <summary>
        /// Both texts are shown as given; the form does not read the engine's memory or disc
        /// itself.
        /// </summary>
        public ACalcRFormForm(string resMem, string resDisc)
        {
            InitializeComponent();
            labelMemoryValue.Text = resMem;
            labelDiscValue.Text = resDisc;
        }

        /// <summary>
        /// A state outside the three cases leaves the cell empty. Update repaints the grid at once,
        /// so the busy text shows while Start's loop still holds the UI thread.
        /// </summary>
        public void setRowState(int row, rowState state)
        {
            string text = "";
            switch (state)
            {
                case rowState.todo:
                    text = Texts.todo;
                    break;
                case rowState.busy_prep:
                    text = Texts.busy_prep;
                    break;
                case rowState.busy_calc:
                    text = Texts.busy_calc;
                    break;
            }
            dataGridViewFiles.Rows[row].Cells[ColumnState.Index].Value = text;
            dataGridViewFiles.Update();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog OFD = new OpenFileDialog();
            // The first filter entry, .rtd, is the default.
            OFD.Filter = "*.rtd|*.rtd|*.*|*.*";
            OFD.Multiselect = true;
            if (OFD.ShowDialog() == DialogResult.OK)
            {
                foreach (string fileName in OFD.FileNames)
                {
                    // Rows.Add returns the new row's index, which setRowState needs to fill the
                    // State column.
                    int row = dataGridViewFiles.Rows.Add(fileName, "");
                    setRowState(row, rowState.todo);
                }
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewFiles.SelectedRows)
            {
                dataGridViewFiles.Rows.Remove(row);
            }
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            if (OncalcFile == null)
                return;
            OutputLog.Instance.Add(new OutputLogEntry(OutputLogEntry.Type.Beginning, Texts.start));
            // The row index goes into the request, so a handler can call setRowState for that same
            // row.
            for (int i = 0; i < dataGridViewFiles.Rows.Count; i++)
            {
                CalcArgs args = new CalcArgs();
                args.fullPath = (string)dataGridViewFiles.Rows[i].Cells[ColumnFile.Index].Value;
                args.hWnd = Handle;
                args.row = i;
                args.prepr_calc = checkBoxPrepare.Checked;
                args.do_calc = checkBoxCalculate.Checked;
                args.ign_wrn = checkBoxIgnoreWarnings.Checked;
                args.brk_awrn = checkBoxStopOnWarnings.Checked;
                // The Prepare check box decides the busy text; with Prepare and Calculate both
                // checked, busy_prep is shown.
                setRowState(i, args.prepr_calc ? rowState.busy_prep : rowState.busy_calc);
                // The handler's returned text replaces the busy state.
                dataGridViewFiles.Rows[i].Cells[ColumnState.Index].Value = OncalcFile(this, args);
            }
            OutputLog.Instance.Add(new OutputLogEntry(OutputLogEntry.Type.Beginning, Texts.end));
        }

        private void buttonLog_Click(object sender, EventArgs e)
        {
            OutputLogForm logForm = new OutputLogForm();
            logForm.ShowDialog(this);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
