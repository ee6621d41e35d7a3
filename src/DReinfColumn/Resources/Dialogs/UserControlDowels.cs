/*
 * Edits the dowel and dowel-stirrup part of a column reinforcement model held in the extension's
 * Data object, and draws a preview of the chosen dowel shape for the current section type. Values
 * travel from FormsRnfB and FormsRnfDowelS into unit-aware edit boxes and combo lists, and back
 * again, while m_HookDowelStr, m_HookDowelEnd, m_RebarDowel and m_ParamDowel hold the current
 * catalogue choices across list rebuilds. The dowel-type list can hold four, two or one items, so
 * GetTypeBars and ControlComboImage1 read its index together with the list length. Stirrup limits
 * depend on diameters taken from the bars and stirrup pages through the extension, so
 * CalculateDowelStirrups reruns after any change to dowel length, bend length or the stirrup
 * inputs. SetDialog has to run first, because it assigns m_Data and the stored choices that the
 * other methods read.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using REX.Common.Engine.Controls;
using REX.Common.Reinforcement;
using REX.Common.Structural.Concrete;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.ContentGenerator;

namespace REX.DReinfColumn.Resources.Dialogs
{
    using Images = REX.DReinfColumn.Resources.Images.Images;

    /// <summary>
    /// Settings page for dowel bars and the stirrups around them. SetDialog loads from m_Data,
    /// SetData writes back, and every change that affects lengths runs CalculateDowelStirrups to
    /// reset the allowed ranges. Most handlers do nothing until bStarted is true, so events raised
    /// while SetDialog fills the controls are ignored.
    /// </summary>
    internal class UserControlDowels : Common.REXExtensionControl
    {
        #region Variables

        /// <summary>
        /// Current dowel choices. The combo handlers overwrite them only for a real selection
        /// (index 0 or more), so they outlive list rebuilds, and SetData writes them to FormsRnfB
        /// as objects, catalogue indices and names.
        /// </summary>
        private REXHook m_HookDowelStr;
        private REXHook m_HookDowelEnd;
        /// <summary>
        /// CalculateDowelStirrups reads m_RebarDowel.Diameter and m_ParamDowel.BendHookDiameter
        /// before it checks the dowel type, so both must be non-null whenever it runs, even for
        /// SIMPLE and BENT.
        /// </summary>
        private REXBar m_RebarDowel;
        private REXBarParam m_ParamDowel;
        /// <summary>
        /// Selected index of cboDowelType. Its meaning depends on how many items the list holds at
        /// the time; see GetTypeBars.
        /// </summary>
        private int m_ComboImageIndx1;
        /// <summary>
        /// Becomes true once the user picks a stirrup type here; from then on the dowel stirrup
        /// type no longer follows the main stirrup page.
        /// </summary>
        private bool m_bStirTypeSet;
        /// <summary>
        /// Raised around selections made in code, so cboStirType_SelectedIndexChanged does not take
        /// them as the user's choice.
        /// </summary>
        private bool m_bStirTypeSetFromCode;

        /// <summary>
        /// Typed view of the base extension; it gives access to Data and to the userControlStirrup
        /// and userControlBars pages whose diameters and types this page reads.
        /// </summary>
        private Extension m_Ext;
        /// <summary>
        /// Null until SetDialog runs; SetData and SetDowelStirrupType test for that, other methods
        /// assume it is set.
        /// </summary>
        private Data m_Data;
        /// <summary>
        /// Unit converter for the edit boxes: GetDataBase and SetDataBase exchange values in base
        /// units, and SetBaseMinValue and SetBaseMaxValue set ranges in the same units.
        /// </summary>
        private Common.REXDFM m_Dfm;

        /// <summary>
        /// Set to false in the constructor and at the start of SetDialog, and to true only near the
        /// end of SetDialog.
        /// </summary>
        private bool bStarted;
        private bool bAsd;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the controls and caches the extension, DFM and ASD flag; no model data is read
        /// until SetDialog.
        /// </summary>
        public UserControlDowels(Common.REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();

            m_Ext = (Extension)base.ThisExtension;
            // Both group captions get seven leading spaces here, in the constructor, so repeated
            // SetDialog calls do not add more.
            groupBox2.Text = "       " + groupBox2.Text;
            grpDowelStirrups.Text = "       " + grpDowelStirrups.Text;

            this.bStarted = false;
            // Captured once; ControlComboImage1 uses it to allow the material combo.
            this.bAsd = (Ext.ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.ASD);
            this.m_Dfm = base.ThisExtension.DFM;
            this.cboDowelType.AdjustToCurrentResolution();
            this.cboStirType.AdjustToCurrentResolution();
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Refreshes unit names. Ranges are recomputed only after SetDialog has run, since
        /// CalculateDowelStirrups needs m_Data and the selected bars.
        /// </summary>
        public void SetLayout()
        {
            REXTools.UpdateUnitName(m_Ext, this);

            if (bStarted)
            {
                CalculateDowelStirrups();
            }
        }

        /// <summary>
        /// Loads the page from m_Ext.Data in a fixed order: unit registration and limits, list
        /// rebuild, stored choices, stirrup data, list selections, then the list reductions and the
        /// range calculation. EnableControls(true) also calls it, so it reruns each time the page
        /// is re-enabled.
        /// </summary>
        public void SetDialog()
        {
            this.m_Data = this.m_Ext.Data;
            // Kept false while controls are filled, so change handlers skip recalculation on a
            // half-loaded state.
            this.bStarted = false;

            Data.UserCntrlBars bars = this.m_Data.FormsRnfB;

            // Registers each edit box with a unit type; every limit and value below is then passed
            // in base units through m_Dfm.
            this.m_Dfm.AddUnitObject(this.edStirSpacing, Autodesk.REX.Framework.EUnitType.UT_GENERAL, 1);
            this.m_Dfm.AddUnitObject(this.edStirOffset, Autodesk.REX.Framework.EUnitType.UT_GENERAL, 1);
            this.m_Dfm.AddUnitObject(this.edLapSplice, Autodesk.REX.Framework.EUnitType.UT_SECTION_DIM, 1);
            this.m_Dfm.AddUnitObject(this.edLength, Autodesk.REX.Framework.EUnitType.UT_STRUCTURE_DIM, 1);
            // The dowel length is a coefficient; CalculateDowelStirrups multiplies it by a bar
            // diameter.
            this.m_Dfm.AddUnitObject(this.edDowelLength, Autodesk.REX.Framework.EUnitType.UT_COEFF, 1);
            this.m_Dfm.AddUnitObject(this.edDowelBarDiam, Autodesk.REX.Framework.EUnitType.UT_BAR_DIAM, 1);
            this.m_Dfm.AddUnitObject(this.edL1, Autodesk.REX.Framework.EUnitType.UT_STRUCTURE_DIM, 1);
            this.m_Dfm.AddUnitObject(this.edL2, Autodesk.REX.Framework.EUnitType.UT_STRUCTURE_DIM, 1);
            this.m_Dfm.AddUnitObject(this.edL3, Autodesk.REX.Framework.EUnitType.UT_STRUCTURE_DIM, 1);

            // The coefficient range comes from the stored minimum and maximum; L1 and L3 range
            // from 0 to their stored maxima.
            this.m_Dfm.SetBaseMaxValue(this.edDowelLength, true, bars.DowelLenMax);
            this.m_Dfm.SetBaseMinValue(this.edDowelLength, true, bars.DowelLenMin);

            this.m_Dfm.SetBaseMaxValue(this.edL1, true, bars.DowelLenL1Max);
            this.m_Dfm.SetBaseMinValue(this.edL1, true, 0.0);

            this.m_Dfm.SetBaseMaxValue(this.edL2, true, bars.DowelLenL2Max);
            // L2 may not be smaller than the stored L1 value.
            this.m_Dfm.SetBaseMinValue(this.edL2, true, bars.DowelDim1);

            this.m_Dfm.SetBaseMaxValue(this.edL3, true, bars.DowelLenL3Max);
            this.m_Dfm.SetBaseMinValue(this.edL3, true, 0.0);

            // These four values are loaded before InitializeComboBoxes, which does not touch the
            // edit boxes.
            this.m_Dfm.SetDataBase(this.edDowelLength, bars.DowelLen);
            this.m_Dfm.SetDataBase(this.edL1, bars.DowelDim1);
            this.m_Dfm.SetDataBase(this.edL2, bars.DowelDim2);
            this.m_Dfm.SetDataBase(this.edL3, bars.DowelDim3);

            // Rebuilds all lists; it must run before the saved hooks and bar are selected in them.
            this.InitializeComboBoxes();

            // Copied here so that ControlComboImage1 and the selections below work on the objects
            // from this load rather than those left by an earlier one.
            this.m_HookDowelStr = bars.HookDowelStr;
            this.m_HookDowelEnd = bars.HookDowelEnd;
            this.m_RebarDowel = bars.RebarDowel;
            this.m_ParamDowel = bars.ParamDowel;

            //===========================================================
            Data.UserCntrlDowelStirr dowelStirr = this.m_Data.FormsRnfDowelS;

            // Spacing, offset and lap splice are loaded without limits here;
            // CalculateDowelStirrups sets their ranges at the end of SetDialog.
            this.m_Dfm.SetDataBase(this.edStirSpacing, dowelStirr.StirSpacing);
            this.m_Dfm.SetDataBase(this.edStirOffset, dowelStirr.StirOffset);
            this.m_Dfm.SetDataBase(this.edLapSplice, dowelStirr.StirLapSplice);

            // NumericUpDown throws when Value is outside Minimum..Maximum, so the maximum (27 from
            // InitializeComponent) is raised first for a larger stored count. The stored count
            // must still be at least Minimum (1).
            if (this.updnStirCount.Maximum < dowelStirr.StirCount)
            {
                this.updnStirCount.Maximum = dowelStirr.StirCount;
            }
            this.updnStirCount.Value = dowelStirr.StirCount;

            // CalculateDowelStirrups and SetStirControls read these checkbox states later, and
            // CalculateDowelStirrups copies them back into dowelStirr.
            this.chkDowelStirrups.Checked = dowelStirr.DowelStirrupsExist;
            this.chkStirCount.Checked = dowelStirr.UseCount;
            this.chkStirSpacing.Checked = dowelStirr.UseSpacing;
            this.chkStirOffset.Checked = dowelStirr.UseOffset;

            // Read before SetStirrupType, which checks it to decide whether to copy the main
            // stirrup type.
            this.m_bStirTypeSet = dowelStirr.StirTypeSet;

            // The stirrup list is rebuilt for the current section type while bStarted is still
            // false, so cboStirType_SelectedIndexChanged changes nothing during it.
            this.SetStirrupType();

            // The stored index is used only when it fits the freshly built four-item list;
            // otherwise m_ComboImageIndx1 keeps its previous value.
            if (bars.Cntrl_ComboTypeBars < this.cboDowelType.Items.Count && bars.Cntrl_ComboTypeBars >= 0)
            {
                this.m_ComboImageIndx1 = bars.Cntrl_ComboTypeBars;
            }

            // Each guard skips the selection when the catalogue that InitializeComboBoxes put into
            // the combo is empty.
            if (this.cboDowelHookBottom.Items.Count > 0)
            {
                this.cboDowelHookBottom.SelectedItem = this.m_HookDowelStr;
            }

            // Selecting the bar raises cboDowelBar_SelectedIndexChanged, which fills the material
            // list for this bar and reselects m_ParamDowel; it does not recalculate yet because
            // bStarted is false.
            if (this.cboDowelBar.Items.Count > 0)
            {
                this.cboDowelBar.SelectedItem = this.m_RebarDowel;
            }

            if (this.cboDowelHookTop.Items.Count > 0)
            {
                this.cboDowelHookTop.SelectedItem = this.m_HookDowelEnd;
            }

            if (this.cboDowelType.Items.Count > 0)
            {
                // The list was just cleared, so an in-range index here raises
                // SelectedIndexChanged, which stores the index and redraws through
                // ControlComboImage1.
                this.cboDowelType.SelectedIndex = this.m_ComboImageIndx1;
            }

            this.chkDowelsExist.Checked = bars.DowelsExist;
            // Set before the reductions below, which do nothing while bStarted is false.
            this.bStarted = true;
            // Bundles cut the list to two items, and missing main bars cut it to the single
            // ADDITIONAL item. When both apply, the second call replaces the two bundle items with
            // item 2.
            if (bars.BundlesChecked)
            {
                this.ReduceDowelTypesForBundles();
            }

            if (!bars.BarsExist)
            {
                this.SetDowelType3Only();
            }

            // Checked is assigned above, but an unchanged value raises no CheckedChanged, so the
            // handler is invoked directly to apply the disabled state.
            if (!bars.DowelsExist)
            {
                this.chkDowelsExist_CheckedChanged(this, new EventArgs());
            }

            if (!dowelStirr.DowelStirrupsExist)
            {
                this.chkDowelsExist_CheckedChanged(this, new EventArgs());
            }

            // Runs after both bar and stirrup data are in the controls, so the ranges match the
            // loaded values.
            this.CalculateDowelStirrups();
            // Applied after CalculateDowelStirrups, so SetStirControls tests the count that the
            // calculation may have clamped.
            this.EnableStirrupControls(dowelStirr.DowelStirrupsExist);
        }

        /// <summary>
        /// Does nothing before SetDialog has set m_Data. Expects m_RebarDowel, m_ParamDowel and
        /// both hooks to be non-null, since their names are read. Each choice is stored both as an
        /// object and as an index and name.
        /// </summary>
        public void SetData()
        {
            if (null != this.m_Data && null != this.m_Dfm)
            {
                Data.UserCntrlBars bars = this.m_Data.FormsRnfB;

                // The type is saved both as the enum from GetTypeBars and, below, as the raw combo
                // index, whose meaning depends on the list length at save time.
                bars.DowelType = (int)this.GetTypeBars;
                bars.DowelLen = this.m_Dfm.GetDataBase(this.edDowelLength);
                bars.DowelDim1 = this.m_Dfm.GetDataBase(this.edL1);
                bars.DowelDim2 = this.m_Dfm.GetDataBase(this.edL2);
                bars.DowelDim3 = this.m_Dfm.GetDataBase(this.edL3);

                // These indices come from looking up the stored objects in the InfoData
                // catalogues, not from the combo indices.
                bars.Cntrl_ComboDowelHookStr = this.GetHooksDowelStart;
                bars.Cntrl_ComboRebarDowel = this.GetRebarDowel;
                bars.Cntrl_ComboSteelDowel = this.GetParamDowel;
                bars.Cntrl_ComboDowelHookEnd = this.GetHooksDowelEnd;

                bars.Cntrl_ComboTypeBars = this.m_ComboImageIndx1;

                bars.ParamDowel = this.m_ParamDowel;
                bars.HookDowelStr = this.m_HookDowelStr;
                bars.HookDowelEnd = this.m_HookDowelEnd;
                bars.RebarDowel = this.m_RebarDowel;

                bars.Cntrl_FamiliesRebarDowel = this.m_RebarDowel.Name;
                bars.Cntrl_FamiliesSteelDowel = this.m_ParamDowel.Material.Name;
                bars.Cntrl_FamiliesDowelHookStr = this.m_HookDowelStr.Name;
                bars.Cntrl_FamiliesDowelHookEnd = this.m_HookDowelEnd.Name;

                bars.DowelsExist = this.chkDowelsExist.Checked;

                Data.UserCntrlDowelStirr dowelStirr = this.m_Data.FormsRnfDowelS;

                dowelStirr.DowelStirrupsExist = this.chkDowelStirrups.Checked;
                dowelStirr.UseCount = this.chkStirCount.Checked;
                dowelStirr.UseSpacing = this.chkStirSpacing.Checked;
                dowelStirr.UseOffset = this.chkStirOffset.Checked;
                dowelStirr.StirTypeSet = this.m_bStirTypeSet;

                // Saved as the integer of the enum; SetStirrupType maps that integer back to a
                // list index through its own case table.
                dowelStirr.StirType = (int)this.GetTypeDowelStirrups;
                dowelStirr.StirCount = (int)this.updnStirCount.Value;
                dowelStirr.StirSpacing = this.m_Dfm.GetDataBase(this.edStirSpacing);
                dowelStirr.StirOffset = this.m_Dfm.GetDataBase(this.edStirOffset);
                dowelStirr.StirLapSplice = this.m_Dfm.GetDataBase(this.edLapSplice);
            }
        }

        /// <summary>
        /// Public wrapper over GetTypeBars; CalculateDowelStirrups reads the dowel type through it.
        /// </summary>
        public RnfDowelType GetDowelType
        {
            get { return this.GetTypeBars; }
        }

        /// <summary>
        /// Height minus L2; e.g. height 3.0 and L2 0.5 give 2.5.
        /// </summary>
        public double GetStirDistEnd
        {
            get
            {
                return this.m_Data.GeomData.Height - this.m_Dfm.GetDataBase(this.edL2);
            }
        }

        /// <summary>
        /// Bundled bars allow only the first two dowel types. With four items, an index of 2 or 3
        /// is moved to 0 first, then items are removed from the highest index down so the second
        /// removal still hits the intended item. The single ImageComboItem(2) list left by
        /// SetDowelType3Only is swapped for items 0 and 1.
        /// </summary>
        public void ReduceDowelTypesForBundles()
        {
            if (this.bStarted)
            {
                if (this.cboDowelType.Items.Count == 4)
                {
                    // Indices 2 and 3 would not exist once two items are gone, so the selection
                    // moves to SIMPLE while all four items are still present.
                    if (this.cboDowelType.SelectedIndex > 1)
                    {
                        this.cboDowelType.SelectedIndex = 0;
                    }

                    this.cboDowelType.Items.RemoveAt(3);
                    this.cboDowelType.Items.RemoveAt(2);
                }
                else if (this.cboDowelType.Items.Count == 1)
                {
                    // The lone item is ADDITIONAL, which bundles do not allow; it is replaced by
                    // the bundle pair, and setting index 0 selects SIMPLE in the new list.
                    this.cboDowelType.Items.RemoveAt(0);
                    this.cboDowelType.Items.Add(new ImageComboItem(0));
                    this.cboDowelType.Items.Add(new ImageComboItem(1));
                    this.cboDowelType.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Keeps only ImageComboItem(2), which GetTypeBars reads as ADDITIONAL. Removals go from
        /// the highest index down so earlier removals do not shift later targets. The final
        /// assignment selects the one remaining item and raises SelectedIndexChanged, which redraws
        /// the preview.
        /// </summary>
        public void SetDowelType3Only()
        {
            if (this.bStarted)
            {
                if (this.cboDowelType.Items.Count > 1)
                {
                    this.cboDowelType.SelectedIndex = 0;
                    if (this.cboDowelType.Items.Count == 4)
                    {
                        this.cboDowelType.Items.RemoveAt(3);
                        this.cboDowelType.Items.RemoveAt(1);
                        this.cboDowelType.Items.RemoveAt(0);
                    }
                    else if (this.cboDowelType.Items.Count == 2)
                    {
                        // The two-item bundle list holds items 0 and 1, neither of them
                        // ADDITIONAL, so both are removed and item 2 is added.
                        this.cboDowelType.Items.RemoveAt(1);
                        this.cboDowelType.Items.RemoveAt(0);
                        this.cboDowelType.Items.Add(new ImageComboItem(2));
                    }
                    this.cboDowelType.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Restores the full four-item list. A one-item list held ImageComboItem(2), so index 2
        /// reselects the same type in the full list. Otherwise the previous index is reused, which
        /// maps to the same items because the two-item list is a prefix of the four-item one.
        /// </summary>
        public void SetAllDowelTypes()
        {
            if (this.bStarted)
            {
                // Index and count are read before InitializeComboBoxes clears the list, because
                // both are lost in the rebuild.
                int index = this.cboDowelType.SelectedIndex;
                
                bool oneItemOnly = (this.cboDowelType.Items.Count == 1);
                // The rebuild also resets the hook, bar and material selections to -1;
                // ControlComboImage1, reached through the index change below, reselects the stored
                // objects for ADDITIONAL.
                this.InitializeComboBoxes();
                if (oneItemOnly)
                {
                    if (this.cboDowelType.Items.Count > 2)
                    {
                        this.cboDowelType.SelectedIndex = 2;
                        return;
                    }
                }
                // A previous index of -1 leaves the rebuilt list with no selection.
                this.cboDowelType.SelectedIndex = index;
            }
        }

        #endregion

        #region Private Information from the combo boxes

        /// <summary>
        /// Position of the stored bottom hook in the InfoData hook catalogue, saved as
        /// Cntrl_ComboDowelHookStr; GetHooksDowelEnd does the same for the top hook.
        /// </summary>
        private int GetHooksDowelStart
        {
            get
            {
                return this.m_Data.InfoData.Get_ReinfHook(this.m_HookDowelStr);
            }
        }

        private int GetHooksDowelEnd
        {
            get
            {
                return this.m_Data.InfoData.Get_ReinfHook(this.m_HookDowelEnd);
            }
        }

        /// <summary>
        /// Position of the stored dowel bar in the InfoData bar catalogue.
        /// </summary>
        private int GetRebarDowel
        {
            get
            {
                return this.m_Data.InfoData.Get_ReinfBar(this.m_RebarDowel);
            }
        }

        /// <summary>
        /// Position of m_ParamDowel among the parameters of m_RebarDowel, so the steel index is
        /// relative to the chosen bar.
        /// </summary>
        private int GetParamDowel
        {
            get
            {
                return this.m_RebarDowel.GetParameter(this.m_ParamDowel);
            }
        }

        /// <summary>
        /// The meaning of an index depends on list length: one item is ADDITIONAL whatever the
        /// index; two items (bundles) are SIMPLE and NO_DOWELS; four items map 0 to 3 onto SIMPLE,
        /// NO_DOWELS, ADDITIONAL, BENT. An index of -1 falls to SIMPLE.
        /// </summary>
        private RnfDowelType GetTypeBars
        {
            get
            {
                int index = this.cboDowelType.SelectedIndex;
                int count = this.cboDowelType.Items.Count;

                if (count == 1)
                {
                    return RnfDowelType.ADDITIONAL;
                }
                else if (count == 2)
                {
                    if (index == 1)
                    {
                        return RnfDowelType.NO_DOWELS;
                    }
                    else
                    {
                        return RnfDowelType.SIMPLE;
                    }
                }

                // Counts other than 1 and 2, including an empty list, use the four-item mapping.
                switch (index)
                {
                    case 1:
                        return RnfDowelType.NO_DOWELS;
                    case 2:
                        return RnfDowelType.ADDITIONAL;
                    case 3:
                        return RnfDowelType.BENT;
                    default:
                        return RnfDowelType.SIMPLE;
                }
            }
        }

        /// <summary>
        /// Index order must match the items added for section type 2 in SetStirrupType and the
        /// reverse mapping in SetDowelStirrupType. The single-item lists of other section types,
        /// and no selection, always read as CLOSED.
        /// </summary>
        private RnfStirType GetTypeDowelStirrups
        {
            get
            {
                switch (this.cboStirType.SelectedIndex)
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

        #endregion

        #region Control

        /// <summary>
        /// Image list order fixes the numbers given to ImageComboItem: dowel images 0 to 3, stirrup
        /// images 0 to 6, with 4, 5 and 6 used for section types 7, 3 and 4 in SetStirrupType. The
        /// hook, bar and material handlers ignore an index of -1, so the stored m_* choices survive
        /// this rebuild.
        /// </summary>
        private void InitializeComboBoxes()
        {
            this.cboDowelBar.SelectedIndex = -1;
            this.cboDowelHookTop.SelectedIndex = -1;
            this.cboDowelHookBottom.SelectedIndex = -1;
            this.cboDowelBarMaterial.SelectedIndex = -1;

            // Cleared before filling, so repeated calls keep exactly four images at indices 0 to
            // 3.
            this.imglstDowelTypes.Images.Clear();
            this.imglstDowelTypes.Images.Add(Images.Combo_Bar1);
            this.imglstDowelTypes.Images.Add(Images.Combo_Bar2);
            this.imglstDowelTypes.Images.Add(Images.Combo_Bar3);
            this.imglstDowelTypes.Images.Add(Images.Combo_Bar4);

            this.cboDowelHookBottom.Items.Clear();
            this.cboDowelBar.Items.Clear();
            // The material list is filled later by ControlComboSteel, from the bar that gets
            // selected.
            this.cboDowelBarMaterial.Items.Clear();
            this.cboDowelHookTop.Items.Clear();

            // Define options for the first combo box for Pictures
            this.cboDowelType.Items.Clear();
            this.cboDowelType.ImageList = this.imglstDowelTypes;
            this.cboDowelType.Items.Add(new ImageComboItem(0));
            this.cboDowelType.Items.Add(new ImageComboItem(1));
            this.cboDowelType.Items.Add(new ImageComboItem(2));
            this.cboDowelType.Items.Add(new ImageComboItem(3));

            // The diameter box only shows the diameter of the selected bar, written by
            // ControlComboSteel.
            this.edDowelBarDiam.Enabled = false;

            // Whether the material combo is editable depends on the content generator here;
            // ControlComboImage1 decides again for each dowel type.
            if (this.m_Data.UsingContentGenerator)
            {
                this.cboDowelBarMaterial.Enabled = true;
            }
            else
            {
                this.cboDowelBarMaterial.Enabled = false;
                this.cboDowelBarMaterial.BackColor = SystemColors.Window;
            }

            // Both hook combos list the same InfoData hook catalogue.
            ReadOnlyCollection<REXHook> myReadOnlyCollectionDowels = this.m_Data.InfoData.CollectionReinfHook;

            this.cboDowelHookBottom.AddToItemHook = myReadOnlyCollectionDowels;
            this.cboDowelHookTop.AddToItemHook = myReadOnlyCollectionDowels;

            ReadOnlyCollection<REXBar> myReadOnlyCollectionBarsDowel = this.m_Data.InfoData.CollectionReinfBar;

            this.cboDowelBar.AddToItemBar = myReadOnlyCollectionBarsDowel;


            // Seven stirrup images; SetStirrupType picks from them by number for each section
            // type.
            this.imglstStirTypes.Images.Clear();
            this.imglstStirTypes.Images.Add(Images.Combo_Stirr1);
            this.imglstStirTypes.Images.Add(Images.Combo_Stirr2);
            this.imglstStirTypes.Images.Add(Images.Combo_Stirr3);
            this.imglstStirTypes.Images.Add(Images.Combo_Stirr4);
            this.imglstStirTypes.Images.Add(Images.Combo_Stirr5);
            this.imglstStirTypes.Images.Add(Images.Combo_Stirr_L1);
            this.imglstStirTypes.Images.Add(Images.Combo_Stirr_T1);
        }

        /// <summary>
        /// Refills the steel list from the bar in ComboBoxMain and shows its diameter in
        /// CurEditBox. With no bar selected the list stays empty and the diameter box keeps its
        /// value; with an empty bar catalogue the diameter shown is 0 and no steel is listed. The
        /// previous steel is reselected when present, otherwise the first entry.
        /// </summary>
        private void ControlComboSteel(UserComboBox ComboBoxMain, UserComboBox ComboBoxSteel, REXBarParam ComboBoxSteelIndx, REXEditBox CurEditBox)
        {
            // The as-cast yields null both when nothing is selected and when the item is not a
            // REXBar.
            REXBar rebar = ComboBoxMain.SelectedItem as REXBar;
            ComboBoxSteel.Items.Clear();

            if (rebar != null)
            {
                double diam = 0.0;
                // The catalogue count, not the bar itself, decides whether diameter and parameters
                // are taken; with an empty catalogue 0 is written to the diameter box.
                if (this.m_Data.InfoData.Count_ReinfBar > 0)
                {
                    diam = rebar.Diameter;
                    ComboBoxSteel.AddToItemParam = rebar.CollectionParameter;
                }

                this.m_Dfm.SetDataBase(CurEditBox, diam);

                if (ComboBoxSteelIndx != null)
                {
                    if (ComboBoxSteel.Items.Count > 0)
                    {
                        ComboBoxSteel.SelectedItem = ComboBoxSteelIndx;
                    }
                }

                if (ComboBoxSteel.SelectedItem == null && ComboBoxSteel.Items.Count > 0)
                {
                    ComboBoxSteel.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Applies the chosen dowel type: which inputs are editable, which preview is drawn, and
        /// whether the stirrup group is available.
        /// </summary>
        private void ControlComboImage1()
        {
            //===========================================================================================
            if (this.m_Ext.ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.ASD)
            {
                this.cboDowelBarMaterial.Enabled = true;
            }

            // Both start disabled here; the branches below enable them again where the chosen type
            // uses them.
            this.edDowelBarDiam.Enabled = false;
            this.cboDowelBarMaterial.Enabled = false;
            //===========================================================================================

            if ((this.cboDowelType.Items.Count > 1 && this.m_ComboImageIndx1 == 0) || (this.m_ComboImageIndx1 == 1) || (this.m_ComboImageIndx1 == 3))
            {
                // Types that use the main bars (SIMPLE in the four- or two-item list, NO_DOWELS,
                // BENT) have no dowel bar of their own, so hook, bar and material combos are
                // greyed and cleared.
                this.cboDowelHookBottom.Enabled = false;
                this.cboDowelHookTop.Enabled = false;
                this.cboDowelBar.Enabled = false;
                this.cboDowelBarMaterial.OnDisableAction = EOnDisable.EOD_AccessText;
                this.cboDowelBarMaterial.Enabled = false;
                this.edDowelBarDiam.OnDisableAction = EOnDisable.EOD_AccessText;
                this.edDowelBarDiam.Enabled = false;
                this.edDowelLength.Enabled = true;

                // Setting -1 leaves the m_* choices untouched because the handlers ignore -1;
                // cboDowelBar's handler still runs, emptying the material list and, once started,
                // recalculating ranges.
                this.cboDowelBarMaterial.SelectedIndex = -1;
                this.cboDowelHookBottom.SelectedIndex = -1;
                this.cboDowelBar.SelectedIndex = -1;
                this.cboDowelHookTop.SelectedIndex = -1;
            }
            else
            {
                // Only ADDITIONAL gets here (index 2, or index 0 of the one-item list); it uses
                // its own bar, so its combos are editable and the stored choices are reselected.
                this.cboDowelBarMaterial.OnDisableAction = EOnDisable.EOD_ReadOnly;
                this.edDowelBarDiam.OnDisableAction = EOnDisable.EOD_ReadOnly;

                this.cboDowelHookBottom.Enabled = true;
                this.cboDowelBar.Enabled = true;
                this.cboDowelHookTop.Enabled = true;

                if (this.m_Data.UsingContentGenerator)
                {
                    this.cboDowelBarMaterial.Enabled = true;
                    this.cboDowelBarMaterial.SelectedItem = this.m_ParamDowel;
                }
                else if (this.bAsd)
                {
                    this.cboDowelBarMaterial.Enabled = true;
                }

                // Reselecting the stored objects raises the combo handlers, which refill the
                // material list and recalculate ranges once bStarted is true.
                this.cboDowelHookBottom.SelectedItem = this.m_HookDowelStr;
                this.cboDowelBar.SelectedItem = this.m_RebarDowel;
                this.cboDowelHookTop.SelectedItem = this.m_HookDowelEnd;
            }

            // L1 to L3 are inputs of the BENT type only (index 3).
            if (this.m_ComboImageIndx1 == 3)
            {
                this.edL1.Enabled = true;
                this.edL2.Enabled = true;
                this.edL3.Enabled = true;
                this.edL1.Refresh();
                this.edL2.Refresh();
                this.edL3.Refresh();
            }
            else
            {
                this.edL1.Enabled = false;
                this.edL2.Enabled = false;
                this.edL3.Enabled = false;
            }

            // The length coefficient is editable for every type but NO_DOWELS, whose branch below
            // disables it again.
            this.edDowelLength.Enabled = true;
            this.edDowelLength.OnDisableAction = EOnDisable.EOD_ReadOnly;

            // The preview is drawn into a new bitmap the size of the picture box. Section types
            // other than 2, 3, 4 and 7 leave it blank.
            Bitmap pic = new Bitmap(this.pictureBox1.Width, this.pictureBox1.Height);
            // Each preview image is drawn at the top-left corner of the bitmap.
            Graphics g = Graphics.FromImage(pic);

            // Branch choice follows GetTypeBars: index 0 is SIMPLE unless the list holds a single
            // item, where it is ADDITIONAL.
            int TypeBarsCount = this.cboDowelType.Items.Count;

            if (this.m_ComboImageIndx1 == 0 && TypeBarsCount > 1)
            {
                switch (this.m_Data.GeomData.SectType)
                {
                    case 2:
                        g.DrawImage(Images.BMP_dowel_shapebar1, 0, 0);
                        break;
                    case 3:
                        g.DrawImage(Images.BMP_dowel_shapebar1_L, 0, 0);
                        break;
                    case 4:
                        g.DrawImage(Images.BMP_dowel_shapebar1_T, 0, 0);
                        break;
                    case 7:
                        g.DrawImage(Images.BMP_dowel_shapebar1_walec, 0, 0);
                        break;
                }
            }
            else if (this.m_ComboImageIndx1 == 1)
            {
                // NO_DOWELS has no dowel length to enter, so the coefficient box is greyed with
                // its text kept readable.
                this.edDowelLength.Enabled = false;
                this.edDowelLength.OnDisableAction = EOnDisable.EOD_AccessText;

                switch (this.m_Data.GeomData.SectType)
                {
                    case 2:
                        g.DrawImage(Images.BMP_dowel_shapebar2, 0, 0);
                        break;
                    case 3:
                        g.DrawImage(Images.BMP_dowel_shapebar2_L, 0, 0);
                        break;
                    case 4:
                        g.DrawImage(Images.BMP_dowel_shapebar2_T, 0, 0);
                        break;
                    case 7:
                        g.DrawImage(Images.BMP_dowel_shapebar2_walec, 0, 0);
                        break;
                }
            }
            else if ((this.m_ComboImageIndx1 == 2) || ((this.m_ComboImageIndx1 == 0) && TypeBarsCount == 1))
            {
                // ADDITIONAL preview: index 2 of the full list, or the single item of the one-item
                // list.
                switch (this.m_Data.GeomData.SectType)
                {
                    case 2:
                        g.DrawImage(Images.BMP_dowel_shapebar3, 0, 0);
                        break;
                    case 3:
                        g.DrawImage(Images.BMP_dowel_shapebar3_L, 0, 0);
                        break;
                    case 4:
                        g.DrawImage(Images.BMP_dowel_shapebar3_T, 0, 0);
                        break;
                    case 7:
                        g.DrawImage(Images.BMP_dowel_shapebar3_walec, 0, 0);
                        break;
                }
            }
            else
            {
                // The remaining case is BENT at index 3; an index of -1 also lands here.
                switch (this.m_Data.GeomData.SectType)
                {
                    case 2:
                        g.DrawImage(Images.BMP_dowel_shapebar4, 0, 0);
                        break;
                    case 3:
                        g.DrawImage(Images.BMP_dowel_shapebar4_L, 0, 0);
                        break;
                    case 4:
                        g.DrawImage(Images.BMP_dowel_shapebar4_T, 0, 0);
                        break;
                    case 7:
                        g.DrawImage(Images.BMP_dowel_shapebar4_walec, 0, 0);
                        break;
                }
            }

            // Each call replaces the previous preview with a freshly drawn bitmap.
            this.pictureBox1.Image = pic;

            // Index 1 means NO_DOWELS in both the two- and four-item lists, so stirrups around
            // dowels are then unavailable.
            bool EnableAll = (this.m_ComboImageIndx1 != 1);

            // Stirrup fields open only when the type allows stirrups and chkDowelStirrups is
            // ticked; the checkbox and the group follow the type alone.
            this.EnableStirrupControls(EnableAll && this.chkDowelStirrups.Checked);
            this.chkDowelStirrups.Enabled = EnableAll;
            this.grpDowelStirrups.Enabled = EnableAll;
        }

        /// <summary>
        /// Enables or greys the whole stirrup group, then re-enables chkDowelStirrups, which sits
        /// inside the group and must stay usable to turn stirrups back on. edLength is only output,
        /// written by CalculateDowelStirrups.
        /// </summary>
        private void EnableStirrupControls(bool Enable)
        {
            this.EnableControls(Enable, this.grpDowelStirrups);
            this.chkDowelStirrups.Enabled = true;
            // Length and lap splice are greyed in every case; the lap splice is reopened below for
            // some rectangular stirrup types.
            this.lblLength.Enabled = false;
            this.edLength.Enabled = false;
            this.lblLapSplice.Enabled = false;
            this.edLapSplice.Enabled = false;

            if (Enable)
            {
                this.SetStirControls();

                // For other section types the lap splice stays greyed whatever stirrup type is
                // listed.
                if (this.m_Data.GeomData.SectType == (int)SectionType.RECTANGULAR)
                {
                    // Indices 2 and 3 are FOUR_LEG and U_LETTER in GetTypeDowelStirrups; only
                    // these, and only for section type 2, take a lap splice.
                    bool isFourLegs = this.cboStirType.SelectedIndex > 1;
                    this.edLapSplice.Enabled = isFourLegs;
                    this.lblLapSplice.Enabled = isFourLegs;
                }
            }
        }

        /// <summary>
        /// After a section change the preview and enabled states are redone; the stirrup list is
        /// rebuilt only under ASD.
        /// </summary>
        public void ReInitSection()
        {
            if (this.bStarted)
            {
                this.ControlComboImage1();
                if (this.m_Ext.ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.ASD)
                {
                    this.SetStirrupType();
                }
            }
        }

        #endregion

        #region Private Stirrups functions
        /// <summary>
        /// Rebuilds the stirrup list for the section type; each type other than 2 gets one fixed
        /// item. m_bStirTypeSetFromCode stays true throughout, so selections made here are not
        /// taken as the user's choice.
        /// </summary>
        private void SetStirrupType()
        {
            // Clear resets the selection to -1, and the Add calls below do not select anything
            // themselves.
            this.cboStirType.Items.Clear();
            this.cboStirType.ImageList = this.imglstStirTypes;
            this.m_bStirTypeSetFromCode = true;

            int geomType = this.m_Data.GeomData.SectType;
            // Any section type other than 2, 3, 4 and 7 leaves the list empty, which
            // GetTypeDowelStirrups reads as CLOSED.
            switch (geomType)
            {
                case 7:
                    this.cboStirType.Items.Add(new ImageComboItem(4));
                    this.cboStirType.SelectedIndex = 0;
                    break;
                case 2:
                    this.cboStirType.Items.Add(new ImageComboItem(0));
                    this.cboStirType.Items.Add(new ImageComboItem(1));
                    this.cboStirType.Items.Add(new ImageComboItem(2));
                    this.cboStirType.Items.Add(new ImageComboItem(3));

                    // Until the user has picked a type, section type 2 copies the main stirrup
                    // page. After that the saved StirType is translated to a list index; a value
                    // outside the four cases leaves nothing selected, which GetTypeDowelStirrups
                    // reads as CLOSED.
                    if (!this.m_bStirTypeSet)
                    {
                        this.SetDowelStirrupType();
                    }
                    else
                    {
                        // The list was just cleared and refilled without a selection, so the
                        // stored StirType is applied here.
                        if (this.cboStirType.SelectedIndex == -1)
                        {
                            switch (this.m_Ext.Data.FormsRnfDowelS.StirType)
                            {
                                case 1:
                                    this.cboStirType.SelectedIndex = 0;
                                    break;
                                case 4:
                                    this.cboStirType.SelectedIndex = 1;
                                    break;
                                case 2:
                                    this.cboStirType.SelectedIndex = 2;
                                    break;
                                case 3:
                                    this.cboStirType.SelectedIndex = 3;
                                    break;
                            }
                        }
                    }
                    break;
                case 3:
                    this.cboStirType.Items.Add(new ImageComboItem(5));
                    this.cboStirType.SelectedIndex = 0;
                    break;
                case 4:
                    this.cboStirType.Items.Add(new ImageComboItem(6));
                    this.cboStirType.SelectedIndex = 0;
                    break;
            }

            this.m_bStirTypeSetFromCode = false;
        }

        /// <summary>
        /// Copies the main stirrup type unless the user has already chosen one here. The case order
        /// must match GetTypeDowelStirrups.
        /// </summary>
        public void SetDowelStirrupType()
        {
            // m_Data is null until SetDialog runs, so a call before that changes nothing.
            if ((this.m_Data != null) && !this.m_bStirTypeSet)
            {
                this.m_bStirTypeSetFromCode = true;
                // ONLY FOR RECTANGULAR
                if (this.m_Data.GeomData.SectType == (int)SectionType.RECTANGULAR)
                {
                    // Reads the type chosen on the main stirrup page; a type outside these four
                    // cases leaves the selection as it is.
                    switch (this.m_Ext.userControlStirrup.GetTypeStirrups)
                    {
                        case RnfStirType.CLOSED:
                            this.cboStirType.SelectedIndex = 0;
                            break;
                        case RnfStirType.SEISMIC:
                            this.cboStirType.SelectedIndex = 1;
                            break;
                        case RnfStirType.FOUR_LEG:
                            this.cboStirType.SelectedIndex = 2;
                            break;
                        case RnfStirType.U_LETTER:
                            this.cboStirType.SelectedIndex = 3;
                            break;
                    }
                }
                this.m_bStirTypeSetFromCode = false;
            }
        }

        /// <summary>
        /// Recomputes dowel length and bend length, stores the current stirrup inputs, lets
        /// CalculateMaxMin derive limits, then pushes limits and any corrected values back to the
        /// controls. Nothing happens while either the stirrup or the main bar diameter is at or
        /// below Precision.
        /// </summary>
        public void CalculateDowelStirrups()
        {
            // Stirrup and main-bar diameters come from the other pages; the dowel bar and its
            // steel come from this page's stored choices.
            double stirDiam = this.m_Ext.userControlStirrup.GetStirDiam;
            double rebarDiam = this.m_Ext.userControlBars.GetBarDiam;
            double rebarHookDiam = this.m_Ext.userControlBars.GetBarHookBendDiam;
            double rebarDowelDiam = this.m_RebarDowel.Diameter;
            double rebarDowelHookDiam = this.m_ParamDowel.BendHookDiameter;
            double Precision = 0.002;

            if (stirDiam > Precision && rebarDiam > Precision)
            {
                //  Length of dowel
                double length = 0.0;
                double bendLength = 0.0;
                RnfDowelType dowelType = this.GetDowelType;
                if (dowelType == RnfDowelType.SIMPLE || dowelType == RnfDowelType.BENT)
                {
                    // SIMPLE and BENT use the main bar; e.g. coefficient 40 with bar diameter 0.02
                    // gives length 0.8.
                    length = this.m_Dfm.GetDataBase(this.edDowelLength) * rebarDiam;
                    REXHook hook = this.m_Ext.userControlBars.GetHookEnd;
                    if (hook != null && hook.Angle > 0.01)
                    {
                        // Only a bent hook adds bend length: half the bend diameter plus one bar
                        // diameter, e.g. 0.5 × 0.16 + 0.02 = 0.10. A bend diameter at or below
                        // 0.01 gives 0.
                        bendLength = rebarHookDiam > 0.01 ? 0.5 * rebarHookDiam + rebarDiam : 0.0;
                    }
                    else
                    {
                        bendLength = 0.0;
                    }
                }
                else
                {
                    // ADDITIONAL and NO_DOWELS use the dowel's own bar and its steel parameter.
                    length = this.m_Dfm.GetDataBase(this.edDowelLength) * rebarDowelDiam;
                    // For ADDITIONAL and NO_DOWELS the top hook m_HookDowelEnd decides the bend;
                    // e.g. bend diameter 0.12 with dowel diameter 0.016 gives 0.5 × 0.12 + 0.016 =
                    // 0.076.
                    if (this.m_HookDowelEnd != null && this.m_HookDowelEnd.Angle > 0.01)
                    {
                        bendLength = rebarDowelHookDiam > 0.01 ? 0.5 * rebarDowelHookDiam + rebarDowelDiam : 0.0;
                    }
                    else
                    {
                        bendLength = 0.0;
                    }
                }

                Data.UserCntrlDowelStirr dowelStirr = this.m_Data.FormsRnfDowelS;

                // CalculateMaxMin works on these stored fields, so the current control state is
                // copied in first.
                dowelStirr.StirSpacing = this.m_Dfm.GetDataBase(this.edStirSpacing);
                dowelStirr.StirOffset = this.m_Dfm.GetDataBase(this.edStirOffset);
                dowelStirr.StirLapSplice = this.m_Dfm.GetDataBase(this.edLapSplice);
                dowelStirr.StirCount = (int)this.updnStirCount.Value;
                dowelStirr.DowelStirrupsExist = this.chkDowelStirrups.Checked;
                dowelStirr.UseCount = this.chkStirCount.Checked;
                dowelStirr.UseSpacing = this.chkStirSpacing.Checked;
                dowelStirr.UseOffset = this.chkStirOffset.Checked;
                dowelStirr.StirTypeSet = this.m_bStirTypeSet;

                // CalculateMaxMin takes the dowel length, stirrup diameter and bend length and
                // fills the Min and Max fields read right after it.
                dowelStirr.CalculateMaxMin(length, stirDiam, bendLength);

                this.m_Dfm.SetBaseMinValue(this.edStirOffset, true, dowelStirr.MinOffset);
                this.m_Dfm.SetBaseMaxValue(this.edStirOffset, true, dowelStirr.MaxOffset);

                this.m_Dfm.SetBaseMinValue(this.edStirSpacing, true, dowelStirr.MinSpacing);
                this.m_Dfm.SetBaseMaxValue(this.edStirSpacing, true, dowelStirr.MaxSpacing);

                this.m_Dfm.SetBaseMinValue(this.edLapSplice, true, dowelStirr.MinLapSplice);
                this.m_Dfm.SetBaseMaxValue(this.edLapSplice, true, dowelStirr.MaxLapSplice);

                // NumericUpDown pulls Value into a new Minimum..Maximum range and raises
                // ValueChanged, which calls this method again with the clamped count.
                this.updnStirCount.Minimum = dowelStirr.MinCount;
                this.updnStirCount.Maximum = dowelStirr.MaxCount;

                // Count, spacing and offset may have been corrected by CalculateMaxMin; each is
                // written back only when it differs (beyond EpsilonDouble for the doubles), so
                // equal values raise no extra change events.
                if (this.updnStirCount.Value != dowelStirr.StirCount)
                {
                    this.updnStirCount.Value = dowelStirr.StirCount;
                }

                if (System.Math.Abs(this.m_Dfm.GetDataBase(this.edStirSpacing) - dowelStirr.StirSpacing) > Common.Geometry.REXGeometry.EpsilonDouble)
                {
                    this.m_Dfm.SetDataBase(this.edStirSpacing, dowelStirr.StirSpacing);
                }

                if (System.Math.Abs(this.m_Dfm.GetDataBase(this.edStirOffset) - dowelStirr.StirOffset) > Common.Geometry.REXGeometry.EpsilonDouble)
                {
                    this.m_Dfm.SetDataBase(this.edStirOffset, dowelStirr.StirOffset);
                }

                // Shows the computed dowel length; in the SIMPLE example above that is 0.8.
                this.m_Dfm.SetDataBase(this.edLength, length);
            }
        }

        /// <summary>
        /// Each checkbox enables its own field. A checked count of exactly 1 also locks spacing and
        /// offset and their checkboxes, keeping their checked state. Nothing changes while the
        /// group is disabled.
        /// </summary>
        private void SetStirControls()
        {
            if (this.grpDowelStirrups.Enabled)
            {
                bool chkBox = this.chkStirCount.Checked;
                this.lblStirCount.Enabled = chkBox;
                this.updnStirCount.Enabled = chkBox;
                bool stirCountIsOne = false;
                // updnStirCount.Value is a decimal, hence the comparison with 1M.
                if (chkBox && this.updnStirCount.Value == 1M)
                {
                    stirCountIsOne = true;
                }

                chkBox = this.chkStirSpacing.Checked;
                this.lblStirSpacing.Enabled = chkBox;
                this.edStirSpacing.Enabled = chkBox;

                chkBox = this.chkStirOffset.Checked;
                this.lblOffset.Enabled = chkBox;
                this.edStirOffset.Enabled = chkBox;

                if (stirCountIsOne)
                {
                    this.chkStirSpacing.Enabled = false;
                    this.lblStirSpacing.Enabled = false;
                    this.edStirSpacing.Enabled = false;

                    this.chkStirOffset.Enabled = false;
                    this.lblOffset.Enabled = false;
                    this.edStirOffset.Enabled = false;
                }
                else
                {
                    // Only the two checkboxes are reopened; their fields keep the state set from
                    // their own Checked values above.
                    this.chkStirSpacing.Enabled = true;
                    this.chkStirOffset.Enabled = true;
                }
            }
        }
        #endregion

        #region UserCombo - Events

        private void cboDowelType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stored before ControlComboImage1, which reads m_ComboImageIndx1 rather than
            // SelectedIndex.
            this.m_ComboImageIndx1 = this.cboDowelType.SelectedIndex;
            this.ControlComboImage1();
        }

        private void cboDowelHookBottom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignoring -1 keeps the last choice when the list is cleared or rebuilt.
            if (this.cboDowelHookBottom.SelectedIndex >= 0)
            {
                this.m_HookDowelStr = this.cboDowelHookBottom.SelectedItem as REXHook;
            }
        }

        private void cboDowelBar_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboDowelBar.SelectedIndex >= 0)
            {
                this.m_RebarDowel = this.cboDowelBar.SelectedItem as REXBar;
            }

            // Runs also when the selection is cleared, which empties the steel list; m_ParamDowel
            // is passed so the same steel is reselected for the new bar.
            this.ControlComboSteel(this.cboDowelBar, this.cboDowelBarMaterial, this.m_ParamDowel, this.edDowelBarDiam);
            if (this.bStarted)
            {
                this.CalculateDowelStirrups();
            }
        }

        /// <summary>
        /// The top hook feeds the bend length in CalculateDowelStirrups, so a change recalculates
        /// ranges; the bottom hook handler does not.
        /// </summary>
        private void cboDowelHookTop_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboDowelHookTop.SelectedIndex >= 0)
            {
                this.m_HookDowelEnd = this.cboDowelHookTop.SelectedItem as REXHook;
            }

            if (this.bStarted)
            {
                this.CalculateDowelStirrups();
            }
        }

        /// <summary>
        /// Only the stored steel changes here; the next recalculation picks up its bend diameter.
        /// </summary>
        private void cboDowelBarMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboDowelBarMaterial.SelectedIndex >= 0)
            {
                this.m_ParamDowel = this.cboDowelBarMaterial.SelectedItem as REXBarParam;
            }
        }
        #endregion

        #region Enable

        /// <summary>
        /// Enabling reruns SetDialog so every dependent state is reapplied from m_Data; disabling
        /// only greys the direct children.
        /// </summary>
        public void EnableControls(bool Enable)
        {
            if (Enable)
            {
                // The direct children are the two group boxes and the picture box; controls nested
                // in a group follow the group's Enabled state.
                foreach (Control childControl in this.Controls)
                {
                    childControl.Enabled = true;
                }

                this.SetDialog();
            }
            else
            {
                // The picture box is the only direct child that is not a GroupBox, so it alone
                // gets the window background.
                foreach (Control childControl in this.Controls)
                {
                    childControl.Enabled = false;
                    if (!(childControl is GroupBox))
                    {
                        childControl.BackColor = SystemColors.Window;
                    }
                }
            }
        }

        /// <summary>
        /// Toggles each direct child of grp and recolours it: when enabling only combos get the
        /// window colour; when disabling, labels and combos get the control colour and other
        /// non-group controls the window colour, and nested group boxes keep their colour.
        /// </summary>
        public void EnableControls(bool Enable, GroupBox grp)
        {
            if (Enable)
            {
                foreach (Control childControl in grp.Controls)
                {
                    childControl.Enabled = true;
                    if (childControl is ComboBox)
                    {
                        childControl.BackColor = SystemColors.Window;
                    }
                }
            }
            else
            {
                foreach (Control childControl in grp.Controls)
                {
                    childControl.Enabled = false;
                    if (!(childControl is GroupBox))
                    {
                        if (childControl is Label)
                        {
                            childControl.BackColor = SystemColors.Control;
                        }
                        else if (childControl is ComboBox)
                        {
                            childControl.BackColor = SystemColors.Control;
                        }
                        else
                        {
                            childControl.BackColor = SystemColors.Window;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turning dowels off selects index 1, NO_DOWELS in either list length; a one-item list is
        /// left as is. chkDowelsExist lies inside groupBox2 and is re-enabled after the group so it
        /// can be ticked again. Enabling calls ControlComboImage1 to re-disable the fields the
        /// current type does not use.
        /// </summary>
        private void EnableDowelControls(bool Enabled)
        {
            if (!Enabled)
            {
                if (this.cboDowelType.Items.Count > 1)
                {
                    this.cboDowelType.SelectedIndex = 1;
                }
                this.cboDowelBarMaterial.OnDisableAction = EOnDisable.EOD_AccessText;
                this.edDowelBarDiam.OnDisableAction = EOnDisable.EOD_AccessText;
            }
            // Disabling greys every child of groupBox2, chkDowelsExist included, which is why that
            // checkbox is re-enabled afterwards.
            this.EnableControls(Enabled, this.groupBox2);
            if (Enabled)
            {
                this.ControlComboImage1();
            }
            this.chkDowelsExist.Enabled = true;
        }

        private void chkDowelsExist_CheckedChanged(object sender, EventArgs e)
        {
            if (this.bStarted)
            {
                this.EnableDowelControls(this.chkDowelsExist.Checked);
            }
        }

        /// <summary>
        /// Ticking the box reruns ControlComboImage1, so a NO_DOWELS type greys the stirrup group
        /// again straight away.
        /// </summary>
        private void chkDowelStirrups_CheckedChanged(object sender, EventArgs e)
        {
            if (this.bStarted)
            {
                this.EnableStirrupControls(this.chkDowelStirrups.Checked);
                if (this.chkDowelStirrups.Checked)
                {
                    this.ControlComboImage1();
                }
            }
        }

        private void cboStirType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.bStarted)
            {
                // Only a change made by the user marks the stirrup type as chosen.
                if (!this.m_bStirTypeSetFromCode)
                {
                    this.m_bStirTypeSet = true;
                }

                // The chosen stirrup type can open or close the lap splice field, so the group's
                // enabled states are reapplied.
                this.EnableStirrupControls(this.chkDowelStirrups.Checked);
            }
        }

        /// <summary>
        /// Shared by the count, spacing and offset checkboxes.
        /// </summary>
        private void checkStir_CheckedChanged(object sender, EventArgs e)
        {
            if (this.bStarted)
            {
                // Controls first, then ranges.
                this.SetStirControls();
                this.CalculateDowelStirrups();
            }
        }

        private void updnStirCount_ValueChanged(object sender, EventArgs e)
        {
            if (this.bStarted)
            {
                // Ranges first: the count may be clamped there, and SetStirControls tests the
                // final count against 1.
                this.CalculateDowelStirrups();
                this.SetStirControls();
            }
        }

        /// <summary>
        /// Spacing and offset recalculate on Validated, after the edit box has accepted the typed
        /// value, not on each keystroke.
        /// </summary>
        private void edStirSpacing_Validated(object sender, EventArgs e)
        {
            if (this.bStarted)
            {
                this.CalculateDowelStirrups();
            }
        }

        private void edStirOffset_Validated(object sender, EventArgs e)
        {
            if (this.bStarted)
            {
                this.CalculateDowelStirrups();
            }
        }

        /// <summary>
        /// Wired to edDowelLength.Validated; a new length coefficient changes the limits.
        /// </summary>
        private void editBox4_Validated(object sender, EventArgs e)
        {
            if (this.bStarted)
            {
                this.CalculateDowelStirrups();
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Container that owns the two image lists created with it; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox2;
        private CheckBox chkDowelsExist;
        private REXIndexLabel riL3;
        private REXEditBox edL3;
        private REXIndexLabel riL2;
        private REXEditBox edL2;
        private REXIndexLabel riL1;
        private REXEditBox edL1;
        private Label label3;
        private REXEditBox edDowelBarDiam;
        private REXEditBox edDowelLength;
        private Label label31;
        private UserComboBox cboDowelHookTop;
        private Label label27;
        private UserComboBox cboDowelBarMaterial;
        private Label label6;
        private UserComboBox cboDowelBar;
        private ComboBoxImage cboDowelType;
        private Label label5;
        private UserComboBox cboDowelHookBottom;
        private Label label20;
        private Label label19;
        private Label label18;
        private Label label17;
        private REXPictureBox pictureBox1;
        private GroupBox grpDowelStirrups;
        private CheckBox chkDowelStirrups;
        private REXIndexLabel lblLength;
        private REXIndexLabel lblOffset;
        private REXIndexLabel lblStirSpacing;
        private NumericUpDown updnStirCount;
        private REXIndexLabel lblStirCount;
        private REXEditBox edStirSpacing;
        private REXEditBox edLapSplice;
        private Label lblLapSplice;
        private ComboBoxImage cboStirType;
        private Label lblStirType;
        private REXEditBox edLength;
        private REXEditBox edStirOffset;
        private CheckBox chkStirOffset;
        private CheckBox chkStirSpacing;
        private CheckBox chkStirCount;
        private ImageList imglstDowelTypes;
        private ImageList imglstStirTypes;

        /// <summary>
        /// Disposes the container, and with it the image lists, before the base control is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the two groups and the preview box, applies layout and text from the resource
        /// file, and attaches every change handler of this class; updnStirCount starts at 1 within
        /// 1 to 27, and edL1 to edL3 get no handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlDowels));
            this.groupBox2 = new GroupBox();
            this.chkDowelsExist = new CheckBox();
            this.riL3 = new REXIndexLabel();
            this.edL3 = new REXEditBox();
            this.riL2 = new REXIndexLabel();
            this.edL2 = new REXEditBox();
            this.riL1 = new REXIndexLabel();
            this.edL1 = new REXEditBox();
            this.label3 = new Label();
            this.edDowelBarDiam = new REXEditBox();
            this.edDowelLength = new REXEditBox();
            this.cboDowelHookTop = new UserComboBox();
            this.label27 = new Label();
            this.cboDowelBarMaterial = new UserComboBox();
            this.label6 = new Label();
            this.cboDowelBar = new UserComboBox();
            this.cboDowelType = new ComboBoxImage();
            this.label5 = new Label();
            this.cboDowelHookBottom = new UserComboBox();
            this.label19 = new Label();
            this.label18 = new Label();
            this.label17 = new Label();
            this.label31 = new Label();
            this.label20 = new Label();
            this.pictureBox1 = new REXPictureBox();
            this.grpDowelStirrups = new GroupBox();
            this.lblOffset = new REXIndexLabel();
            this.chkStirOffset = new CheckBox();
            this.chkStirSpacing = new CheckBox();
            this.chkStirCount = new CheckBox();
            this.edLength = new REXEditBox();
            this.edStirOffset = new REXEditBox();
            this.edStirSpacing = new REXEditBox();
            this.edLapSplice = new REXEditBox();
            this.lblLapSplice = new Label();
            this.cboStirType = new ComboBoxImage();
            this.lblStirType = new Label();
            this.lblStirCount = new REXIndexLabel();
            this.updnStirCount = new NumericUpDown();
            this.chkDowelStirrups = new CheckBox();
            this.lblLength = new REXIndexLabel();
            this.lblStirSpacing = new REXIndexLabel();
            this.imglstDowelTypes = new ImageList(this.components);
            this.imglstStirTypes = new ImageList(this.components);
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.grpDowelStirrups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnStirCount)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkDowelsExist);
            this.groupBox2.Controls.Add(this.riL3);
            this.groupBox2.Controls.Add(this.edL3);
            this.groupBox2.Controls.Add(this.riL2);
            this.groupBox2.Controls.Add(this.edL2);
            this.groupBox2.Controls.Add(this.riL1);
            this.groupBox2.Controls.Add(this.edL1);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.edDowelBarDiam);
            this.groupBox2.Controls.Add(this.edDowelLength);
            this.groupBox2.Controls.Add(this.cboDowelHookTop);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.cboDowelBarMaterial);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.cboDowelBar);
            this.groupBox2.Controls.Add(this.cboDowelType);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.cboDowelHookBottom);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Controls.Add(this.label20);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // chkDowelsExist
            // 
            resources.ApplyResources(this.chkDowelsExist, "chkDowelsExist");
            this.chkDowelsExist.Name = "chkDowelsExist";
            this.chkDowelsExist.UseVisualStyleBackColor = true;
            this.chkDowelsExist.CheckedChanged += new EventHandler(this.chkDowelsExist_CheckedChanged);
            // 
            // riL3
            // 
            resources.ApplyResources(this.riL3, "riL3");
            this.riL3.IndexCoeff = 0.9;
            this.riL3.LeftAlign = false;
            this.riL3.Name = "riL3";
            // 
            // edL3
            // 
            this.edL3.BackColor = SystemColors.Window;
            this.edL3.ColorBackgroundDisabled = SystemColors.Control;
            this.edL3.ColorBackgroundNeutral = SystemColors.Window;
            this.edL3.ColorBackgroundStandard = SystemColors.Window;
            this.edL3.Complex = false;
            this.edL3.ComplexSpaceSeparator = false;
            this.edL3.ComplexUnitOnEnd = false;
            this.edL3.CorrectValue = "";
            this.edL3.DataType = EControlType.ECT_Double;
            this.edL3.Epsilon = 0D;
            this.edL3.InvalidCharacters = "";
            resources.ApplyResources(this.edL3, "edL3");
            this.edL3.MaxTokens = 0;
            this.edL3.MinTokens = 0;
            this.edL3.Name = "edL3";
            this.edL3.OnDisableAction = EOnDisable.EOD_AccessText;
            this.edL3.OriginalTextOnEnter = false;
            this.edL3.RangeMax = 0D;
            this.edL3.RangeMin = 0D;
            this.edL3.RememberCorrect = false;
            this.edL3.RoundingFractional = EFractialRound.EFR_None;
            this.edL3.RoundingIncrement = 0.01;
            this.edL3.Separator = ".";
            this.edL3.Tag = "UC_StructureDim";
            // 
            // riL2
            // 
            resources.ApplyResources(this.riL2, "riL2");
            this.riL2.IndexCoeff = 0.9;
            this.riL2.LeftAlign = false;
            this.riL2.Name = "riL2";
            // 
            // edL2
            // 
            this.edL2.BackColor = SystemColors.Window;
            this.edL2.ColorBackgroundDisabled = SystemColors.Control;
            this.edL2.ColorBackgroundNeutral = SystemColors.Window;
            this.edL2.ColorBackgroundStandard = SystemColors.Window;
            this.edL2.Complex = false;
            this.edL2.ComplexSpaceSeparator = false;
            this.edL2.ComplexUnitOnEnd = false;
            this.edL2.CorrectValue = "";
            this.edL2.DataType = EControlType.ECT_Double;
            this.edL2.Epsilon = 0D;
            this.edL2.InvalidCharacters = "";
            resources.ApplyResources(this.edL2, "edL2");
            this.edL2.MaxTokens = 0;
            this.edL2.MinTokens = 0;
            this.edL2.Name = "edL2";
            this.edL2.OnDisableAction = EOnDisable.EOD_AccessText;
            this.edL2.OriginalTextOnEnter = false;
            this.edL2.RangeMax = 0D;
            this.edL2.RangeMin = 0D;
            this.edL2.RememberCorrect = false;
            this.edL2.RoundingFractional = EFractialRound.EFR_None;
            this.edL2.RoundingIncrement = 0.01;
            this.edL2.Separator = ".";
            this.edL2.Tag = "UC_StructureDim";
            // 
            // riL1
            // 
            resources.ApplyResources(this.riL1, "riL1");
            this.riL1.IndexCoeff = 0.9;
            this.riL1.LeftAlign = false;
            this.riL1.Name = "riL1";
            // 
            // edL1
            // 
            this.edL1.BackColor = SystemColors.Window;
            this.edL1.ColorBackgroundDisabled = SystemColors.Control;
            this.edL1.ColorBackgroundNeutral = SystemColors.Window;
            this.edL1.ColorBackgroundStandard = SystemColors.Window;
            this.edL1.Complex = false;
            this.edL1.ComplexSpaceSeparator = false;
            this.edL1.ComplexUnitOnEnd = false;
            this.edL1.CorrectValue = "";
            this.edL1.DataType = EControlType.ECT_Double;
            this.edL1.Epsilon = 0D;
            this.edL1.InvalidCharacters = "";
            resources.ApplyResources(this.edL1, "edL1");
            this.edL1.MaxTokens = 0;
            this.edL1.MinTokens = 0;
            this.edL1.Name = "edL1";
            this.edL1.OnDisableAction = EOnDisable.EOD_AccessText;
            this.edL1.OriginalTextOnEnter = false;
            this.edL1.RangeMax = 0D;
            this.edL1.RangeMin = 0D;
            this.edL1.RememberCorrect = false;
            this.edL1.RoundingFractional = EFractialRound.EFR_None;
            this.edL1.RoundingIncrement = 0.01;
            this.edL1.Separator = ".";
            this.edL1.Tag = "UC_StructureDim";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // edDowelBarDiam
            // 
            this.edDowelBarDiam.BackColor = SystemColors.Window;
            this.edDowelBarDiam.ColorBackgroundDisabled = SystemColors.Control;
            this.edDowelBarDiam.ColorBackgroundNeutral = SystemColors.Window;
            this.edDowelBarDiam.ColorBackgroundStandard = SystemColors.Window;
            this.edDowelBarDiam.Complex = false;
            this.edDowelBarDiam.ComplexSpaceSeparator = false;
            this.edDowelBarDiam.ComplexUnitOnEnd = false;
            this.edDowelBarDiam.CorrectValue = "";
            this.edDowelBarDiam.DataType = EControlType.ECT_Double;
            this.edDowelBarDiam.Epsilon = 0D;
            this.edDowelBarDiam.InvalidCharacters = "";
            resources.ApplyResources(this.edDowelBarDiam, "edDowelBarDiam");
            this.edDowelBarDiam.MaxTokens = 0;
            this.edDowelBarDiam.MinTokens = 0;
            this.edDowelBarDiam.Name = "edDowelBarDiam";
            this.edDowelBarDiam.OnDisableAction = EOnDisable.EOD_ReadOnly;
            this.edDowelBarDiam.OriginalTextOnEnter = false;
            this.edDowelBarDiam.RangeMax = 0D;
            this.edDowelBarDiam.RangeMin = 0D;
            this.edDowelBarDiam.RememberCorrect = false;
            this.edDowelBarDiam.RoundingFractional = EFractialRound.EFR_None;
            this.edDowelBarDiam.RoundingIncrement = 0.01;
            this.edDowelBarDiam.Separator = ".";
            this.edDowelBarDiam.Tag = "UC_BarDiameter";
            // 
            // edDowelLength
            // 
            this.edDowelLength.BackColor = SystemColors.Window;
            this.edDowelLength.ColorBackgroundDisabled = SystemColors.Control;
            this.edDowelLength.ColorBackgroundNeutral = SystemColors.Window;
            this.edDowelLength.ColorBackgroundStandard = SystemColors.Window;
            this.edDowelLength.Complex = false;
            this.edDowelLength.ComplexSpaceSeparator = false;
            this.edDowelLength.ComplexUnitOnEnd = false;
            this.edDowelLength.CorrectValue = "";
            this.edDowelLength.DataType = EControlType.ECT_Double;
            this.edDowelLength.Epsilon = 0D;
            this.edDowelLength.InvalidCharacters = "";
            resources.ApplyResources(this.edDowelLength, "edDowelLength");
            this.edDowelLength.MaxTokens = 0;
            this.edDowelLength.MinTokens = 0;
            this.edDowelLength.Name = "edDowelLength";
            this.edDowelLength.OnDisableAction = EOnDisable.EOD_AccessText;
            this.edDowelLength.OriginalTextOnEnter = false;
            this.edDowelLength.RangeMax = 0D;
            this.edDowelLength.RangeMin = 0D;
            this.edDowelLength.RememberCorrect = true;
            this.edDowelLength.RoundingFractional = EFractialRound.EFR_None;
            this.edDowelLength.RoundingIncrement = 0.01;
            this.edDowelLength.Separator = ".";
            this.edDowelLength.Tag = "UC_Coeff";
            this.edDowelLength.Validated += new EventHandler(this.editBox4_Validated);
            // 
            // cboDowelHookTop
            // 
            this.cboDowelHookTop.BackColor = SystemColors.Window;
            this.cboDowelHookTop.ColorBackgroundDisabled = SystemColors.Control;
            this.cboDowelHookTop.ColorBackgroundNeutral = SystemColors.Window;
            this.cboDowelHookTop.ColorBackgroundStandard = SystemColors.Control;
            this.cboDowelHookTop.Complex = false;
            this.cboDowelHookTop.ComplexSpaceSeparator = false;
            this.cboDowelHookTop.ComplexUnitOnEnd = false;
            this.cboDowelHookTop.CorrectValue = "";
            this.cboDowelHookTop.DataType = EControlType.ECT_Double;
            this.cboDowelHookTop.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboDowelHookTop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDowelHookTop.DropDownWidthLimit = 400;
            this.cboDowelHookTop.Epsilon = 0D;
            this.cboDowelHookTop.FormattingEnabled = true;
            this.cboDowelHookTop.InvalidCharacters = "";
            this.cboDowelHookTop.ListValidation = false;
            resources.ApplyResources(this.cboDowelHookTop, "cboDowelHookTop");
            this.cboDowelHookTop.MaxTokens = 0;
            this.cboDowelHookTop.MinTokens = 0;
            this.cboDowelHookTop.Name = "cboDowelHookTop";
            this.cboDowelHookTop.OnDisableAction = EOnDisable.EOD_AccessText;
            this.cboDowelHookTop.OriginalTextOnEnter = false;
            this.cboDowelHookTop.RangeMax = 0D;
            this.cboDowelHookTop.RangeMin = 0D;
            this.cboDowelHookTop.RememberCorrect = false;
            this.cboDowelHookTop.RoundingFractional = EFractialRound.EFR_None;
            this.cboDowelHookTop.RoundingIncrement = 1E-08;
            this.cboDowelHookTop.Separator = ".";
            this.cboDowelHookTop.TextAlign = HorizontalAlignment.Left;
            this.cboDowelHookTop.TextBoxMode = false;
            this.cboDowelHookTop.SelectedIndexChanged += new EventHandler(this.cboDowelHookTop_SelectedIndexChanged);
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // cboDowelBarMaterial
            // 
            this.cboDowelBarMaterial.BackColor = SystemColors.Window;
            this.cboDowelBarMaterial.ColorBackgroundDisabled = SystemColors.Control;
            this.cboDowelBarMaterial.ColorBackgroundNeutral = SystemColors.Window;
            this.cboDowelBarMaterial.ColorBackgroundStandard = SystemColors.Window;
            this.cboDowelBarMaterial.Complex = false;
            this.cboDowelBarMaterial.ComplexSpaceSeparator = false;
            this.cboDowelBarMaterial.ComplexUnitOnEnd = false;
            this.cboDowelBarMaterial.CorrectValue = "";
            this.cboDowelBarMaterial.DataType = EControlType.ECT_Double;
            this.cboDowelBarMaterial.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboDowelBarMaterial.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDowelBarMaterial.DropDownWidthLimit = 400;
            this.cboDowelBarMaterial.Epsilon = 0D;
            this.cboDowelBarMaterial.FormattingEnabled = true;
            this.cboDowelBarMaterial.InvalidCharacters = "";
            this.cboDowelBarMaterial.ListValidation = false;
            resources.ApplyResources(this.cboDowelBarMaterial, "cboDowelBarMaterial");
            this.cboDowelBarMaterial.MaxTokens = 0;
            this.cboDowelBarMaterial.MinTokens = 0;
            this.cboDowelBarMaterial.Name = "cboDowelBarMaterial";
            this.cboDowelBarMaterial.OnDisableAction = EOnDisable.EOD_ReadOnly;
            this.cboDowelBarMaterial.OriginalTextOnEnter = false;
            this.cboDowelBarMaterial.RangeMax = 0D;
            this.cboDowelBarMaterial.RangeMin = 0D;
            this.cboDowelBarMaterial.RememberCorrect = false;
            this.cboDowelBarMaterial.RoundingFractional = EFractialRound.EFR_None;
            this.cboDowelBarMaterial.RoundingIncrement = 1E-08;
            this.cboDowelBarMaterial.Separator = ".";
            this.cboDowelBarMaterial.TextAlign = HorizontalAlignment.Left;
            this.cboDowelBarMaterial.TextBoxMode = false;
            this.cboDowelBarMaterial.SelectedIndexChanged += new EventHandler(this.cboDowelBarMaterial_SelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cboDowelBar
            // 
            this.cboDowelBar.BackColor = SystemColors.Window;
            this.cboDowelBar.ColorBackgroundDisabled = SystemColors.Control;
            this.cboDowelBar.ColorBackgroundNeutral = SystemColors.Window;
            this.cboDowelBar.ColorBackgroundStandard = SystemColors.Control;
            this.cboDowelBar.Complex = false;
            this.cboDowelBar.ComplexSpaceSeparator = false;
            this.cboDowelBar.ComplexUnitOnEnd = false;
            this.cboDowelBar.CorrectValue = "";
            this.cboDowelBar.DataType = EControlType.ECT_Double;
            this.cboDowelBar.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboDowelBar.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDowelBar.DropDownWidthLimit = 400;
            this.cboDowelBar.Epsilon = 0D;
            this.cboDowelBar.FormattingEnabled = true;
            this.cboDowelBar.InvalidCharacters = "";
            this.cboDowelBar.ListValidation = false;
            resources.ApplyResources(this.cboDowelBar, "cboDowelBar");
            this.cboDowelBar.MaxTokens = 0;
            this.cboDowelBar.MinTokens = 0;
            this.cboDowelBar.Name = "cboDowelBar";
            this.cboDowelBar.OnDisableAction = EOnDisable.EOD_AccessText;
            this.cboDowelBar.OriginalTextOnEnter = false;
            this.cboDowelBar.RangeMax = 0D;
            this.cboDowelBar.RangeMin = 0D;
            this.cboDowelBar.RememberCorrect = false;
            this.cboDowelBar.RoundingFractional = EFractialRound.EFR_None;
            this.cboDowelBar.RoundingIncrement = 1E-08;
            this.cboDowelBar.Separator = ".";
            this.cboDowelBar.TextAlign = HorizontalAlignment.Left;
            this.cboDowelBar.TextBoxMode = false;
            this.cboDowelBar.SelectedIndexChanged += new EventHandler(this.cboDowelBar_SelectedIndexChanged);
            // 
            // cboDowelType
            // 
            this.cboDowelType.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboDowelType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDowelType.FormattingEnabled = true;
            resources.ApplyResources(this.cboDowelType, "cboDowelType");
            this.cboDowelType.Name = "cboDowelType";
            this.cboDowelType.SelectedIndexChanged += new EventHandler(this.cboDowelType_SelectedIndexChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cboDowelHookBottom
            // 
            this.cboDowelHookBottom.BackColor = SystemColors.Window;
            this.cboDowelHookBottom.ColorBackgroundDisabled = SystemColors.Control;
            this.cboDowelHookBottom.ColorBackgroundNeutral = SystemColors.Window;
            this.cboDowelHookBottom.ColorBackgroundStandard = SystemColors.Control;
            this.cboDowelHookBottom.Complex = false;
            this.cboDowelHookBottom.ComplexSpaceSeparator = false;
            this.cboDowelHookBottom.ComplexUnitOnEnd = false;
            this.cboDowelHookBottom.CorrectValue = "";
            this.cboDowelHookBottom.DataType = EControlType.ECT_Double;
            this.cboDowelHookBottom.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboDowelHookBottom.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDowelHookBottom.DropDownWidthLimit = 400;
            this.cboDowelHookBottom.Epsilon = 0D;
            this.cboDowelHookBottom.FormattingEnabled = true;
            this.cboDowelHookBottom.InvalidCharacters = "";
            this.cboDowelHookBottom.ListValidation = false;
            resources.ApplyResources(this.cboDowelHookBottom, "cboDowelHookBottom");
            this.cboDowelHookBottom.MaxTokens = 0;
            this.cboDowelHookBottom.MinTokens = 0;
            this.cboDowelHookBottom.Name = "cboDowelHookBottom";
            this.cboDowelHookBottom.OnDisableAction = EOnDisable.EOD_AccessText;
            this.cboDowelHookBottom.OriginalTextOnEnter = false;
            this.cboDowelHookBottom.RangeMax = 0D;
            this.cboDowelHookBottom.RangeMin = 0D;
            this.cboDowelHookBottom.RememberCorrect = false;
            this.cboDowelHookBottom.RoundingFractional = EFractialRound.EFR_None;
            this.cboDowelHookBottom.RoundingIncrement = 1E-08;
            this.cboDowelHookBottom.Separator = ".";
            this.cboDowelHookBottom.TextAlign = HorizontalAlignment.Left;
            this.cboDowelHookBottom.TextBoxMode = false;
            this.cboDowelHookBottom.SelectedIndexChanged += new EventHandler(this.cboDowelHookBottom_SelectedIndexChanged);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.ForeColor = SystemColors.ControlText;
            this.label17.Name = "label17";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.White;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // grpDowelStirrups
            // 
            this.grpDowelStirrups.Controls.Add(this.lblOffset);
            this.grpDowelStirrups.Controls.Add(this.chkStirOffset);
            this.grpDowelStirrups.Controls.Add(this.chkStirSpacing);
            this.grpDowelStirrups.Controls.Add(this.chkStirCount);
            this.grpDowelStirrups.Controls.Add(this.edLength);
            this.grpDowelStirrups.Controls.Add(this.edStirOffset);
            this.grpDowelStirrups.Controls.Add(this.edStirSpacing);
            this.grpDowelStirrups.Controls.Add(this.edLapSplice);
            this.grpDowelStirrups.Controls.Add(this.lblLapSplice);
            this.grpDowelStirrups.Controls.Add(this.cboStirType);
            this.grpDowelStirrups.Controls.Add(this.lblStirType);
            this.grpDowelStirrups.Controls.Add(this.lblStirCount);
            this.grpDowelStirrups.Controls.Add(this.updnStirCount);
            this.grpDowelStirrups.Controls.Add(this.chkDowelStirrups);
            this.grpDowelStirrups.Controls.Add(this.lblLength);
            this.grpDowelStirrups.Controls.Add(this.lblStirSpacing);
            resources.ApplyResources(this.grpDowelStirrups, "grpDowelStirrups");
            this.grpDowelStirrups.Name = "grpDowelStirrups";
            this.grpDowelStirrups.TabStop = false;
            // 
            // lblOffset
            // 
            resources.ApplyResources(this.lblOffset, "lblOffset");
            this.lblOffset.IndexCoeff = 0.9;
            this.lblOffset.LeftAlign = false;
            this.lblOffset.Name = "lblOffset";
            // 
            // chkStirOffset
            // 
            resources.ApplyResources(this.chkStirOffset, "chkStirOffset");
            this.chkStirOffset.Name = "chkStirOffset";
            this.chkStirOffset.UseVisualStyleBackColor = true;
            this.chkStirOffset.CheckedChanged += new EventHandler(this.checkStir_CheckedChanged);
            // 
            // chkStirSpacing
            // 
            resources.ApplyResources(this.chkStirSpacing, "chkStirSpacing");
            this.chkStirSpacing.Name = "chkStirSpacing";
            this.chkStirSpacing.UseVisualStyleBackColor = true;
            this.chkStirSpacing.CheckedChanged += new EventHandler(this.checkStir_CheckedChanged);
            // 
            // chkStirCount
            // 
            resources.ApplyResources(this.chkStirCount, "chkStirCount");
            this.chkStirCount.Name = "chkStirCount";
            this.chkStirCount.UseVisualStyleBackColor = true;
            this.chkStirCount.CheckedChanged += new EventHandler(this.checkStir_CheckedChanged);
            // 
            // edLength
            // 
            this.edLength.BackColor = SystemColors.Window;
            this.edLength.ColorBackgroundDisabled = SystemColors.Control;
            this.edLength.ColorBackgroundNeutral = SystemColors.Window;
            this.edLength.ColorBackgroundStandard = SystemColors.Window;
            this.edLength.Complex = false;
            this.edLength.ComplexSpaceSeparator = false;
            this.edLength.ComplexUnitOnEnd = false;
            this.edLength.CorrectValue = "";
            this.edLength.DataType = EControlType.ECT_Double;
            this.edLength.Epsilon = 0D;
            this.edLength.InvalidCharacters = "";
            resources.ApplyResources(this.edLength, "edLength");
            this.edLength.MaxTokens = 0;
            this.edLength.MinTokens = 0;
            this.edLength.Name = "edLength";
            this.edLength.OnDisableAction = EOnDisable.EOD_ReadOnly;
            this.edLength.OriginalTextOnEnter = false;
            this.edLength.RangeMax = 0D;
            this.edLength.RangeMin = 0D;
            this.edLength.RememberCorrect = true;
            this.edLength.RoundingFractional = EFractialRound.EFR_None;
            this.edLength.RoundingIncrement = 0.01;
            this.edLength.Separator = ",";
            this.edLength.Tag = "UC_StructureDim";
            // 
            // edStirOffset
            // 
            this.edStirOffset.BackColor = SystemColors.Window;
            this.edStirOffset.ColorBackgroundDisabled = SystemColors.Control;
            this.edStirOffset.ColorBackgroundNeutral = SystemColors.Window;
            this.edStirOffset.ColorBackgroundStandard = SystemColors.Window;
            this.edStirOffset.Complex = false;
            this.edStirOffset.ComplexSpaceSeparator = false;
            this.edStirOffset.ComplexUnitOnEnd = false;
            this.edStirOffset.CorrectValue = "";
            this.edStirOffset.DataType = EControlType.ECT_Double;
            this.edStirOffset.Epsilon = 0D;
            this.edStirOffset.InvalidCharacters = "";
            resources.ApplyResources(this.edStirOffset, "edStirOffset");
            this.edStirOffset.MaxTokens = 0;
            this.edStirOffset.MinTokens = 0;
            this.edStirOffset.Name = "edStirOffset";
            this.edStirOffset.OnDisableAction = EOnDisable.EOD_ReadOnly;
            this.edStirOffset.OriginalTextOnEnter = false;
            this.edStirOffset.RangeMax = 0D;
            this.edStirOffset.RangeMin = 0D;
            this.edStirOffset.RangeMinCheck = true;
            this.edStirOffset.RememberCorrect = true;
            this.edStirOffset.RoundingFractional = EFractialRound.EFR_None;
            this.edStirOffset.RoundingIncrement = 0.01;
            this.edStirOffset.Separator = ",";
            this.edStirOffset.Tag = "UC_Spacing";
            this.edStirOffset.Validated += new EventHandler(this.edStirOffset_Validated);
            // 
            // edStirSpacing
            // 
            this.edStirSpacing.BackColor = SystemColors.Window;
            this.edStirSpacing.ColorBackgroundDisabled = SystemColors.Control;
            this.edStirSpacing.ColorBackgroundNeutral = SystemColors.Window;
            this.edStirSpacing.ColorBackgroundStandard = SystemColors.Window;
            this.edStirSpacing.Complex = false;
            this.edStirSpacing.ComplexSpaceSeparator = false;
            this.edStirSpacing.ComplexUnitOnEnd = false;
            this.edStirSpacing.CorrectValue = "";
            this.edStirSpacing.DataType = EControlType.ECT_Double;
            this.edStirSpacing.Epsilon = 0D;
            this.edStirSpacing.InvalidCharacters = "";
            resources.ApplyResources(this.edStirSpacing, "edStirSpacing");
            this.edStirSpacing.MaxTokens = 0;
            this.edStirSpacing.MinTokens = 0;
            this.edStirSpacing.Name = "edStirSpacing";
            this.edStirSpacing.OnDisableAction = EOnDisable.EOD_ReadOnly;
            this.edStirSpacing.OriginalTextOnEnter = false;
            this.edStirSpacing.RangeMax = 0D;
            this.edStirSpacing.RangeMin = 0D;
            this.edStirSpacing.RangeMinCheck = true;
            this.edStirSpacing.RememberCorrect = true;
            this.edStirSpacing.RoundingFractional = EFractialRound.EFR_None;
            this.edStirSpacing.RoundingIncrement = 0.01;
            this.edStirSpacing.Separator = ",";
            this.edStirSpacing.Tag = "UC_Spacing";
            this.edStirSpacing.Validated += new EventHandler(this.edStirSpacing_Validated);
            // 
            // edLapSplice
            // 
            this.edLapSplice.BackColor = SystemColors.Window;
            this.edLapSplice.ColorBackgroundDisabled = SystemColors.Control;
            this.edLapSplice.ColorBackgroundNeutral = SystemColors.Window;
            this.edLapSplice.ColorBackgroundStandard = SystemColors.Window;
            this.edLapSplice.Complex = false;
            this.edLapSplice.ComplexSpaceSeparator = false;
            this.edLapSplice.ComplexUnitOnEnd = false;
            this.edLapSplice.CorrectValue = "";
            this.edLapSplice.DataType = EControlType.ECT_Double;
            this.edLapSplice.Epsilon = 0D;
            this.edLapSplice.InvalidCharacters = "";
            resources.ApplyResources(this.edLapSplice, "edLapSplice");
            this.edLapSplice.MaxTokens = 0;
            this.edLapSplice.MinTokens = 0;
            this.edLapSplice.Name = "edLapSplice";
            this.edLapSplice.OnDisableAction = EOnDisable.EOD_AccessText;
            this.edLapSplice.OriginalTextOnEnter = false;
            this.edLapSplice.RangeMax = 0D;
            this.edLapSplice.RangeMin = 0D;
            this.edLapSplice.RememberCorrect = true;
            this.edLapSplice.RoundingFractional = EFractialRound.EFR_None;
            this.edLapSplice.RoundingIncrement = 0.01;
            this.edLapSplice.Separator = ",";
            this.edLapSplice.Tag = "UC_SectionDim";
            // 
            // lblLapSplice
            // 
            resources.ApplyResources(this.lblLapSplice, "lblLapSplice");
            this.lblLapSplice.Name = "lblLapSplice";
            // 
            // cboStirType
            // 
            this.cboStirType.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboStirType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboStirType.FormattingEnabled = true;
            resources.ApplyResources(this.cboStirType, "cboStirType");
            this.cboStirType.Name = "cboStirType";
            this.cboStirType.SelectedIndexChanged += new EventHandler(this.cboStirType_SelectedIndexChanged);
            // 
            // lblStirType
            // 
            resources.ApplyResources(this.lblStirType, "lblStirType");
            this.lblStirType.Name = "lblStirType";
            // 
            // lblStirCount
            // 
            resources.ApplyResources(this.lblStirCount, "lblStirCount");
            this.lblStirCount.IndexCoeff = 0.9;
            this.lblStirCount.LeftAlign = false;
            this.lblStirCount.Name = "lblStirCount";
            // 
            // updnStirCount
            // 
            resources.ApplyResources(this.updnStirCount, "updnStirCount");
            this.updnStirCount.Maximum = new decimal(new int[] { 27, 0, 0, 0 });
            this.updnStirCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.updnStirCount.Name = "updnStirCount";
            this.updnStirCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.updnStirCount.ValueChanged += new EventHandler(this.updnStirCount_ValueChanged);
            // 
            // chkDowelStirrups
            // 
            resources.ApplyResources(this.chkDowelStirrups, "chkDowelStirrups");
            this.chkDowelStirrups.Name = "chkDowelStirrups";
            this.chkDowelStirrups.UseVisualStyleBackColor = true;
            this.chkDowelStirrups.CheckedChanged += new EventHandler(this.chkDowelStirrups_CheckedChanged);
            // 
            // lblLength
            // 
            resources.ApplyResources(this.lblLength, "lblLength");
            this.lblLength.IndexCoeff = 0.9;
            this.lblLength.LeftAlign = false;
            this.lblLength.Name = "lblLength";
            // 
            // lblStirSpacing
            // 
            resources.ApplyResources(this.lblStirSpacing, "lblStirSpacing");
            this.lblStirSpacing.IndexCoeff = 0.9;
            this.lblStirSpacing.LeftAlign = false;
            this.lblStirSpacing.Name = "lblStirSpacing";
            // 
            // imglstDowelTypes
            // 
            this.imglstDowelTypes.ColorDepth = ColorDepth.Depth24Bit;
            resources.ApplyResources(this.imglstDowelTypes, "imglstDowelTypes");
            this.imglstDowelTypes.TransparentColor = Color.Transparent;
            // 
            // imglstStirTypes
            // 
            this.imglstStirTypes.ColorDepth = ColorDepth.Depth24Bit;
            resources.ApplyResources(this.imglstStirTypes, "imglstStirTypes");
            this.imglstStirTypes.TransparentColor = Color.Transparent;
            // 
            // UserControlDowels
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpDowelStirrups);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "UserControlDowels";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.grpDowelStirrups.ResumeLayout(false);
            this.grpDowelStirrups.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnStirCount)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
} 
