/*
 * Edits the tie settings of one column (shape, hook, bar and steel grade, cover, spacings and
 * dense-zone length) and keeps their allowed ranges in step with the column geometry. SetDialog
 * loads the values from m_Data.FormsRnfS into the controls and registers each edit box with the
 * DFM unit manager. SetData writes the control state back to the same object. While bStarted is
 * false, which is from the start of SetDialog until near its end, several handlers skip their work
 * so that filling the controls does not trigger recalculation. SetCover, SetCurrentZone and
 * SetMinSpacing recompute the spacing limits, and GetCurrentLn derives the read-only length shown
 * in editBox5. Several steps read or change the dowel, bar and additional-tie controls held by
 * m_Ext, so those must exist before this control is loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common.Engine.Controls;
using REX.Common.Reinforcement;
using REX.Common.Structural.Concrete;
using REX.Controls.Common;
using ImageRes = REX.DReinfColumn.Resources.Images.Images;

namespace REX.DReinfColumn.Resources.Dialogs
{
    internal partial class UserControlStirrup : REX.Common.REXExtensionControl
    {
        /// <summary>
        /// Only builds the controls and caches the DFM. Data is not read until SetDialog, so m_Data
        /// and m_Ext stay null until then.
        /// </summary>
        public UserControlStirrup(REX.Common.REXExtension Ext) : base(Ext)
        {
            InitializeComponent();
            // Prefixes the caption with seven spaces.
            groupBox1.Text = "       " + groupBox1.Text;
            editBox2.EditBox.TextAlign = HorizontalAlignment.Right;
            // Keeps only the caption text before the first '/'. The resource caption must contain
            // '/', because IndexOf returns -1 otherwise and Remove throws on a negative index.
            groupBox2.Text = groupBox2.Text.Remove(groupBox2.Text.IndexOf('/'));
            m_Dfm = ThisExtension.DFM;
            comboBoxImage1.AdjustToCurrentResolution();
            comboBoxImage2.AdjustToCurrentResolution();
        }

        /// <summary>
        /// Refreshes the unit labels, then the zone limits and the minimum spacing.
        /// ControlComboImage2 reads m_Data, which is only set by SetDialog, so it runs only once
        /// bStarted is true; SetMinSpacing checks the flag itself.
        /// </summary>
        public void SetLayout()
        {
            REXTools.UpdateUnitName((Extension)ThisExtension, this);
            if (bStarted)
            {
                ControlComboImage2();
            }
            SetMinSpacing();
        }

        /// <summary>
        /// Must run before SetData, the ReInit methods or any limit recalculation, because it sets
        /// m_Ext, m_Data and every unit registration those rely on. EnableControls(true) also calls
        /// it again to reload everything.
        /// </summary>
        public void SetDialog()
        {
            m_Ext = (Extension)ThisExtension;
            m_Data = m_Ext.Data;
            Data.UserCntrlStirr stirr = m_Data.FormsRnfS;
            // Cleared first so that the cover text handlers, the exist check box and the gated
            // part of ControlComboImage1 do nothing while the controls below are being filled.
            bStarted = false;

            // In ASD and RSA the cover control is used as a plain text box, so its inner EditBox
            // is the registered unit object and cover is typed as a number. Other products use it
            // as a list of named covers. bASD and bRSA later choose which of the two objects cover
            // is read from.
            if (m_Ext.ThisApplication.Context2.Product.Type == REXInterfaceType.ASD)
            {
                bASD = true;
                chkSpiral.Visible = true;
                editBox2.TextBoxMode = true;
                editBox2.Size = new Size(85, 21);
                m_Dfm.AddUnitObject(editBox2.EditBox, EUnitType.Dimensions_Cover, 1);
                m_Dfm.SetBaseMaxValue(editBox2.EditBox, true, stirr.CoverMax);
                m_Dfm.SetBaseMinValue(editBox2.EditBox, true, stirr.CoverMin);
                // Copies the outer tab index so the inner edit box keeps the same place in the tab
                // order.
                editBox2.EditBox.TabIndex = editBox2.TabIndex;
            }
            else if (m_Ext.ThisApplication.Context2.Product.Type == REXInterfaceType.RSA)
            {
                bRSA = true;
                chkSpiral.Visible = false;
                editBox2.TextBoxMode = true;
                editBox2.Size = new Size(85, 21);
                m_Dfm.AddUnitObject(editBox2.EditBox, EUnitType.Dimensions_Cover, 1);
                m_Dfm.SetBaseMaxValue(editBox2.EditBox, true, stirr.CoverMax);
                m_Dfm.SetBaseMinValue(editBox2.EditBox, true, stirr.CoverMin);
                editBox2.EditBox.TabIndex = editBox2.TabIndex;
            }
            else
            {
                chkSpiral.Visible = false;
                editBox2.TextBoxMode = false;
                editBox2.Size = new Size(127, 21);
                m_Dfm.AddUnitObject(editBox2, EUnitType.Dimensions_Cover, 1);
                m_Dfm.SetBaseMaxValue(editBox2, true, stirr.CoverMax);
                m_Dfm.SetBaseMinValue(editBox2, true, stirr.CoverMin);
            }

            // Each box is registered with its unit type so the DFM can convert between the
            // displayed units and the base values that GetDataBase and SetDataBase use.
            m_Dfm.AddUnitObject(editBox4, EUnitType.Dimensions_Spacing, 1);
            m_Dfm.AddUnitObject(editBox6, EUnitType.Dimensions_Spacing, 1);
            m_Dfm.AddUnitObject(editBox7, EUnitType.Dimensions_StructureDim, 1);
            m_Dfm.AddUnitObject(editBox3, EUnitType.Dimensions_SectionDim, 1);
            m_Dfm.AddUnitObject(editBox5, EUnitType.Dimensions_StructureDim, 1);
            m_Dfm.AddUnitObject(editBox1, EUnitType.Dimensions_BarDiameter, 1);

            // Edit box that is never added to the form, registered as a cover unit.
            // SetCurrentZone reads its cover value from it, and a DFM confirmation
            // on it reruns SetCover.
            vEdit = new REX.Controls.Forms.REXEditBox();
            vEdit.Name = "temp1";
            m_Dfm.AddUnitObject(vEdit, EUnitType.Dimensions_Cover, 1);

            // Upper limits come straight from the stored data. A lower limit is set only when it
            // is strictly below the maximum, so an equal or inverted pair leaves the minimum
            // unset.
            m_Dfm.SetBaseMaxValue(editBox4, true, stirr.DnMax);
            m_Dfm.SetBaseMaxValue(editBox6, true, stirr.DtMax);
            m_Dfm.SetBaseMaxValue(editBox7, true, stirr.LtMax);
            m_Dfm.SetBaseMaxValue(editBox3, true, stirr.LapSpliceMax);
            if (stirr.DnMin < stirr.DnMax)
            {
                m_Dfm.SetBaseMinValue(editBox4, true, stirr.DnMin);
            }
            if (stirr.DtMin < stirr.DtMax)
            {
                m_Dfm.SetBaseMinValue(editBox6, true, stirr.DtMin);
            }
            if (stirr.LtMin < stirr.LtMax)
            {
                m_Dfm.SetBaseMinValue(editBox7, true, stirr.LtMin);
            }
            if (stirr.LapSpliceMin < stirr.LapSpliceMax)
            {
                m_Dfm.SetBaseMinValue(editBox3, true, stirr.LapSpliceMin);
            }

            // In text mode the stored numeric cover is shown directly. In list mode
            // FillCoverComboBox is tried first with the stored cover object, and the plain stored
            // distance is used only when it returns false.
            if (bASD || bRSA)
            {
                m_Dfm.SetDataBase(editBox2.EditBox, stirr.Cover);
            }
            else if (!m_Data.FillCoverComboBox(editBox2, m_Data.InfoData.CollectionReinfCover, stirr.NewCover))
            {
                m_Dfm.SetDataBase(editBox2, stirr.Cover);
            }
            m_Dfm.SetDataBase(editBox3, stirr.LapS);
            m_Dfm.SetDataBase(editBox4, stirr.Dn);
            m_Dfm.SetDataBase(editBox6, stirr.Dt);
            m_Dfm.SetDataBase(editBox7, stirr.Lt);
            // editBox5 is not stored in the data; it is always derived from the geometry and the
            // other inputs.
            m_Dfm.SetDataBase(editBox5, GetCurrentLn());

            // Rebuilds both image lists and the shape list for the current section type. For
            // section type 7 this also resets the shape index to 0.
            InitializeComboBoxes();

            // A stored index is accepted only if it fits the items just added; otherwise the field
            // keeps its current value. For example, section type 3 offers a single shape, so a
            // stored index of 2 is ignored.
            if (stirr.Cntrl_ComboType < comboBoxImage1.Items.Count && stirr.Cntrl_ComboType >= 0)
            {
                m_ComboImageIndx1 = stirr.Cntrl_ComboType;
            }
            if (stirr.Cntrl_ComboDistType < comboBoxImage2.Items.Count && stirr.Cntrl_ComboDistType >= 0)
            {
                m_ComboImageIndx2 = stirr.Cntrl_ComboDistType;
            }

            // References are copied, not cloned. The combo handlers reassign these fields, and
            // SetData hands them back to the data object.
            m_HookMain1 = stirr.HookMain1;
            m_HookMain2 = stirr.HookMain2;
            m_HookMain11 = stirr.HookMain11;
            m_HookMain21 = stirr.HookMain21;
            m_RebarMain = stirr.RebarMain;
            m_ParamMain = stirr.ParamMain;
            m_Cover = stirr.NewCover;

            // Hooks are listed before the bar is selected. Selecting the bar raises
            // comboBox2_SelectedIndexChanged, which fills the steel list and writes the bar
            // diameter into editBox1. Selecting the images redraws the picture and recomputes the
            // zone limits.
            ControlComboStirrups();
            if (comboBox2.Items.Count > 0)
            {
                comboBox2.SelectedItem = m_RebarMain;
            }
            if (comboBoxImage1.Items.Count > 0)
            {
                comboBoxImage1.SelectedIndex = m_ComboImageIndx1;
            }
            if (comboBoxImage2.Items.Count > 0)
            {
                comboBoxImage2.SelectedIndex = m_ComboImageIndx2;
            }

            // Every DFM-confirmed value change on a registered box is routed to
            // editBoxChangeValue.
            m_Dfm.ControlUnitObjectOk += new REX.Common.REXDFM.EventHandlerChange(editBoxChangeValue);

            chkSpiral.Checked = stirr.Spiral;
            // Checking either radio button raises its handler, which already recomputes editBox5
            // here.
            if (m_Data.FormsRnfS.StirDistrToBeam)
            {
                rdoTiesUpToBeam.Checked = true;
            }
            else
            {
                rdoTiesUpToSlab.Checked = true;
            }
            // This handler is gated by bStarted, so setting Checked here changes nothing. That is
            // why it is called explicitly below, after the flag is set, when stirrups are off, so
            // that both groups end up disabled.
            chkStirrupsExist.Checked = stirr.Exist;
            bStarted = true;
            // Runs only now because it needs bStarted and the diameter that the bar selection
            // wrote into editBox1.
            SetMinSpacing();
            if (!stirr.Exist)
            {
                chkStirrupsExist_CheckedChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Does nothing if SetDialog never ran. The hook, bar, steel and cover objects are read
        /// without null checks, so each must be set by then.
        /// </summary>
        public void SetData()
        {
            if (m_Data != null && m_Dfm != null)
            {
                Data.UserCntrlStirr stirr = m_Data.FormsRnfS;
                stirr.Cntrl_ComboHookType1 = GetHook1;
                stirr.Cntrl_ComboHookType2 = GetHook2;
                stirr.Cntrl_ComboHookType11 = GetHook11;
                stirr.Cntrl_ComboHookType21 = GetHook21;
                stirr.Cntrl_ComboRebarMain = GetRebar;
                stirr.Cntrl_ComboSteelMain = GetSteel;
                stirr.Cntrl_ComboType = m_ComboImageIndx1;
                stirr.Cntrl_ComboDistType = m_ComboImageIndx2;
                // Text mode stores the typed value. In list mode the chosen cover's distance is
                // stored, and if no cover object exists the previous stored value is kept.
                if (bASD || bRSA)
                {
                    stirr.Cover = m_Dfm.GetDataBase(editBox2.EditBox);
                }
                else if (m_Cover != null)
                {
                    stirr.Cover = m_Cover.Distance;
                }
                stirr.LapS = m_Dfm.GetDataBase(editBox3);
                stirr.Dn = m_Dfm.GetDataBase(editBox4);
                stirr.Dt = m_Dfm.GetDataBase(editBox6);
                stirr.Lt = m_Dfm.GetDataBase(editBox7);
                // The shape and zone indexes are stored twice: as raw combo positions above, and
                // as enum values here.
                stirr.TypeReinf = (int)GetTypeStirrups;
                stirr.TypeDistReinf = (int)GetTypeZones;
                stirr.RebarMain = m_RebarMain;
                stirr.ParamMain = m_ParamMain;
                stirr.HookMain1 = m_HookMain1;
                stirr.HookMain2 = m_HookMain2;
                stirr.HookMain11 = m_HookMain11;
                stirr.HookMain21 = m_HookMain21;
                stirr.Cntrl_FamiliesRebarMain = m_RebarMain.Name;
                stirr.Cntrl_FamiliesSteelMain = m_ParamMain.Material.Name;
                stirr.Cntrl_FamiliesHookType1 = m_HookMain1.Name;
                stirr.Cntrl_FamiliesHookType2 = m_HookMain2.Name;
                stirr.Cntrl_FamiliesHookType11 = m_HookMain11.Name;
                stirr.Cntrl_FamiliesHookType21 = m_HookMain21.Name;
                stirr.StirDistrToBeam = rdoTiesUpToBeam.Checked;
                stirr.Spiral = chkSpiral.Checked;
                stirr.NewCover = m_Cover;
                stirr.Cntrl_ComboCover = GetCover;
                // Only a cover picked from the list has a meaningful name. Text-mode covers are
                // created unnamed in editBox2_TextChanged.
                if (!bASD && !bRSA && m_Cover != null)
                {
                    stirr.Cntrl_FamiliesCover = m_Cover.Name;
                }
                stirr.Exist = chkStirrupsExist.Checked;
            }
        }

        /// <summary>
        /// Maps the shape position to its enum. Position 0 and any other unlisted value, including
        /// -1, give CLOSED. Section types 3, 4 and 7 list one shape only, so for them this is
        /// always CLOSED.
        /// </summary>
        public RnfStirType GetTypeStirrups
        {
            get
            {
                switch (m_ComboImageIndx1)
                {
                    case 1:
                        return RnfStirType.SEISMIC;
                    case 2:
                        return RnfStirType.FOUR_LEG;
                    case 3:
                        return RnfStirType.U_LETTER;
                    default:
                        return RnfStirType.CLOSED;
                }
            }
        }

        /// <summary>
        /// Position 0 and any unlisted value give SIMPLE.
        /// </summary>
        public RnfStirDistType GetTypeZones
        {
            get
            {
                switch (m_ComboImageIndx2)
                {
                    case 1:
                        return RnfStirDistType.BOTTOM_DENSE;
                    case 2:
                        return RnfStirDistType.BOTH_DENSE;
                    default:
                        return RnfStirDistType.SIMPLE;
                }
            }
        }

        /// <summary>
        /// Index of the chosen steel parameter within the chosen bar's own parameter list.
        /// </summary>
        private int GetSteel
        {
            get { return m_RebarMain.GetParameter(m_ParamMain); }
        }

        /// <summary>
        /// Index of the chosen bar within the InfoData bar collection.
        /// </summary>
        private int GetRebar
        {
            get { return m_Data.InfoData.Get_ReinfBar(m_RebarMain); }
        }

        /// <summary>
        /// Returns 0 until SetDialog has finished. A GetCurrentLn call made during loading
        /// therefore subtracts nothing for additional tie layers.
        /// </summary>
        public double GetStirDiam
        {
            get
            {
                if (bStarted)
                {
                    return m_Dfm.GetDataBase(editBox1);
                }
                return 0d;
            }
        }

        private int GetHook1
        {
            get { return m_Data.InfoData.Get_ReinfStirrupTieHook(m_HookMain1); }
        }

        private int GetHook2
        {
            get { return m_Data.InfoData.Get_ReinfStirrupTieHook(m_HookMain2); }
        }

        private int GetHook11
        {
            get { return m_Data.InfoData.Get_ReinfStirrupTieHook(m_HookMain11); }
        }

        private int GetHook21
        {
            get { return m_Data.InfoData.Get_ReinfStirrupTieHook(m_HookMain21); }
        }

        private int GetCover
        {
            get { return m_Data.InfoData.Get_ReinfCover(m_Cover); }
        }

        /// <summary>
        /// Reflects the live check box, not the stored Exist flag.
        /// </summary>
        public bool IsStirEnabled
        {
            get { return chkStirrupsExist.Checked; }
        }

        /// <summary>
        /// Recomputes the upper limits for the normal spacing (editBox4), the dense spacing
        /// (editBox6) and the lap splice (editBox3) from the section, the height and the cover.
        /// Each current value is lowered to its new limit before the limit is set. Example: B 400
        /// and H 300 give minSide 300. Height 3000 with the slab option and H_slab 200 gives a
        /// clear height of 2800, and unbent dowels leave 3000 as the dowel limit, so height becomes
        /// 2800. With cover 30 the limits are 240 for the lap splice, 2740 for the spacing and 2460
        /// for the dense spacing.
        /// </summary>
        private void SetCover()
        {
            double minSide;
            double height;
            // Also disables editBox5 as a side effect.
            InitializeTextBoxes(out minSide, out height);

            double cover;
            // The cover comes from the text box in ASD and RSA, otherwise from the chosen cover
            // object, and only without one from the list control's own value.
            if (bASD || bRSA)
            {
                cover = m_Dfm.GetDataBase(editBox2.EditBox);
            }
            else if (m_Cover != null)
            {
                cover = m_Cover.Distance;
            }
            else
            {
                cover = m_Dfm.GetDataBase(editBox2);
            }

            double clearHeight;
            // Starts at the full height, so the dowel limit can only shorten the height when the
            // dowels are bent.
            double dowelLimit = height;
            if (rdoTiesUpToBeam.Checked)
            {
                clearHeight = m_Data.GeomData.Height - m_Data.GeomData.H_beam;
            }
            else
            {
                clearHeight = m_Data.GeomData.Height - m_Data.GeomData.H_slab;
            }
            if (m_Ext.userControlDowels.GetDowelType == RnfDowelType.BENT)
            {
                dowelLimit = m_Ext.userControlDowels.GetStirDistEnd;
            }
            if (clearHeight < height)
            {
                height = clearHeight;
            }
            if (dowelLimit < height)
            {
                height = dowelLimit;
            }

            // The dense-zone bound is 90% of the effective height, e.g. 2800 gives 2520.
            double denseZone = height * 0.9;
            double maxLapSplice = minSide - 2d * cover;
            double maxSpacing = height - 2d * cover;
            double maxDenseSpacing = denseZone - 2d * cover;
            // Each limit is floored at twice the minimum cover. For example, minSide 100 with
            // cover 45 gives 10, which is raised to 40 when MinCover is 20.
            if (maxLapSplice < 2d * m_Data.MinCover)
            {
                maxLapSplice = 2d * m_Data.MinCover;
            }
            if (maxDenseSpacing < 2d * m_Data.MinCover)
            {
                maxDenseSpacing = 2d * m_Data.MinCover;
            }
            if (maxSpacing < 2d * m_Data.MinCover)
            {
                maxSpacing = 2d * m_Data.MinCover;
            }

            // Values are clamped before the new maxima are set, so a box never holds a value above
            // its own limit.
            if (m_Dfm.GetDataBase(editBox4) > maxSpacing)
            {
                m_Dfm.SetDataBase(editBox4, maxSpacing);
            }
            if (m_Dfm.GetDataBase(editBox6) > maxDenseSpacing)
            {
                m_Dfm.SetDataBase(editBox6, maxDenseSpacing);
            }
            if (m_Dfm.GetDataBase(editBox3) > maxLapSplice)
            {
                m_Dfm.SetDataBase(editBox3, maxLapSplice);
            }
            m_Dfm.SetBaseMaxValue(editBox4, true, maxSpacing);
            m_Dfm.SetBaseMaxValue(editBox6, true, maxDenseSpacing);
            m_Dfm.SetBaseMaxValue(editBox3, true, maxLapSplice);
        }

        /// <summary>
        /// Recomputes the spacing limits and the zone-length limit (editBox7) for the chosen
        /// distribution type. The effective length is derived as in SetCover, and the cover held in
        /// vEdit is subtracted from each spacing bound. A value above its bound is reset to a tenth
        /// of the zone rather than to the bound itself.
        /// </summary>
        private void SetCurrentZone()
        {
            double length = m_Data.GeomData.Height;
            double clearHeight;
            double dowelLimit = length;
            if (rdoTiesUpToBeam.Checked)
            {
                clearHeight = m_Data.GeomData.Height - m_Data.GeomData.H_beam;
            }
            else
            {
                clearHeight = m_Data.GeomData.Height - m_Data.GeomData.H_slab;
            }
            if (m_Ext.userControlDowels.GetDowelType == RnfDowelType.BENT)
            {
                dowelLimit = m_Ext.userControlDowels.GetStirDistEnd;
            }
            if (clearHeight < length)
            {
                length = clearHeight;
            }
            if (dowelLimit < length)
            {
                length = dowelLimit;
            }

            // With both ends dense, each zone is capped at 40% of the length and the middle at
            // 80%. For a length of 2800: maxZone is 1120 and maxMiddle is 2240. A zone longer than
            // 1120 becomes 933.33 (a third of 2800), and oversized spacings become 224 and 112.
            if (GetTypeZones == RnfStirDistType.BOTH_DENSE)
            {
                double maxZone = length * 0.4;
                double maxMiddle = length * 0.8;
                double maxDenseSpacing = maxZone - m_Dfm.GetDataBase(vEdit);
                double maxSpacing = maxMiddle - m_Dfm.GetDataBase(vEdit);
                if (maxSpacing < 2d * m_Data.MinCover)
                {
                    maxSpacing = 2d * m_Data.MinCover;
                }
                if (maxDenseSpacing < 2d * m_Data.MinCover)
                {
                    maxDenseSpacing = 2d * m_Data.MinCover;
                }
                if (maxZone < length * 0.01)
                {
                    maxZone = length * 0.01;
                }
                if (m_Dfm.GetDataBase(editBox7) > maxZone)
                {
                    m_Dfm.SetDataBase(editBox7, length / 3d);
                }
                if (m_Dfm.GetDataBase(editBox4) > maxSpacing)
                {
                    m_Dfm.SetDataBase(editBox4, maxMiddle / 10d);
                }
                if (m_Dfm.GetDataBase(editBox6) > maxDenseSpacing)
                {
                    m_Dfm.SetDataBase(editBox6, maxZone / 10d);
                }
                m_Dfm.SetBaseMaxValue(editBox4, true, maxSpacing);
                m_Dfm.SetBaseMaxValue(editBox6, true, maxDenseSpacing);
                m_Dfm.SetBaseMaxValue(editBox7, true, maxZone);
                return;
            }

            // For the other types both bounds are 90% of the length, so 2800 gives 2520 and an
            // oversized spacing becomes 252. The zone value itself is not reset in this branch;
            // only its maximum changes.
            double zone = length * 0.9;
            double middle = length * 0.9;
            double denseSpacing = zone - m_Dfm.GetDataBase(vEdit);
            double spacing = middle - m_Dfm.GetDataBase(vEdit);
            if (spacing < 2d * m_Data.MinCover)
            {
                spacing = 2d * m_Data.MinCover;
            }
            if (denseSpacing < 2d * m_Data.MinCover)
            {
                denseSpacing = 2d * m_Data.MinCover;
            }
            if (zone < length * 0.01)
            {
                zone = length * 0.01;
            }
            if (m_Dfm.GetDataBase(editBox4) > spacing)
            {
                m_Dfm.SetDataBase(editBox4, middle / 10d);
            }
            if (m_Dfm.GetDataBase(editBox6) > denseSpacing)
            {
                m_Dfm.SetDataBase(editBox6, zone / 10d);
            }
            m_Dfm.SetBaseMaxValue(editBox4, true, spacing);
            m_Dfm.SetBaseMaxValue(editBox6, true, denseSpacing);
            m_Dfm.SetBaseMaxValue(editBox7, true, zone);
        }

        /// <summary>
        /// Clears every combo selection before refilling, so stale items cannot be selected against
        /// the new lists. imageList1 is emptied and refilled with seven shape images at positions 0
        /// to 6. The three zone images fill positions 0 to 2, which the zone items refer to.
        /// </summary>
        private void InitializeComboBoxes()
        {
            comboBox1.SelectedIndex = -1;
            comboBox2.SelectedIndex = -1;
            comboBox3.SelectedIndex = -1;
            comboBox4.SelectedIndex = -1;

            imageList1.Images.Clear();
            imageList1.Images.Add(ImageRes.Combo_Stirr1);
            imageList1.Images.Add(ImageRes.Combo_Stirr2);
            imageList1.Images.Add(ImageRes.Combo_Stirr3);
            imageList1.Images.Add(ImageRes.Combo_Stirr4);
            imageList1.Images.Add(ImageRes.Combo_Stirr5);
            imageList1.Images.Add(ImageRes.Combo_Stirr_L1);
            imageList1.Images.Add(ImageRes.Combo_Stirr_T1);
            imageList2.Images.Add(ImageRes.Combo_Zone1);
            imageList2.Images.Add(ImageRes.Combo_Zone2);
            imageList2.Images.Add(ImageRes.Combo_Zone3);

            comboBox1.Items.Clear();
            comboBox2.Items.Clear();
            comboBox3.Items.Clear();
            comboBox4.Items.Clear();

            SetStirrups();

            comboBoxImage2.Items.Clear();
            comboBoxImage2.ImageList = imageList2;
            comboBoxImage2.Items.Add(new ImageComboItem(0));
            comboBoxImage2.Items.Add(new ImageComboItem(1));
            comboBoxImage2.Items.Add(new ImageComboItem(2));

            // The steel-grade list can be edited only in ASD or when the content generator is
            // used. Otherwise it is disabled and given the window background.
            if (m_Ext.ThisApplication.Context2.Product.Type == REXInterfaceType.ASD)
            {
                comboBox4.Enabled = true;
            }
            else if (m_Data.UsingContentGenerator)
            {
                comboBox4.Enabled = true;
            }
            else
            {
                comboBox4.Enabled = false;
                comboBox4.BackColor = SystemColors.Window;
            }
            comboBox2.AddToItemBar = m_Data.InfoData.CollectionReinfBar;
        }

        /// <summary>
        /// Which shape images are offered depends on the section type: type 2 gets images 0 to 3,
        /// type 7 image 4, type 3 image 5 and type 4 image 6. Any other type leaves the list empty.
        /// The stored shape index is a list position, not an image number.
        /// </summary>
        private void SetStirrups()
        {
            comboBoxImage1.Items.Clear();
            comboBoxImage1.ImageList = imageList1;
            switch (m_Data.GeomData.SectType)
            {
                case 7:
                    comboBoxImage1.Items.Add(new ImageComboItem(4));
                    m_ComboImageIndx1 = 0;
                    // Spiral ties can be enabled only for section type 7 in ASD, the only product that shows the box.
                    chkSpiral.Enabled = ((Extension)ThisExtension).ThisApplication.Context2.Product.Type == REXInterfaceType.ASD;
                    break;
                case 2:
                    comboBoxImage1.Items.Add(new ImageComboItem(0));
                    comboBoxImage1.Items.Add(new ImageComboItem(1));
                    comboBoxImage1.Items.Add(new ImageComboItem(2));
                    comboBoxImage1.Items.Add(new ImageComboItem(3));
                    chkSpiral.Enabled = false;
                    break;
                case 3:
                    comboBoxImage1.Items.Add(new ImageComboItem(5));
                    chkSpiral.Enabled = false;
                    break;
                case 4:
                    comboBoxImage1.Items.Add(new ImageComboItem(6));
                    chkSpiral.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// minSide is the smaller of B and H; when they are equal, both branches assign the same
        /// value.
        /// </summary>
        private void InitializeTextBoxes(out double minSide, out double height)
        {
            editBox5.Enabled = false;
            minSide = 0d;
            double width = m_Data.GeomData.B;
            double depth = m_Data.GeomData.H;
            if (width <= depth)
            {
                minSide = width;
            }
            if (width >= depth)
            {
                minSide = depth;
            }
            height = m_Data.GeomData.Height;
        }

        /// <summary>
        /// Both hook lists always end up filled from the same collection. For shape 3 the first
        /// block is skipped, but the lists are then still empty, so the second block fills them.
        /// Shape 3 edits the HookMain2/HookMain21 pair and every other shape edits
        /// HookMain1/HookMain11. Setting SelectedItem raises the hook handlers, which write back
        /// into the same pair.
        /// </summary>
        private void ControlComboStirrups()
        {
            comboBox1.Items.Clear();
            comboBox3.Items.Clear();
            if (m_ComboImageIndx1 != 3)
            {
                comboBox1.AddToItemHook = m_Data.InfoData.CollectionReinfStirrupTieHook;
                comboBox3.AddToItemHook = m_Data.InfoData.CollectionReinfStirrupTieHook;
            }
            if (comboBox1.Items.Count == 0)
            {
                comboBox1.AddToItemHook = m_Data.InfoData.CollectionReinfStirrupTieHook;
                comboBox3.AddToItemHook = m_Data.InfoData.CollectionReinfStirrupTieHook;
            }
            if (m_ComboImageIndx1 != 3)
            {
                comboBox1.SelectedItem = m_HookMain1;
                comboBox3.SelectedItem = m_HookMain11;
                return;
            }
            comboBox1.SelectedItem = m_HookMain2;
            comboBox3.SelectedItem = m_HookMain21;
        }

        /// <summary>
        /// After a section type change, rebuilds the shape list and falls back to the first shape,
        /// since the old position may not exist in the new list.
        /// </summary>
        public void ReInitSection()
        {
            if (bStarted)
            {
                SetStirrups();
                m_ComboImageIndx1 = 0;
                if (comboBoxImage1.Items.Count > 0)
                {
                    comboBoxImage1.SelectedIndex = m_ComboImageIndx1;
                }
                ControlImages();
            }
        }

        /// <summary>
        /// Ignored before SetDialog has finished.
        /// </summary>
        public void ReInitHeight()
        {
            if (bStarted)
            {
                m_Dfm.SetDataBase(editBox5, GetCurrentLn());
            }
        }

        /// <summary>
        /// The lap splice box is disabled for shapes 0 and 1 (CLOSED and SEISMIC). After loading,
        /// additional ties are allowed only for a rectangular section with shape 0 or 1, outside
        /// Robot geometry mode, and with more than two bars along B or H. For example, a rectangle
        /// with CLOSED ties and three bars along B allows them; otherwise any existing additional
        /// ties are cleared.
        /// </summary>
        private void ControlComboImage1()
        {
            Data data = m_Ext.Data;
            editBox3.Enabled = true;
            label8.ForeColor = SystemColors.ControlText;
            if (m_ComboImageIndx1 == 0 || m_ComboImageIndx1 == 1)
            {
                editBox3.Enabled = false;
                label8.ForeColor = SystemColors.ControlDark;
            }

            // The bar count is refreshed first, so the bar numbers checked below are current.
            m_Ext.userControlBars.SetBarsCount();
            ControlImages();
            ControlComboStirrups();

            if (bStarted)
            {
                if (data.GeomData.SectType == (int)SectionType.RECTANGULAR && m_ComboImageIndx1 < 2 && !m_Ext.IsRobotGeomDefinitionMode
                    && (m_Ext.userControlBars.GetBarNumberAlongB > 2 || m_Ext.userControlBars.GetBarNumberAlongH > 2))
                {
                    m_Ext.IsStirrupAdd = true;
                }
                else
                {
                    m_Ext.IsStirrupAdd = false;
                    RemoveAddStirrups();
                }
                if (!m_Ext.FormworkOnly)
                {
                    m_Ext.ShowStirrupAddLayout(m_Ext.IsStirrupAdd);
                }
            }
        }

        /// <summary>
        /// Zone 0 (SIMPLE) has no dense zone, so the dense spacing and zone length boxes and their
        /// labels are greyed out. The zone limits and editBox5 are then recomputed, because both
        /// depend on the distribution type.
        /// </summary>
        private void ControlComboImage2()
        {
            editBox6.Enabled = true;
            editBox7.Enabled = true;
            label20.ForeColor = SystemColors.ControlText;
            label21.ForeColor = SystemColors.ControlText;
            label22.ForeColor = SystemColors.ControlText;
            label23.ForeColor = SystemColors.ControlText;
            label24.ForeColor = SystemColors.ControlText;
            label25.ForeColor = SystemColors.ControlText;
            if (m_ComboImageIndx2 == 0)
            {
                editBox6.Enabled = false;
                editBox7.Enabled = false;
                label20.ForeColor = SystemColors.ControlDark;
                label21.ForeColor = SystemColors.ControlDark;
                label22.ForeColor = SystemColors.ControlDark;
                label23.ForeColor = SystemColors.ControlDark;
                label24.ForeColor = SystemColors.ControlDark;
                label25.ForeColor = SystemColors.ControlDark;
            }
            ControlImages();
            SetCurrentZone();
            m_Dfm.SetDataBase(editBox5, GetCurrentLn());
        }

        /// <summary>
        /// Refills the steel list with the chosen bar's parameters and writes the bar diameter into
        /// CurEditBox; the diameter is 0 when InfoData holds no bars. The previous parameter is
        /// reselected if it is present, otherwise the first item is chosen. Selecting raises the
        /// steel handler, which updates m_ParamMain. With no bar selected, the list is left empty
        /// and the diameter is not touched.
        /// </summary>
        private void ControlComboSteel(UserComboBox ComboBoxMain, UserComboBox ComboBoxSteel, REXBarParam ComboBoxSteelIndx, REX.Controls.Forms.REXEditBox CurEditBox)
        {
            REXBar bar = ComboBoxMain.SelectedItem as REXBar;
            ComboBoxSteel.Items.Clear();
            if (bar != null)
            {
                double diameter = 0d;
                if (m_Data.InfoData.Count_ReinfBar > 0)
                {
                    diameter = bar.Diameter;
                    ComboBoxSteel.AddToItemParam = bar.CollectionParameter;
                }
                m_Dfm.SetDataBase(CurEditBox, diameter);
                if (ComboBoxSteelIndx != null && ComboBoxSteel.Items.Count > 0)
                {
                    ComboBoxSteel.SelectedItem = ComboBoxSteelIndx;
                }
                if (ComboBoxSteel.SelectedItem == null && ComboBoxSteel.Items.Count > 0)
                {
                    ComboBoxSteel.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Builds a key from the two 1-based positions. For example, shape 0 with zone 2 gives
        /// "13". Keys starting with "1" also depend on the section type. An unknown key or section
        /// type leaves the new bitmap blank, so the picture is cleared rather than left stale.
        /// </summary>
        private void ControlImages()
        {
            int stirrupImage = m_ComboImageIndx1 + 1;
            int zoneImage = m_ComboImageIndx2 + 1;
            Bitmap bitmap = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            Graphics graphics = Graphics.FromImage(bitmap);
            Image image = null;
            switch (stirrupImage.ToString() + zoneImage.ToString())
            {
                case "11":
                    switch (m_Data.GeomData.SectType)
                    {
                        case 7: image = ImageRes.BMP_stirrzone11_walec; break;
                        case 2: image = ImageRes.BMP_stirrzone11; break;
                        case 4: image = ImageRes.BMP_stirrzone11_T; break;
                        case 3: image = ImageRes.BMP_stirrzone11_L; break;
                    }
                    break;
                case "12":
                    switch (m_Data.GeomData.SectType)
                    {
                        case 7: image = ImageRes.BMP_stirrzone12_walec; break;
                        case 2: image = ImageRes.BMP_stirrzone12; break;
                        case 4: image = ImageRes.BMP_stirrzone12_T; break;
                        case 3: image = ImageRes.BMP_stirrzone12_L; break;
                    }
                    break;
                case "13":
                    switch (m_Data.GeomData.SectType)
                    {
                        case 7: image = ImageRes.BMP_stirrzone13_walec; break;
                        case 2: image = ImageRes.BMP_stirrzone13; break;
                        case 4: image = ImageRes.BMP_stirrzone13_T; break;
                        case 3: image = ImageRes.BMP_stirrzone13_L; break;
                    }
                    break;
                case "21": image = ImageRes.BMP_stirrzone21; break;
                case "22": image = ImageRes.BMP_stirrzone22; break;
                case "23": image = ImageRes.BMP_stirrzone23; break;
                case "31": image = ImageRes.BMP_stirrzone31; break;
                case "32": image = ImageRes.BMP_stirrzone32; break;
                case "33": image = ImageRes.BMP_stirrzone33; break;
                case "41": image = ImageRes.BMP_stirrzone41; break;
                case "42": image = ImageRes.BMP_stirrzone42; break;
                case "43": image = ImageRes.BMP_stirrzone43; break;
            }
            if (image != null)
            {
                graphics.DrawImage(image, 0, 0);
            }
            pictureBox1.Image = bitmap;
        }

        private void editBoxChangeValue(IUnitObject sender)
        {
            if (sender.Equals(vEdit))
            {
                SetCover();
                return;
            }
            // editBox5 subtracts the zone length, so a confirmed zone value must refresh it.
            // Confirmations from other boxes are ignored here.
            if (sender.Equals(editBox7))
            {
                m_Dfm.SetDataBase(editBox5, GetCurrentLn());
            }
        }

        /// <summary>
        /// The dowel control is told about the new shape, and the minimum spacing is recomputed
        /// because it depends on the shape.
        /// </summary>
        private void comboBoxImage1_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_ComboImageIndx1 = comboBoxImage1.SelectedIndex;
            ControlComboImage1();
            m_Ext.userControlDowels.SetDowelStirrupType();
            SetMinSpacing();
        }

        private void comboBoxImage2_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_ComboImageIndx2 = comboBoxImage2.SelectedIndex;
            ControlComboImage2();
        }

        /// <summary>
        /// Ignores the -1 index raised while the list is cleared. Which hook field is written
        /// depends on the shape, as in ControlComboStirrups.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.SelectedIndex >= 0)
            {
                if (m_ComboImageIndx1 != 3)
                {
                    m_HookMain1 = comboBox1.SelectedItem as REXHook;
                    return;
                }
                m_HookMain2 = comboBox1.SelectedItem as REXHook;
            }
        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox3.SelectedIndex >= 0)
            {
                if (m_ComboImageIndx1 != 3)
                {
                    m_HookMain11 = comboBox3.SelectedItem as REXHook;
                    return;
                }
                m_HookMain21 = comboBox3.SelectedItem as REXHook;
            }
        }

        /// <summary>
        /// The current steel parameter is passed as the preferred selection. The new diameter
        /// changes the minimum spacing.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox2.SelectedIndex >= 0)
            {
                m_RebarMain = comboBox2.SelectedItem as REXBar;
                ControlComboSteel(comboBox2, comboBox4, m_ParamMain, editBox1);
                SetMinSpacing();
            }
        }

        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox4.SelectedIndex >= 0)
            {
                m_ParamMain = comboBox4.SelectedItem as REXBarParam;
            }
        }

        /// <summary>
        /// Length between the dense zones that is left for normal spacing. Example: Height 3000
        /// with the beam option and H_beam 500 gives 2500. Bent dowels with a stirrup end distance
        /// of 2400 give 2400. BOTH_DENSE with a zone of 300 gives 1800. Two additional layers of
        /// diameter 10 give 1780. A null DFM counts the zone as 0.
        /// </summary>
        private double GetCurrentLn()
        {
            double denseZone = 0d;
            if (m_Dfm != null)
            {
                denseZone = m_Dfm.GetDataBase(editBox7);
            }
            double length;
            if (rdoTiesUpToBeam.Checked)
            {
                length = m_Data.GeomData.Height - m_Data.GeomData.H_beam;
            }
            else
            {
                length = m_Data.GeomData.Height - m_Data.GeomData.H_slab;
            }
            if (m_Ext.userControlDowels.GetDowelType == RnfDowelType.BENT)
            {
                double dowelLimit = m_Ext.userControlDowels.GetStirDistEnd;
                if (dowelLimit < length)
                {
                    length = dowelLimit;
                }
            }
            if (GetTypeZones == RnfStirDistType.BOTH_DENSE)
            {
                length -= denseZone * 2d;
            }
            else if (GetTypeZones == RnfStirDistType.BOTTOM_DENSE)
            {
                length -= denseZone;
            }
            if (m_Ext.userControlStirrupAdd != null)
            {
                length -= m_Ext.userControlStirrupAdd.GetLayerCount * GetStirDiam;
            }
            return length;
        }

        /// <summary>
        /// The data list is always cleared. The additional-tie control is cleared only when the
        /// IsStirrupAdd flag is currently true and the control exists.
        /// </summary>
        private void RemoveAddStirrups()
        {
            m_Data.FormsRnfSAdd.Stirrups.Clear();
            Extension ext = (Extension)ThisExtension;
            if (ext.IsStirrupAdd && ext.userControlStirrupAdd != null)
            {
                ext.userControlStirrupAdd.ClearStirrups();
            }
        }

        private void chkRnfUpToBeam_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {
        }

        private void editBox7_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// List mode only, after loading. The list position is used as the index into InfoData's
        /// cover collection.
        /// </summary>
        private void editBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bStarted && !editBox2.TextBoxMode && editBox2.SelectedIndex >= 0)
            {
                m_Cover = m_Data.InfoData.Get_ReinfCover(editBox2.SelectedIndex);
            }
        }

        /// <summary>
        /// A typed value of 0.0001 or less leaves the previous cover object in place. Otherwise an
        /// unnamed cover with that distance replaces it. The spacing limits are then recomputed
        /// from the cover.
        /// </summary>
        private void editBox2_TextChanged(object sender, EventArgs e)
        {
            if (bStarted)
            {
                if (bASD || bRSA)
                {
                    if (m_Dfm.GetDataBase(editBox2.EditBox) > 0.0001)
                    {
                        m_Cover = new REXCover("", m_Dfm.GetDataBase(editBox2.EditBox));
                    }
                }
                else if (m_Dfm.GetDataBase(editBox2) > 0.0001)
                {
                    m_Cover = new REXCover("", m_Dfm.GetDataBase(editBox2));
                }
                SetCover();
            }
        }

        /// <summary>
        /// When the option changes, both radio handlers fire (one unchecked, one checked), so
        /// editBox5 is recomputed twice with the same result.
        /// </summary>
        private void rdoTiesUpToSlab_CheckedChanged(object sender, EventArgs e)
        {
            m_Dfm.SetDataBase(editBox5, GetCurrentLn());
        }

        private void rdoTiesUpToBeam_CheckedChanged(object sender, EventArgs e)
        {
            m_Dfm.SetDataBase(editBox5, GetCurrentLn());
        }

        /// <summary>
        /// Enabling re-enables every top-level control and then reloads everything through
        /// SetDialog. Disabling also gives non-group controls the window background.
        /// </summary>
        public void EnableControls(bool Enable)
        {
            if (Enable)
            {
                foreach (Control control in Controls)
                {
                    control.Enabled = true;
                }
                SetDialog();
                return;
            }
            foreach (Control control in Controls)
            {
                control.Enabled = false;
                if (!(control is GroupBox))
                {
                    control.BackColor = SystemColors.Window;
                }
            }
        }

        /// <summary>
        /// Enabling re-applies the lap splice rule from ControlComboImage1 and the steel-grade rule
        /// from InitializeComboBoxes, since enabling every child would override them. Disabling
        /// greys labels and combos, gives other controls the window background, and leaves radio
        /// buttons unchanged.
        /// </summary>
        public void EnableControls(bool Enable, GroupBox grp)
        {
            if (Enable)
            {
                foreach (Control control in grp.Controls)
                {
                    control.Enabled = true;
                    if (control is ComboBox)
                    {
                        control.BackColor = SystemColors.Window;
                    }
                }
                editBox3.Enabled = true;
                label8.ForeColor = SystemColors.ControlText;
                if (m_ComboImageIndx1 == 0 || m_ComboImageIndx1 == 1)
                {
                    editBox3.Enabled = false;
                    label8.ForeColor = SystemColors.ControlDark;
                }
                if (((Extension)ThisExtension).ThisApplication.Context2.Product.Type == REXInterfaceType.ASD)
                {
                    comboBox4.Enabled = true;
                    return;
                }
                if (m_Data.UsingContentGenerator)
                {
                    comboBox4.Enabled = true;
                    return;
                }
                comboBox4.Enabled = false;
                comboBox4.BackColor = SystemColors.Window;
                return;
            }
            foreach (Control control in grp.Controls)
            {
                control.Enabled = false;
                if (!(control is GroupBox))
                {
                    if (control is Label)
                    {
                        control.BackColor = SystemColors.Control;
                    }
                    else if (control is ComboBox)
                    {
                        control.BackColor = SystemColors.Control;
                    }
                    else if (!(control is RadioButton))
                    {
                        control.BackColor = SystemColors.Window;
                    }
                }
            }
        }

        private void chkStirrupsExist_CheckedChanged(object sender, EventArgs e)
        {
            if (bStarted)
            {
                bool exist = chkStirrupsExist.Checked;
                // The exist check box sits inside groupBox1, so it is disabled along with that
                // group and must be re-enabled afterwards; otherwise it could not be checked
                // again.
                EnableControls(exist, groupBox1);
                EnableControls(exist, groupBox2);
                // EnableControls changes only the children, so the group itself is toggled here as
                // well.
                groupBox2.Enabled = exist;
                chkStirrupsExist.Enabled = true;
            }
        }

        /// <summary>
        /// The minimum spacing is one bar diameter for shapes 0 and 1 and two diameters otherwise,
        /// plus one diameter per additional layer, and never less than DnMin. Example: diameter 10,
        /// shape 2 and one extra layer give 30; with DnMin 50 the result is 50. The same value is
        /// applied to the dense spacing, gated by that box's own stored range.
        /// </summary>
        private void SetMinSpacing()
        {
            if (bStarted)
            {
                Data.UserCntrlStirr stirr = m_Data.FormsRnfS;
                double diameter = GetStirDiam;
                double minSpacing;
                if (m_ComboImageIndx1 == 0 || m_ComboImageIndx1 == 1)
                {
                    minSpacing = diameter;
                }
                else
                {
                    minSpacing = 2d * diameter;
                }
                if (m_Ext.userControlStirrupAdd != null)
                {
                    minSpacing += m_Ext.userControlStirrupAdd.GetLayerCount * diameter;
                }
                double minValue = Math.Max(stirr.DnMin, minSpacing);
                if (minValue < stirr.DnMax)
                {
                    m_Dfm.SetBaseMinValue(editBox4, true, minValue);
                }
                if (stirr.DtMin < stirr.DtMax)
                {
                    m_Dfm.SetBaseMinValue(editBox6, true, minValue);
                }
            }
        }
    }
}
