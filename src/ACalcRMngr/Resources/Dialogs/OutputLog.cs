/*
 * Shows the entries of the shared OutputLog.Instance in a read-only two-column grid, with
 * date/time and message, and can save them to a text file. On load the grid is rebuilt from the
 * log, with entries of type Beginning highlighted in gold and Error entries given red date text.
 * The Save button writes each entry's Text as one line.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ACalcRMngr.Resources.Dialogs
{
    public partial class OutputLogForm : Form
    {
		public OutputLogForm()
        {
            InitializeComponent();
        }

        private void OutputLogForm_Load(object sender, EventArgs e)
        {
            // Starts from an empty grid so only the current log entries are shown.
            dataGridViewLog.Rows.Clear();
            if (OutputLog.Instance.Count > 0)
            {
                // Adds all rows at once and then fills them by index in enumeration order, so for
                // three entries rows 0, 1 and 2 are filled.
                dataGridViewLog.Rows.Add(OutputLog.Instance.Count);
                int i = 0;
                foreach (OutputLogEntry oEntry in OutputLog.Instance)
                {
                    dataGridViewLog.Rows[i].Cells[0].Value = oEntry.DateTimeText;
                    dataGridViewLog.Rows[i].Cells[1].Value = oEntry.Message;

                    if (oEntry.EntryType == OutputLogEntry.Type.Beginning)
                    {
                        dataGridViewLog.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Gold;
                        dataGridViewLog.Rows[i].Cells[1].Style.BackColor = System.Drawing.Color.Gold;
                    }
                    // Only the date/time cell gets the red text.
                    if (oEntry.EntryType == OutputLogEntry.Type.Error)
                    {
                        dataGridViewLog.Rows[i].Cells[0].Style.ForeColor = System.Drawing.Color.Red;
                    }

                    i++;
                }
            }

            // Clears the default selection so that no row appears highlighted when the form opens.
            dataGridViewLog.ClearSelection();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog SFD = new SaveFileDialog();
                SFD.Filter = "*.txt|*.txt";

                if (SFD.ShowDialog() == DialogResult.OK)
                {
                    // StreamWriter with a path creates the file or overwrites an existing one.
                    TextWriter tr = new StreamWriter(SFD.FileName);
                    foreach (OutputLogEntry oEntry in OutputLog.Instance)
                    {
                        tr.WriteLine(oEntry.Text);
                    }
                    tr.Close();
                }
            }
            catch (Exception ex)
            {
                // A failure in the dialog or while writing is reported with the exception message,
                // using Strings.Texts.error as the caption.
                MessageBox.Show(ex.Message, Strings.Texts.error);
            }

        }
    }

    public struct MEMORYSTATUSEX
    {
        public uint dwLength;
        public uint dwMemoryLoad;
        public ulong ddwTotalPhys;
        public ulong ddwAvailPhys;
        public ulong ddwTotalPageFile;
        public ulong ddwAvailPageFile;
        public ulong ddwTotalVirtual;
        public ulong ddwAvailVirtual;
        public ulong ddwAvailExtendedVirtual;
    }
}
