/*
 * Shows a tree of option items in a grid beside a group list and lets the user expand nodes and
 * toggle their check states. Column widths and dialog size are kept in the current user's
 * registry, divided by the DPI factor on save and multiplied by it on load. The constructor scales
 * the columns, loads button images and applies the stored sizes. SetTree or the Load event then
 * runs Init to bind the tree to the grid. Grid events forward clicks and sorting to the tree
 * object, which holds the state, and the grid is redrawn when the tree reports a change. Dispose
 * saves the sizes and frees the lazily created header fonts.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Linq;
using Autodesk.Common.DOptionSetOrganizer;
using Autodesk.Common.DOptionSetOrganizer.Properties;
using Microsoft.Win32;

namespace Autodesk.Common.DOptionSetOrganizer.Resources.Dialogs
{
  [ComVisible(false)]
  partial class DOptionSetOrganizerExtensionDlg : Form
  {
    /// <summary>
    /// Bold and regular header fonts, created on first use and shared by Init, Enter and Leave;
    /// bold marks the grid as focused.
    /// </summary>
    Font f1, f2;
    OrganizerTreeSer tree;  
    /// <summary>
    /// True while the list tooltip shows an item's text, so the next mouse move knows to hide and
    /// reset it.
    /// </summary>
    protected bool shtLBS = false;
    /// <summary>
    /// True when the four list buttons are stacked in two rows because the panel is too narrow for
    /// one row.
    /// </summary>
    private bool wchPlace = false;
    /// <summary>
    /// Index of the list item under the mouse, or -1 when the mouse is below the last item.
    /// </summary>
    protected int mackLBC = -1;
    /// <summary>
    /// Last mouse Y seen over the list, used to skip recalculation when only X changed.
    /// </summary>
    protected int yoldS = -1;
    IOptionSetOrganizerCallBack callback;
    private const string registryKeyInCurrentUser = "Software\\Autodesk\\Structural\\RSAComponents\\40.0\\DOptionSetOrganizer";

    /// <summary>
    /// InitializeComponent must run first because every later step reads designer-created controls.
    /// Widths are scaled once here, and ApplySettings may then replace them with stored values.
    /// </summary>
    public DOptionSetOrganizerExtensionDlg(IOptionSetOrganizerCallBack callback)
    {
      this.callback = callback;
      InitializeComponent();
      labelSymb.Height = numericSymb.Height;
      labelSymb.Top = numericSymb.Top;
      ColumnPlusMinus.Width = (int)(ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_X) * ColumnPlusMinus.Width);
      ColumnName.Width = (int)(ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_X) * ColumnName.Width);
      ColumnVis.Width = (int)(ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_X) * ColumnVis.Width);
      ColumnIcon.Width = (int)(ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_X) * ColumnIcon.Width);

      LoadBitmaps();
      this.Visible = false;
      ApplySettings();
    }

    /// <summary>
    /// All nine images are scaled to the size of orgAllGr, so every button image comes out the same
    /// size; at factor 1.25 a 16x16 source becomes 20x20.
    /// </summary>
    private void LoadBitmaps()
    {
      int width = (int)(ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_X) * Properties.Resources.orgAllGr.Width);
      int height = (int)(ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_Y) * Properties.Resources.orgAllGr.Height);
      buttonAllGr.Image = ImageMenager.ResizeBitmap(Properties.Resources.orgAllGr, width, height);
      buttonNotGr.Image = ImageMenager.ResizeBitmap(Properties.Resources.orgNotGr, width, height);
      buttonNot.Image = ImageMenager.ResizeBitmap(Properties.Resources.orgNot, width, height);
      buttonAll.Image = ImageMenager.ResizeBitmap(Properties.Resources.orgAll, width, height);
      buttonReload.Image = ImageMenager.ResizeBitmap(Properties.Resources.orgDlgAcpt,width,height);
      buttonLoad.Image = ImageMenager.ResizeBitmap(Properties.Resources.orgDlgopfol, width, height);
      buttonSave.Image = ImageMenager.ResizeBitmap(Properties.Resources.orgDlgsave, width, height);
      buttonDelete.Image = ImageMenager.ResizeBitmap(Properties.Resources.toolDelGrpBmp, width,height);
      buttonDefSettings.Image = ImageMenager.ResizeBitmap(Properties.Resources.toolDefSettings, width, height);
    }

    /// <summary>
    /// CreateSubKey opens the key, creating it if absent. Stored values are unscaled, so a width
    /// saved as 100 is restored as 150 at factor 1.5.
    /// </summary>
    protected void ApplySettings()
    {
      RegistryKey rk = Registry.CurrentUser.CreateSubKey(registryKeyInCurrentUser);
      if (rk != null)
      {
        int value = Convert.ToInt32(rk.GetValue("ColumnNameWidth", this.ColumnName.Width));
        this.ColumnName.Width = (int) (ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_X) * value);

        value = Convert.ToInt32(rk.GetValue("ColumnVisWidth", this.ColumnVis.Width));
        this.ColumnVis.Width = (int) (ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_X) * value);

        value = Convert.ToInt32(rk.GetValue("ColumnIconWidth", this.ColumnIcon.Width));
        this.ColumnIcon.Width = (int)(ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_X) * value);

        int dialogHeight = Convert.ToInt32(rk.GetValue("DialogHeight", this.Height));
        this.Height = (int) (ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_Y) * dialogHeight);

        value = Convert.ToInt32(rk.GetValue("DialogWidth", this.Width));
        this.Width = (int) (ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_X) * value);
      }
    }


    /// <summary>
    /// Dividing by the DPI factor stores sizes independent of the current scale, and the int cast
    /// truncates: 151 px at factor 1.5 is saved as 100.
    /// </summary>
    protected void SaveSettings()
    {
      RegistryKey rk = Registry.CurrentUser.CreateSubKey(registryKeyInCurrentUser);
      //Save our settings
      int value = (int) (ColumnName.Width / ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_X));
      rk.SetValue("ColumnNameWidth", value, RegistryValueKind.DWord);

      value = (int) (ColumnVis.Width / ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_X));
      rk.SetValue("ColumnVisWidth", value, RegistryValueKind.DWord);

      value = (int) (ColumnIcon.Width / ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_X));
      rk.SetValue("ColumnIconWidth", value, RegistryValueKind.DWord);

      value = (int) (this.Width / ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_X));
      rk.SetValue("DialogWidth", value, RegistryValueKind.DWord);

      value = (int) (this.Height / ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_Y));
      rk.SetValue("DialogHeight", value, RegistryValueKind.DWord);
    }

    /// <summary>
    /// Enabling the Help button here ties it to having a help file set.
    /// </summary>
    public void SetHelpPath(String hlpath)
    {
      buttonHelp.Enabled = true;
      helpPrvdOptStOrg.HelpNamespace = hlpath;
    }

    /// <summary>
    /// With rebuild set, only the grid rows are refilled from the new tree. Otherwise Init also
    /// resets fonts, button positions and the check box height.
    /// </summary>
    internal void SetTree( OrganizerTreeSer _tree, bool rebuild)
    {
      tree = _tree;
      if (rebuild)
      {
        dataGridViewItems.SetRows(tree);
        return;
      }

      Init();
    }

    /// <summary>
    /// Builds a fixed six-item sample tree with mixed check states and paints it at once, without
    /// using the callback.
    /// </summary>
    internal void SetInitTree()
    {
      tree = new OrganizerTreeSer();
      tree.size = 6;
      tree.SetItem(0, 0, "z", OrganizerTreeSer.CheckValue.CheckFalse, null, 0, null);
      tree.SetItem(1, 0, "aa", OrganizerTreeSer.CheckValue.CheckTrue, null, 1, null);
      tree.SetItem(2, 1, "bb", OrganizerTreeSer.CheckValue.CheckInter, null, 1, null);
      tree.SetItem(3, 2, "zz", OrganizerTreeSer.CheckValue.CheckFalse, null, 0, null);
      tree.SetItem(4, 2, "aa", OrganizerTreeSer.CheckValue.CheckTrue, null, 0, null);
      tree.SetItem(5, 1, "ww", OrganizerTreeSer.CheckValue.CheckNone, null, 0, null);
      dataGridViewItems.SetRows(tree);
      dataGridViewItems.PaintNow();
    }
    public void RedrawGrid()
    {
      dataGridViewItems.Invalidate();
      dataGridViewItems.Update();
    }
    /// <summary>
    /// Acts on the last grid column and changes its visibility only when it differs from the
    /// requested state.
    /// </summary>
    public void HideImageColumn(bool hide)
    {
      if(dataGridViewItems.Columns[dataGridViewItems.Columns.Count-1].Visible == hide)
      {
        dataGridViewItems.Columns[dataGridViewItems.Columns.Count - 1].Visible = !hide;
      }
    }
    private void Init()
    {
      // The grid's check box height only grows, to match the height of the hidden test check box,
      // so check cells are never smaller than a real check box.
      if (dataGridViewItems.checkBoxHeight < checkBoxTst.Height)
      {
        dataGridViewItems.checkBoxHeight = checkBoxTst.Height;
      }

      dataGridViewItems.AutoGenerateColumns = false;
      dataGridViewItems.SetRows(tree);
      // Places the four list buttons 2 px above the bottom of the left panel.
      buttonAll.Top = buttonNot.Top = buttonAllGr.Top =
      buttonNotGr.Top = splitContainer1.Panel1.ClientRectangle.Height - buttonAllGr.Height - 2;
      if (f1 == null)
      {
        f1 = new Font("Microsoft Sans Serif", 8.25F,
          FontStyle.Bold, GraphicsUnit.Point, 238);
        f2 = new Font("Microsoft Sans Serif", 8.25F,
        FontStyle.Regular, GraphicsUnit.Point, 238);
      }
      // The third-from-last column is the one whose header font switches between bold and regular.
      // Init sets regular because the grid is not yet focused.
      int indS = dataGridViewItems.Columns.Count - 3;
      dataGridViewItems.Columns[indS].HeaderCell.Style.Font = f2;
      helpPrvdOptStOrg.Tag = 1;
      return;
    }

    private void OptionSetOrganizerExtensionDlg_Load(object sender, EventArgs e)
    {
      Init();
      return;
    }

    /// <summary>
    /// A click in the column equal to the row's depth expands or collapses that node. A click in
    /// column GetMaxDep()+2 toggles the check value, and the grid repaints only when the tree
    /// reports a change.
    /// </summary>
    private void dataGridViewItems_CellContentClick(object sender, 
          DataGridViewCellEventArgs e)
    {
      if (tree.GetDep(e.RowIndex) == e.ColumnIndex)
      {
        if (tree.ExpandStruct(e.RowIndex, e.ColumnIndex))
        {
          dataGridViewItems.Refresh();

        }
      }
      else
        if (tree.GetMaxDep() + 2 == e.ColumnIndex)
        {
          bool change = false;
          // A value that converts to 0 cannot be toggled, so the click is ignored.
          if ((int)tree.GetValue(e.RowIndex)==0) return;
          // Anything other than CheckTrue, including the intermediate state, becomes true; only
          // CheckTrue becomes false.
          if (tree.GetValue(e.RowIndex) != OrganizerTreeSer.CheckValue.CheckTrue)
          {
            change = tree.SetValue(e.RowIndex, true);
          }
          else
          {
            change = tree.SetValue(e.RowIndex, false);
          }
          if (change)
          {
            dataGridViewItems.Invalidate();
          }
        }  
    }

    /// <summary>
    /// Forwards to the single-click handler, so each click of a double click toggles or expands
    /// once.
    /// </summary>
    private void dataGridViewItems_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      dataGridViewItems_CellContentClick(sender, e);
    }

    /// <summary>
    /// Shows the exception text to the user instead of letting the grid raise its default error
    /// dialog.
    /// </summary>
    private void dataGridViewItems_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
      if (e != null && e.Exception != null)
      {
        MessageBox.Show(e.Exception.Message);
      }
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
      this.Close();
    }



    /// <summary>
    /// Replaces the grid's own sort with the tree's sort. SortState 1 sorts by column Count-3 and 2
    /// by column Count-2, because Count-4+state picks that column. State 1 is chosen when column
    /// Count-2 has no glyph, or when the state is already 2 and column Count-3 has one; otherwise
    /// state 2.
    /// </summary>
    private void dataGridViewItems_Sorted(object sender, EventArgs e)
    {
      if (tree != null)
      {
        if (dataGridViewItems.Columns[dataGridViewItems.Columns.Count - 2].HeaderCell.SortGlyphDirection ==
                        System.Windows.Forms.SortOrder.None || (tree.SortState == 2 &&
                        dataGridViewItems.Columns[dataGridViewItems.Columns.Count - 3].HeaderCell.SortGlyphDirection != System.Windows.Forms.SortOrder.None))
        {
          tree.SortState = 1;
        }
        else
        {
          tree.SortState = 2;
        }
        tree.Sort();
        // Both glyphs are cleared first so that only the column now sorted shows an arrow.
        dataGridViewItems.Columns[dataGridViewItems.Columns.Count - 2].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
        dataGridViewItems.Columns[dataGridViewItems.Columns.Count - 3].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
        if (tree.SortState != 0)
          if (tree.SortState > 0)
          {
            dataGridViewItems.Columns[dataGridViewItems.Columns.Count - 4 + tree.SortState].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
          }
          else
          {
            dataGridViewItems.Columns[dataGridViewItems.Columns.Count - 4 - tree.SortState].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
          }
        
        dataGridViewItems.Refresh();

        if (dataGridViewItems.Rows.Count > 0)
        {
          // Moves the current cell to the check column of the first row after sorting.
          dataGridViewItems.CurrentCell = dataGridViewItems.Rows[0].Cells[tree.GetMaxDep() + 2];
        }
      }
    }
    private void buttonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
    }

    private void dataGridViewItems_Scroll(object sender, ScrollEventArgs e)
    {
      if (e.ScrollOrientation == System.Windows.Forms.ScrollOrientation.HorizontalScroll)
      {
        // Horizontal scrolling repaints column GetMaxDep()+1 so its custom drawing stays aligned.
        dataGridViewItems.InvalidateColumn(tree.GetMaxDep() + 1);
      }
    }

    private void listBoxGroups_KeyPress(object sender, KeyPressEventArgs e)
    {
      
    }

    /// <summary>
    /// A bold header marks the grid as focused; the guard skips the change when the grid has fewer
    /// than three columns.
    /// </summary>
    private void dataGridViewItems_Enter(object sender, EventArgs e)
    {
      if (dataGridViewItems.Columns.Count >= 3)
      {
        int indS = dataGridViewItems.Columns.Count - 3;
        if (f1 == null)
        {
          f1 = new Font("Microsoft Sans Serif", 8.25F,
            FontStyle.Bold, GraphicsUnit.Point, 238);
          f2 = new Font("Microsoft Sans Serif", 8.25F,
          FontStyle.Regular, GraphicsUnit.Point, 238);
        }
        dataGridViewItems.Columns[indS].HeaderCell.Style.Font = f1;

      }

    }

    private void dataGridViewItems_Leave(object sender, EventArgs e)
    {
      if (dataGridViewItems.Columns.Count >= 3)
      {
        int indS = dataGridViewItems.Columns.Count - 3;

        dataGridViewItems.Columns[indS].HeaderCell.Style.Font = f2;

      }
    }
    private void buttonHelp_Click(object sender, EventArgs e)
    {
      if (helpPrvdOptStOrg.HelpNamespace != null)
      {
        Help.ShowHelp(this, helpPrvdOptStOrg.HelpNamespace);
      }
    }

    /// <summary>
    /// Cancels the tooltip when the mouse is not over an item; otherwise shows that item's text and
    /// marks the tooltip as shown.
    /// </summary>
    private void toolTip1_Popup(object sender, PopupEventArgs e)
    {
      if (e.AssociatedControl == listBoxGroups)
      {
        if (mackLBC >= 0)
        {
          toolTip1.SetToolTip(e.AssociatedControl, listBoxGroups.Items[mackLBC].ToString());
          shtLBS = true;
        }
        else
        {
          e.Cancel = true;
        }
      }
    }

    private void listBoxGroups_MouseMove(object sender, MouseEventArgs e)
    {
      try
      {

      if (yoldS == e.Y)
      {
      }
      else
      {
        yoldS = e.Y;
        if (listBoxGroups.Items.Count > 0)
        {
          // Item index is Y divided by item height plus TopIndex: at Y=35, height 13 and TopIndex
          // 4 the index is 2+4=6.
          mackLBC = ((e.Y / listBoxGroups.GetItemHeight(0)) + listBoxGroups.TopIndex);
          if (mackLBC >= listBoxGroups.Items.Count)
          {
            mackLBC = -1;
          }
        }
        else
        {
          mackLBC = -1;
        }
        // Hides the shown tooltip and resets its text so the next popup is raised again and can
        // show the new item.
        if (shtLBS)
        {
          shtLBS = false;
          toolTip1.Hide(listBoxGroups);
          toolTip1.SetToolTip(listBoxGroups, "ppp");
        }

      }
      }
      catch
      {
        // Clears the hover state before rethrowing, so the next move starts fresh.
        mackLBC = -1;
        shtLBS = false;
        yoldS = -1;
        throw;
      }

    }

    /// <summary>
    /// Switches the list buttons between one row and two stacked rows as the panel width crosses
    /// twice buttonNotGr.Right, then stretches the list down to just above the topmost button row.
    /// </summary>
    private void splitContainer1_Panel1_SizeChanged(object sender, EventArgs e)
    {
      listBoxGroups.Top = 0;
      listBoxGroups.Left = 0;
      listBoxGroups.Width = splitContainer1.Panel1.Width;
      int hg;
      if (wchPlace)
      {
        if (buttonNotGr.Right * 2 < splitContainer1.Panel1.Width)
        {
          buttonNotGr.Top = buttonAllGr.Top = hg = splitContainer1.Panel1.ClientRectangle.Height - buttonAllGr.Height - 2;
          buttonNot.Top = buttonNotGr.Top;
          buttonAll.Top = buttonAllGr.Top;
          // In one row, buttonAll and buttonNot sit two button widths plus 12 px to the right of
          // the group buttons.
          buttonAll.Left = buttonAllGr.Width * 2 + 12 + buttonAllGr.Left;
          buttonNot.Left = buttonAllGr.Width * 2 + 12 + buttonNotGr.Left;
          wchPlace = false;
        }
        listBoxGroups.Height = buttonNot.Top + 5 > 0 ? buttonNot.Top + 5 : listBoxGroups.Height;
      }
      else
      {
        if (buttonNotGr.Right * 2 > splitContainer1.Panel1.Width)
        {
          buttonNotGr.Top = buttonAllGr.Top = hg = splitContainer1.Panel1.ClientRectangle.Height - buttonAllGr.Height - 2;
          // In two rows, buttonAll and buttonNot move up one button height plus 2 px and line up
          // under the group buttons' left edges.
          buttonNot.Top -= buttonNotGr.Height + 2;
          buttonAll.Top -= buttonNotGr.Height + 2;
          buttonAll.Left = buttonAllGr.Left;
          buttonNot.Left = buttonNotGr.Left;
          wchPlace = true;
        }
        listBoxGroups.Height = buttonNot.Top + 2 > 0 ? buttonNot.Top + 2 : listBoxGroups.Height;
      }
    }

    private void DOptionSetOrganizerExtensionDlg_ResizeEnd(object sender, EventArgs e)
    {
      // Reuses the size handler with null arguments, which it never reads, to redo the layout
      // after a resize.
      splitContainer1_Panel1_SizeChanged(null,null);
    }

    private void buttonNot_LocationChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Moves focus to OK after a toolbar click, so the clicked button does not keep the focus.
    /// </summary>
    void button_Click(object sender, EventArgs e)
    {
      buttonOK.Focus();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // Sizes are saved only when disposing from code, while the controls still exist.
        SaveSettings();
      }    
      
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      if (f1 != null)
        f1.Dispose();
      if (f2 != null)
        f2.Dispose();
      f1 = f2 = null;

      base.Dispose(disposing);
    }
  }
}
