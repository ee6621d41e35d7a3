/*
 * A panel for building the list of secondary elements. Element numbers typed in the edit box are
 * added to the shared SecondaryElementsList on the extension's Data, and each element appears as
 * one grid row of number, type, section, gamma and material. Add, Clear and Remove Selected change
 * both the list and the grid, then set listModified and clear ResultsUpdated so that later steps
 * see the change. The grid's context menu writes the visible grid to a new Excel workbook.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using REX.Common;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.NTC2008SecondaryElements.Main.NTC2008;
using REX.NTC2008SecondaryElements.Properties;
using REX.NTC2008SecondaryElements.Resources.Strings;
using ApplicationClass = Microsoft.Office.Interop.Excel.ApplicationClass;
using Workbook = Microsoft.Office.Interop.Excel.Workbook;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;
using _Application = Microsoft.Office.Interop.Excel._Application;
using _Workbook = Microsoft.Office.Interop.Excel._Workbook;
using _Worksheet = Microsoft.Office.Interop.Excel._Worksheet;
using XlFileFormat = Microsoft.Office.Interop.Excel.XlFileFormat;
using XlSaveAsAccessMode = Microsoft.Office.Interop.Excel.XlSaveAsAccessMode;

namespace REX.NTC2008SecondaryElements.Resources.Dialogs
{
  public class SubControlSetSecondary : REXExtensionControl
  {
    private IContainer components;
    private Button buttonAdd;
    private REXEditBox rexEditBox1;
    private GroupBox groupBoxSecElements;
    private Button buttonClear;
    private DataGridView dataGridViewSecElements;
    private Button buttonRemoveSelected;
    private ContextMenuStrip contextMenuStripSecElements;
    private ToolStripMenuItem conversionToEXCELToolStripMenuItem;
    private DataGridViewTextBoxColumn ColBarNumber;
    private DataGridViewTextBoxColumn ColElementType;
    private DataGridViewTextBoxColumn ColSection;
    private DataGridViewTextBoxColumn ColGamma;
    private DataGridViewTextBoxColumn ColMaterial;

    public SubControlSetSecondary(REXExtension Ext)
      : base(Ext)
    {
      this.InitializeComponent();
      // Assigns a fresh list bound to the host's Robot application to Data, then fills the grid
      // from the edit box text.
      this.ThisMainExtension.Data.secElementsList = new SecondaryElementsList(this.ThisExtension.Robot.RobotApplication);
      this.UpdateDataGrid();
    }

    internal Extension ThisMainExtension => (Extension) this.ThisExtension;

    private void AddSecElementToDataGrid(SecondaryElement secElement) => this.dataGridViewSecElements.Rows.Add(secElement.elementNumber, secElement.elementType, secElement.sectionName, secElement.gamma, secElement.materialName);

    private void UpdateDataGrid()
    {
      Data data = this.ThisMainExtension.Data;
      data.secElementsList.AddElements(this.rexEditBox1.Text);
      // Parses the edit box text into the shared list, then appends rows only for element numbers
      // not yet in the grid, so an element already shown never gets a second row.
      foreach (SecondaryElement secondaryElement in data.secElementsList)
      {
        if (!this.AlreadyPresentInDataGrid(secondaryElement.elementNumber))
          this.AddSecElementToDataGrid(secondaryElement);
      }
    }

    private bool AlreadyPresentInDataGrid(int elementNumber)
    {
      for (int index = 0; index < this.dataGridViewSecElements.Rows.Count; ++index)
      {
        // Column 0 holds the element number boxed as an int, as AddSecElementToDataGrid stores it;
        // the scan is linear over all rows.
        if ((int) this.dataGridViewSecElements.Rows[index].Cells[0].Value == elementNumber)
          return true;
      }
      return false;
    }

    private void buttonAdd_Click(object sender, EventArgs e)
    {
      this.UpdateDataGrid();
      this.ThisMainExtension.Data.listModified = true;
      this.ThisMainExtension.Data.ResultsUpdated = false;
    }

    private void buttonClear_Click(object sender, EventArgs e)
    {
      Data data = this.ThisMainExtension.Data;
      data.secElementsList.Clear();
      this.dataGridViewSecElements.Rows.Clear();
      data.listModified = true;
      data.ResultsUpdated = false;
    }

    private void buttonRemoveSelected_Click(object sender, EventArgs e)
    {
      DataGridViewSelectedRowCollection selectedRows = this.dataGridViewSecElements.SelectedRows;
      List<int> elementIds = new List<int>();
      // Collects each selected row's element number, so the same elements leave the shared list in
      // one call.
      foreach (DataGridViewRow dataGridViewRow in selectedRows)
      {
        this.dataGridViewSecElements.Rows.Remove(dataGridViewRow);
        elementIds.Add((int) dataGridViewRow.Cells[0].Value);
      }
      Data data = this.ThisMainExtension.Data;
      data.secElementsList.RemoveElements(elementIds);
      data.listModified = true;
      data.ResultsUpdated = false;
    }

    public void SaveToExcel()
    {
      SaveFileDialog saveFileDialog = new SaveFileDialog();
      saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
      saveFileDialog.Filter = "(*.xls)|*.xls";
      saveFileDialog.FilterIndex = 1;
      string fileName = "";
      // On cancel a message is shown and Excel is never started.
      if (saveFileDialog.ShowDialog() == DialogResult.OK)
        fileName = saveFileDialog.FileName;
      else
      {
        MessageBox.Show(Texts.File_not_saved);
        return;
      }
      try
      {
        object missing = Missing.Value;
        ApplicationClass excel = new ApplicationClass();
        Workbook workbook = ((_Application) excel).Workbooks.Add(missing);
        ((_Application) excel).Visible = true;
        Worksheet workSheet = (Worksheet) ((_Workbook) workbook).Worksheets[1];
        // Excel cells are 1-based: headers go to sheet row 1, and grid cell (column c, row r) goes
        // to sheet cell [r + 2, c + 1], so grid cell (0, 0) lands in [2, 1].
        for (int index = 0; index <= this.dataGridViewSecElements.ColumnCount - 1; ++index)
          ((_Worksheet) workSheet).Cells[1, index + 1] = this.dataGridViewSecElements.Columns[index].HeaderText;
        for (int rowIndex = 0; rowIndex <= this.dataGridViewSecElements.RowCount - 1; ++rowIndex)
        {
          for (int columnIndex = 0; columnIndex <= this.dataGridViewSecElements.ColumnCount - 1; ++columnIndex)
          {
            DataGridViewCell gridViewCell = this.dataGridViewSecElements[columnIndex, rowIndex];
            ((_Worksheet) workSheet).Cells[rowIndex + 2, columnIndex + 1] = gridViewCell.Value;
          }
        }
        ((_Workbook) workbook).SaveAs(fileName, XlFileFormat.xlXMLSpreadsheet, Missing.Value, Missing.Value, false, false, XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
      }
      catch
      {
        // Any exception while starting Excel, filling cells or saving ends here with one generic
        // message.
        MessageBox.Show(Texts.EXCEL_error);
      }
    }

    private void conversionToEXCELToolStripMenuItem_Click_1(object sender, EventArgs e) => this.SaveToExcel();

    /// <summary>
    /// Disposes the components container, which owns the context menu, before disposing the base
    /// control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and lays out the child controls, taking most text, sizes and positions from the
    /// resource file through ApplyResources. The edit box accepts integers, and the grid has
    /// read-only columns with no direct user adding or deleting of rows.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (SubControlSetSecondary));
      DataGridViewCellStyle gridViewCellStyle1 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle2 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle3 = new DataGridViewCellStyle();
      this.buttonAdd = new Button();
      this.rexEditBox1 = new REXEditBox();
      this.groupBoxSecElements = new GroupBox();
      this.dataGridViewSecElements = new DataGridView();
      this.ColBarNumber = new DataGridViewTextBoxColumn();
      this.ColElementType = new DataGridViewTextBoxColumn();
      this.ColSection = new DataGridViewTextBoxColumn();
      this.ColGamma = new DataGridViewTextBoxColumn();
      this.ColMaterial = new DataGridViewTextBoxColumn();
      this.contextMenuStripSecElements = new ContextMenuStrip(this.components);
      this.conversionToEXCELToolStripMenuItem = new ToolStripMenuItem();
      this.buttonClear = new Button();
      this.buttonRemoveSelected = new Button();
      this.groupBoxSecElements.SuspendLayout();
      ((ISupportInitialize) this.dataGridViewSecElements).BeginInit();
      this.contextMenuStripSecElements.SuspendLayout();
      this.SuspendLayout();
      this.buttonAdd.AccessibleDescription = null;
      this.buttonAdd.AccessibleName = null;
      componentResourceManager.ApplyResources(this.buttonAdd, "buttonAdd");
      this.buttonAdd.BackgroundImage = null;
      this.buttonAdd.Font = null;
      this.buttonAdd.Name = "buttonAdd";
      this.buttonAdd.UseVisualStyleBackColor = true;
      this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
      this.rexEditBox1.AccessibleDescription = null;
      this.rexEditBox1.AccessibleName = null;
      componentResourceManager.ApplyResources(this.rexEditBox1, "rexEditBox1");
      this.rexEditBox1.BackColor = SystemColors.Window;
      this.rexEditBox1.BackgroundImage = null;
      this.rexEditBox1.ColorBackgroundDisabled = Color.LightGray;
      this.rexEditBox1.ColorBackgroundNeutral = SystemColors.Window;
      this.rexEditBox1.ColorBackgroundStandard = Color.LightGray;
      this.rexEditBox1.Complex = false;
      this.rexEditBox1.ComplexSpaceSeparator = false;
      this.rexEditBox1.ComplexUnitOnEnd = false;
      this.rexEditBox1.CorrectValue = "";
      this.rexEditBox1.DataType = EControlType.Integer;
      this.rexEditBox1.Epsilon = 0.0;
      this.rexEditBox1.Font = null;
      this.rexEditBox1.InvalidCharacters = "";
      this.rexEditBox1.MaxTokens = 0;
      this.rexEditBox1.MinTokens = 0;
      this.rexEditBox1.Name = "rexEditBox1";
      this.rexEditBox1.OnDisableAction = EOnDisable.ReadOnly;
      this.rexEditBox1.OriginalTextOnEnter = false;
      this.rexEditBox1.RangeMax = 0.0;
      this.rexEditBox1.RangeMin = 0.0;
      this.rexEditBox1.RememberCorrect = false;
      this.rexEditBox1.RoundingFractional = EFractialRound.None;
      this.rexEditBox1.RoundingIncrement = 1E-08;
      this.rexEditBox1.Separator = ".";
      this.groupBoxSecElements.AccessibleDescription = null;
      this.groupBoxSecElements.AccessibleName = null;
      componentResourceManager.ApplyResources(this.groupBoxSecElements, "groupBoxSecElements");
      this.groupBoxSecElements.BackgroundImage = null;
      this.groupBoxSecElements.Controls.Add(this.dataGridViewSecElements);
      this.groupBoxSecElements.Font = null;
      this.groupBoxSecElements.Name = "groupBoxSecElements";
      this.groupBoxSecElements.TabStop = false;
      this.dataGridViewSecElements.AccessibleDescription = null;
      this.dataGridViewSecElements.AccessibleName = null;
      this.dataGridViewSecElements.AllowUserToAddRows = false;
      this.dataGridViewSecElements.AllowUserToDeleteRows = false;
      componentResourceManager.ApplyResources(this.dataGridViewSecElements, "dataGridViewSecElements");
      this.dataGridViewSecElements.BackgroundImage = null;
      gridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
      gridViewCellStyle1.BackColor = SystemColors.Control;
      gridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      gridViewCellStyle1.ForeColor = SystemColors.WindowText;
      gridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
      gridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
      gridViewCellStyle1.WrapMode = DataGridViewTriState.True;
      this.dataGridViewSecElements.ColumnHeadersDefaultCellStyle = gridViewCellStyle1;
      this.dataGridViewSecElements.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewSecElements.Columns.AddRange(this.ColBarNumber, this.ColElementType, this.ColSection, this.ColGamma, this.ColMaterial);
      this.dataGridViewSecElements.ContextMenuStrip = this.contextMenuStripSecElements;
      gridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
      gridViewCellStyle2.BackColor = SystemColors.ControlLightLight;
      gridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      gridViewCellStyle2.ForeColor = SystemColors.ControlText;
      gridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
      gridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
      gridViewCellStyle2.WrapMode = DataGridViewTriState.False;
      this.dataGridViewSecElements.DefaultCellStyle = gridViewCellStyle2;
      this.dataGridViewSecElements.Font = null;
      this.dataGridViewSecElements.Name = "dataGridViewSecElements";
      this.dataGridViewSecElements.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      componentResourceManager.ApplyResources(this.ColBarNumber, "ColBarNumber");
      this.ColBarNumber.Name = "ColBarNumber";
      this.ColBarNumber.ReadOnly = true;
      this.ColBarNumber.Resizable = DataGridViewTriState.False;
      componentResourceManager.ApplyResources(this.ColElementType, "ColElementType");
      this.ColElementType.Name = "ColElementType";
      this.ColElementType.ReadOnly = true;
      this.ColElementType.Resizable = DataGridViewTriState.False;
      componentResourceManager.ApplyResources(this.ColSection, "ColSection");
      this.ColSection.Name = "ColSection";
      this.ColSection.ReadOnly = true;
      this.ColSection.Resizable = DataGridViewTriState.False;
      gridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
      this.ColGamma.DefaultCellStyle = gridViewCellStyle3;
      componentResourceManager.ApplyResources(this.ColGamma, "ColGamma");
      this.ColGamma.Name = "ColGamma";
      this.ColGamma.ReadOnly = true;
      this.ColGamma.Resizable = DataGridViewTriState.False;
      componentResourceManager.ApplyResources(this.ColMaterial, "ColMaterial");
      this.ColMaterial.Name = "ColMaterial";
      this.ColMaterial.ReadOnly = true;
      this.ColMaterial.Resizable = DataGridViewTriState.False;
      this.contextMenuStripSecElements.AccessibleDescription = null;
      this.contextMenuStripSecElements.AccessibleName = null;
      componentResourceManager.ApplyResources(this.contextMenuStripSecElements, "contextMenuStripSecElements");
      this.contextMenuStripSecElements.BackgroundImage = null;
      this.contextMenuStripSecElements.Font = null;
      this.contextMenuStripSecElements.Items.AddRange(new ToolStripItem[1]
      {
        this.conversionToEXCELToolStripMenuItem
      });
      this.contextMenuStripSecElements.Name = "contextMenuStripSecElements";
      this.conversionToEXCELToolStripMenuItem.AccessibleDescription = null;
      this.conversionToEXCELToolStripMenuItem.AccessibleName = null;
      componentResourceManager.ApplyResources(this.conversionToEXCELToolStripMenuItem, "conversionToEXCELToolStripMenuItem");
      this.conversionToEXCELToolStripMenuItem.BackgroundImage = null;
      this.conversionToEXCELToolStripMenuItem.Name = "conversionToEXCELToolStripMenuItem";
      this.conversionToEXCELToolStripMenuItem.ShortcutKeyDisplayString = null;
      this.conversionToEXCELToolStripMenuItem.Click += new EventHandler(this.conversionToEXCELToolStripMenuItem_Click_1);
      this.buttonClear.AccessibleDescription = null;
      this.buttonClear.AccessibleName = null;
      componentResourceManager.ApplyResources(this.buttonClear, "buttonClear");
      this.buttonClear.BackgroundImage = null;
      this.buttonClear.Font = null;
      this.buttonClear.Name = "buttonClear";
      this.buttonClear.UseVisualStyleBackColor = true;
      this.buttonClear.Click += new EventHandler(this.buttonClear_Click);
      this.buttonRemoveSelected.AccessibleDescription = null;
      this.buttonRemoveSelected.AccessibleName = null;
      componentResourceManager.ApplyResources(this.buttonRemoveSelected, "buttonRemoveSelected");
      this.buttonRemoveSelected.BackgroundImage = null;
      this.buttonRemoveSelected.Font = null;
      this.buttonRemoveSelected.Name = "buttonRemoveSelected";
      this.buttonRemoveSelected.UseVisualStyleBackColor = true;
      this.buttonRemoveSelected.Click += new EventHandler(this.buttonRemoveSelected_Click);
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      componentResourceManager.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.buttonRemoveSelected);
      this.Controls.Add(this.groupBoxSecElements);
      this.Controls.Add(this.buttonClear);
      this.Controls.Add(this.rexEditBox1);
      this.Controls.Add(this.buttonAdd);
      this.Font = null;
      this.Name = nameof (SubControlSetSecondary);
      this.groupBoxSecElements.ResumeLayout(false);
      ((ISupportInitialize) this.dataGridViewSecElements).EndInit();
      this.contextMenuStripSecElements.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
