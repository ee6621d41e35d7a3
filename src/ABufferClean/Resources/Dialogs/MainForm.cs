/*
 * Lists the buffer sets recorded by index files with the .bufidx extension in a robot_buffers
 * folder under the user's temp path, and lets the user mark them. On load, RemoveOrphans deletes
 * every file in that folder that no loadable index claims, either as the index itself or as one of
 * its BufferFiles. UpdateList then builds one grid row per loadable index. Each row keeps its
 * BuffersForFile in Tag, which the sort handler reads so the number, size and date columns sort by
 * their raw values. Checkbox edits are committed at once, so UpdateSizeLabels runs as soon as a
 * box is ticked.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Autodesk.Common.ABufferClean.Resources.Dialogs {
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : Form {
    /// <summary>
    /// Paths are lower-cased on both sides, so matching ignores case. An index whose Load returns
    /// false is never added, so the second pass deletes it along with any buffer files that no
    /// other index claims. Directory.GetFiles returns full paths, so BufferFiles entries survive
    /// only if they match those full paths.
    /// </summary>
    private void RemoveOrphans() {
      try {
        Hashtable goodFiles;

        goodFiles = new Hashtable();

        string bufferDir = Path.Combine(Path.GetTempPath(), "robot_buffers");
        string indexFileExt = "*.bufidx";

        if (Directory.Exists(bufferDir)) {

          string[] bufferNames = Directory.GetFiles(bufferDir, indexFileExt);
          foreach (string bufferName in bufferNames) {
            BuffersForFile buffers = new BuffersForFile();
            if (buffers.Load(bufferName)) {

              goodFiles[ bufferName.ToLower() ] = true;

              foreach (string fileName in buffers.BufferFiles) {
                goodFiles[fileName.ToLower()] = true;
              }
            }
          }

          string[] fileNames = Directory.GetFiles( bufferDir, "*.*");
          foreach (string rawFileName in fileNames) {
            string fileName = rawFileName.ToLower();
            if (!goodFiles.ContainsKey(fileName)) {
              File.Delete(rawFileName);
            }
          }
        }
      } catch (System.Exception exc) {
        // The error is shown and then rethrown, so MainForm_Load still sees the failure and
        // UpdateList does not run after it.
        MessageBox.Show(exc.Message);
        throw;
      }
    }
    private void UpdateList() {
      try {
        string bufferDir = Path.Combine(Path.GetTempPath(), "robot_buffers");
        string indexFileExt = "*.bufidx";

        // Clearing first keeps repeated calls from duplicating rows. If the folder is missing, the
        // grid stays empty but the size labels are still refreshed.
        dataGridViewBuffers.Rows.Clear();

        if (Directory.Exists( bufferDir )) {

          string[] bufferNames = Directory.GetFiles( bufferDir, indexFileExt );
          foreach (string bufferName in bufferNames) {
            BuffersForFile buffers = new BuffersForFile();
            if (buffers.Load(bufferName)) {

              DataGridViewRow row = new DataGridViewRow();

              row.CreateCells(dataGridViewBuffers);
              // The loaded object is kept here because the displayed cells are only strings.
              row.Tag = buffers;

              // Cells follow the designer's column order, from ColumnRemove through ColumnDate,
              // and every row starts unmarked.
              row.Cells[0].Value = false;
              row.Cells[1].Value = buffers.Project;
              row.Cells[2].Value = buffers.Localization;
              row.Cells[3].Value = buffers.BuffersNumber.ToString();

              double sizeMB = buffers.SizeOnDiscKB / 1024.0;

              // This keeps three significant digits and rounds up. For example, 5000 KB gives
              // 4.8828 MB, Log10 floors to 0, roundTo is 0.01, and Ceiling(488.28) is 489, so the
              // cell shows 4.89.
              double roundTo = Math.Pow(10, Math.Floor(Math.Log10(sizeMB)) - 2);
              double roundedSize = Math.Ceiling(sizeMB / roundTo) * roundTo;

              row.Cells[4].Value = roundedSize.ToString();
              row.Cells[5].Value = buffers.ModificationDate.ToShortDateString();

              dataGridViewBuffers.Rows.Add(row);
            }
          }
        }
        UpdateSizeLabels();
      } catch (System.Exception exc) {
        MessageBox.Show(exc.Message);
        throw;
      }
    }
		public MainForm() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

    /// <summary>
    /// Orphans are removed before listing, so the grid reflects the cleaned folder.
    /// </summary>
    private void MainForm_Load(object sender, EventArgs e) {
      RemoveOrphans();
      UpdateList();
    }

    private void dataGridViewBuffers_CellContentClick(object sender, DataGridViewCellEventArgs e) {
    }

    /// <summary>
    /// Columns 3 to 5 hold text, so comparing them as strings would put "10" before "9". If a row's
    /// Tag is not a BuffersForFile, Handled stays false and the grid falls back to its default text
    /// comparison, as it does for every other column.
    /// </summary>
    private void dataGridViewBuffers_SortCompare(object sender, DataGridViewSortCompareEventArgs e) {
      if (e.Column == dataGridViewBuffers.Columns[3] ) {

        BuffersForFile b1 = dataGridViewBuffers.Rows[e.RowIndex1].Tag as BuffersForFile;
        BuffersForFile b2 = dataGridViewBuffers.Rows[e.RowIndex2].Tag as BuffersForFile;

        if (b1 == null  ||  b2 == null)
          return;

        if (b1.BuffersNumber < b2.BuffersNumber) {
          e.SortResult = -1;
        } else if (b1.BuffersNumber > b2.BuffersNumber) {
          e.SortResult = 1;
        } else {
          e.SortResult = 0;
        }
        e.Handled = true;
      } else if (e.Column == dataGridViewBuffers.Columns[4]) {

        BuffersForFile b1 = dataGridViewBuffers.Rows[e.RowIndex1].Tag as BuffersForFile;
        BuffersForFile b2 = dataGridViewBuffers.Rows[e.RowIndex2].Tag as BuffersForFile;

        if (b1 == null  ||  b2 == null)
          return;

        if (b1.SizeOnDiscKB < b2.SizeOnDiscKB) {
          e.SortResult = -1;
        } else if (b1.SizeOnDiscKB > b2.SizeOnDiscKB) {
          e.SortResult = 1;
        } else {
          e.SortResult = 0;
        }
        e.Handled = true;
      } else if (e.Column == dataGridViewBuffers.Columns[5]) {

        BuffersForFile b1 = dataGridViewBuffers.Rows[e.RowIndex1].Tag as BuffersForFile;
        BuffersForFile b2 = dataGridViewBuffers.Rows[e.RowIndex2].Tag as BuffersForFile;

        if (b1 == null  ||  b2 == null)
          return;

        if (b1.ModificationDate < b2.ModificationDate) {
          e.SortResult = -1;
        } else if (b1.ModificationDate > b2.ModificationDate) {
          e.SortResult = 1;
        } else {
          e.SortResult = 0;
        }
        e.Handled = true;
      }
    }

    private void buttonClose_Click(object sender, EventArgs e) {
      Close();
    }

    private void dataGridViewBuffers_CellValueChanged(object sender, DataGridViewCellEventArgs e) {

      // Only the checkbox column affects the marked size.
      if (e.ColumnIndex == 0 ) {
        UpdateSizeLabels();
      }
    }

    private void buttonHelp_Click(object sender, EventArgs e) {
      try {
        ManageOnlineHelp moh = new ManageOnlineHelp(false);
        string helpFile = moh.getHelpFile("IDD_ROBOT_DEL_PREP_RESULTS");
        // An empty result means no file was found for the topic, so nothing is shown. Errors here
        // are reported but, unlike in the list methods, not rethrown.
        if (helpFile != "") {
          // Shows contextual help using the file name found for the topic.
          Help.ShowHelp(this, helpFile);
        }
      } catch (System.Exception exc) {
        MessageBox.Show(exc.Message);
      }
    }

    private void dataGridViewBuffers_CurrentCellDirtyStateChanged(object sender, EventArgs e) {
      // A checkbox change stays uncommitted until the cell loses focus. Committing here raises
      // CellValueChanged straight away.
      if (dataGridViewBuffers.CurrentCell.ColumnIndex == 0) {
        dataGridViewBuffers.CommitEdit(DataGridViewDataErrorContexts.Commit);
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
	}
}
