/*
 * Runs a dialog for browsing a section catalogue's profiles and creating or deleting bar-section
 * labels in the running Robot project. Init must be called after construction: it loads unit
 * coefficients, prepares the path service and fills the catalogue list. Setting the catalogue text
 * fires ComboBox1_TextChanged, which opens or reuses that catalogue's profile database and fills
 * the family list. Picking a family fills ListBox1 with the family's profiles. The add and remove
 * buttons go through copySect and deleteSect, which change labels through the project's label
 * server, write ListBox2 back into sectColl and rebuild ListBox2 from it. CheckBox1 shows or hides
 * the section-properties panel, and closing the form hands focus back to the Robot window.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Autodesk.Common;
using DRobotSectLblMngr.Autodesk.Common;
using DRobotSectLblMngr.My;
using RobotOM;


namespace DRobotSectLblMngr
{
    internal partial class frmSectionLabelManager : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set only in Init, and only while null. Most handlers, and Dispose through
        /// Form_Terminate_Renamed, use it without a check, so Init must have run before the form is
        /// used or disposed.
        /// </summary>
        private RobotApplication robapp;
        private string helpFile;
        /// <summary>
        /// Names of the project's bar-section labels, read with 1-based indexes. copySect and
        /// deleteSect keep it in step with ListBox2.
        /// </summary>
        private RobotNamesArray sectColl;
        /// <summary>
        /// Prepared in Init before any catalogue is chosen, because ComboBox1_TextChanged asks it
        /// where a catalogue's profile file lives.
        /// </summary>
        private syspathsLib.Sysn SysPath;
        /// <summary>
        /// Profile database of the chosen catalogue. ComboBox2_TextChanged queries it, so a
        /// catalogue must have been resolved first.
        /// </summary>
        private IDbRootLib.DbDatabase DB;
        private IDbRootLib.DbTableData rst;
        private IDbRootLib.DbTableData rstf;
        /// <summary>
        /// Whether the properties panel is shown. Handlers flip it rather than reading
        /// CheckBox1.Checked, so it matches the box only because Init sets it false and the box
        /// starts unchecked.
        /// </summary>
        private bool expanded;
        private short fullHeight;
        private short mainHeight;
        private string currAliasColumn;
        private bool RM_IsCOMWithSectionAlias;
        /// <summary>
        /// Section and catalogue that DrawSymb draws; Draw sets both just before calling it.
        /// </summary>
        private string currSect;
        private string currBase;
        private modExternal.rect imgRect;
        private bool initOK;
        private RobotLabelServer rls;
        private RobotLabel rl;
        /// <summary>
        /// Divisor per parameter that setVal applies to a value before display, indexed by
        /// SectParameters. Init sets every slot to 1 and then fills it from the project units.
        /// </summary>
        private double[] coeff = new double[19];
        /// <summary>
        /// Display unit per parameter. After Init each entry is wrapped in parentheses, for example
        /// "(cm^2)".
        /// </summary>
        private string[] unit = new string[19];
        /// <summary>
        /// Column 0 holds each parameter's value text box and column 1 its unit label. Both are
        /// reached by late binding.
        /// </summary>
        private object[,] Ctrl = new object[19, 2];
        /// <summary>
        /// Each member's position is its slot in coeff, unit, Ctrl and vType. sectMax equals 18,
        /// the parameter count, and loops run from 0 to sectMax - 1.
        /// </summary>
        private enum SectParameters
        {
            sectVPY,
            sectVY,
            sectVPZ,
            sectVZ,
            sectWX,
            sectWY,
            sectWZ,
            sectRA,
            sectRI,
            sectH,
            sectBF,
            sectTF,
            sectTW,
            sectMASS,
            sectAX,
            sectIX,
            sectIY,
            sectIZ,
            sectMax
        }

        /// <summary>
        /// Robot data value read for each slot. The height slot maps to I_BSDV_D and the mass slot
        /// to I_BSDV_WEIGHT.
        /// </summary>
        private IRobotBarSectionDataValue[] vType = new IRobotBarSectionDataValue[19];

        /// <summary>
        /// Opened databases keyed by profile file name, so going back to a catalogue reuses its
        /// database object instead of opening it again.
        /// </summary>
        private System.Collections.SortedList bases = new System.Collections.SortedList();

        /// <summary>
        /// Event handlers are attached before the controls are built, then the init flags are
        /// reset. Loading units and catalogues is left to Init.
        /// </summary>
        public frmSectionLabelManager()
        {
            FormClosed += frmSectionLabelManager_FormClosed;
            Activated += frmSectionLabelManager_Activated;
            Load += frmSectionLabelManager_Load;
            InitializeComponent();
            Form_Initialize_Renamed();
        }

        /// <summary>
        /// Writes val / c into the value control and u into the unit control. A c of zero or less
        /// shows val unchanged. For example val 0.2 with c 0.01 shows 20.
        /// </summary>
        private void setVal(ref object vE, ref object vU, ref double val, ref double c, ref string u)
        {
            double tmp;
            if (c > 0)
            {
                tmp = val / c;
            }
            else
            {
                tmp = val;
            }

            NewLateBinding.LateSet(vE, null, "Text", new object[] { tmp.ToString() }, null, null);
            NewLateBinding.LateSet(vU, null, "Text", new object[] { u.ToString() }, null, null);
        }


        /// <summary>
        /// With reset, the first profile in ListBox1 and the current catalogue become the drawn
        /// section. If ListBox1 is empty, the previous section is kept. Without reset, the
        /// arguments are used as given.
        /// </summary>
        private void Draw(ref string sect, ref string @base, [Optional(), DefaultParameterValue(false)] ref bool reset)
        {
            if (reset)
            {
                if (ListBox1.Items.Count > 0)
                {
                    currSect = Conversions.ToString(ListBox1.Items[0]);
                    currBase = catalogues.Text;
                }
            }
            else
            {
                currSect = sect;
                currBase = @base;
            }

            DrawSymb();
        }

        private int familyFind(ref string fam)
        {
            return -1;
        }

        /// <summary>
        /// Returns the text before the first space, for example "X 100" gives "X". The result is ""
        /// when there is no space or the name starts with one, because InStr then returns 0 or 1.
        /// </summary>
        private object getFamily(ref string sect)
        {
            object result;
            string spc;
            short i;
            spc = " ";
            i = Conversions.ToShort(Strings.InStr(sect, spc, CompareMethod.Binary));
            if (i > 1)
            {
                result = Strings.Left(sect, i - 1);
            }
            else
            {
                result = "";
            }

            return result;
        }

        /// <summary>
        /// Forwards to the text handler so that a selection change and a typed change take the same
        /// path.
        /// </summary>
        private void ComboBox1_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            ComboBox1_TextChanged(catalogues, new System.EventArgs());
        }

        /// <summary>
        /// Resolves the catalogue named in the combo, shows its description, opens its profile
        /// database and lists its distinct shape names as families. If the catalogue or its file is
        /// not found, families, ListBox1 and DB keep their previous contents.
        /// </summary>
        private void ComboBox1_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            int i;
            RobotProjectPreferences pref;
            pref = robapp.Kernel.ProjectPreferences;
            // Only a result above zero is treated as found. GetDatabase uses the same index.
            i = pref.SectionsActive.Find(catalogues.Text);
            if (i > 0)
            {
                string path = "";
                string bname;
                int found;
                RobotSectionDatabase database = pref.SectionsActive.GetDatabase(i);
                TextBox1.Text = database.Description;
                // The profile file name is the catalogue's database name plus "pro.xml". ChkCfg
                // returns the full path and a nonzero found flag when the file exists.
                bname = database.Name + "pro.xml";
                SysPath.REP.ChkCfg(257, bname, out path, out found);
                if (found != 0)
                {
                    if (bases.Contains(bname))
                    {
                        DB = (IDbRootLib.DbDatabase)bases[bname];
                    }
                    else
                    {
                        DB = new IDbRootLib.DbDatabaseClass();
                        DB.Source.FilePath = path;
                        bases.Add(bname, System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(DB));
                    }

                    string res = "";
                    string q = @"SELECT DISTINCT name FROM shape";
                    // On success Query writes the name of the result table into res, and
                    // TableDataByName fetches the rows by that name.
                    if (DB.Query(q, ref res))
                    {
                        IDbRootLib.DbTableData rs;
                        rs = DB.TableDataByName(res);
                        families.Items.Clear();
                        {
                            int loopTo = rs.RowsCount - 1;
                            // The loop reuses i, so the catalogue index found above is no longer
                            // available after this point.
                            for (i = 0; i <= loopTo; i++)
                                families.Items.Add(RuntimeHelpers.GetObjectValue(rs.Row(i).FieldByIndex(0).Value));
                        }
                    }

                    if (families.Items.Count > 0)
                    {
                        // Selecting the first family through Text makes the family handlers run
                        // and fill ListBox1 without any user action.
                        families.Text = Conversions.ToString(families.Items[0]);
                    }
                }
            }
        }

        private void ComboBox2_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            ComboBox2_TextChanged(families, new System.EventArgs());
        }

        /// <summary>
        /// Shows the family description and lists each profile of the family in ListBox1, then
        /// draws the first one. DB must already hold a catalogue's database.
        /// </summary>
        private void ComboBox2_TextChanged(Object eventSender, EventArgs eventArgs)
        {
            string name = "";
            {
                {
                    // Single quotes in the family name are doubled so that the name stays inside
                    // the SQL string literal.
                    string s = "SELECT description FROM ProfileName WHERE shape == '" + families.Text.Replace("'", "''") + "'";
                    if (DB.Query(s, ref name))
                    {
                        rstf = DB.TableDataByName(name);
                        TextBox2.Text = rstf.RowsCount > 0
                            ? Conversions.ToString(rstf.Row(0).FieldByIndex(0).Value)
                            : "";
                    }

                    s = "SELECT name, dim1, dim2, dim3 FROM shape WHERE name == '" + families.Text.Replace("'", "''") +
                        "' ORDER BY name, dim1, dim2, dim3";
                    if (DB.Query(s, ref name))
                    {
                        rstf = DB.TableDataByName(name);
                        ListBox1.Items.Clear();
                        if (rstf.RowsCount > 0)
                        {
                            int i, Loop_To;
                            double d1, d2, d3;
                            {
                                Loop_To = rstf.RowsCount - 1;
                                for (i = 0; i <= Loop_To; i++)
                                {
                                    string nm = Conversions.ToString(rstf.Row(i).FieldByIndex(0).Value);
                                    d1 = Conversions.ToDouble(rstf.Row(i).FieldByIndex(1).Value);
                                    d2 = Conversions.ToDouble(rstf.Row(i).FieldByIndex(2).Value);
                                    d3 = Conversions.ToDouble(rstf.Row(i).FieldByIndex(3).Value);
                                    // Conversion.Str puts a space before a non-negative number.
                                    // With name "X" and dims 100, 50, 5 this gives "X 100x50x5".
                                    // With dims 100, 0, 4 it gives "X 100x4", and with only dim1
                                    // it gives "X 100".
                                    s = nm + Conversion.Str(d1);
                                    if (d2 > 0)
                                    {
                                        s = s + "x" + Conversion.Str(d2).Trim() + "x" + Conversion.Str(d3).Trim();
                                    }
                                    else if (d3 > 0)
                                    {
                                        s = s + "x" + Conversion.Str(d3).Trim();
                                    }

                                    ListBox1.Items.Add(s);
                                }
                            }
                        }

                        string sect = "";
                        string catalogue = "";
                        bool reset = true;
                        // Runs only when the profile query succeeded, and draws ListBox1's first
                        // entry.
                        Draw(ref sect, ref catalogue, ref reset);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds ListBox2 from sectColl, reading indexes 1 to Count.
        /// </summary>
        private void fillSelectedSect()
        {
            ListBox2.Items.Clear();
            {
                var loopTo = (short)sectColl.Count;
                for (var i = (short)1; i <= loopTo; i++)
                {
                    string sc = sectColl.Get(i);
                    ListBox2.Items.Add(sc);
                }
            }
        }

        /// <summary>
        /// Deletes the chosen labels from the project and from ListBox2. all selects every row;
        /// otherwise only the highlighted rows are used.
        /// </summary>
        private void deleteSect([Optional(), DefaultParameterValue(false)] ref bool all)
        {
            short i;
            string s;
            RobotLabelServer ls = robapp.Project.Structure.Labels;
            {
                var loopTo = (short)(ListBox2.Items.Count - 1);
                // Walks from the last row down so that RemoveAt does not shift rows that have not
                // been visited yet.
                for (i = loopTo; i >= 0; i--)
                {
                    // The non-short-circuit | calls GetSelected on every row, even when all is
                    // true.
                    if (all | ListBox2.GetSelected(i))
                    {
                        s = Conversions.ToString(ListBox2.Items[i]);
                        // A label still assigned to bars is left both in the list and in the
                        // project, and no message is shown for it.
                        if (!ls.IsUsed(IRobotLabelType.I_LT_BAR_SECTION, s))
                        {
                            ListBox2.Items.RemoveAt(i);
                            ls.Delete(IRobotLabelType.I_LT_BAR_SECTION, s);
                        }
                    }
                }
            }

            if (sectColl != null)
            {
                {
                    // sectColl is resized to the rows that are left and refilled from position 1.
                    // ListBox2 is then rebuilt from it, so the list and sectColl end up matching.
                    sectColl.SetSize(ListBox2.Items.Count);
                    var loopTo1 = (short)(ListBox2.Items.Count - 1);
                    for (i = 0; i <= loopTo1; i++)
                    {
                        s = Conversions.ToString(ListBox2.Items[i]);
                        sectColl.Set(i + 1, s);
                    }
                }
                {
                        fillSelectedSect();
                }
            }
        }

        /// <summary>
        /// Creates labels for the chosen ListBox1 profiles. It first counts how many of them
        /// already exist and asks for confirmation if any do; answering No leaves everything
        /// unchanged.
        /// </summary>
        private void copySect([Optional(), DefaultParameterValue(false)] ref bool all)
        {
            short i, n;
            string s, sn = "";
            RobotLabel l;
            RobotLabelServer ls = robapp.Project.Structure.Labels;
            {
                n = 0;
                var loopTo = (short)(ListBox1.Items.Count - 1);
                for (i = loopTo; i >= 0; i--)
                {
                    if (all | ListBox1.GetSelected(i))
                    {
                        s = Conversions.ToString(ListBox1.Items[i]);
                        // Find returns -1 for a name that has no label. sectColl is used here
                        // without a null check, so Init must have loaded it.
                        if (sectColl.Find(s, 1) != -1)
                        {
                            n = (short)(n + 1);
                            sn = s;
                        }
                    }
                }

                if (n > 0)
                {
                    if (n == 1)
                    {
                        s = sn;
                    }
                    else
                    {
                        // With several matches the message shows the count. Conversion.Str adds a
                        // leading space, for example " 3".
                        s = Conversion.Str(n);
                    }

                    // "%s" in the resource text is replaced by the quoted single name or the
                    // count.
                    s = DRobotSectLblMngr.My.Resources.Strings.QExists.Replace("%s", "\"" + s + "\"");
                    if (MessageBox.Show(s, this.Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        return;
                    }
                }
            }

            {
                var loopTo1 = (short)(ListBox1.Items.Count - 1);
                // Second pass, also from the bottom up. Only names that are not yet labels are
                // created, stored and appended, so new rows land in ListBox2 in reverse ListBox1
                // order.
                for (i = loopTo1; i >= 0; i--)
                {
                    if (all | ListBox1.GetSelected(i))
                    {
                        s = Conversions.ToString(ListBox1.Items[i]);
                        if (sectColl.Find(s, 1) == -1)
                        {
                            ListBox2.Items.Add(s);
                            l = (RobotLabel)ls.Create(IRobotLabelType.I_LT_BAR_SECTION, s);
                            ls.Store(l);
                        }
                    }
                }
            }

            // Same resync as in deleteSect: write ListBox2 into sectColl, then rebuild ListBox2
            // from it.
            if (sectColl != null)
            {
                {
                    sectColl.SetSize(ListBox2.Items.Count);
                    var loopTo2 = (short)(ListBox2.Items.Count - 1);
                    for (i = 0; i <= loopTo2; i++)
                    {
                        s = Conversions.ToString(ListBox2.Items[i]);
                        sectColl.Set(i + 1, s);
                    }
                }
                {
                    fillSelectedSect();
                }
            }
        }

        /// <summary>
        /// btnAdd copies only the selected profiles. btnAddAll and btnRemoveAll ask a Yes/No
        /// question first.
        /// </summary>
        private void CommandButton1_Click(Object eventSender, EventArgs eventArgs)
        {
            bool all = false;
            copySect(ref all);
        }

        private void CommandButton2_Click(Object eventSender, EventArgs eventArgs)
        {
            bool all = false;
            deleteSect(ref all);
        }

        private void CommandButton3_Click(Object eventSender, EventArgs eventArgs)
        {
            if (MessageBox.Show(DRobotSectLblMngr.My.Resources.Strings.QAddAll,
                    this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                bool all = true;
                copySect(ref all);
            }
        }

        private void CommandButton4_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (MessageBox.Show(DRobotSectLblMngr.My.Resources.Strings.QDeleteAll,
                    this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                bool all = true;
                deleteSect(ref all);
            }
        }

        /// <summary>
        /// Focus goes back to the Robot window here, and again in the FormClosed handler.
        /// </summary>
        private void CommandButton5_Click(Object eventSender, EventArgs eventArgs)
        {
            Close();
            robapp.Window.Activate();
        }

        private void CommandButton6_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            int data;
            int ctrl = 1;
            data = 1;
            // Opens the help file resolved at the end of Init.
            modExternal.HtmlHelp(Handle.ToInt32(), ref helpFile, ctrl, ref data);
        }

        private void CommandButtonMore_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            expanded = !expanded;
            if (expanded)
            {
                Expand();
            }
            else
            {
                Collapse();
            }

            UpdateDialog();
        }

        private void frmSectionLabelManager_FormClosed(Object eventSender, FormClosedEventArgs eventArgs)
        {
            robapp.Window.Activate();
        }

        /// <summary>
        /// A selection enables btnAdd, but nothing here disables it again. With CheckBox1 checked,
        /// the selected profile is drawn in the current catalogue.
        /// </summary>
        private void ListBox1_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (ListBox1.SelectedItem is not null)
            {
                btnAdd.Enabled = true;
            }

            if (CheckBox1.Checked)
            {
                if (ListBox1.SelectedItem is not null)
                {
                    string sect = ListBox1.SelectedItem.ToString();
                    var f = catalogues;
                    string catalogue = f.Text;
                    bool reset = false;
                    Draw(ref sect, ref catalogue, ref reset);
                    f.Text = catalogue;
                }
            }
        }

        private void setVerNo(ref string ProductverNo, ref string ProductPatchNo, ref int ProductCompilNo)
        {
            string s;
            short i, ll;
            string s1 = ".";
            s = robapp.ProgramVersion;
            i = Conversions.ToShort(Strings.InStr(Strings.InStr(s, s1, CompareMethod.Binary) + 1, s, s1,
                CompareMethod.Binary));
            ll = Conversions.ToShort(Strings.InStr(i + 1, s, s1, CompareMethod.Binary));
            // When there is no third dot, fewer than four parts exist, and fixed defaults are
            // returned.
            if (ll > 0)
            {
                ProductverNo = Strings.Left(s, i - 1);
                ProductPatchNo = Strings.Mid(s, i + 1, ll - i - 1);
                ProductCompilNo = (int)Math.Round(Conversion.Val((object)Strings.Mid(s, ll + 1, Strings.Len(s) - ll)));
            }
            else
            {
                ProductverNo = "18.03";
                ProductPatchNo = 0.ToString();
                ProductCompilNo = 0;
            }
        }

        /// <summary>
        /// Maps a Robot language code to a help-folder abbreviation. Any code not listed gives
        /// "ENU", the same as code 1.
        /// </summary>
        public string SYS_GetLangAbbr(short Lang)
        {
            string result;
            switch (Lang)
            {
                case 86:
                    result = "CHT";
                    break;
                case 81:
                    result = "JPN";
                    break;
                case 70:
                    result = "RUS";
                    break;
                case 48:
                    result = "PLK";
                    break;
                case 39:
                    result = "ITA";
                    break;
                case 34:
                    result = "ESP";
                    break;
                case 33:
                    result = "FRA";
                    break;
                case 1:
                    result = "ENU";
                    break;
                default:
                    {
                        result = "ENU";
                        break;
                    }
            }

            return result;
        }

        /// <summary>
        /// Prepares the dialog. Unit and catalogue loading runs only while robapp is still null, so
        /// a second call redoes the table and default setup but keeps the loaded catalogues. The
        /// help file is resolved on every call.
        /// </summary>
        public void Init()
        {
            currSect = "";
            expanded = false;
            short i;
            var s = ListBox2.ItemHeight;
            // Scales the owner-drawn row height by the vertical DPI factor. For example 16 at a
            // factor of 1.5 becomes 24.
            s = (int)Math.Round(s * ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_Y));
            ListBox2.ItemHeight = s;
            Ctrl[(int)SectParameters.sectVPY, 0] = TextBoxVPY;
            Ctrl[(int)SectParameters.sectVY, 0] = TextBoxVY;
            Ctrl[(int)SectParameters.sectVPZ, 0] = TextBoxVPZ;
            Ctrl[(int)SectParameters.sectVZ, 0] = TextBoxVZ;
            Ctrl[(int)SectParameters.sectWX, 0] = TextBoxWX;
            Ctrl[(int)SectParameters.sectWY, 0] = TextBoxWY;
            Ctrl[(int)SectParameters.sectWZ, 0] = TextBoxWZ;
            Ctrl[(int)SectParameters.sectRA, 0] = TextBoxRA;
            Ctrl[(int)SectParameters.sectRI, 0] = TextBoxRI;
            Ctrl[(int)SectParameters.sectH, 0] = TextBoxH;
            Ctrl[(int)SectParameters.sectBF, 0] = TextBoxBF;
            Ctrl[(int)SectParameters.sectTF, 0] = TextBoxTF;
            Ctrl[(int)SectParameters.sectTW, 0] = TextBoxTW;
            Ctrl[(int)SectParameters.sectMASS, 0] = TextBoxMASS;
            Ctrl[(int)SectParameters.sectAX, 0] = TextBoxAX;
            Ctrl[(int)SectParameters.sectIX, 0] = TextBoxIX;
            Ctrl[(int)SectParameters.sectIY, 0] = TextBoxIY;
            Ctrl[(int)SectParameters.sectIZ, 0] = TextBoxIZ;
            Ctrl[(int)SectParameters.sectVPY, 1] = LabelUVPY;
            Ctrl[(int)SectParameters.sectVY, 1] = LabelUVY;
            Ctrl[(int)SectParameters.sectVPZ, 1] = LabelUVPZ;
            Ctrl[(int)SectParameters.sectVZ, 1] = LabelUVZ;
            Ctrl[(int)SectParameters.sectWX, 1] = LabelUWX;
            Ctrl[(int)SectParameters.sectWY, 1] = LabelUWY;
            Ctrl[(int)SectParameters.sectWZ, 1] = LabelUWZ;
            Ctrl[(int)SectParameters.sectRA, 1] = LabelURA;
            Ctrl[(int)SectParameters.sectRI, 1] = LabelURI;
            Ctrl[(int)SectParameters.sectH, 1] = LabelUH;
            Ctrl[(int)SectParameters.sectBF, 1] = LabelUBF;
            Ctrl[(int)SectParameters.sectTF, 1] = LabelUTF;
            Ctrl[(int)SectParameters.sectTW, 1] = LabelUTW;
            Ctrl[(int)SectParameters.sectMASS, 1] = LabelUMASS;
            Ctrl[(int)SectParameters.sectAX, 1] = LabelUAX;
            Ctrl[(int)SectParameters.sectIX, 1] = LabelUIX;
            Ctrl[(int)SectParameters.sectIY, 1] = LabelUIY;
            Ctrl[(int)SectParameters.sectIZ, 1] = LabelUIZ;
            vType[(int)SectParameters.sectVPY] = IRobotBarSectionDataValue.I_BSDV_VPY;
            vType[(int)SectParameters.sectVY] = IRobotBarSectionDataValue.I_BSDV_VY;
            vType[(int)SectParameters.sectVPZ] = IRobotBarSectionDataValue.I_BSDV_VPZ;
            vType[(int)SectParameters.sectVZ] = IRobotBarSectionDataValue.I_BSDV_VZ;
            vType[(int)SectParameters.sectWX] = IRobotBarSectionDataValue.I_BSDV_WX;
            vType[(int)SectParameters.sectWY] = IRobotBarSectionDataValue.I_BSDV_WY;
            vType[(int)SectParameters.sectWZ] = IRobotBarSectionDataValue.I_BSDV_WZ;
            vType[(int)SectParameters.sectRA] = IRobotBarSectionDataValue.I_BSDV_RA;
            vType[(int)SectParameters.sectRI] = IRobotBarSectionDataValue.I_BSDV_RI;
            vType[(int)SectParameters.sectH] = IRobotBarSectionDataValue.I_BSDV_D;
            vType[(int)SectParameters.sectBF] = IRobotBarSectionDataValue.I_BSDV_BF;
            vType[(int)SectParameters.sectTF] = IRobotBarSectionDataValue.I_BSDV_TF;
            vType[(int)SectParameters.sectTW] = IRobotBarSectionDataValue.I_BSDV_TW;
            vType[(int)SectParameters.sectMASS] = IRobotBarSectionDataValue.I_BSDV_WEIGHT;
            vType[(int)SectParameters.sectAX] = IRobotBarSectionDataValue.I_BSDV_AX;
            vType[(int)SectParameters.sectIX] = IRobotBarSectionDataValue.I_BSDV_IX;
            vType[(int)SectParameters.sectIY] = IRobotBarSectionDataValue.I_BSDV_IY;
            vType[(int)SectParameters.sectIZ] = IRobotBarSectionDataValue.I_BSDV_IZ;
            {
                var loopTo = (short)(SectParameters.sectMax - 1);
                // Disables every value box, because expanded is false at this point, and resets
                // every coefficient to 1 and every unit to "[??]" before the project units
                // overwrite them.
                for (i = 0; i <= loopTo; i++)
                {
                    object tempLateBinding = Ctrl[i, 0];
                    NewLateBinding.LateSet(tempLateBinding, null, "enabled", new object[] { expanded }, null, null);
                    coeff[i] = 1;
                    unit[i] = "[??]";
                }
            }

            UpdateDialog();
            // Everything in this block depends on the Robot application, so it runs only on the
            // first Init.
            if (robapp == null)
            {
                robapp = Main.TheRobot.GetRobotApplication();
                RM_IsCOMWithSectionAlias = false;
                if (Conversion.Val(robapp.ProgramVersion) > 19)
                {
                    RM_IsCOMWithSectionAlias = true;
                }

                RobotUnitMngr unit = robapp.Project.Preferences.Units;
                coeff[(int)SectParameters.sectVPY] = unit.GetCoeff(IRobotUnitType.I_UT_SECTION_DIMENSION);
                this.unit[(int)SectParameters.sectVPY] = unit.Get(IRobotUnitType.I_UT_SECTION_DIMENSION).Name;
                // These slots copy the section-dimension coefficient and unit from sectVPY. They
                // must stay after sectVPY is set, or they copy the default of 1 and "[??]".
                coeff[(int)SectParameters.sectVY] = coeff[(int)SectParameters.sectVPY];
                this.unit[(int)SectParameters.sectVY] = this.unit[(int)SectParameters.sectVPY];
                coeff[(int)SectParameters.sectVPZ] = coeff[(int)SectParameters.sectVPY];
                this.unit[(int)SectParameters.sectVPZ] = this.unit[(int)SectParameters.sectVPY];
                coeff[(int)SectParameters.sectVZ] = coeff[(int)SectParameters.sectVPY];
                this.unit[(int)SectParameters.sectVZ] = this.unit[(int)SectParameters.sectVPY];
                coeff[(int)SectParameters.sectRA] = coeff[(int)SectParameters.sectVPY];
                this.unit[(int)SectParameters.sectRA] = this.unit[(int)SectParameters.sectVPY];
                coeff[(int)SectParameters.sectRI] = coeff[(int)SectParameters.sectVPY];
                this.unit[(int)SectParameters.sectRI] = this.unit[(int)SectParameters.sectVPY];
                coeff[(int)SectParameters.sectH] = coeff[(int)SectParameters.sectVPY];
                this.unit[(int)SectParameters.sectH] = this.unit[(int)SectParameters.sectVPY];
                coeff[(int)SectParameters.sectBF] = coeff[(int)SectParameters.sectVPY];
                this.unit[(int)SectParameters.sectBF] = this.unit[(int)SectParameters.sectVPY];
                coeff[(int)SectParameters.sectTF] = coeff[(int)SectParameters.sectVPY];
                this.unit[(int)SectParameters.sectTF] = this.unit[(int)SectParameters.sectVPY];
                coeff[(int)SectParameters.sectTW] = coeff[(int)SectParameters.sectVPY];
                this.unit[(int)SectParameters.sectTW] = this.unit[(int)SectParameters.sectVPY];
                coeff[(int)SectParameters.sectWY] = unit.GetCoeff(IRobotUnitType.I_UT_SECTION_GEOMETRY);
                this.unit[(int)SectParameters.sectWY] = unit.Get(IRobotUnitType.I_UT_SECTION_GEOMETRY).Name;
                // The geometry coefficient is raised to powers here, and the order of these lines
                // matters. sectWY holds the coefficient first; sectWX takes the cube. Only then is
                // sectWY overwritten with the square, and sectIX becomes the square of that square,
                // a fourth power. For example, with c = 10: WX = 1000, WY = 100, IX = 10000.
                // Reordering these lines would cube or square an already-squared value.
                coeff[(int)SectParameters.sectWX] = coeff[(int)SectParameters.sectWY] * coeff[(int)SectParameters.sectWY] * coeff[(int)SectParameters.sectWY];
                coeff[(int)SectParameters.sectWY] = coeff[(int)SectParameters.sectWY] * coeff[(int)SectParameters.sectWY];
                coeff[(int)SectParameters.sectIX] = coeff[(int)SectParameters.sectWY] * coeff[(int)SectParameters.sectWY];
                this.unit[(int)SectParameters.sectIX] = this.unit[(int)SectParameters.sectWY] + "^4";
                this.unit[(int)SectParameters.sectWX] = this.unit[(int)SectParameters.sectWY] + "^3";
                this.unit[(int)SectParameters.sectWY] = this.unit[(int)SectParameters.sectWY] + "^2";
                coeff[(int)SectParameters.sectWZ] = coeff[(int)SectParameters.sectWX];
                this.unit[(int)SectParameters.sectWZ] = this.unit[(int)SectParameters.sectWX];
                coeff[(int)SectParameters.sectAX] = coeff[(int)SectParameters.sectWY];
                this.unit[(int)SectParameters.sectAX] = this.unit[(int)SectParameters.sectWY];
                // The section moduli WY and WZ take the cube, as WX, once the square has been copied.
                coeff[(int)SectParameters.sectWY] = coeff[(int)SectParameters.sectWX];
                this.unit[(int)SectParameters.sectWY] = this.unit[(int)SectParameters.sectWX];
                coeff[(int)SectParameters.sectIY] = coeff[(int)SectParameters.sectIX];
                this.unit[(int)SectParameters.sectIY] = this.unit[(int)SectParameters.sectIX];
                coeff[(int)SectParameters.sectIZ] = coeff[(int)SectParameters.sectIX];
                this.unit[(int)SectParameters.sectIZ] = this.unit[(int)SectParameters.sectIX];
                // Mass per length: the mass coefficient divided by the length coefficient, with a
                // unit shown as mass unit "/" length unit.
                coeff[(int)SectParameters.sectMASS] = unit.GetCoeff(IRobotUnitType.I_UT_MASS) /
                            unit.GetCoeff(IRobotUnitType.I_UT_LENGTH);
                this.unit[(int)SectParameters.sectMASS] = unit.Get(IRobotUnitType.I_UT_MASS).Name + "/" +
                                unit.Get(IRobotUnitType.I_UT_LENGTH).Name;
                {
                    var loopTo1 = (short)(SectParameters.sectMax - 1);
                    // Wraps every unit in parentheses, including the "[??]" defaults of any slot
                    // left unset.
                    for (i = 0; i <= loopTo1; i++)
                        this.unit[i] = "(" + this.unit[i] + ")";
                }
                {
                    string ProductverNo = "", ProductPatchNo = "";
                    int ProductCompilNo = 0;
                    setVerNo(ref ProductverNo, ref ProductPatchNo, ref ProductCompilNo);
                    string ProductverName = ProductverNo;
                    // The path service is prepared in this order before the catalogue list is
                    // filled, because setting catalogues.Text below runs ComboBox1_TextChanged,
                    // which calls ChkCfg on it.
                    SysPath = new syspathsLib.SysnClass();
                    SysPath.REP.InitProductByEnum(syspathsLib.SYSNProductEnum.EC_RSA);
                    SysPath.REP.SetRegistryPath(SysPath.REP.CreateProductAppRegPath(ProductverNo, "RSA",
                        ""));
                    SysPath.REP.InitProductVersion(ProductverNo, ProductverName, ProductPatchNo,
                        ProductCompilNo);
                    SysPath.REP.Init();
                    var preference = robapp.Kernel.ProjectPreferences;
                    var count = (short)preference.SectionsActive.Count;
                    if (count > 0)
                    {
                        string sectName;
                        {
                            var loopTo2 = count;
                            for (i = 1; i <= loopTo2; i++)
                            {
                                sectName = preference.SectionsActive.Get(i);
                                this.catalogues.Items.Add(sectName);
                            }
                        }
                        // Active catalogues are read with indexes 1 to Count. Selecting the first
                        // one fills families and ListBox1 straight away.
                        catalogues.Text = preference.SectionsActive.Get(1);
                    }

                    // Loaded after the catalogue has been chosen. copySect and deleteSect need it,
                    // and it fills ListBox2.
                    sectColl = robapp.Project.Structure.Labels.GetAvailableNames(IRobotLabelType.I_LT_BAR_SECTION);
                    fillSelectedSect();
                }
            }

            initOK = true;
            {
                var Lang = Conversions.ToShort(Main.TheRobot.GetRobotPreferences()
                    .GetLanguage(IRobotLanguage.I_L_ACTIVE_INTERFACE));
                var full_loaded_language = Conversions.ToString((int)Lang);
                // УбираЕм ведущие пробелы
                full_loaded_language = Strings.LTrim(full_loaded_language);
                // Pads the language number to three digits with leading zeros, for example 1 gives
                // "001" and 33 gives "033".
                if (Strings.Len(full_loaded_language) < 3)
                {
                    full_loaded_language = "0" + full_loaded_language;
                }

                if (Strings.Len(full_loaded_language) < 3)
                {
                    full_loaded_language = "0" + full_loaded_language;
                }

                if (Strings.Len(full_loaded_language) < 3)
                {
                    full_loaded_language = "0" + full_loaded_language;
                }

                IRobotDirectory dir = IRobotDirectory.I_CD_HELP;
                helpFile = Main.TheRobot.PathTo(ref dir);
                var abbr = SYS_GetLangAbbr(Lang);
                helpFile += "WBH\\\\RSA\\\\";
                // Uses the language's help folder if it has an index page; otherwise falls back to
                // the abbreviation for code 1.
                if (new System.IO.FileInfo(helpFile + abbr + "\\\\index.html").Exists)
                {
                    helpFile += abbr;
                }
                else
                {
                    abbr = SYS_GetLangAbbr(1);
                    helpFile += abbr;
                }

                var omh = new ManageOnlineHelp();
                omh.Init(false, helpFile);
                // Asks the online-help helper for this dialog's topic. An empty answer means no
                // topic was found.
                helpFile = omh.GetHelpFile("IDD_ROBOT_LT_SECT_DEFINITION");
                if (helpFile.Length == 0)
                {
                    dir = IRobotDirectory.I_CD_HELP;
                    // The fallback compiled help name is built from the padded number, for example
                    // "rbtsd033.chm".
                    helpFile = Main.TheRobot.PathTo(ref dir) + "rbtsd" + full_loaded_language + ".chm";
                }
            }
        }

        /// <summary>
        /// Each activation replaces Main.TheTimer with a new timer and sets its interval to 100.
        /// </summary>
        private void frmSectionLabelManager_Activated(System.Object eventSender, System.EventArgs eventArgs)
        {
            Refresh();
            Main.TheTimer = new clRTimer();
            Main.TheTimer.interval = 100;
        }

        private void UpdateDialog()
        {
            if (expanded)
            {
                DrawSymb();
            }
        }

        /// <summary>
        /// Grows the form by the panel's height. Expand and Collapse must alternate, because each
        /// one changes Height by that amount.
        /// </summary>
        protected void Expand()
        {
            Height = Height + gboxSectionProperties.Height;
            gboxSectionProperties.Visible = true;
        }

        /// <summary>
        /// Hides the panel and shrinks the form by its height. A second call in a row would shrink
        /// the form again.
        /// </summary>
        protected void Collapse()
        {
            gboxSectionProperties.Visible = false;
            Height = Height - gboxSectionProperties.Height;
        }

        /// <summary>
        /// Called from the constructor. It marks the timer's first run as pending and init as not
        /// yet done; Init sets initOK at its end.
        /// </summary>
        private void Form_Initialize_Renamed()
        {
            Main.firstOnTimer = true;
            initOK = false;
        }

        /// <summary>
        /// Called once from Dispose, guarded by terminateCalled. It uses robapp, so Init must have
        /// set it.
        /// </summary>
        private void Form_Terminate_Renamed()
        {
            robapp.Window.Activate();
        }

        /// <summary>
        /// Starts collapsed, which matches expanded being false and CheckBox1 being unchecked.
        /// </summary>
        private void frmSectionLabelManager_Load(System.Object sender, System.EventArgs e)
        {
            Collapse();
        }

        /// <summary>
        /// btnRemove is enabled only if at least one selected label is not in use, and an empty
        /// selection leaves it disabled. Once one free label is found, || stops calling IsUsed for
        /// the rest.
        /// </summary>
        private void ListBox2_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            RobotLabelServer ls = robapp.Project.Structure.Labels;
            btnRemove.Enabled = false;
            int i, Loop_To;
            {
                Loop_To = ListBox2.SelectedItems.Count - 1;
                for (i = 0; i <= Loop_To; i++)
                {
                    string nm = ListBox2.SelectedItems[i].ToString();
                    btnRemove.Enabled = btnRemove.Enabled || !ls.IsUsed(IRobotLabelType.I_LT_BAR_SECTION, nm);
                }
            }
        }

        /// <summary>
        /// Toggles expanded instead of reading Checked, then shows or hides the panel and redraws
        /// when it is shown.
        /// </summary>
        private void CheckBox1_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            expanded = !expanded;
            if (expanded)
            {
                Expand();
            }
            else
            {
                Collapse();
            }

            UpdateDialog();
        }
    }
}
