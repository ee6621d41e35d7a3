/*
 * Handles the dialog's user events: choosing, creating, renaming and deleting templates, building
 * groups from options, reordering group rows, context menus, sort choice, tooltips and owner
 * drawing. listBoxGrp shows the active template's groups as one flat list in which each group
 * header (GroupList) is followed by its item rows, so several handlers walk upward from a selected
 * row to find the header that owns it. Handlers change the template data held in info and then
 * rebuild the lists through readGroups and readOptions; setting selIdxGr to -2 before readGroups
 * stops it from calling readOptions itself. buttonSave.Enabled serves as the unsaved-changes flag
 * checked on close, and progChangeGr silences comboAckGrp's handler while code changes its
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.Common.DOptionSetOrganizer.Resources.Strings;

namespace Autodesk.Common.DOptionSetOrganizer.Resources.Dialogs;

internal partial class DUserDlg
{
    /// <summary>
    /// Resolves the selected listBoxGrp row into the group that owns it. A header row returns
    /// itself, with selGrp set to its row and selItem null. An item row returns the nearest
    /// GroupList above it, with selItmIdx set to the item's row. Example with rows [G0, a, b, G1,
    /// c] and row 4 selected: the loop stops at row 3, so it returns G1 with selGrp 3 and selItmIdx
    /// 4. With no selection or an empty group list, all outs stay -1 or null and it returns null.
    /// </summary>
    private GroupList getSelectedGroup(out OptionListItem selItem, out int selGrp, out int selItmIdx)
    {
        selItmIdx = -1;
        selGrp = -1;
        selItem = null;
        GroupList ret = null;

        var templ = info.templates.GetActiveTemplate();
        if (listBoxGrp.SelectedIndex >= 0 && templ.groupList.Count > 0)
        {
            object obj = listBoxGrp.Items[listBoxGrp.SelectedIndex];
            // The GroupList test must come first because GroupList derives from OptionListItem, so
            // the cast in the else branch would also succeed on a header.
            if (obj is GroupList)
            {
                ret = (GroupList)obj;
                selItem = null;
                selItmIdx = -1;
                selGrp = listBoxGrp.SelectedIndex;
            }
            else
            {
                selItem = (OptionListItem)obj;
                selItmIdx = listBoxGrp.SelectedIndex;
                int idx = listBoxGrp.SelectedIndex - 1;
                // The loop has an empty body: it walks up until a header is found or idx drops
                // below 0.
                for (; idx >= 0 && !((obj = listBoxGrp.Items[idx]) is GroupList); --idx) { }
                if (idx >= 0)
                {
                    ret = (GroupList)listBoxGrp.Items[idx];
                    selGrp = idx;
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// Reacts to a template choice, including the one raised when readData refills the combo. It
    /// makes the chosen index the active template and rebuilds the group list. Outside filter mode
    /// 2 it also rebuilds the options; in mode 2, readGroups refreshes them itself when the group
    /// list is not empty. Exceptions are shown in a message box.
    /// </summary>
    private void comboBoxTempl_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            info.templates.activeTemplate = comboBoxTempl.SelectedIndex;
            var templ = info.templates.GetActiveTemplate();

            if (templ != null)
            {
                // Resetting to -1 rather than -2 lets readGroups treat the group selection as
                // changed and refresh the options in mode 2.
                selIdxGr = -1;
                readGroups();
                if (comboBoxAllowEl.SelectedIndex != 2)
                {
                    readOptions();
                }

                // Every editing button and menu item follows the read-only flag, so a read-only
                // template can only be viewed.
                buttonDel.Enabled = !templ.isReadOnly;
                buttonDelGrp.Enabled = !templ.isReadOnly;
                buttonItmDn.Enabled = !templ.isReadOnly;
                buttonItmUp.Enabled = !templ.isReadOnly;
                buttonNewGrp.Enabled = !templ.isReadOnly;
                buttonRenGrp.Enabled = !templ.isReadOnly;
                buttonChk2Grp.Enabled = !templ.isReadOnly;

                ctxMenuAdd.Enabled = !templ.isReadOnly;
                ctxMenuNewKat.Enabled = !templ.isReadOnly;
                ctxMenuEditKat.Enabled = !templ.isReadOnly;
                ctxMenuDelete.Enabled = !templ.isReadOnly;
                ctxMenuDown.Enabled = !templ.isReadOnly;
                ctxMenuUp.Enabled = !templ.isReadOnly;

                // DropDownList stops the text from being edited, and editing that text is how
                // templates are renamed (see comboBoxTempl_LostFocus and comboBoxTempl_KeyPress).
                if (templ.isReadOnly)
                {
                    comboBoxTempl.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                else
                {
                    comboBoxTempl.DropDownStyle = ComboBoxStyle.DropDown;
                    listBoxChk.Focus();
                }
            }
            else
            {
                // With no active template, both lists are emptied rather than left showing the
                // previous template.
                listBoxChk.Items.Clear();
                listBoxGrp.Items.Clear();
            }
        }
        catch (Exception exc)
        {
            System.Windows.Forms.MessageBox.Show(exc.Message);
        }
    }

    /// <summary>
    /// Commits a typed template name when the combo loses focus. Both the internal name and the
    /// user name take the new text, and readData refills the combo so the renamed entry shows; the
    /// reselection inside readData also reloads both lists. Nothing happens when the text equals
    /// the current user name.
    /// </summary>
    private void comboBoxTempl_LostFocus(object sender, EventArgs e)
    {
        try
        {
            var templ = info.templates.GetActiveTemplate();
            string name = comboBoxTempl.Text;
            if (name != templ.name.GetUserName())
            {
                templ.name._SetUserName(name);
                templ.name._SetName(name);
                readData();
            }
        }
        catch (Exception exc)
        {
            System.Windows.Forms.MessageBox.Show(exc.Message);
        }
    }

    /// <summary>
    /// Builds the first free name made of the default name, a space and a number, trying 1 up to
    /// 31999 against every template's user name. Example: if names with numbers 1 and 2 exist, the
    /// inner loop breaks early on both, and the try with number 3 reaches j == Count and is
    /// returned. If every number is taken, the last name tried is returned.
    /// </summary>
    private string getUniqueTemplateName()
    {
        string str = "";
        for (int i = 1; i < 32000; ++i)
        {
            str = Texts.defaultTemplateName;
            str += " " + (i).ToString();
            int j = 0;
            for (; j < info.templates.templateList.Count; ++j)
            {
                if (str == info.templates.templateList[j].name.GetUserName())
                {
                    break;
                }
            }
            if (j == info.templates.templateList.Count)
            {
                break;
            }
        }
        return str;
    }

    /// <summary>
    /// Uses the same numbering scheme as getUniqueTemplateName, but checks against the active
    /// template's group names. A null group list returns the name with number 1 at once.
    /// </summary>
    private string getUniqueGroupName()
    {
        string str = "";
        int i = 0, j;
        var templ = info.templates.GetActiveTemplate();
        for (i = 1; i < 32000; ++i)
        {
            str = Texts.defaultGroupName;
            str += " " + (i).ToString();
            if (templ.groupList == null)
            {
                return str;
            }

            j = 0;
            for (; j < templ.groupList.Count; ++j)
            {
                if (str == templ.groupList[j].name.GetUserName())
                {
                    break;
                }
            }
            if (j == templ.groupList.Count)
            {
                break;
            }
        }
        return str;
    }

    /// <summary>
    /// Reduces a multi-row selection to its first selected row, so the single-row operations (move,
    /// rename, add to group) act on one row.
    /// </summary>
    private void clearGroupSelectionIfMulti()
    {
        if (listBoxGrp.SelectedIndices.Count > 1)
        {
            int idx = listBoxGrp.SelectedIndices[0];
            listBoxGrp.ClearSelected();
            clearGroupSelection();
            listBoxGrp.SelectedIndex = idx;
        }

    }

    /// <summary>
    /// Deselects each row listed in SelectedIndices.
    /// </summary>
    private void clearGroupSelection()
    {
        for (int i = 0; i < listBoxGrp.SelectedIndices.Count; ++i)
        {
            listBoxGrp.SetSelected(listBoxGrp.SelectedIndices[i], false);
        }
    }

    /// <summary>
    /// Selects every row; it is called after a new template is created.
    /// </summary>
    private void selectAllGroups()
    {
        for (int i = 0; i < listBoxGrp.Items.Count; ++i)
        {
            listBoxGrp.SetSelected(i, true);
        }
    }

    /// <summary>
    /// Creates a template built from the active one, gives it a unique name, makes it editable,
    /// appends it and makes it active. readData then refills the combo, and its reselection loads
    /// the new template's lists. Focus moves to the combo so the user can type a name straight
    /// away.
    /// </summary>
    private void buttonNew_Click(object sender, EventArgs e)
    {
        string nameKat = getUniqueTemplateName();

        var templ = new RobotCheckedDialogInfo.Template(info.templates.GetActiveTemplate());

        templ.name._SetName(nameKat);
        templ.name._SetUserName(nameKat);
        templ.isReadOnly = false;

        info.templates.templateList.Add(templ);
        info.templates.activeTemplate = info.templates.templateList.Count - 1;
        readData();
        buttonSave.Enabled = true;

        selectAllGroups();
        comboBoxTempl.Focus();
    }

    /// <summary>
    /// Asks for a group name in DRename, prefilled with a unique default; a null result means the
    /// dialog was cancelled and nothing changes. The new group is appended to the active template
    /// and the list is rebuilt. The last row is then selected, which is the new header as long as
    /// the group starts without items.
    /// </summary>
    private void buttonNewGrp_Click(object sender, EventArgs e)
    {
        string nameGrp = getUniqueGroupName();

        DRename drename = new DRename();
        drename.Text = Texts.dialogRText2;

        drename.buttonOK.Text = Texts.dialogROK2;

        string addName = drename.Execute(nameGrp);

        if (addName != null)
        {
            var templ = info.templates.GetActiveTemplate();
            var grupA = new RobotCheckedDialogInfo.Group();

            grupA.name._SetName(addName);
            grupA.name._SetUserName(addName);
            templ.groupList.Add(grupA);

            selIdxGr = -1;
            readGroups();
            listBoxGrp.SelectedIndices.Clear();

            listBoxGrp.SelectedIndex = listBoxGrp.Items.Count - 1;
            buttonSave.Enabled = true;
        }
    }

    /// <summary>
    /// Adds the options selected in listBoxChk to the group that owns the selected listBoxGrp row.
    /// If no group is found, the first row is used when it is a header, and a message asks for a
    /// group when the list is empty. Exceptions are swallowed.
    /// </summary>
    private void buttonChk2Grp_Click(object sender, EventArgs e)
    {
        try
        {
            clearGroupSelectionIfMulti();

            if (info.templates.GetActiveTemplate().isReadOnly)
            {
                return;
            }

            int selGrp = -1;
            int selItm = -1;

            OptionListItem _itm = null;
            GroupList grEl = getSelectedGroup(out _itm, out selGrp, out selItm);
            if (grEl == null)
            {
                if (listBoxGrp.Items.Count == 0)
                {
                    MessageBox.Show(Texts.dialogMakeGroupe);
                    return;
                }

                listBoxGrp.SelectedIndex = 0;
                selIdxGr = 0;

                if (listBoxGrp.Items[0] is GroupList)
                {
                    grEl = (GroupList)listBoxGrp.Items[0];
                }
                else
                {
                    return;
                }
            }
            List<RobotCheckedDialogInfo.Item> itemL = new List<RobotCheckedDialogInfo.Item>();
            var gr = grEl.grp;
            bool modified = false;
            if (gr != null)
            {
                for (int i = 0; i < listBoxChk.SelectedIndices.Count; ++i)
                {
                    RobotCheckedDialogInfo.Item it = ((OptionListItem)listBoxChk.Items[listBoxChk.SelectedIndices[i]])._dsc;
                    // A member of a config group is skipped when its header row cannot be found
                    // above it, or when its whole config group is already in the target group,
                    // because the group entry already stands for its members.
                    if (it.isCfgItem)
                    {
                        int idxx = listBoxChk.SelectedIndices[i] - 1;
                        while (idxx >= 0 && !(listBoxChk.Items[idxx] is OptionListCfgGroup))
                        {
                            --idxx;
                        }
                        if (idxx < 0)
                        {
                            continue;
                        }
                        OptionListCfgGroup cfggr = (OptionListCfgGroup)listBoxChk.Items[idxx];

                        if (gr.GetItemPos(cfggr.grp.name) >= 0)
                        {
                            continue;
                        }
                    }
                    // modified becomes true only for items that gr.Add reports as added.
                    if (gr.Add(it))
                    {
                        modified = true;
                    }

                    // After a whole config group is added, any of its members that were already in
                    // the target group on their own are removed, so each option appears only once
                    // under the target.
                    if (it.isCfgGroup)
                    {
                        RobotCheckedDialogInfo.CfgGroup cfg = info.templates.GetCfgGroup(it);
                        if (cfg != null)
                        {
                            for (int j = 0; j < cfg.grItem.Count; ++j)
                            {
                                int pos = gr.GetItemPos(cfg.grItem[j].itm.name);
                                if (pos >= 0)
                                {
                                    gr.ItemList.RemoveAt(pos);
                                }
                            }
                        }
                    }                    
                }
            }
            if (modified)
            {
                // -2 stops readGroups from calling readOptions; the options are refreshed here
                // explicitly, and only in modes 1 and 2, where group membership filters the option
                // list.
                selIdxGr = -2;
                readGroups();
                if (comboBoxAllowEl.SelectedIndex == 1 || comboBoxAllowEl.SelectedIndex == 2)
                {
                    readOptions();
                }
            }
            buttonSave.Enabled = true;
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Deletes the selected rows from the active template, walking the selection from last to
    /// first. A header row removes the whole group. Other item rows, including config group
    /// headers, remove the item from the group found by walking upward. Config group members are
    /// skipped because they can only go with their group. Afterwards the earlier selected row and
    /// scroll position are restored when they are still in range, and the options are reloaded in
    /// mode 1 only. Exceptions are swallowed.
    /// </summary>
    private void buttonDelGrp_Click(object sender, EventArgs e)
    {
        try
        {
            var templ = info.templates.GetActiveTemplate();

            int idxGrp = listBoxGrp.SelectedIndex;
            int topIdx = listBoxGrp.TopIndex;
            for (int i = listBoxGrp.SelectedIndices.Count - 1; i >= 0; --i)
            {
                object grx = listBoxGrp.Items[listBoxGrp.SelectedIndices[i]];
                if (grx is OptionListCfgGroupItem)
                {
                    continue;
                }
                else if (grx is GroupList)
                {
                    GroupList gr = (GroupList)grx;
                    templ.groupList.Remove(gr.grp);
                }
                else
                {
                    OptionListItem oili = (OptionListItem)grx;
                    int idx = listBoxGrp.SelectedIndices[i] - 1;
                    while (idx >= 0 && !(listBoxGrp.Items[idx] is GroupList))
                    {
                        --idx;
                    }
                    if (idx >= 0)
                    {
                        GroupList gr = (GroupList)listBoxGrp.Items[idx];

                        int pos = gr.grp.GetItemPos(oili._dsc.name);
                        if (pos >= 0)
                        {
                            gr.grp.ItemList.RemoveAt(pos);
                        }
                    }
                }
            }
            selIdxGr = -1;
            readGroups();
            if (idxGrp >= 0 && idxGrp < listBoxGrp.Items.Count)
            {
                listBoxGrp.SelectedIndex = idxGrp;
            }
            if (topIdx >= 0 && topIdx < listBoxGrp.Items.Count)
            {
                listBoxGrp.TopIndex = topIdx;
            }
            if (comboBoxAllowEl.SelectedIndex == 1)
            {
                readOptions();
            }
            buttonSave.Enabled = true;
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Moves the selected row one place up within its container: a config group member within its
    /// config group's item list, a group header within the template's group list, and any other
    /// item within its group's item list. Row 0 never moves. Each swap exchanges the element at pos
    /// with the one at pos-1, so pos must be above 0. The list is then rebuilt with selIdxGr set to
    /// -2, and readGroups selects the moved element again by name.
    /// </summary>
    private void buttonItmUp_Click(object sender, EventArgs e)
    {
        clearGroupSelectionIfMulti();
        var templ = info.templates.GetActiveTemplate();
        if (listBoxGrp.SelectedIndex > 0)
        {
            object grx = listBoxGrp.Items[listBoxGrp.SelectedIndex];
            if (grx is OptionListCfgGroupItem)
            {
                OptionListCfgGroupItem cfggrcell = (OptionListCfgGroupItem)grx;

                int idx = listBoxGrp.SelectedIndex - 1;
                while (idx >= 0 && !(listBoxGrp.Items[idx] is OptionListCfgGroup))
                {
                    --idx;
                }

                if (idx >= 0)
                {
                    OptionListCfgGroup cfggr = (OptionListCfgGroup)listBoxGrp.Items[idx];

                    int pos = cfggr.grp.GetCfgItemPos(cfggrcell._dsc.name);
                    if (pos > 0)
                    {
                        if (cfggr.grp.grItem.Count > 1)
                        {
                            RobotCheckedDialogInfo.CfgGroupItem item = cfggr.grp.grItem[pos];
                            cfggr.grp.grItem[pos] = cfggr.grp.grItem[pos - 1];
                            cfggr.grp.grItem[pos - 1] = item;
                        }
                    }
                    selIdxGr = -2;
                    readGroups();
                }
            }
            if (grx is GroupList)
            {
                GroupList gr = (GroupList)grx;

                int pos = templ.GetGrouPos(gr.grp.name);
                if (pos > 0)
                {
                    if (templ.groupList.Count > 1)
                    {
                        // gr.grp is the element at pos, so writing it to pos-1 completes the swap
                        // without a temporary.
                        templ.groupList[pos] = templ.groupList[pos - 1];
                        templ.groupList[pos - 1] = gr.grp;
                    }
                }
            }
            else
            {
                OptionListItem oili = (OptionListItem)grx;

                int idx = listBoxGrp.SelectedIndex - 1;
                while (idx >= 0 && !(listBoxGrp.Items[idx] is GroupList))
                {
                    --idx;
                }
                if (idx >= 0)
                {
                    GroupList gr = (GroupList)listBoxGrp.Items[idx];

                    int pos = gr.grp.GetItemPos(oili._dsc.name);
                    if (pos > 0)
                    {
                        if (gr.grp.ItemList.Count > 1)
                        {
                            RobotCheckedDialogInfo.GroupItem item = gr.grp.ItemList[pos];
                            gr.grp.ItemList[pos] = gr.grp.ItemList[pos - 1];
                            gr.grp.ItemList[pos - 1] = item;
                        }
                    }
                }
            }
            selIdxGr = -2;
            readGroups();
        }
        buttonSave.Enabled = true;
    }

    /// <summary>
    /// Mirrors buttonItmUp_Click, moving one place down. Each branch checks that pos is below the
    /// last index, so pos+1 exists. Example: with 3 groups, the group at pos 2 stays put, and the
    /// one at pos 1 swaps with pos 2.
    /// </summary>
    private void buttonItmDn_Click(object sender, EventArgs e)
    {
        clearGroupSelectionIfMulti();
        var templ = info.templates.GetActiveTemplate();
        if (listBoxGrp.SelectedIndex >= 0 && listBoxGrp.SelectedIndex < listBoxGrp.Items.Count)
        {
            object grx = listBoxGrp.Items[listBoxGrp.SelectedIndex];
            if (grx is OptionListCfgGroupItem)
            {
                OptionListCfgGroupItem cfggrcell = (OptionListCfgGroupItem)grx;

                int idx = listBoxGrp.SelectedIndex - 1;
                while (idx >= 0 && !(listBoxGrp.Items[idx] is OptionListCfgGroup))
                {
                    --idx;
                }
                if (idx >= 0)
                {
                    OptionListCfgGroup cfggr = (OptionListCfgGroup)listBoxGrp.Items[idx];

                    int pos = cfggr.grp.GetCfgItemPos(cfggrcell._dsc.name);
                    if (pos >= 0 && pos < cfggr.grp.grItem.Count - 1)
                    {
                        RobotCheckedDialogInfo.CfgGroupItem item = cfggr.grp.grItem[pos];
                        cfggr.grp.grItem[pos] = cfggr.grp.grItem[pos + 1];
                        cfggr.grp.grItem[pos + 1] = item;
                    }
                    selIdxGr = -2;
                    readGroups();
                }
            }
            else if (grx is GroupList)
            {
                GroupList gr = (GroupList)grx;

                int pos = templ.GetGrouPos(gr.grp.name);
                if (pos >= 0 && pos != templ.groupList.Count - 1)
                {
                    templ.groupList[pos] = templ.groupList[pos + 1];
                    templ.groupList[pos + 1] = gr.grp;
                }
                selIdxGr = -2;
                readGroups();
            }
            else
            {
                OptionListItem oili = (OptionListItem)grx;

                int idx = listBoxGrp.SelectedIndex - 1;
                while (idx >= 0 && !(listBoxGrp.Items[idx] is GroupList))
                {
                    --idx;
                }
                if (idx >= 0)
                {
                    GroupList gr = (GroupList)listBoxGrp.Items[idx];

                    int pos = gr.grp.GetItemPos(oili._dsc.name);
                    if (pos >= 0 && pos < gr.grp.ItemList.Count - 1)
                    {
                        RobotCheckedDialogInfo.GroupItem item = gr.grp.ItemList[pos];
                        gr.grp.ItemList[pos] = gr.grp.ItemList[pos + 1];
                        gr.grp.ItemList[pos + 1] = item;
                    }
                }
                selIdxGr = -2;
                readGroups();
            }
        }
        buttonSave.Enabled = true;
    }

    /// <summary>
    /// Renames a group when the selected row is a header. DRename returns null on cancel, and an
    /// unchanged name is ignored; otherwise both the internal name and the user name are set.
    /// </summary>
    private void buttonRenGrp_Click(object sender, EventArgs e)
    {
        clearGroupSelectionIfMulti();

        var templ = info.templates.GetActiveTemplate();
        if (listBoxGrp.SelectedIndex >= 0 && listBoxGrp.Items[listBoxGrp.SelectedIndex] is GroupList)
        {
            GroupList grp = (GroupList)listBoxGrp.Items[listBoxGrp.SelectedIndex];

            if (grp != null)
            {
                string oldName;
                string kname = grp.grp.name.GetUserName();
                oldName = kname;

                DRename drn = new DRename();
                kname = drn.Execute(kname);
                if (kname != null && oldName != kname)
                {
                    grp.grp.name._SetName(kname);
                    grp.grp.name._SetUserName(kname);

                    selIdxGr = -2;
                    readGroups();
                }
            }
        }
        buttonSave.Enabled = true;
    }

    /// <summary>
    /// buttonSave stays enabled while there are unsaved changes, so closing then asks for
    /// confirmation. Close is called only after OK is chosen.
    /// </summary>
    private void buttonClose_Click(object sender, EventArgs e)
    {
        if (buttonSave.Enabled)
        {
            string msg, caption;
            msg = Texts.dialogSaveQ;
            caption = Texts.dialogSaveN;

            if (MessageBox.Show(this, msg, caption, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                Close();
            }
        }
        else
        {
            Close();
        }
    }

    /// <summary>
    /// Deletes the active template after a Yes/No confirmation that shows its name. Template 0 then
    /// becomes active, and the combo is refilled through readData.
    /// </summary>
    private void buttonDel_Click(object sender, EventArgs e)
    {

        if (info.templates.activeTemplate >= 0 && info.templates.activeTemplate < info.templates.templateList.Count)
        {
            string prefix = Texts.templateDelete;
            string sufix = Texts.templeteDelQuestion;

            if (MessageBox.Show(this,
                prefix + info.templates.templateList[info.templates.activeTemplate].name.GetUserName(),
                sufix, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.Yes)
            {
                info.templates.templateList.RemoveAt(info.templates.activeTemplate);

                info.templates.activeTemplate = 0;

                readData();

                buttonSave.Enabled = true;
            }
        }
    }

    /// <summary>
    /// Updates which commands are enabled for the rows now selected. Rename is enabled when any
    /// selected row is a group header, and delete when any selected row is not a config group
    /// member; both also require an editable template. It then tracks the owning group: when that
    /// group changes, selIdxGr takes its header row, the list is redrawn to move the highlight, and
    /// in mode 2 the options are reloaded for the new group.
    /// </summary>
    private void listBoxGrp_SelectedIndexChanged(object sender, EventArgs e)
    {
        bool onlyGropCh = false;
        bool onlyItemCh = false;
        var templ = info.templates.GetActiveTemplate();
        for (int i = listBoxGrp.SelectedIndices.Count - 1; i >= 0; --i)
        {
            object obj = listBoxGrp.Items[listBoxGrp.SelectedIndices[i]];
            if (obj is GroupList)
            {
                onlyGropCh = true;
            }
            if (!(obj is OptionListCfgGroupItem))
            {
                onlyItemCh = true;
            }
        }

        if (onlyGropCh)
        {
            buttonRenGrp.Enabled = !templ.isReadOnly;
            ctxMenuEditKat.Enabled = !templ.isReadOnly;
        }
        else
        {
            buttonRenGrp.Enabled = false;
            ctxMenuEditKat.Enabled = false;
        }

        if (onlyItemCh)
        {
            buttonDelGrp.Enabled = !templ.isReadOnly;
            ctxMenuDelete.Enabled = !templ.isReadOnly;
        }
        else
        {
            buttonDelGrp.Enabled = false;
            ctxMenuDelete.Enabled = false;
        }
        // Moving is enabled for any selection in an editable template; the move handlers reduce a
        // multi-row selection to one row themselves.
        buttonItmDn.Enabled = !templ.isReadOnly;
        buttonItmUp.Enabled = !templ.isReadOnly;

        ctxMenuDown.Enabled = !templ.isReadOnly;
        ctxMenuUp.Enabled = !templ.isReadOnly;

        OptionListItem _it;
        int _selGr, _selIt;
        GroupList grSel = getSelectedGroup(out _it, out _selGr, out _selIt);
        if (selIdxGr != _selGr)
        {
            selIdxGr = _selGr;
            listBoxGrp.Invalidate();
            if (comboBoxAllowEl.SelectedIndex == 2)
            {
                readOptions();
            }
        }

        int idxx = 0;
        // comboAckGrp is set to the owning group while progChangeGr is raised, so its handler does
        // not reselect rows. The loop compares references, so it matches only the wrapper objects
        // that readGroups put into both lists.
        foreach (var it in comboAckGrp.Items)
        {
            if (it == grSel)
            {
                progChangeGr = true;
                comboAckGrp.SelectedIndex = idxx;
                progChangeGr = false;
                break;
            }
            ++idxx;
        }

        // Hides a tooltip shown over listBoxGrp, so it does not keep an old row's text after the
        // selection moves.
        if (shtLBG)
        {
            shtLBS = false;
            toolTip1.Hide(listBoxGrp);
            toolTip1.SetToolTip(listBoxGrp, "ppp");
        }
    }

    /// <summary>
    /// Disabling the button clears the unsaved-changes flag that buttonClose_Click reads.
    /// </summary>
    private void buttonSave_Click(object sender, EventArgs e)
    {
        buttonSave.Enabled = false;
    }


    /// <summary>
    /// Enter (13) commits the typed template name in the same way as comboBoxTempl_LostFocus.
    /// Escape (27) puts the current name back into the text box.
    /// </summary>
    private void comboBoxTempl_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == 13)
        {
            var templ = info.templates.GetActiveTemplate();
            string name = comboBoxTempl.Text;
            if (name != templ.name.GetUserName())
            {
                templ.name._SetUserName(name);
                templ.name._SetName(name);
                readData();
            }
        }
        else if (e.KeyChar == 27)
        {
            var templ = info.templates.GetActiveTemplate();
            comboBoxTempl.Text = templ.name.GetUserName();
        }
    }

    private void UserDlg_Load(object sender, EventArgs e)
    {
        this.helpPrvdCheCkDlg.Tag = 2;
    }

    /// <summary>
    /// Opens the help file set through SetHelpPath; HelpNamespace is null until then.
    /// </summary>
    private void buttonHelp_Click(object sender, EventArgs e)
    {
        if (helpPrvdCheCkDlg.HelpNamespace != null)
        {
            Help.ShowHelp(this, helpPrvdCheCkDlg.HelpNamespace);
        }
    }

    /// <summary>
    /// Any change of filter mode rebuilds the option list.
    /// </summary>
    private void comboBoxAllowEl_SelectedIndexChanged(object sender, EventArgs e)
    {
        readOptions();
    }

    /// <summary>
    /// Keeps the displayed text equal to one of the items. When typing leaves no selection, the
    /// last selected index, remembered in oldS, is used to restore the text. With no remembered
    /// index, the text is left as typed.
    /// </summary>
    private void comboBoxAllowEl_TextChanged(object sender, EventArgs e)
    {
        int idx = comboBoxAllowEl.SelectedIndex;
        idx = idx >= 0 ? idx : comboBoxAllowEl.oldS;
        if (idx >= 0)
        {
            comboBoxAllowEl.Text = comboBoxAllowEl.Items[idx].ToString();
        }
        comboBoxAllowEl.Refresh();
    }

    /// <summary>
    /// Handles the user picking a group in comboAckGrp: the list selection is cleared, and the
    /// group's header row is selected and scrolled to the top. GetIdx returns the row index the
    /// header was given in readGroups. The handler does nothing when progChangeGr marks a change
    /// made by code.
    /// </summary>
    private void comboAckGrp_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (progChangeGr)
        {
            return;
        }
        if (comboAckGrp.SelectedIndex >= 0)
        {
            listBoxGrp.ClearSelected();
            GroupList grx = comboAckGrp.Items[comboAckGrp.SelectedIndex] as GroupList;
            listBoxGrp.TopIndex = listBoxGrp.SelectedIndex = grx.GetIdx();
        }
    }

    /// <summary>
    /// Restores the text in the same way as comboBoxAllowEl_TextChanged, for the group combo.
    /// </summary>
    private void comboAckGrp_TextChanged(object sender, EventArgs e)
    {
        int idx = comboAckGrp.SelectedIndex;
        idx = idx >= 0 ? idx : comboAckGrp.oldS;
        if (idx >= 0)
        {
            comboAckGrp.Text = comboAckGrp.Items[idx].ToString();
        }
        comboAckGrp.Refresh();
    }

    /// <summary>
    /// A ComboBox that remembers its last selected index in oldS before raising
    /// SelectedIndexChanged, so TextChanged handlers can put the item text back after free typing.
    /// </summary>
    protected class ReadOnlyComboBox : ComboBox
    {
        public int oldS = -1;
        public ReadOnlyComboBox()
        {
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            oldS = this.SelectedIndex;
            base.OnSelectedIndexChanged(e);
        }
    }

    /// <summary>
    /// Hold the row under the mouse in listBoxChk (mackLBC) and listBoxGrp (mackLBG), -1 for none,
    /// and the last mouse Y seen for each list (yoldS, yoldG), which is used to skip repeated
    /// moves.
    /// </summary>
    protected int mackLBC = -1;
    protected int yoldS = -1;
    protected int mackLBG = -1;
    protected int yoldG = -1;

    /// <summary>
    /// When the popup opens, sets a list's tooltip to the text of the row under the mouse, or
    /// cancels the popup when no row is known. shtLBS and shtLBG record that a row tooltip is shown
    /// for each list.
    /// </summary>
    private void toolTip1_Popup(object sender, PopupEventArgs e)
    {
        if (e.AssociatedControl == listBoxChk)
        {
            if (mackLBC >= 0)
            {
                toolTip1.SetToolTip(e.AssociatedControl, listBoxChk.Items[mackLBC].ToString());
                shtLBS = true;
            }
            else
            {
                e.Cancel = true;
            }
        }
        if (e.AssociatedControl == listBoxGrp)
        {
            if (mackLBG >= 0)
            {
                toolTip1.SetToolTip(e.AssociatedControl, listBoxGrp.Items[mackLBG].ToString());
                shtLBG = true;
            }
            else
            {
                e.Cancel = true;
            }
        }
    }

    /// <summary>
    /// Works out the row under the mouse as Y divided by the row height, plus TopIndex. Example: a
    /// row height of 13, Y 40 and TopIndex 5 give 40/13 = 3, so row 8; a result at or past the item
    /// count gives -1. A height of 0 or less falls back to 13 to avoid dividing by zero. The
    /// tooltip is then hidden and its text reset. The finally block clears the hover fields on
    /// every exit, including the early return.
    /// </summary>
    private void listBoxChk_MouseMove(object sender, MouseEventArgs e)
    {
        try
        {
            if (yoldS == e.Y)
            {
                return;
            }
            yoldS = e.Y;
            if (listBoxChk.Items.Count > 0)
            {
                int height = listBoxChk.GetItemHeight(0);
                height = height <= 0 ? 13 : height;
                mackLBC = e.Y / height + listBoxChk.TopIndex;
                mackLBC = mackLBC >= listBoxChk.Items.Count ? -1 : mackLBC;
            }
            else
            {
                mackLBC = -1;
            }
            toolTip1.Hide(listBoxChk);
            toolTip1.SetToolTip(listBoxChk, "ppp");
        }
        finally
        {
            yoldS = -1;
            mackLBC = -1;
            shtLBS = false;
        }
    }

    /// <summary>
    /// Uses the same row calculation as listBoxChk_MouseMove, for listBoxGrp. Here the tooltip is
    /// hidden only when shtLBG says one is shown.
    /// </summary>
    private void listBoxGrp_MouseMove(object sender, MouseEventArgs e)
    {
        try
        {
            if (yoldG == e.Y)
            {
                return;
            }
            yoldG = e.Y;
            if (listBoxGrp.Items.Count > 0)
            {
                int height = listBoxGrp.GetItemHeight(0);
                height = height <= 0 ? 13 : height;
                mackLBG = e.Y / height + listBoxGrp.TopIndex;
                mackLBG = mackLBG >= listBoxGrp.Items.Count ? -1 : mackLBG;
            }
            else
            {
                mackLBG = -1;
            }
            if (shtLBG)
            {
                shtLBG = false;
                toolTip1.Hide(listBoxGrp);
                toolTip1.SetToolTip(listBoxGrp, "ppp");
            }
        }
        finally
        {
            mackLBG = -1;
            shtLBG = false;
            yoldG = -1;
        }
    }

    /// <summary>
    /// Hides the option list's tooltip whenever the selection changes.
    /// </summary>
    private void listBoxChk_SelectedIndexChanged(object sender, EventArgs e)
    {
        toolTip1.Hide(listBoxChk);
        toolTip1.SetToolTip(listBoxChk, "ppp");
    }

    /// <summary>
    /// Routes context menu items to the matching button handlers. Those handlers ignore their
    /// sender and event arguments, so null is passed.
    /// </summary>
    private void contextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
        if (e.ClickedItem == ctxMenuNewKat)
        {
            buttonNewGrp_Click(null, null);
            return;
        }
        if (e.ClickedItem == ctxMenuEditKat)
        {
            buttonRenGrp_Click(null, null);
            return;
        }
        if (e.ClickedItem == ctxMenuDelete)
        {
            buttonDelGrp_Click(null, null);
            return;
        }
        if (e.ClickedItem == ctxMenuUp)
        {
            buttonItmUp_Click(null, null);
            return;
        }
        if (e.ClickedItem == ctxMenuDown)
        {
            buttonItmDn_Click(null, null);
            return;
        }
    }

    /// <summary>
    /// The option list's menu has one command: adding the selected options to the group.
    /// </summary>
    private void contextMenu1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
        if (e.ClickedItem == ctxMenuAdd)
        {
            buttonChk2Grp_Click(null, null);
            return;
        }
    }

    /// <summary>
    /// Keeps the three sort items checked like radio buttons and sets sort to 1 (ascending), -1
    /// (descending) or 0 (unsorted). The option list is rebuilt only when the choice actually
    /// changes.
    /// </summary>
    private void toolSort_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
        if (e.ClickedItem == toolSortAsc)
        {
            if (!toolSortAsc.Checked)
            {
                toolNoSort.Checked = false;
                toolSortDesc.Checked = false;
                toolSortAsc.Checked = true;
                sort = 1;
                readOptions();
            }
            return;
        }
        if (e.ClickedItem == toolSortDesc)
        {
            if (!toolSortDesc.Checked)
            {
                toolNoSort.Checked = false;
                toolSortAsc.Checked = false;
                toolSortDesc.Checked = true;
                sort = -1;
                readOptions();
            }
            return;
        }
        if (e.ClickedItem == toolNoSort)
        {
            if (!toolNoSort.Checked)
            {
                toolSortAsc.Checked = false;
                toolSortDesc.Checked = false;
                toolNoSort.Checked = true;
                sort = 0;
                readOptions();
            }
            return;
        }
    }

    /// <summary>
    /// A right-click opens the option list's menu at the cursor.
    /// </summary>
    private void listBoxChk_MouseUp(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right)
        {
            contextMenu1.Show(listBoxChk, e.X, e.Y);
        }
    }

    private void listBoxGrp_MouseUp(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right)
        {
            contextMenu.Show(listBoxGrp, e.X, e.Y);
        }
    }

    /// <summary>
    /// Lets the menu items' shortcut keys work while listBoxGrp has focus. Each shortcut acts only
    /// when its item is enabled, so read-only templates block the keys as well. e.Handled stops the
    /// key from reaching the list's default handling.
    /// </summary>
    private void listBoxGrp_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyData == ctxMenuNewKat.ShortcutKeys && ctxMenuNewKat.Enabled)
        {
            buttonNewGrp_Click(null, null);
            e.Handled = true;
            return;
        }
        if (e.KeyData == ctxMenuEditKat.ShortcutKeys && ctxMenuEditKat.Enabled)
        {
            buttonRenGrp_Click(null, null);
            e.Handled = true;
            return;
        }
        if (e.KeyData == ctxMenuDelete.ShortcutKeys && ctxMenuDelete.Enabled)
        {
            buttonDelGrp_Click(null, null);
            e.Handled = true;
            return;
        }
        if (e.KeyData == ctxMenuUp.ShortcutKeys && ctxMenuUp.Enabled)
        {
            buttonItmUp_Click(null, null);
            e.Handled = true;
            return;
        }
        if (e.KeyData == ctxMenuDown.ShortcutKeys && ctxMenuDown.Enabled)
        {
            buttonItmDn_Click(null, null);
            e.Handled = true;
            return;
        }
    }

    /// <summary>
    /// Shortcut for adding options while listBoxChk has focus, under the same enabled check.
    /// </summary>
    private void listBoxChk_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyData == ctxMenuAdd.ShortcutKeys && ctxMenuAdd.Enabled)
        {
            buttonChk2Grp_Click(null, null);
            e.Handled = true;
            return;
        }
    }

    /// <summary>
    /// Owner draw for listBoxChk, which the designer sets to OwnerDrawFixed: it draws the default
    /// background and then each row's ToString text. e.Index can be -1 when the list is empty,
    /// hence the range check.
    /// </summary>
    private void listBoxChk_DrawItem(object sender, DrawItemEventArgs e)
    {
        try
        {
            if (e.Index < 0 || e.Index >= listBoxChk.Items.Count)
            {
                return;
            }

            object cell = listBoxChk.Items[e.Index];
            string str = cell.ToString();

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.DrawBackground();
                using (Brush br = new SolidBrush(e.ForeColor))
                {
                    e.Graphics.DrawString(str, e.Font, br, e.Bounds);
                }
            }
            else
            {
                e.DrawBackground();
                using (Brush br = new SolidBrush(e.ForeColor))
                {
                    e.Graphics.DrawString(str, e.Font, br, e.Bounds);
                }
            }
        }
        catch (Exception exc)
        {
            MessageBox.Show(exc.Message);
        }
    }

    /// <summary>
    /// Owner draw for listBoxGrp. Selected rows use the system selection background. Among
    /// unselected rows, the row at selIdxGr (the group in use) is filled sky blue and other group
    /// headers silver, so headers stand out from their items.
    /// </summary>
    private void listBoxGrp_DrawItem(object sender, DrawItemEventArgs e)
    {
        try
        {
            if (e.Index < 0 || e.Index >= listBoxGrp.Items.Count)
            {
                return;
            }

            object cell = listBoxGrp.Items[e.Index];
            string str = cell.ToString();

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.DrawBackground();
                using (Brush br = new SolidBrush(e.ForeColor))
                {
                    e.Graphics.DrawString(str, e.Font, br, e.Bounds);
                }
            }
            else
            {
                if (e.Index == selIdxGr)
                {
                    using (Brush br = new SolidBrush(Color.SkyBlue))
                    {
                        e.Graphics.FillRectangle(br, e.Bounds);
                    }
                    using (Brush br = new SolidBrush(e.ForeColor))
                    {
                        e.Graphics.DrawString(str, e.Font, br, e.Bounds);
                    }
                }
                else if (cell is GroupList)
                {
                    using (Brush br = new SolidBrush(Color.Silver))
                    {
                        e.Graphics.FillRectangle(br, e.Bounds);
                    }
                    using (Brush br = new SolidBrush(e.ForeColor))
                    {
                        e.Graphics.DrawString(str, e.Font, br, e.Bounds);
                    }
                }
                else
                {
                    e.DrawBackground();
                    using (Brush br = new SolidBrush(e.ForeColor))
                    {
                        e.Graphics.DrawString(str, e.Font, br, e.Bounds);
                    }
                }
            }
        }
        catch (Exception exc)
        {
            MessageBox.Show(exc.Message);
        }
    }
}
