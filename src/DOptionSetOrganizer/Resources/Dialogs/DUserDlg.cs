/*
 * Edits option templates held in a RobotCheckedDialogInfo: the template names go into
 * comboBoxTempl, the active template's options into listBoxChk and its groups into listBoxGrp.
 * readData fills the template combo, and choosing a template there leads to readGroups and
 * readOptions, which rebuild both lists from the model while keeping the selected row and scroll
 * position. The row classes wrap model objects and carry their display text, so both lists hold
 * wrappers rather than strings. selIdxGr links the two lists: it records the header row of the
 * group in use, drives the mode-2 filter in readOptions and sets the highlight drawn in
 * listBoxGrp.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Autodesk.Common.DOptionSetOrganizer.Resources.Dialogs;

[ComVisible(false)]
internal partial class DUserDlg : Form
{
    /// <summary>
    /// Raised while code sets comboAckGrp.SelectedIndex, so comboAckGrp_SelectedIndexChanged
    /// ignores that change.
    /// </summary>
    protected bool progChangeGr;
    protected RobotCheckedDialogInfo info;
    protected bool modified;
    /// <summary>
    /// Sort order for the option list: 1 ascending, -1 descending, 0 unsorted; set by the sort
    /// menu.
    /// </summary>
    protected int sort;
    /// <summary>
    /// Whether a row tooltip is currently shown over listBoxChk (shtLBS) or listBoxGrp (shtLBG).
    /// </summary>
    protected bool shtLBS = false;
    protected bool shtLBG = false;

    /// <summary>
    /// InitializeComponent must run first, because every later step uses the controls. Row heights
    /// are scaled by the vertical DPI factor and truncated; for example, 13 at a factor of 1.5
    /// gives 19. info must be set before readData, whose template selection loads both lists. Help
    /// stays disabled until SetHelpPath supplies a file.
    /// </summary>
    public DUserDlg(RobotCheckedDialogInfo _info)
    {
        InitializeComponent();
        listBoxGrp.ItemHeight = (int)(listBoxGrp.ItemHeight * ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_Y));
        listBoxChk.ItemHeight = (int)(listBoxChk.ItemHeight * ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_Y));

        this.LoadBitmaps();
        info = _info;

        readData();


        modified = false;

        buttonHelp.Enabled = false;
    }


    /// <summary>
    /// Scales the tool bitmaps by the DPI factors. The buttons use the size of the move-down
    /// bitmap, and the context menu items use the size of the new-group bitmap. The template delete
    /// and new buttons reuse the group bitmaps.
    /// </summary>
    private void LoadBitmaps()
    {
        int width = (int)(ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_X) * (Properties.Resources.toolDnItmBmp.Width));
        int height = (int)(ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_Y) * (Properties.Resources.toolDnItmBmp.Height));

        this.buttonItmDn.Image = ImageMenager.ResizeBitmap(Properties.Resources.toolDnItmBmp, width, height);
        this.buttonItmUp.Image = ImageMenager.ResizeBitmap(Properties.Resources.toolUpItmBmp, width, height);
        this.buttonRenGrp.Image = ImageMenager.ResizeBitmap(Properties.Resources.toolRenameGrpBmp, width, height);

        this.buttonDelGrp.Image = ImageMenager.ResizeBitmap(Properties.Resources.toolDelGrpBmp, width, height);

        this.buttonNewGrp.Image = ImageMenager.ResizeBitmap(Properties.Resources.toolNewGrpBmp, width, height);

        this.buttonDel.Image = ImageMenager.ResizeBitmap(Properties.Resources.toolDelGrpBmp, width, height);
        this.buttonNew.Image = ImageMenager.ResizeBitmap(Properties.Resources.toolNewGrpBmp, width, height);

        width = (int)(ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_X) * (Properties.Resources.toolNewGrpBmp.Width));
        height = (int)(ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_Y) * (Properties.Resources.toolNewGrpBmp.Height));

        this.ctxMenuNewKat.Image = ImageMenager.ResizeBitmap(Properties.Resources.toolNewGrpBmp , width, height);
        this.ctxMenuEditKat.Image = ImageMenager.ResizeBitmap(Properties.Resources.toolRenameGrpBmp, width, height);
        this.ctxMenuDelete.Image = ImageMenager.ResizeBitmap(Properties.Resources.toolDelGrpBmp, width, height);
        this.ctxMenuUp.Image = ImageMenager.ResizeBitmap(Properties.Resources.toolUpItmBmp, width, height);
        this.ctxMenuDown.Image = ImageMenager.ResizeBitmap(Properties.Resources.toolDnItmBmp, width, height);
    }

    /// <summary>
    /// Enables the help button and stores the help file that buttonHelp_Click opens.
    /// </summary>
    public void SetHelpPath(string hlpath)
    {
        buttonHelp.Enabled = true;
        helpPrvdCheCkDlg.HelpNamespace = hlpath;
    }


    /// <summary>
    /// Fills comboBoxTempl with the templates' user names in list order, so a combo index equals a
    /// template index. Clearing resets the selection, so setting SelectedIndex to a valid template
    /// afterwards raises comboBoxTempl_SelectedIndexChanged, which reloads the lists.
    /// </summary>
    private void readData()
    {
        comboBoxTempl.Items.Clear();

        for (int j = 0; j < info.templates.templateList.Count; j++)
        {
            comboBoxTempl.Items.Add(info.templates.templateList[j].name.GetUserName());
        }

        comboBoxTempl.SelectedIndex = info.templates.activeTemplate;
    }

    /// <summary>
    /// Rebuilds listBoxChk from the active template's option list, applying the sort order and the
    /// filter chosen in comboBoxAllowEl. Mode 0 lists every option. Mode 1 drops options that
    /// ExistOption finds anywhere in the group list. Mode 2 drops options that ExistOption finds
    /// for the group in use, at posInGroup. Config group members are listed only under their config
    /// group header. The option selected before is found again by output name, and its offset from
    /// the top row is kept.
    /// </summary>
    protected void readOptions()
    {
        RobotCheckedDialogInfo.Template templ = info.templates.GetActiveTemplate();
        bool allowNotAllow = comboBoxAllowEl.SelectedIndex == 1;

        bool onlyEx = false;
        int posInGroup = -1;

        if (comboBoxAllowEl.SelectedIndex == 2)
        {
            GroupList grel;
            // Mode 2 uses the group at selIdxGr. When that row is not a header, it falls back to
            // the selected row's group, which also updates selIdxGr through the out parameter and
            // brings comboAckGrp into line.
            if (selIdxGr >= 0 && selIdxGr < listBoxGrp.Items.Count && listBoxGrp.Items[selIdxGr] is GroupList)
            {
                grel = (GroupList)listBoxGrp.Items[selIdxGr];
            }
            else
            {
                OptionListItem _it;
                int _selIt;
                grel = getSelectedGroup(out _it, out selIdxGr, out _selIt);

                int idxx = 0;
                foreach (var it in comboAckGrp.Items)
                {
                    if (it == grel)
                    {
                        progChangeGr = true;
                        comboAckGrp.SelectedIndex = idxx;
                        progChangeGr = false;
                        break;
                    }
                    ++idxx;
                }
            }
            // Without a group row, mode 2 lists every option, as mode 0 does.
            if (selIdxGr >= 0 && selIdxGr < listBoxGrp.Items.Count)
            {
                onlyEx = true;
                allowNotAllow = false;

                posInGroup = templ.GetGrouPos(grel.grp.name);
            }
        }

        // Remembers the selected row and its distance from the top row, so both can be restored
        // after the rebuild.
        int idxX = listBoxChk.SelectedIndex;
        int offset = listBoxChk.SelectedIndex - listBoxChk.TopIndex;
        offset = offset < 0 ? 0 : offset;

        RobotCheckedDialogInfo.Name selStrN = null;
        if (idxX >= 0) selStrN = ((OptionListItem)listBoxChk.Items[idxX])._dsc.name;

        if (templ != null)
        {
            int idx = 0;


            // Before the first sort, the unsorted order is saved in noSortItemList; the count
            // check saves it again when the copy is empty or the option count has changed.
            // Switching from ascending to descending keeps the saved copy. sort 0 puts the saved
            // order back and empties the copy, so a non-empty copy means itemList is currently
            // sorted.
            if (sort == 1)
            {
                if (templ.noSortItemList.Count != templ.itemList.Count)
                {
                    templ.noSortItemList.Clear();
                    templ.noSortItemList.AddRange(templ.itemList);
                }
                templ.itemList.Sort(CompareForAscSort);
            }
            else if (sort == -1)
            {
                if (templ.noSortItemList.Count != templ.itemList.Count)
                {
                    templ.noSortItemList.Clear();
                    templ.noSortItemList.AddRange(templ.itemList);
                }
                templ.itemList.Sort(CompareForDescSort);
            }
            else if (sort == 0 && templ.noSortItemList.Count > 0)
            {
                templ.itemList.Clear();
                templ.itemList.AddRange(templ.noSortItemList);
                templ.noSortItemList.Clear();
            }

            for (int j = 0; j < templ.itemList.Count; j++)
            {
                var gri = templ.itemList[j];
                // Config group members appear under their group header further down, not as
                // top-level rows.
                if (gri.isCfgItem)
                {
                    continue;
                }

                if (onlyEx)
                {
                    if (RobotCheckedDialogInfo.Template.ExistOption(templ.groupList, templ.itemList[j].name, posInGroup)) continue;
                }
                else if (allowNotAllow)
                {
                    if (RobotCheckedDialogInfo.Template.ExistOption(templ.groupList, templ.itemList[j].name)) continue;
                }


                if (gri.isCfgGroup)
                {
                    // A config group that has a definition gets a header row followed by its
                    // member rows, which are sorted the same way and filtered one by one. Without
                    // a definition, it is listed as a plain option.
                    RobotCheckedDialogInfo.CfgGroup grx = info.templates.GetCfgGroup(gri);
                    if (grx != null)
                    {
                        listBoxChk.AddToTempList(new OptionListCfgGroup(grx, idx, true));
                        // TempCount - 1 is the row the entry just staged will take, so the
                        // selection follows the option to its new position.
                        if (selStrN != null && selStrN.GetOutName() == grx.name.GetOutName())
                        {
                            idxX = listBoxChk.TempCount - 1;
                        }
                        ++idx;

                        if (sort == 1)
                        {
                            if (grx.grNoSortItem.Count != grx.grItem.Count)
                            {
                                grx.grNoSortItem.Clear();
                                grx.grNoSortItem.AddRange(grx.grItem);
                            }
                            grx.grItem.Sort(CompareForAscSortCfg);
                        }
                        else if (sort == -1)
                        {
                            if (grx.grNoSortItem.Count != grx.grItem.Count)
                            {
                                grx.grNoSortItem.Clear();
                                grx.grNoSortItem.AddRange(grx.grItem);
                            }
                            grx.grItem.Sort(CompareForDescSortCfg);
                        }
                        else if (sort == 0 && grx.grNoSortItem.Count > 0)
                        {
                            grx.grItem.Clear();
                            grx.grItem.AddRange(grx.grNoSortItem);
                            grx.grNoSortItem.Clear();
                        }

                        for (int i = 0; i < grx.grItem.Count; ++i)
                        {
                            if (onlyEx)
                            {
                                if (RobotCheckedDialogInfo.Template.ExistOption(templ.groupList, grx.grItem[i].name, posInGroup)) continue;
                            }
                            else if (allowNotAllow)
                            {
                                if (RobotCheckedDialogInfo.Template.ExistOption(templ.groupList, grx.grItem[i].name)) continue;
                            }
                            listBoxChk.AddToTempList(new OptionListCfgGroupItem(grx.grItem[i], idx, true));
                            if (selStrN != null && selStrN.GetOutName() == grx.grItem[i].name.GetOutName())
                            {
                                idxX = listBoxChk.TempCount - 1;
                            }
                            ++idx;
                        }
                    }
                    else
                    {
                        listBoxChk.AddToTempList(new OptionListItem(gri, idx, true));
                        if (selStrN != null && selStrN.GetOutName() == gri.name.GetOutName())
                        {
                            idxX = listBoxChk.TempCount - 1;
                        }
                        ++idx;
                    }
                }
                else
                {
                    listBoxChk.AddToTempList(new OptionListItem(gri, idx, true));
                    if (selStrN != null && selStrN.GetOutName() == gri.name.GetOutName())
                    {
                        idxX = listBoxChk.TempCount - 1;
                    }
                    ++idx;
                }
            }
            // Synchronize applies the staged rows to the visible list.
            listBoxChk.Synchronize();

            // If the old row no longer exists, the last row is selected.
            if (idxX >= listBoxChk.Items.Count)
            {
                listBoxChk.SelectedIndex = listBoxChk.Items.Count - 1;
            }
            else
            {
                listBoxChk.SelectedIndex = idxX;
            }

            // Restores the old offset from the top. pageSize is the number of rows that fit, minus
            // one; for example, a client height of 130 with 13-pixel rows gives 9. Near the end of
            // the list, TopIndex becomes Count - pageSize, so the last rows fill the view.
            int start = listBoxChk.SelectedIndex - offset;
            start = start < 0 ? 0 : start;
            int pageSize = listBoxChk.ClientSize.Height / listBoxChk.ItemHeight - 1;
            if (start + pageSize >= listBoxChk.Items.Count)
            {
                listBoxChk.TopIndex = listBoxChk.Items.Count - pageSize;
            }
            else
            {
                listBoxChk.TopIndex = start;
            }
        }
    }

    /// <summary>
    /// Orders options by user name using string.CompareTo; a null item or name on either side
    /// returns -1.
    /// </summary>
    private static int CompareForAscSort(RobotCheckedDialogInfo.Item x, RobotCheckedDialogInfo.Item y)
    {
        if (x == null || x.name == null)
        {
            return -1;
        }
        else if (y == null || y.name == null)
        {
            return -1;
        }
        else
        {
            return x.name.GetUserName().CompareTo(y.name.GetUserName());
        }
    }

    /// <summary>
    /// The parameters are in swapped order, so it compares the second argument with the first,
    /// which gives descending order. For "A" then "B" it computes "B".CompareTo("A"), which is
    /// positive, so "B" is placed first.
    /// </summary>
    private static int CompareForDescSort(RobotCheckedDialogInfo.Item y, RobotCheckedDialogInfo.Item x)
    {
        if (x == null || x.name == null)
        {
            return -1;
        }
        else if (y == null || y.name == null)
        {
            return -1;
        }
        else
        {
            return x.name.GetUserName().CompareTo(y.name.GetUserName());
        }
    }

    /// <summary>
    /// Same as CompareForAscSort, for config group members.
    /// </summary>
    private static int CompareForAscSortCfg(RobotCheckedDialogInfo.CfgGroupItem x, RobotCheckedDialogInfo.CfgGroupItem y)
    {
        if (x == null || x.name == null)
        {
            return -1;
        }
        else if (y == null || y.name == null)
        {
            return -1;
        }
        else
        {
            return x.name.GetUserName().CompareTo(y.name.GetUserName());
        }
    }

    /// <summary>
    /// Descending counterpart for config group members, with the same swapped parameters.
    /// </summary>
    private static int CompareForDescSortCfg(RobotCheckedDialogInfo.CfgGroupItem y, RobotCheckedDialogInfo.CfgGroupItem x)
    {
        if (x == null || x.name == null)
        {
            return -1;
        }
        else if (y == null || y.name == null)
        {
            return -1;
        }
        else
        {
            return x.name.GetUserName().CompareTo(y.name.GetUserName());
        }
    }

    /// <summary>
    /// A row object in both lists that wraps an option. _idx is the row index the row is given when
    /// the list is built, and str is the text that ToString returns for display and tooltips.
    /// option is true for listBoxChk rows, which show the plain user name, and false for listBoxGrp
    /// rows, which are indented by three spaces under their header.
    /// </summary>
    protected class OptionListItem
    {
        public readonly int _idx;
        public readonly bool option = true;
        internal readonly RobotCheckedDialogInfo.Item _dsc;
        public string str;


        public OptionListItem(RobotCheckedDialogInfo.Item dsc, int item, bool option)
        {
            _dsc = dsc;
            _idx = item;
            // GroupList passes null here and sets str itself.
            if (_dsc != null)
            {
                str = option ? _dsc.name.GetUserName() : "   " + _dsc.name.GetUserName();
            }
            this.option = option;
        }

        public int GetIdx()
        {
            return _idx;
        }

        public override string ToString()
        {
            return str;
        }
    }

    /// <summary>
    /// A config group header row: grp is the config group, and the row's text comes from the
    /// group's own item.
    /// </summary>
    protected class OptionListCfgGroup : OptionListItem
    {
        public readonly RobotCheckedDialogInfo.CfgGroup grp;
        public OptionListCfgGroup(RobotCheckedDialogInfo.CfgGroup grp, int idx, bool option)
            : base(grp.itm, idx, option)
        {
            this.grp = grp;
        }
    }

    /// <summary>
    /// A config group member row; the '&gt;' prefix and deeper indent place it under its config
    /// group header in either list.
    /// </summary>
    protected class OptionListCfgGroupItem : OptionListItem
    {
        public readonly RobotCheckedDialogInfo.CfgGroupItem grpItm;
        public OptionListCfgGroupItem(RobotCheckedDialogInfo.CfgGroupItem grpItm, int idx, bool option)
            : base(grpItm.itm, idx, option)
        {
            this.grpItm = grpItm;
            if (_dsc != null)
            {
                str = option ? "   >" + _dsc.name.GetUserName() : "      >" + _dsc.name.GetUserName();
            }
        }
    }

    /// <summary>
    /// A group header row in listBoxGrp. _dsc is null, so code that needs the group uses grp, and
    /// handlers tell headers from items by this type.
    /// </summary>
    protected class GroupList : OptionListItem
    {
        public readonly RobotCheckedDialogInfo.Group grp;
        public GroupList(RobotCheckedDialogInfo.Group grp, int idx)
            : base(null, idx, false)
        {
            this.grp = grp;
            str = grp.name.GetUserName();
        }
    }

    /// <summary>
    /// The listBoxGrp row of the header of the group in use, or -1 for none. The value -2 tells
    /// readGroups not to call readOptions after the rebuild.
    /// </summary>
    protected int selIdxGr = -1;

    /// <summary>
    /// Rebuilds listBoxGrp and comboAckGrp from the active template's groups: one header row per
    /// group, followed by one row per item, with config groups expanded into a header and member
    /// rows. The group and item selected before are matched again by output name, so the selection
    /// survives reordering and renaming. Errors are shown in a message box.
    /// </summary>
    private void readGroups()
    {
        try
        {
            int selectedIdx = listBoxGrp.SelectedIndex;

            int _selIt = -1;
            int _selGr = -1;
            OptionListItem _it;
            // The outs are passed so that _selIt receives the group header row and _selGr the item
            // row, and the code below uses them that way.
            var grel = getSelectedGroup(out _it, out _selIt, out _selGr);

            int topIdx = listBoxGrp.TopIndex;
            comboAckGrp.Items.Clear();
            int idxAc = -1;
            var templ = info.templates.GetActiveTemplate();
            if (templ != null)
            {
                int idx = 0;
                if (templ.groupList != null)
                {
                    for (int i = 0; i < templ.groupList.Count; ++i)
                    {
                        GroupList gr = new GroupList(templ.groupList[i], idx);
                        ++idx;
                        listBoxGrp.AddToTempList(gr);

                        comboAckGrp.Items.Add(gr);
                        // A header with the same output name as the earlier group takes over
                        // _selIt and sets the combo index. grel is cleared when the header keeps
                        // its old row.
                        if (grel != null && templ.groupList[i].name.GetOutName() == grel.grp.name.GetOutName())
                        {
                            if (_selIt == listBoxGrp.TempCount - 1)
                            {
                                grel = null;
                            }
                            _selIt = listBoxGrp.TempCount - 1;
                            idxAc = comboAckGrp.Items.Count - 1;
                        }

                        for (int j = 0; j < templ.groupList[i].ItemList.Count; ++j)
                        {
                            RobotCheckedDialogInfo.Item dsc = templ.groupList[i].ItemList[j].itm;
                            if (dsc.isCfgGroup)
                            {
                                RobotCheckedDialogInfo.CfgGroup grx = info.templates.GetCfgGroup(dsc);
                                if (grx != null)
                                {
                                    OptionListCfgGroup grc = new OptionListCfgGroup(grx, idx, false);
                                    ++idx;
                                    listBoxGrp.AddToTempList(grc);
                                    // An item that matches the earlier selected item moves _selGr
                                    // to its new row. _it is cleared, so later rows with the same
                                    // name no longer move _selGr, when the row is unchanged or
                                    // grel is null.
                                    if (_it != null && _it._dsc.name.GetOutName() == dsc.name.GetOutName())
                                    {
                                        if (_selGr == listBoxGrp.TempCount - 1 || grel == null)
                                        {
                                            _it = null;
                                        }
                                        _selGr = listBoxGrp.TempCount - 1;
                                    }

                                    for (int k = 0; k < grx.grItem.Count; ++k)
                                    {
                                        OptionListCfgGroupItem grci = new OptionListCfgGroupItem(grx.grItem[k], idx, false);
                                        ++idx;
                                        listBoxGrp.AddToTempList(grci);
                                        if (_it != null && _it._dsc.name.GetOutName() == grci._dsc.name.GetOutName())
                                        {
                                            if (_selGr == listBoxGrp.TempCount - 1 || grel == null)
                                            {
                                                _it = null;
                                            }
                                            _selGr = listBoxGrp.TempCount - 1;
                                        }
                                    }
                                    continue;
                                }
                            }

                            OptionListItem oi = new OptionListItem(dsc, idx, false);
                            ++idx;
                            listBoxGrp.AddToTempList(oi);
                            if (_it != null && _it._dsc.name.GetOutName() == dsc.name.GetOutName())
                            {
                                if (_selGr == listBoxGrp.TempCount - 1 || grel == null)
                                {
                                    _it = null;
                                }
                                _selGr = listBoxGrp.TempCount - 1;
                            }
                        }
                    }
                }
                listBoxGrp.Synchronize();
            }
            if (listBoxGrp.Items.Count > 0)
            {
                progChangeGr = true;
                // idxAc is the combo position of the matched group, or -1 when the group is gone.
                comboAckGrp.SelectedIndex = idxAc;
                progChangeGr = false;

                // The selection goes to the matched item row, or else to the matched header row,
                // clamped to the last row; if neither was found, row 0 is selected.
                if (_selIt < 0)
                {
                    listBoxGrp.SelectedIndex = 0;
                    _selIt = 0;
                }
                else
                {
                    int? selIt2 = null;
                    if (_selGr < 0)
                    {
                        selIt2 = _selIt;
                    }
                    else
                    {
                        selIt2 = _selGr;
                    }
                    if (selIt2 >= listBoxGrp.Items.Count) selIt2 = listBoxGrp.Items.Count - 1;
                    listBoxGrp.SelectedIndex = (int)selIt2;
                }

                // Keeps the selected row visible: TopIndex moves up to the row if it is above, or
                // down so the row sits within pageSize rows of the top. Example: a client height
                // of 130 with 13-pixel rows gives a pageSize of 8; with TopIndex 0 and row 12
                // selected, TopIndex becomes 4.
                topIdx = topIdx > listBoxGrp.SelectedIndex ? listBoxGrp.SelectedIndex : topIdx;
                int pageSize = listBoxGrp.ClientSize.Height / listBoxGrp.ItemHeight - 2;
                topIdx = topIdx + pageSize > listBoxGrp.SelectedIndex ? topIdx : listBoxGrp.SelectedIndex - pageSize;
                listBoxGrp.TopIndex = topIdx;

                // selIdxGr takes the selected header row. In mode 2 the option list is also
                // refreshed, unless selIdxGr was -2.
                if (selIdxGr != _selIt)
                {
                    if (selIdxGr != -2 && comboBoxAllowEl.SelectedIndex == 2)
                    {
                        selIdxGr = _selIt;
                        readOptions();
                    }
                    else
                    {
                        selIdxGr = _selIt;
                    }
                }
            }
        }
        catch (Exception exc)
        {
            MessageBox.Show(exc.Message.ToString());
        }
    }    
}
