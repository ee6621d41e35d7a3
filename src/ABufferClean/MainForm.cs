using System;
using System.Windows.Forms;

namespace Autodesk.Common.ABufferClean.Resources.Dialogs {
  public partial class MainForm {
    /// <summary>
    /// Shows the size on disk of all listed buffers and of the marked ones, in MB.
    /// </summary>
    private void UpdateSizeLabels() {
      long totalSizeKB = 0;
      long markedSizeKB = 0;

      foreach (DataGridViewRow row in dataGridViewBuffers.Rows) {
        BuffersForFile buffers = row.Tag as BuffersForFile;
        if (buffers == null)
          continue;

        totalSizeKB += buffers.SizeOnDiscKB;
        if (Equals(row.Cells[0].Value, true)) {
          markedSizeKB += buffers.SizeOnDiscKB;
        }
      }

      labelTotalSize.Text = (totalSizeKB / 1024.0).ToString("0.00") + " MB";
      labelMarkedSize.Text = (markedSizeKB / 1024.0).ToString("0.00") + " MB";
    }

    /// <summary>
    /// Removes the buffers and the index of each marked row, then lists the folder again.
    /// </summary>
    private void buttonRemove_Click(object sender, EventArgs e) {
      try {
        foreach (DataGridViewRow row in dataGridViewBuffers.Rows) {
          BuffersForFile buffers = row.Tag as BuffersForFile;
          if (buffers != null  &&  Equals(row.Cells[0].Value, true)) {
            buffers.RemoveBuffers();
          }
        }
      } catch (System.Exception exc) {
        MessageBox.Show(exc.Message);
      }
      UpdateList();
    }

    private void toolStripButtonMarkAll_Click(object sender, EventArgs e) {
      foreach (DataGridViewRow row in dataGridViewBuffers.Rows) {
        row.Cells[0].Value = true;
      }
    }

    private void toolStripButtonMarkNone_Click(object sender, EventArgs e) {
      foreach (DataGridViewRow row in dataGridViewBuffers.Rows) {
        row.Cells[0].Value = false;
      }
    }
  }
}
