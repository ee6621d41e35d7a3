/*
 * Connects a settings model of templates, groups and on/off items to a WinForms organizer dialog,
 * and tells a host callback about every changed item. `Refresh` loads the model from the `cfg` and
 * `data` strings the first time it is needed. It then fills the template combo box, the group list
 * box and the tree grid, in that order; each level picks the active entry and reads the level
 * below. Grid events and buttons write check states back into the same shared `info` and `tree`,
 * then save or report them through `HookItem`. Closing the form drops `info` and `newForm`, so the
 * next `Refresh` or `GetCOMItem` reloads from the strings. A `CheckedArray` exposes the items to
 * other callers, and its events switch on extra symbol controls on the form.
 */
using Autodesk.Common.AResourcesControl;
using Autodesk.Common.DOptionSetOrganizer.Resources.Dialogs;
using Autodesk.Common.DOptionSetOrganizer.Resources.Strings;

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Autodesk.Common.DOptionSetOrganizer
{
  /// <summary>
  /// Excluded from COM type export, although `GetCOMItem` hands its `CheckedArray` out to callers.
  /// </summary>
  [System.Runtime.InteropServices.ComVisible(false)]
  class OptionSetMenager
  {
    /// <summary>
    /// Passed unchanged as the first argument to every `info.Load` call.
    /// </summary>
    private string cfg;
    /// <summary>
    /// Passed to every load and save of `info`, so all templates, settings and the active template
    /// are read from and written back to this one value.
    /// </summary>
    private string data;
    /// <summary>
    /// Grid model that `readGroup` refills for each selected group and that all handlers address by
    /// row index.
    /// </summary>
    private OrganizerTreeSer tree = new OrganizerTreeSer();
    internal IOptionSetOrganizerCallBack CallBack;
    private DOptionSetOrganizerExtensionDlg newForm;
    /// <summary>
    /// Non-null only while the user dialog opened by `buttonLoad_Click` is open; in that state
    /// `GetCOMItem` returns null and a second Load click does nothing.
    /// </summary>
    private DUserDlg chechDlg;
    /// <summary>
    /// Created lazily by `GetCOMItem` or `Refresh` and set back to null when the form closes.
    /// </summary>
    private RobotCheckedDialogInfo info;
    private CheckedArray comItems;
    private ImageMenager iMenager;
    /// <summary>
    /// Set by the size and check events of `comItems`, even when no form exists yet, so a later
    /// `Refresh` can show the matching controls.
    /// </summary>
    private bool numVis = false;
    private bool chVis = false;
    /// <summary>
    /// Item names in this list are left out of the grid by `readGroup`. The same list instance is
    /// handed to `comItems` in the constructor.
    /// </summary>
    private List<string> filItems = new List<string>();
    private string helpPath;
    /// <summary>
    /// Used as the user dialog's title only when it is neither null nor empty.
    /// </summary>
    internal string checkDlgName = null;

    internal IWin32Window win32 = null;

    /// <summary>
    /// Only stores the strings and subscribes handlers; nothing is loaded until `GetCOMItem` or
    /// `Refresh` is called.
    /// </summary>
    public OptionSetMenager(string _cfg, 
      string _data)
    {
      data = _data;
      cfg = _cfg;

      comItems = new CheckedArray(filItems);
      tree.OnItemValChange += treeSer_ChangeVal;
      tree.OnItemExChange += treeSer_ChangeEx;

      comItems.OnChangeCh += OnChangeChNow;
      comItems.OnChangeSize += OnChangeSizeNow;
      comItems.OnChangeIm += OnChangeImNow;
    }

    /// <summary>
    /// The manager is stored even when false is returned, and later code tests it only for null
    /// before calling `GetBmp`.
    /// </summary>
    public bool SetItemsBitmap(ImageMenager iMen)
    {
      this.iMenager = iMen;

      return ((this.iMenager != null) && (this.iMenager.OK));
    }

    /// <summary>
    /// Rewrites every row's check from its item's `on` flag and recomputes each config group
    /// header. `lastGrPos` holds the header of the run of rows being walked. The header is settled
    /// when the next header, the next plain item or the end of the rows is reached. For rows [G1,
    /// a, b, P, G2, c], `CheckParentItem(0)` runs at P and `CheckParentItem(4)` runs after the
    /// loop.
    /// </summary>
    internal void RedrawGridNow(bool invalidate)
    {
      if (newForm != null)
      {
        if (tree != null)
        {
          int elem = tree.size;
          int lastGrPos = -1;

          for (int i = 0; i < elem; i++)
          {
            RobotCheckedDialogInfo.Item it = (RobotCheckedDialogInfo.Item)tree.GetObject(i);

            // Header rows get no value here; `CheckParentItem` derives theirs from the sub-items.
            if (it.isCfgGroup)
            {
              if (lastGrPos >= 0)
                CheckParentItem(lastGrPos);

              lastGrPos = i;
            } else if (it.isCfgItem)
            {
              tree.SetValue(i, it.on ? OrganizerTreeSer.CheckValue.CheckTrue : OrganizerTreeSer.CheckValue.CheckFalse);
            } else
            {
              tree.SetValue(i, it.on ? OrganizerTreeSer.CheckValue.CheckTrue : OrganizerTreeSer.CheckValue.CheckFalse);
              if (lastGrPos >= 0)
                CheckParentItem(lastGrPos);

              lastGrPos = -1;
            }
          }
          // Settles the last header when the rows end with its sub-items.
          if (lastGrPos >= 0)
            CheckParentItem(lastGrPos);
        }

        if (invalidate)
        {
          newForm.Invalidate();
          newForm.RedrawGrid();
        }
      }
    }

    /// <summary>
    /// While the user dialog is open this returns null. Otherwise the model is loaded once,
    /// clearing `comItems` first, and `comItems` is refreshed from it on every call.
    /// </summary>
    public ICheckedArray GetCOMItem()
    {
      if (chechDlg != null)
        return null;
      if (info == null)
      {
        info = new RobotCheckedDialogInfo();
        comItems.ClearAllItems();
        info.Load(cfg, data);
      }

      comItems.Refresh(info);
      return comItems;
    }

   

    /// <summary>
    /// Sets the menager represented to specified Winform
    /// </summary>
    /// <param name="_newForm">A new form.</param>
    public void Refresh(DOptionSetOrganizerExtensionDlg _newForm)
    {
      newForm = _newForm;
      // Shows the symbol controls whose `CheckedArray` events fired before this form was attached.
      if (chVis)
        newForm.checkSymb.Visible = true;
      if (numVis)
      {
        newForm.labelSymb.Visible = true;
        newForm.numericSymb.Visible = true;
      }
      if (info == null)
      {
        info = new RobotCheckedDialogInfo();
        comItems.ClearAllItems();
        info.Load(cfg, data);
      }

      newForm.HideImageColumn(!info.templates.IsSomeBmp);
      // `readData` runs before `InitGrid` subscribes the combo and list box handlers, so on this
      // first fill no `SelectedIndexChanged` handler reads the template. `readData` and
      // `readActiveTemplate` therefore read it directly.
      readData();
      // Each call adds another set of handlers to the form's controls.
      InitGrid();
      newForm.SetTree(tree, false);
      // Applied again after `SetTree`, so the column visibility is set last from `IsSomeBmp`.
      newForm.HideImageColumn(!info.templates.IsSomeBmp);
    }

   

    /// <summary>
    /// Pushed to whichever dialogs are open now and stored for those opened later by `InitGrid` and
    /// `buttonLoad_Click`.
    /// </summary>
    public string HelpPath
    {
      set
      {
        helpPath = value;
        if (newForm != null)
          newForm.SetHelpPath(helpPath);
        if (chechDlg != null)
          chechDlg.SetHelpPath(helpPath);
      }
    }

    /// <summary>
    /// With an image manager set, marks the model as having bitmaps and shows the image column, so
    /// `readGroup` starts looking bitmaps up.
    /// </summary>
    internal void OnChangeImNow(object sender, CheckedArray.GridEventArgs e)
    {
      if (iMenager != null)
      {
        info.templates.IsSomeBmp = true;

        if (newForm != null)
          newForm.HideImageColumn(false);
      }
    }

    /// <summary>
    /// `e.set` chooses the copy direction: true copies `comItems.Chosen` to the checkbox, false
    /// copies the checkbox to `comItems`. The host is then told about `"onlyforchoosen.bool"`.
    /// </summary>
    internal void OnChangeChNow(object sender, CheckedArray.GridEventArgs e)
    {
      if (newForm != null)
      {
        if (e.set)
          newForm.checkSymb.CheckState = comItems.Chosen ?
            CheckState.Checked : CheckState.Unchecked;
        else
          comItems.Chosen = newForm.checkSymb.CheckState == CheckState.Checked;

        newForm.checkSymb.Visible = true;

        if (CallBack != null) this.CallBack.HookItem("onlyforchoosen.bool", true);
      }
      chVis = true;
    }

    /// <summary>
    /// `e.set` true copies `comItems.size` into the numeric control, and false copies the control's
    /// value back. Assigning a value outside the control's Minimum..Maximum throws
    /// `ArgumentOutOfRangeException`.
    /// </summary>
    internal void OnChangeSizeNow(object sender, CheckedArray.GridEventArgs e)
    {
      if (newForm != null)
      {
        if (e.set)
          newForm.numericSymb.Value = comItems.size;
        else
          comItems.size = (int)newForm.numericSymb.Value;

        newForm.numericSymb.Visible = true;
        newForm.labelSymb.Visible = true;

        if (CallBack != null) this.CallBack.HookItem("symbol.size.numeric", true);
      }
      numVis = true;
    }

    /// <summary>
    /// Refills the template combo box and makes the active template's groups and rows appear.
    /// </summary>
    private void readData()
    {
      newForm.comboBoxTemplate.Items.Clear();
      if (info.templates.templateList.Count == 0)
        // Only for COMItem.Refresh()
        return;

      for (int i = 0; i < info.templates.templateList.Count; i++)  // Add templates to control
        newForm.comboBoxTemplate.Items.Add(info.templates.templateList[i].name.GetUserName());

      if (newForm.comboBoxTemplate.SelectedIndex == info.templates.activeTemplate)  // Active template is already receptive
      {
        if (readActiveTemplate())
          newForm.SetTree(tree, true);
      }
      else
      {
        // Setting `SelectedIndex` here can raise `SelectedIndexChanged`, which reads the template
        // once the handler is subscribed. The direct read covers the first fill, before `InitGrid`
        // subscribes it.
        if (newForm.comboBoxTemplate.SelectedIndex == -1)
        {
          newForm.comboBoxTemplate.SelectedIndex = info.templates.activeTemplate;
          if (readActiveTemplate())
            newForm.SetTree(tree, true);
        }
        else
          newForm.comboBoxTemplate.SelectedIndex = info.templates.activeTemplate;
      }
    }

    /// <summary>
    /// Fills the group list box for the active template, then reads a group into the tree. Returns
    /// false when there is no active template or it has no group list; callers then skip `SetTree`.
    /// Delete is enabled only for an existing template that is not read-only.
    /// </summary>
    private bool readActiveTemplate()
    {
      // Later code addresses rows by position and expects sub-items to follow their header, so
      // sorting is switched off before rows are written.
      tree.SortState = (int)OrganizerTreeSer.SortModes.doNotSort;

      RobotCheckedDialogInfo.Template tmp = info.templates.GetActiveTemplate();
      if ((tmp == null) || tmp.isReadOnly)
        newForm.buttonDelete.Enabled = false;
      else
        newForm.buttonDelete.Enabled = true;

      if (tmp != null)
      {
        if (tmp.groupList == null)
          return false;

        for (int i = 0; i < tmp.groupList.Count; i++)
          newForm.listBoxGroups.AddToTempList(tmp.groupList[i].name.GetUserName());
        newForm.listBoxGroups.Synchronize();
        // A template with no groups shows an empty grid.
        if (tmp.groupList.Count <= 0)
        {
          tree.size = 0;
          return true;
        }
        else
          if (newForm.listBoxGroups.SelectedIndex == -1)
        {
          // Selecting the first group may also raise `SelectedIndexChanged`, whose handler reads
          // the group again.
          newForm.listBoxGroups.SelectedIndex = 0;
          readGroup();
          return true;
        } else if (newForm.listBoxGroups.SelectedIndex >= newForm.listBoxGroups.Items.Count)
        {
          // Here the group is read only through the list box's `SelectedIndexChanged` handler.
          newForm.listBoxGroups.SelectedIndex = 0;
          return true;
        }
        else
        {
          readGroup();
          return true;
        }
      }
      return false;
    }

    private void readGroup()
    {
      // Emptied first, so an invalid selection or missing template leaves an empty grid rather
      // than the previous group's rows.
      tree.size = 0;

      // Reading group settings
      int idx = this.newForm.listBoxGroups.SelectedIndex;
      // The first pass counts rows and the second pass writes them. Each unfiltered item becomes a
      // level-0 row, and each config group is followed by its unfiltered sub-items at level 1.
      RobotCheckedDialogInfo.Template tmp = info.templates.GetActiveTemplate();

      if ((idx >= 0) && (tmp != null) && (tmp.groupList != null))
      {
        RobotCheckedDialogInfo.Group gr = tmp.groupList[idx];

        // Counting of items in the active group
        int numberItems = gr.ItemList.Count;
        // The row count must match what the fill loop below writes: each filtered name removes one
        // row, and each config group adds one row per sub-item not filtered. An empty config group takes back
        // its own header row, so a group of 3 items, one of them a config group with 4 sub-items,
        // gives 3 + 4 = 7 rows.
        int newSize = numberItems;
        for (int i = 0; i < numberItems; i++)
        {
          if (filItems.LastIndexOf(gr.ItemList[i].name.GetUserName()) >= 0)
            newSize--;
          else if (gr.ItemList[i].itm.isCfgGroup)
          {
            // The count of sub-items includes filtered ones, so only an entirely empty group gives
            // back its header row.
            RobotCheckedDialogInfo.CfgGroup cfg = info.templates.GetCfgGroup(gr.ItemList[i].itm);
            for (int k = 0; k < cfg.grItem.Count; k++)
              if (filItems.LastIndexOf(cfg.grItem[k].name.GetUserName()) < 0)
                newSize++;
            if (cfg.grItem.Count == 0) // only group name
              newSize--;
          }
        }
        // Number or items + couters for subgroups
        tree.size = newSize;

        // Prepare for refreshing
        OrganizerTreeSer.CheckValue val = OrganizerTreeSer.CheckValue.CheckNone;
        object obj = null;
        int j = 0;
        System.Drawing.Bitmap bmp = null;

        // Update tree
        for (int i = 0; i < numberItems; i++)
        {
          string buff = gr.ItemList[i].name.GetUserName();
          if (filItems.LastIndexOf(buff) >= 0)
            continue;
          val = OrganizerTreeSer.CheckValue.CheckNone;
          obj = null;
          bmp = null;
          if (gr.ItemList[i].itm != null)
          {
            RobotCheckedDialogInfo.Item item = gr.ItemList[i].itm;

            obj = item;
            val = item.on ? OrganizerTreeSer.CheckValue.CheckTrue : OrganizerTreeSer.CheckValue.CheckFalse;
            // Bitmaps are looked up only when the model has some and an image manager is set.
            if (info.templates.IsSomeBmp && iMenager != null)
              bmp = iMenager.GetBmp(item.strBmp);
          }
          // Row `j` trails `i` because filtered items are skipped without taking a row.
          tree.SetItem(j, 0, buff, val, bmp, 0, obj);
          j++;

          if (gr.ItemList[i].itm.isCfgGroup)
          {
            RobotCheckedDialogInfo.CfgGroup cfg = info.templates.GetCfgGroup(gr.ItemList[i].itm);
            if (cfg != null)
            {
              // Header row of this config group, written just before `j` was advanced.
              int groupPos = j - 1;
              int count = 0;
              int changeCount = 0;
              int uncheckedItems = 0;

              for (count = 0; count < cfg.grItem.Count; count++)
              {
                buff = cfg.grItem[count].name.GetUserName();
                if (filItems.LastIndexOf(buff) >= 0)
                  continue;

                val = OrganizerTreeSer.CheckValue.CheckNone;
                obj = null;
                if (cfg.grItem[count].itm != null)
                {
                  RobotCheckedDialogInfo.Item item = cfg.grItem[count].itm;

                  obj = item;
                  val = item.on ? OrganizerTreeSer.CheckValue.CheckTrue : OrganizerTreeSer.CheckValue.CheckFalse;
                  if (info.templates.IsSomeBmp && iMenager != null)
                    bmp = iMenager.GetBmp(item.strBmp);
                }
                // Both counts cover only unfiltered sub-items, but below they are compared with
                // `cfg.grItem.Count`, which includes filtered ones. These rules match
                // `CheckParentItem`, which counts every sub-item.
                if (!cfg.grItem[count].itm.on)
                  uncheckedItems++;
                if (cfg.grItem[count].itm.on == cfg.grItem[count].defaultValue)
                  changeCount++;
                tree.SetItem(j, 1, buff, val, bmp, 0, obj);
                j++;
              }
              // `count` always ends at `cfg.grItem.Count`, filtered or not, so this runs only for
              // a group with no sub-items. The next item then overwrites the header row.
              if (count == 0)
              {
                j--;
              }
              else
              {
                // Restores the expanded (1) or collapsed (-1) state that `treeSer_ChangeEx`
                // recorded in the config group.
                this.tree._state[groupPos] = cfg.expand ? 1 : -1;
                if (uncheckedItems == cfg.grItem.Count) // all unchecked
                {
                  tree.SetValue(groupPos, OrganizerTreeSer.CheckValue.CheckFalse);
                  cfg.itm.on = false;
                }
                else if (changeCount == cfg.grItem.Count)  // all changed
                {
                  tree.SetValue(groupPos, OrganizerTreeSer.CheckValue.CheckTrue); ;
                  cfg.itm.on = true;
                }
                else   // intermediate
                  tree.SetValue(groupPos, OrganizerTreeSer.CheckValue.CheckInter);
              }
            }
          }
        }
      }
    }
    /// <summary>
    /// Sets a config group header from all its sub-items and copies the result into the group's own
    /// item. All sub-items off gives CheckFalse; every sub-item at its default gives CheckTrue;
    /// otherwise CheckInter. The off test comes first. With defaults (on, on, off): current (on,
    /// on, off) gives CheckTrue, (off, off, off) gives CheckFalse, and (on, off, off) gives
    /// CheckInter. Rows that are not config groups are left unchanged.
    /// </summary>
    protected void CheckParentItem(int par)
    {
      RobotCheckedDialogInfo.Item item = (RobotCheckedDialogInfo.Item)tree.GetObject(par);
      if (!item.isCfgGroup) // main group
        return;
      RobotCheckedDialogInfo.CfgGroup cfg = info.templates.GetCfgGroup(item);
      int changeCount = 0;
      int uncheckedItems = 0;

      for (int count = 0; count < cfg.grItem.Count; count++)
      {
        if (cfg.grItem[count].defaultValue == cfg.grItem[count].itm.on)
          changeCount++;
        if (!cfg.grItem[count].itm.on)
          uncheckedItems++;
      }
      if (uncheckedItems == cfg.grItem.Count) // all unchecked
      {
        tree.SetValue(par, OrganizerTreeSer.CheckValue.CheckFalse);
        cfg.itm.on = false;
      }    
      else if (changeCount == cfg.grItem.Count)  // all changed
      {
        tree.SetValue(par, OrganizerTreeSer.CheckValue.CheckTrue); ;
        cfg.itm.on = true;
      }
      else   // intermediate
        tree.SetValue(par, OrganizerTreeSer.CheckValue.CheckInter);
    }

    /// <summary>
    /// Wires the form's buttons, lists and close event to this manager. `Refresh` calls it after
    /// the first fill of the lists.
    /// </summary>
    protected void InitGrid()
    {
      //Form
      newForm.FormClosed += newForm_FormClosed;

      //Control
      newForm.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
      newForm.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
      newForm.buttonReload.Click += new System.EventHandler(this.buttonReload_Click);
      newForm.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
      newForm.buttonDefSettings.Click += buttonDefSettings_Click;
      newForm.listBoxGroups.SelectedIndexChanged += listBoxGroups_SelectedIndexChanged;
      newForm.comboBoxTemplate.SelectedIndexChanged += new System.EventHandler(this.comboBoxTemplate_SelectedIndexChanged);
      newForm.buttonNot.Click += new System.EventHandler(this.button_NotClick);
      newForm.buttonAll.Click += new System.EventHandler(this.button_AllClick);
      newForm.buttonAllGr.Click += new System.EventHandler(this.buttonAllGr_Click);
      newForm.buttonNotGr.Click += new System.EventHandler(this.buttonNotGr_Click);
      newForm.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      newForm.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);

      if (helpPath != null)
        newForm.SetHelpPath(helpPath);
    }

    



    /// <summary>
    /// Opens a modal dialog with three options, each reported to the host under its own `HookItem`
    /// name. The first option also copies the current item values into the active template and
    /// saves the settings. Nothing happens without a created form handle, a callback or an OK
    /// result.
    /// </summary>
    private void buttonDefSettings_Click(object sender, EventArgs e)
    {
      if ((newForm != null) && (newForm.IsHandleCreated))
      {
        DefSettingsForm df = new DefSettingsForm();
        df.ShowDialog(newForm);
        
        if (helpPath != null)
          df.SetHelpPath(helpPath);
        
        if (df.DialogResult == DialogResult.OK)
        {
          if (CallBack != null)
          {
            if (df.opt1.Checked)
            {
              CallBack.HookItem("loadDefaultSettings", false);

              RobotCheckedDialogInfo.Template tmp = info.templates.GetActiveTemplate();
              if (tmp != null)
              {
                tmp.synchItemVal();

                info.SaveSettings(data);

                return;
              }
            } 
            else if (df.opt2.Checked)
            {
              CallBack.HookItem("retrieveDefaultSettings", false);
              return;
            } 
            else if (df.opt3.Checked)
            {
              CallBack.HookItem("setDefaultSettings", false);
              return;
            }
          }
        }
      }
    }

    /// <summary>
    /// Opens the user dialog modelessly and disables the main form; `UserDlg_FormClosed` enables it
    /// again. The active template is written to `data` first, and the selected group index is
    /// restored after the dialog is shown. Any exception is shown in a message box, and the state
    /// is reset so Load can be clicked again.
    /// </summary>
    private void buttonLoad_Click(object sender, EventArgs e)
    {
      if (chechDlg == null)
      {
        try
        {
          info.templates.GetActiveTemplate();
          chechDlg = new DUserDlg(info);

          chechDlg.FormClosed += UserDlg_FormClosed;
          chechDlg.buttonSave.Click += UserDlg_AcceptSave;

          if (helpPath != null)
            chechDlg.SetHelpPath(helpPath);

          if ((checkDlgName != null) && (checkDlgName != ""))
            chechDlg.Text = checkDlgName;

          newForm.Enabled = false;

          int i = newForm.listBoxGroups.SelectedIdx;

          info.SaveActiveInXML(data);

          chechDlg.Show(newForm);
          if ((i >= 0) && (i < newForm.listBoxGroups.Items.Count))
            newForm.listBoxGroups.SelectedIdx = i;
        }
        catch (Exception _exc)
        {
          MessageBox.Show(_exc.Message.ToString());
          chechDlg = null;
          newForm.Enabled = true;
        }
      }
    }

    /// <summary>
    /// Reloads only the templates from `data`, then rebuilds the combo box, group list and grid
    /// through `readData`.
    /// </summary>
    void UserDlg_FormClosed(object sender, FormClosedEventArgs e)
    {
      if (info != null)
        info.LoadOnlyTemp(data);
      chechDlg = null;
      newForm.Enabled = true;
      readData();
    }

    void UserDlg_AcceptSave(object sender, EventArgs e)
    {
      info.Save(data);
    }

    /// <summary>
    /// Closes an open user dialog and drops the model and the form, so the next `GetCOMItem` or
    /// `Refresh` loads fresh from `cfg` and `data`.
    /// </summary>
    void newForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      if (chechDlg != null) 
        chechDlg.Close();
      info = null;
      newForm = null;
    }

    void listBoxGroups_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Rebuilds the rows for the newly selected group before handing the tree to the form.
      readGroup();

      newForm.SetTree(tree, true);
    }

    /// <summary>
    /// Stores a config group's expand state in the model, so the next `readGroup` restores it
    /// through `_state`.
    /// </summary>
    private bool treeSer_ChangeEx(object sender, OrganizerTreeSer.TreeSerEvent e)
    {
      RobotCheckedDialogInfo.Item it = e.obj as RobotCheckedDialogInfo.Item;
      if (it.isCfgGroup)
        info.templates.GetCfgGroup(it).expand = e.val;

      return true;
    }

    /// <summary>
    /// Copies a row's new check into its item and reports it to the host. Returns false after
    /// handling an item row and true when the row carries no item. A grid redraw is requested only
    /// when some `HookItem` call returned true.
    /// </summary>
    private bool treeSer_ChangeVal(object sender, OrganizerTreeSer.TreeSerEvent e)
    {
      RobotCheckedDialogInfo.Item it = e.obj as RobotCheckedDialogInfo.Item;
      bool change = false;
      
      if (it != null)
      {
        it.on = e.val;

        // If it's group and main group checkbox was changed
        if (it.isCfgGroup)
        {
          // Sub-items are taken as the rows directly after the header, in model order. A header at
          // row 4 with 3 sub-items updates rows 5, 6 and 7. Checking the header restores each
          // sub-item's default, and unchecking it turns all of them off.
          RobotCheckedDialogInfo.CfgGroup gr = info.templates.GetCfgGroup(it);
          int count = gr.grItem.Count;
          for (int numberItem = 0; numberItem < count; numberItem++)
          {  
            int coloumn = e.idx + 1 + numberItem;
            it = (RobotCheckedDialogInfo.Item)tree.GetObject(coloumn);

            int pos = gr.GetCfgItemPos(it.name);
            if (pos >= 0)
            {
              bool defVal = gr.grItem[pos].defaultValue;
              it.on = e.val ? defVal : false;

              if (e.val)
                tree.SetValue(coloumn, defVal ? OrganizerTreeSer.CheckValue.CheckTrue : OrganizerTreeSer.CheckValue.CheckFalse);
              else
                tree.SetValue(coloumn, OrganizerTreeSer.CheckValue.CheckFalse);

              if (CallBack != null)
                change = CallBack.HookItem(it.name.GetOutName(), ((numberItem == count - 1) ? true : false)) ? true : change;
            }
          }
          if (change)
            newForm.RedrawGrid();
          return false;
        }
        else if (it.isCfgItem)
        {
          // A changed sub-item can move its header between false, true and intermediate.
          int groupPos = tree.GetParentIdx(e.idx);
          if (groupPos >= 0)
            CheckParentItem(groupPos);
        }

        if (CallBack != null)
          change = CallBack.HookItem(it.name.GetOutName(), true);
        if (change)
          newForm.RedrawGrid();
        return false;
      }
      return true;
    }

    /// <summary>
    /// Makes the chosen template active and resets its items' values from the template before
    /// reading it. With no such template, `result` stays true and the current tree is shown again.
    /// </summary>
    private void comboBoxTemplate_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (info != null)
      {
        info.templates.activeTemplate = newForm.comboBoxTemplate.SelectedIndex;

        RobotCheckedDialogInfo.Template at = info.templates.GetActiveTemplate();

        bool result = true;
        if (at != null)
        {
          at.refreshItemVal();

          result = readActiveTemplate();
        }
        if (result)
          newForm.SetTree(tree, true);
      }
    }

    /// <summary>
    /// A name typed into the combo box that matches no template becomes a new writable copy of the
    /// active template. The copy is saved and made active. A name that matches an existing template
    /// uses that template without changing `activeTemplate`. The resolved template's item values
    /// are then reset and the grid is redrawn.
    /// </summary>
    private void buttonReload_Click(object sender, EventArgs e)
    {
      if (info != null)
      {
        RobotCheckedDialogInfo.Template actTemp = null;
        // Reading form comboBoxTemplate
        // Unknown template in comboBox
        if (newForm.comboBoxTemplate.SelectedIndex == -1)
        {
          string actTempName = newForm.comboBoxTemplate.Text;
          actTemp = info.templates.GetTemplate(actTempName);
          if (actTemp == null)
          {
            if (info.templates.GetActiveTemplate() != null)
            {
              actTemp = new RobotCheckedDialogInfo.Template(info.templates.GetActiveTemplate());
              actTemp.name._SetName(actTempName);
              actTemp.name._SetUserName(actTempName);
              actTemp.isReadOnly = false;
              info.templates.templateList.Add(actTemp);
              info.templates.activeTemplate = info.templates.templateList.Count - 1;
              actTemp.synchItemVal();

              info.Save(data);
              
              readData();
              newForm.comboBoxTemplate.Focus();
            }
          }
        }
        else
        {
          info.templates.activeTemplate = newForm.comboBoxTemplate.SelectedIndex;
          actTemp = info.templates.GetActiveTemplate();
        }

        if (actTemp != null)
        {
          actTemp.refreshItemVal();

          RedrawGridNow(true);
        }
      }
    }

    /// <summary>
    /// An existing name gets the current item values synced into it and saved as settings. Any
    /// other name becomes a new writable copy of the active template. The copy is appended and made
    /// active, the whole model is saved, and the lists are rebuilt.
    /// </summary>
    private void buttonSave_Click(object sender, EventArgs e)
    {
      string actTempName = newForm.comboBoxTemplate.Text;

      RobotCheckedDialogInfo.Template actTemp = info.templates.GetTemplate(actTempName);
      // That template exist
      if (actTemp != null)
      {
        actTemp.synchItemVal();

        info.SaveSettings(data);
        
        return;
      }

      // Unknown template in comboBox
      actTemp = info.templates.GetActiveTemplate();
      RobotCheckedDialogInfo.Template newTemp = new RobotCheckedDialogInfo.Template(actTemp);
      newTemp.name._SetName(actTempName);
      newTemp.name._SetUserName(actTempName);
      newTemp.isReadOnly = false;
      info.templates.templateList.Add(newTemp);
      info.templates.activeTemplate = info.templates.templateList.Count - 1;
      newTemp.synchItemVal();
      info.Save(data);

      readData();
      newForm.comboBoxTemplate.Focus();
    }

    /// <summary>
    /// Removes the active template after a Yes answer, unless it is read-only. The active index
    /// moves to the previous template, or stays at 0. With 3 templates, deleting index 2 makes 1
    /// active; deleting index 0 makes the former index 1, now 0, active.
    /// </summary>
    private void buttonDelete_Click(object sender, EventArgs e)
    {
      if (info.templates.activeTemplate >= 0 && info.templates.activeTemplate < info.templates.templateList.Count)
      {
        if (!info.templates.GetActiveTemplate().isReadOnly)
        {
          string message;
          string caption;
          message = Texts.templateDelete + info.templates.templateList[info.templates.activeTemplate].name.GetUserName();
          caption = Texts.templeteDelQuestion;
          if (System.Windows.Forms.MessageBox.Show(newForm, message,
            caption, System.Windows.Forms.MessageBoxButtons.YesNo,
            System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1,
            System.Windows.Forms.MessageBoxOptions.RightAlign) == DialogResult.Yes)
          {
            int tmp = info.templates.activeTemplate;
            info.templates.templateList.RemoveAt(info.templates.activeTemplate);
            info.templates.activeTemplate = (tmp == 0) ? 0 : tmp - 1;
            info.Save(data);
            readData();
          }
        }
      }
    }

   
    /// <summary>
    /// Writes the active template to `data` before the host applies it; a failure is shown and the
    /// dialog stays open.
    /// </summary>
    private void buttonApply_Click(object sender, EventArgs e)
    {
      try
      {
        info.SaveActiveInXML(data);
        if (CallBack != null)
          CallBack.Apply();
      }
      catch (Exception _exc)
      {
        MessageBox.Show(_exc.Message);
      }
    }


    /// <summary>
    /// The form closes only after the save and apply succeed; closing then clears `info` and
    /// `newForm` through `newForm_FormClosed`.
    /// </summary>
    private void buttonOK_Click(object sender, EventArgs e)
    {
      try
      {
        info.SaveActiveInXML(data);
        if (CallBack != null)
          CallBack.Apply();

        newForm.Close();
      }
      catch (Exception _exc)
      {
        MessageBox.Show(_exc.Message);
      }
    }

    /// <summary>
    /// Turns off every item in every group of the active template. The selected group is walked
    /// through the tree rows, so checkboxes and headers update too. The other groups are changed in
    /// the model only, including their config groups' sub-items.
    /// </summary>
    private void buttonNotGr_Click(object sender, EventArgs e)
    {
      try
      {
        RobotCheckedDialogInfo.Template actTemp = info.templates.GetActiveTemplate();
        if (actTemp == null)
          return;

        RobotCheckedDialogInfo.Item lastItem = null;

        int idx = newForm.listBoxGroups.SelectedIndex;
        bool check = false;
        for (int i = 0; i < actTemp.groupList.Count; i++)
        {
          RobotCheckedDialogInfo.Group gr = actTemp.groupList[i];
          if (i == idx && tree != null)
          {
            for (int x = 0; x < tree.size; x++)
            {
              RobotCheckedDialogInfo.Item it = (RobotCheckedDialogInfo.Item)tree.GetObject(x);
              it.on = false;
              // Rows without a checkbox (CheckNone) keep that state.
              if (((int)tree.GetValue(x)) != (int)OrganizerTreeSer.CheckValue.CheckNone)
                tree.SetValue(x, OrganizerTreeSer.CheckValue.CheckFalse);

              if (!it.isCfgGroup)
              {
                // Each non-group item is reported one step late with false, so only the final call
                // after the loops passes true.
                if ((lastItem != null) && (CallBack != null))
                  check = CallBack.HookItem(lastItem.name.GetOutName(), false) ? true : check;
                lastItem = it;
              }

              if (it.isCfgItem)
              {
                int groupPos = tree.GetParentIdx(x);
                if (groupPos >= 0)
                  CheckParentItem(groupPos);
              }
            }
          }
          else
          {
            for (int j = 0; j < gr.ItemList.Count; j++)
            {
              RobotCheckedDialogInfo.Item it = gr.ItemList[j].itm;
              it.on = false;
              if (!it.isCfgGroup)
              {
                if ((lastItem != null) && (CallBack != null))
                  check = CallBack.HookItem(lastItem.name.GetOutName(), false) ? true : check;
                lastItem = it;
              }

              if (it.isCfgGroup)
              {
                RobotCheckedDialogInfo.CfgGroup cfg = info.templates.GetCfgGroup(it);

                for (int k = 0; k < cfg.grItem.Count; k++)
                {
                  it = cfg.grItem[k].itm;

                  it.on = false;
                  if (!it.isCfgGroup)
                  {
                    if ((lastItem != null) && (CallBack != null))
                      check = CallBack.HookItem(lastItem.name.GetOutName(), false) ? true : check;
                    lastItem = it;
                  }
                }
              }
            }
          }
        }
        if ((lastItem != null) && (CallBack != null))
          check = CallBack.HookItem(lastItem.name.GetOutName(), true) ? true : check;
        if (check)
          newForm.RedrawGrid();
      }
      catch (Exception _exc)
      {
        MessageBox.Show(_exc.Message);
      }
    }

    /// <summary>
    /// Turns on every row of the selected group only and updates the headers through
    /// `CheckParentItem`. Reporting to the host works as in `buttonNotGr_Click`.
    /// </summary>
    private void button_AllClick(object sender, EventArgs e)
    {
      try
      {
        RobotCheckedDialogInfo.Template actTemp = info.templates.GetActiveTemplate();
        if ((actTemp == null) || (tree == null))
          return;

        RobotCheckedDialogInfo.Item lastItem = null;

        int idx = newForm.listBoxGroups.SelectedIndex;
        bool check = false;

        RobotCheckedDialogInfo.Group gr = actTemp.groupList[idx];
        for (int x = 0; x < tree.size; x++)
        {
          RobotCheckedDialogInfo.Item it = (RobotCheckedDialogInfo.Item)tree.GetObject(x);
          it.on = true;
          if (((int)tree.GetValue(x)) != (int)OrganizerTreeSer.CheckValue.CheckNone)
            tree.SetValue(x, OrganizerTreeSer.CheckValue.CheckTrue);

          if (!it.isCfgGroup)
          {
            if ((lastItem != null) && (CallBack != null))
              check = CallBack.HookItem(lastItem.name.GetOutName(), false) ? true : check;
            lastItem = it;
          }

          if (it.isCfgItem)
          {
            int groupPos = tree.GetParentIdx(x);
            if (groupPos >= 0)
              CheckParentItem(groupPos);
          }
        }
        if ((lastItem != null) && (CallBack != null))
          check = CallBack.HookItem(lastItem.name.GetOutName(), true) ? true : check;
        if (check)
          newForm.RedrawGrid();
      }
      catch (Exception _exc)
      {
        MessageBox.Show(_exc.Message);
      }
    }

    /// <summary>
    /// Turns on every item in every group of the active template, the selected group through its
    /// tree rows. All sub-items go on regardless of their defaults, so a header whose sub-items
    /// have an off default shows CheckInter afterwards.
    /// </summary>
    private void buttonAllGr_Click(object sender, EventArgs e)
    {
      try
      {
        RobotCheckedDialogInfo.Template actTemp = info.templates.GetActiveTemplate();
        if (actTemp == null)
          return;

        RobotCheckedDialogInfo.Item lastItem = null;

        int idx = newForm.listBoxGroups.SelectedIndex;
        bool check = false;
        for (int i = 0; i < actTemp.groupList.Count; i++)
        {
          RobotCheckedDialogInfo.Group gr = actTemp.groupList[i];
          if (i == idx && tree != null)
          {
            for (int x = 0; x < tree.size; x++)
            {
              RobotCheckedDialogInfo.Item it = (RobotCheckedDialogInfo.Item)tree.GetObject(x);
              it.on = true;
              if (((int)tree.GetValue(x)) != (int)OrganizerTreeSer.CheckValue.CheckNone)
                tree.SetValue(x, OrganizerTreeSer.CheckValue.CheckTrue);

              if (!it.isCfgGroup)
              {
                if ((lastItem != null) && (CallBack != null))
                  check = CallBack.HookItem(lastItem.name.GetOutName(), false) ? true : check;
                lastItem = it;
              }


              if (it.isCfgItem)
              {
                int groupPos = tree.GetParentIdx(x);
                if (groupPos >= 0)
                  CheckParentItem(groupPos);
              }
            }
          }
          else
          {
            for (int j = 0; j < gr.ItemList.Count; j++)
            {
              RobotCheckedDialogInfo.Item it = gr.ItemList[j].itm;
              it.on = true;
              if (!it.isCfgGroup)
              {
                if ((lastItem != null) && (CallBack != null))
                  check = CallBack.HookItem(lastItem.name.GetOutName(), false) ? true : check;
                lastItem = it;
              }

              if (it.isCfgGroup)
              {
                RobotCheckedDialogInfo.CfgGroup cfg = info.templates.GetCfgGroup(it);

                for (int k = 0; k < cfg.grItem.Count; k++)
                {
                  it = cfg.grItem[k].itm;

                  it.on = true;
                  if (!it.isCfgGroup)
                  {
                    if ((lastItem != null) && (CallBack != null))
                      check = CallBack.HookItem(lastItem.name.GetOutName(), false) ? true : check;
                    lastItem = it;
                  }
                }
              }
            }
          }
        }
        if ((lastItem != null) && (CallBack != null))
          check = CallBack.HookItem(lastItem.name.GetOutName(), true) ? true : check;
        if (check)
          newForm.RedrawGrid();
      }
      catch (Exception _exc)
      {
        MessageBox.Show(_exc.Message);
      }
    }

    /// <summary>
    /// Turns off every row of the selected group only; each header then shows CheckFalse. Reporting
    /// to the host works as in `buttonNotGr_Click`.
    /// </summary>
    private void button_NotClick(object sender, EventArgs e)
    {
      try
      {
        RobotCheckedDialogInfo.Template actTemp = info.templates.GetActiveTemplate();
        if ((actTemp == null) || (tree == null))
          return;

        RobotCheckedDialogInfo.Item lastItem = null;

        int idx = newForm.listBoxGroups.SelectedIndex;
        bool check = false;

        RobotCheckedDialogInfo.Group gr = actTemp.groupList[idx];
        for (int x = 0; x < tree.size; x++)
        {
          RobotCheckedDialogInfo.Item it = (RobotCheckedDialogInfo.Item)tree.GetObject(x);
          it.on = false;
          if (((int)tree.GetValue(x)) != (int)OrganizerTreeSer.CheckValue.CheckNone)
            tree.SetValue(x, OrganizerTreeSer.CheckValue.CheckFalse);

          if (!it.isCfgGroup)
          {
            if ((lastItem != null) && (CallBack != null))
              check = CallBack.HookItem(lastItem.name.GetOutName(), false) ? true : check;
            lastItem = it;
          }

          if (it.isCfgItem)
          {
            int groupPos = tree.GetParentIdx(x);
            if (groupPos >= 0)
              CheckParentItem(groupPos);
          }
        }
        if ((lastItem != null) && (CallBack != null))
          check = CallBack.HookItem(lastItem.name.GetOutName(), true) ? true : check;
        if (check)
          newForm.RedrawGrid();
      }
      catch (Exception _exc)
      {
        MessageBox.Show(_exc.Message);
      }
    }
  }
}
