/*
 * A WinForms panel for editing one bolt set: bolt diameter, class, shear plane, connection
 * category, the mi and ks factors, row and column counts, and the edge distances and spacings.
 * InitializeControl_Common runs first. It fixes which slot of data.Bolts the panel serves,
 * registers every edit box with the DFM and sets the captions. SetLayout_Common then fills and
 * selects the lists from that slot, and SetData_Common writes the boxes back into it. Edits raise
 * ParamsChanged. While the centre box is checked, OnCenter overwrites e1 and e2 from the web plate
 * width or bar edge distance, less the spacings between bolts. The two shared fields are
 * boltsSetType, which picks the slot, and onSetFlag, which mutes the centre handler during
 * filling.
 */
using REX.Common.Engine.Controls;
using REX.Common.Robot.Tools;
using REX.Common.Steel.Connections;
using REX.Controls.Common;
using REX.Controls.Forms;
using static REX.DSteelConnSplice.Data;
using JointSubtype = REX.DSteelConnSplice.Data.GeneralParams.SubType;
using System;
using System.Windows.Forms;

namespace REX.DSteelConnSplice.Resources.Dialogs
{
    /// <summary>
    /// User control for bolts.
    /// </summary>
    /// <seealso cref="REX.Common.REXExtensionControl" />
    internal partial class UserControlBolts : REX.Common.REXExtensionControl
    {
        #region private data

        // Context flag
        private bool                        onSetFlag           = false;
        // Set type
        private Data.BoltsParams.BoltsSetType boltsSetType      = Data.BoltsParams.BoltsSetType.BoltsWebLeft;
        // Available connection categories
        private string[]                    availableConnectionCategories = new string[] { "A", "B", "C" };
        // Available shear portions
        private string[]                    availableShearPortions = new string[] { Resources.Strings.Texts.ControlBolts_ShearPlane_Unthreaded,
                                                                                    Resources.Strings.Texts.ControlBolts_ShearPlane_Threaded };

        #endregion

        #region public API

        /// <summary>
        /// Occurs when parameters changed.
        /// </summary>
        public event EventHandlerParamsChanged  ParamsChanged   = null;

        #endregion

        #region public delegates

        /// <summary>
        /// Event handler for parameters changed events.
        /// </summary>
        public delegate void EventHandlerParamsChanged();

        #endregion

        #region constructors and destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="UserControlBolts"/> class.
        /// </summary>
        public UserControlBolts()
        {
            // Builds only the child controls. Units, ranges and captions come later from
            // InitializeControl_Common, which reads ThisExtension; the other constructor hands
            // that extension to the base class.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserControlBolts"/> class.
        /// </summary>
        /// <param name="Ext">The extension in which context the control works.</param>
        public UserControlBolts(REX.Common.REXExtension Ext) : base(Ext)
        {
            InitializeComponent();
        }

        #endregion

        #region methods

        /// <summary>
        /// Handles the SelectedIndexChanged event of the diameterComboBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void diameterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires on every selection change, including ones made in code by SetLayout_Common or
            // SetTheSameBoltsDiameter. The null check skips the call when nobody has subscribed.
            if (ParamsChanged != null)
				ParamsChanged();
        }

        /// <summary>
        /// Handles the <see cref="E:SelectedIndexChanged" /> event of the classComboBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void classComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Class selections made by SetTheSameBoltsClass also pass through here and notify
            // listeners.
            if (ParamsChanged != null)
				ParamsChanged();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the shearPortionComboBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void shearPortionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the text of this list matters later. SetData_Common maps the first entry of
            // availableShearPortions to Unthreaded and any other text to Threaded.
            if (ParamsChanged != null)
				ParamsChanged();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the connectionCategoryComboBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void connectionCategoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The enabling below is driven by the sender's text. With a sender that is not a
            // ComboBox, the boxes keep their state and only the event fires.
            ComboBox b = sender as ComboBox;
            if (b != null)
            {
                // "A" disables the mi and ks labels and boxes; "B" or "C" enables all four.
                // EnableControls applies the same rule, but from the category stored in the data.
                bool enable = (b.Text != "A");
                ksLabel.Enabled = enable;
                ksEditBox.Enabled = enable;
                miLabel.Enabled = enable;
                miEditBox.Enabled = enable;
            }

            if (ParamsChanged != null)
                ParamsChanged();
        }

        /// <summary>
        /// Handles the LostFocus event of the miEditBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void miEditBox_LostFocus(object sender, EventArgs e)
        {
            // LostFocus fires whether or not the text changed, so listeners can receive repeated
            // notifications for the same value.
            if (ParamsChanged != null)
                ParamsChanged();
        }

        /// <summary>
        /// Handles the LostFocus event of the ksEditBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ksEditBox_LostFocus(object sender, EventArgs e)
        {
            if (ParamsChanged != null)
                ParamsChanged();
        }

        /// <summary>
        /// Handles the LostFocus event of the e1EditBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void e1EditBox_LostFocus(object sender, EventArgs e)
        {
            // Nothing is recomputed here. OnCenter overwrites e1 and e2 only while the centre box
            // is checked, and then this box is disabled.
            if (ParamsChanged != null)
                ParamsChanged();
        }

        /// <summary>
        /// Handles the LostFocus event of the e2EditBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void e2EditBox_LostFocus(object sender, EventArgs e)
        {
			if (ParamsChanged != null)
                ParamsChanged();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the centerCheckBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void centerCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // onSetFlag is true only while SetLayout_Common fills the lists or SetDialog_Common shows the values. A check change during
            // that fill does not lock the edge boxes, recompute them, or raise ParamsChanged.
            if (onSetFlag)
                return;
            // Checked means the edge distances are derived, so the user cannot type them.
            // Unchecking frees both boxes but leaves their last computed values.
            e1EditBox.Enabled = !centerCheckBox.Checked;
            e2EditBox.Enabled = !centerCheckBox.Checked;
            // Runs after the boxes are locked. When the box is unchecked, OnCenter returns at
            // once, so the current values stay.
            OnCenter();
            
            // Fired after OnCenter so listeners read the recomputed edge distances.
            if (ParamsChanged != null)
                ParamsChanged();
        }

        /// <summary>
        /// Handles the LostFocus event of the rowsEditBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void rowsEditBox_LostFocus(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the LostFocus event of the colsEditBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void colsEditBox_LostFocus(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the LostFocus event of the p1EditBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void p1EditBox_LostFocus(object sender, EventArgs e)
        {
            // A new vertical spacing changes e1 when centring is on, so the edges are recomputed
            // before listeners read the boxes.
            OnCenter();
            if (ParamsChanged != null)
                ParamsChanged();
        }

        /// <summary>
        /// Handles the LostFocus event of the p2EditBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void p2EditBox_LostFocus(object sender, EventArgs e)
        {
            OnCenter();
            if (ParamsChanged != null)
                ParamsChanged();
        }

        /// <summary>
        /// Handles the Validated event of the rowsEditBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void rowsEditBox_Validated(object sender, EventArgs e)
        {
            OnCenter();

            // The count is truncated to int before the comparison. For example, a base value of
            // 1.9 becomes 1, and p1 is disabled because a single row has no spacing.
            double value = (int)ThisExtension.DFM.GetDataBase(rowsEditBox);
            // Every listed set type, web and flange alike, ties p1 to the row count here.
            switch (boltsSetType)
            {
                case BoltsParams.BoltsSetType.BoltsWebLeft:
                case BoltsParams.BoltsSetType.BoltsWebRight:
                case BoltsParams.BoltsSetType.BoltsUpperFlangeRight:
                case BoltsParams.BoltsSetType.BoltsUpperFlangeLeft:
                case BoltsParams.BoltsSetType.BoltsLowerFlangeLeft:
                case BoltsParams.BoltsSetType.BoltsLowerFlangeRight:
                    p1EditBox.Enabled = value > 1;
                    break;
            }

            if (ParamsChanged != null)
                ParamsChanged();
        }

        /// <summary>
        /// Handles the Validated event of the colsEditBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void colsEditBox_Validated(object sender, EventArgs e)
        {
            OnCenter();

            // Same truncation as for rows: 2.4 columns counts as 2.
            double value = (int)ThisExtension.DFM.GetDataBase(colsEditBox);
            // Columns govern p2 only for the two web sets. For flange sets, p2 keeps whatever
            // state EnableControls gave it.
            switch (boltsSetType)
            {
                case BoltsParams.BoltsSetType.BoltsWebLeft:
                case BoltsParams.BoltsSetType.BoltsWebRight:
                    p2EditBox.Enabled = value > 1;
                    break;
            }
            
            if (ParamsChanged != null)
                ParamsChanged();
        }

        /// <summary>
        /// Must run before the other public methods. It stores this panel's own set type and
        /// registers each edit box with the DFM, whose GetDataBase and SetDataBase calls the rest
        /// of the class relies on. Rows and columns are bounded to 1..100. mi, ks, p1 and p2 get a
        /// lower bound of 1e-12, so a base value of 0 falls below it. e1 and e2 get no bounds.
        /// </summary>
        public void InitializeControl_Common(BoltsParams.BoltsSetType boltsSetType)
        {
            this.boltsSetType = boltsSetType;

            REX.Common.REXDFM dfm = ThisExtension.DFM;
			// All four distance boxes share the section dimension unit. The factor boxes use the
			// coefficient unit and the counts use the count unit.
			Autodesk.REX.Framework.EUnitType UT_LENGTH = Autodesk.REX.Framework.EUnitType.Dimensions_SectionDim;

            dfm.AddUnitObject(this.miEditBox,           Autodesk.REX.Framework.EUnitType.Other_Coefficient, 1);
            dfm.AddUnitObject(this.ksEditBox,           Autodesk.REX.Framework.EUnitType.Other_Coefficient, 1);
            dfm.AddUnitObject(this.rowsEditBox,         Autodesk.REX.Framework.EUnitType.Other_Count, 1);
            dfm.AddUnitObject(this.colsEditBox,         Autodesk.REX.Framework.EUnitType.Other_Count, 1);
            dfm.AddUnitObject(this.e1EditBox,           UT_LENGTH, 1);
            dfm.AddUnitObject(this.p1EditBox,           UT_LENGTH, 1);
            dfm.AddUnitObject(this.e2EditBox,           UT_LENGTH, 1);
            dfm.AddUnitObject(this.p2EditBox,           UT_LENGTH, 1);
            dfm.SetBaseMinValue(this.miEditBox,         true, 1e-12);
            dfm.SetBaseMinValue(this.ksEditBox,         true, 1e-12);
            dfm.SetBaseMinValue(this.rowsEditBox,       true, 1.0);
            dfm.SetBaseMaxValue(this.rowsEditBox,       true, 100.0);
            dfm.SetBaseMinValue(this.colsEditBox,       true, 1.0);
            dfm.SetBaseMaxValue(this.colsEditBox,       true, 100.0);
            dfm.SetBaseMinValue(this.p1EditBox,         true, 1e-12);
            dfm.SetBaseMinValue(this.p2EditBox,         true, 1e-12);
            
            // The captions depend on the set type and on the joint subtype and code stored in the
            // data, so that data must be in place before this call.
            AdjustControl(boltsSetType);
        }
        
        public void SetData_Common(BoltsParams.BoltsSetType boltsSetType)
        {
            // Points the panel at another slot for a single write, so one instance can store its
            // current box values into a different set's data. The panel's own type is then
            // restored.
            BoltsParams.BoltsSetType boltsSetTypeTemp = this.boltsSetType;
            this.boltsSetType = boltsSetType;
            SetData_Common();
            this.boltsSetType = boltsSetTypeTemp;
        }

        public void SetDialog_Common(BoltsParams.BoltsSetType boltsSetType)
        {
            // Same temporary swap as SetData_Common, so the values are shown from the slot of the
            // given set type.
            BoltsParams.BoltsSetType boltsSetTypeTemp = this.boltsSetType;
            this.boltsSetType = boltsSetType;
            SetDialog_Common();
            this.boltsSetType = boltsSetTypeTemp;
        }

        public void SetData_Common()
        {
            REX.Common.REXDFM dfm = ThisExtension.DFM;
            // boltsSetType's enum value is used directly as the index into data.Bolts, so set
            // types and array slots must stay aligned.
            Data data = ((Extension)ThisExtension).ThisData;
            data.Bolts[(int)boltsSetType].center            = centerCheckBox.Checked;
            data.Bolts[(int)boltsSetType].mi                = dfm.GetDataBase(miEditBox); 
            data.Bolts[(int)boltsSetType].ks                = dfm.GetDataBase(ksEditBox); 
            // Counts are truncated on the way into the data; for example, 2.6 is stored as 2.
            data.Bolts[(int)boltsSetType].rows              = (int)dfm.GetDataBase(rowsEditBox);
            data.Bolts[(int)boltsSetType].cols              = (int)dfm.GetDataBase(colsEditBox);
            data.Bolts[(int)boltsSetType].height1           = dfm.GetDataBase(e1EditBox);
            data.Bolts[(int)boltsSetType].spacingV          = dfm.GetDataBase(p1EditBox);
            data.Bolts[(int)boltsSetType].width1            = dfm.GetDataBase(e2EditBox);
            data.Bolts[(int)boltsSetType].spacingH          = dfm.GetDataBase(p2EditBox);

            // diam_idx is stored even when nothing is selected (-1). diameter is refreshed from
            // diams only for an index inside that list, so with no selection the earlier diameter
            // remains.
            BoltsParams bolts                               = data.Bolts[(int)boltsSetType];
            bolts.diam_idx                                  = diameterComboBox.SelectedIndex;
            if (bolts.diam_idx >= 0 && bolts.diam_idx < bolts.diams.Count)
                bolts.diameter                              = bolts.diams[bolts.diam_idx];
            bolts.diam_selected                             = diameterComboBox.Text;
            // Unlike the diameter index, cls_idx keeps its previous value when no class is
            // selected; the class text is still copied.
            if (classComboBox.SelectedIndex >= 0)
                bolts.cls_idx                               = classComboBox.SelectedIndex;
            bolts.cls_selected                              = classComboBox.Text;
            // Any text other than the first entry, including an empty one, is stored as Threaded.
            if (shearPortionComboBox.Text == availableShearPortions[0])
                bolts.shearPortion                          = BoltsParams.ShearPortionType.Unthreaded;
            else
                bolts.shearPortion                          = BoltsParams.ShearPortionType.Threaded;
            
            // Text other than A, B or C leaves the stored category as it was.
            switch (connectionCategoryComboBox.Text)
            {
                case "A":
                    bolts.category = 'A';
                    break;
                case "B":
                    bolts.category = 'B';
                    break;
                case "C":
                    bolts.category = 'C';
                    break;
            }
        }

        public void SetLayout_Common()
        {
            // Each AddRange below appends to the items a list already holds; nothing in this
            // method clears the lists first.
            onSetFlag = true;              
            REX.Common.Engine.Controls.REXTools.UpdateUnitName(ThisExtension, this);

            BoltsParams bolts               = ((Extension)ThisExtension).ThisData.Bolts[(int)boltsSetType];
            // The class list is loaded only when the array exists and has a non-null first entry.
            // Otherwise the box stays empty and no class is selected.
            if (bolts.cls != null && bolts.cls.Length > 0 && bolts.cls[0] != null)
            {
                classComboBox.Items.AddRange(bolts.cls);
            }
            // Selecting an index raises SelectedIndexChanged and so ParamsChanged. onSetFlag does
            // not guard the combo box handlers.
            if (classComboBox.Items.Count > 0)
                classComboBox.SelectedIndex = (bolts.cls_idx >= 0 && bolts.cls_idx < classComboBox.Items.Count) ? bolts.cls_idx : 0;

            if (bolts.diam != null && bolts.diam.Length > 0 && bolts.diam[0] != null)
            {
                diameterComboBox.Items.AddRange(bolts.diam);
            }
            // An out-of-range stored index falls back to the first entry. For example, diam_idx 7
            // with five diameters loaded selects index 0.
            if (diameterComboBox.Items.Count > 0)
                diameterComboBox.SelectedIndex = (bolts.diam_idx >= 0 && bolts.diam_idx < diameterComboBox.Items.Count) ? bolts.diam_idx : 0;

            // The stored category is selected, falling back to index 0 ("A"). For "A" the change
            // handler disables the slip-factor boxes until another category is chosen.
            connectionCategoryComboBox.Items.AddRange(availableConnectionCategories);
            if (connectionCategoryComboBox.Items.Count > 0)
                connectionCategoryComboBox.SelectedIndex = Math.Max(0, connectionCategoryComboBox.Items.IndexOf(bolts.category.ToString()));

            shearPortionComboBox.Items.AddRange(availableShearPortions);
            // Threaded maps to index 1 because availableShearPortions lists the unthreaded text
            // first. Any other stored value selects index 0.
            if (shearPortionComboBox.Items.Count > 0)
                shearPortionComboBox.SelectedIndex = (bolts.shearPortion == BoltsParams.ShearPortionType.Threaded && shearPortionComboBox.Items.Count > 1) ? 1 : 0;
		
            onSetFlag = false;
        }

        /// <summary>
        /// For the two web sets, forces centring on. Setting Checked raises CheckedChanged, which
        /// outside SetLayout_Common locks e1 and e2, recomputes them and fires ParamsChanged.
        /// Flange sets are left untouched.
        /// </summary>
        public void Center()
        {
            if (boltsSetType == BoltsParams.BoltsSetType.BoltsWebRight || boltsSetType == BoltsParams.BoltsSetType.BoltsWebLeft)
            {
                if (!centerCheckBox.Checked)
                    centerCheckBox.Checked = true;
                // If geometry is symmetrical => disable our centre check box
                centerCheckBox.Enabled = !((Extension)ThisExtension).ControlGeom.Symmetrical();
            }
        }

        /// <summary>
        /// enable switches the whole group. theSameBolts locks the bolt-type choices (diameter,
        /// class, shear plane, category, mi, ks). centerOnly additionally locks the counts and
        /// distances. mi and ks follow the category stored in the data, not the list, so a
        /// selection not yet written by SetData_Common is not reflected.
        /// </summary>
        public void EnableControls(bool enable, bool theSameBolts)
        {
            // centerOnly starts as the geometry's symmetry and is cleared for right-hand sets. So
            // with symmetrical geometry only the left-hand sets are locked.
            bool centerOnly = ((Extension)ThisExtension).ControlGeom.Symmetrical();
            switch (boltsSetType)
            {
                case BoltsParams.BoltsSetType.BoltsWebLeft:
                case BoltsParams.BoltsSetType.BoltsUpperFlangeLeft:
                case BoltsParams.BoltsSetType.BoltsLowerFlangeLeft:
                    break;
                case BoltsParams.BoltsSetType.BoltsWebRight:
                case BoltsParams.BoltsSetType.BoltsUpperFlangeRight:
                case BoltsParams.BoltsSetType.BoltsLowerFlangeRight:
                    centerOnly = false;
                    break;
            }

            sideGroup.Enabled                               = enable;
            // The Enabled assignment right after each ControlEnable.Enable call decides the final
            // state of that list.
            ControlEnable.Enable(diameterComboBox,          enable, false);
            diameterComboBox.Enabled                        = enable && !centerOnly && !theSameBolts;
            ControlEnable.Enable(classComboBox,             enable, false);
            classComboBox.Enabled                           = enable && !centerOnly && !theSameBolts;
            ControlEnable.Enable(shearPortionComboBox,      enable, false);
            shearPortionComboBox.Enabled                    = enable && !centerOnly && !theSameBolts;
            ControlEnable.Enable(connectionCategoryComboBox, enable, false);
            connectionCategoryComboBox.Enabled              = enable && !centerOnly && !theSameBolts;
            char connectionCategory                         = ((Extension)ThisExtension).ThisData.Bolts[(int)boltsSetType].category;
            miLabel.Enabled                                 = enable && connectionCategory != 'A';
            miEditBox.Enabled                               = enable && !centerOnly && !theSameBolts && connectionCategory != 'A';
            // The disable action is DO_NOCHANGE only when the panel is on but the box is locked by
            // symmetry or by shared bolts; otherwise it is DO_DISABLE.
            miEditBox.OnDisableAction                       = enable && (centerOnly || theSameBolts) ? EOnDisable.DO_NOCHANGE : EOnDisable.DO_DISABLE;
            ksLabel.Enabled                                 = enable && connectionCategory != 'A';
            ksEditBox.Enabled                               = enable && !centerOnly && !theSameBolts && connectionCategory != 'A';
            ksEditBox.OnDisableAction                       = enable && (centerOnly || theSameBolts) ? EOnDisable.DO_NOCHANGE : EOnDisable.DO_DISABLE;
            // The centre box ignores centerOnly: it is usable whenever the panel is on and the
            // geometry is not symmetrical.
            centerCheckBox.Enabled                          = enable && !((Extension)ThisExtension).ControlGeom.Symmetrical();
            rowsLabel.Enabled                               = enable;
            rowsEditBox.Enabled                             = enable && !centerOnly;
            rowsEditBox.OnDisableAction                     = enable && centerOnly ? EOnDisable.DO_NOCHANGE : EOnDisable.DO_DISABLE;
            colsLabel.Enabled                               = enable;
            colsEditBox.Enabled                             = enable && !centerOnly;
            colsEditBox.OnDisableAction                     = enable && centerOnly ? EOnDisable.DO_NOCHANGE : EOnDisable.DO_DISABLE;
            REX.Common.REXDFM dfm                           = ThisExtension.DFM;
            // Counts are truncated as in the Validated handlers, so these p1 and p2 rules match
            // theirs.
            double rowsEditBoxValue                         = (int)dfm.GetDataBase(rowsEditBox);
            double colsEditBoxValue                         = (int)dfm.GetDataBase(colsEditBox);
            // centerEnable is false when the panel is off or centring is checked. For example,
            // enable true with the box unchecked gives true.
            bool centerEnable                               = enable ? !centerCheckBox.Checked : enable;
            e1Label.Enabled                                 = centerEnable;
            e1EditBox.Enabled                               = centerEnable && !centerOnly;
            e1EditBox.OnDisableAction                       = enable ? EOnDisable.DO_NOCHANGE : EOnDisable.DO_DISABLE;
            // Example: enable true, symmetrical geometry, a left set and 3 rows give an enabled
            // p1Label and a disabled p1EditBox with DO_NOCHANGE. With 1 row both are disabled and
            // the action is DO_DISABLE.
            p1Label.Enabled                                 = enable && rowsEditBoxValue > 1;
            p1EditBox.Enabled                               = enable && !centerOnly && rowsEditBoxValue > 1;
            p1EditBox.OnDisableAction                       = enable && centerOnly && rowsEditBoxValue > 1 ? EOnDisable.DO_NOCHANGE : EOnDisable.DO_DISABLE;

            e2Label.Enabled                                 = centerEnable;
            e2EditBox.Enabled                               = centerEnable && !centerOnly;
            e2EditBox.OnDisableAction                       = enable ? EOnDisable.DO_NOCHANGE : EOnDisable.DO_DISABLE;
            p2Label.Enabled                                 = enable && colsEditBoxValue > 1;
            p2EditBox.Enabled                               = enable && !centerOnly && colsEditBoxValue > 1;
            p2EditBox.OnDisableAction                       = enable && centerOnly && colsEditBoxValue > 1 ? EOnDisable.DO_NOCHANGE : EOnDisable.DO_DISABLE;
        }

        /// <summary>
        /// Copies the bolt type chosen for another set. A diameter text not in this list is
        /// ignored. The chosen index is also kept in Tag, and the selection raises
        /// SelectedIndexChanged and so ParamsChanged.
        /// </summary>
        public void SetTheSameBoltsDiameter(string boltsDiameter)
        {
            int index = diameterComboBox.Items.IndexOf(boltsDiameter);
            if (index > -1)
            {
                diameterComboBox.SelectedIndex                          = index;
                diameterComboBox.Tag                                    = index;
            }
        }

        public void SetTheSameBoltsClass(string boltsClass)
        {
            // Same lookup by text as for the diameter; a missing class leaves the selection and
            // Tag unchanged.
            int index = classComboBox.Items.IndexOf(boltsClass);
            if (index > -1)
            {
                classComboBox.SelectedIndex                             = index;
                classComboBox.Tag                                       = index;
            }
        }

        /// <summary>
        /// The char is matched as a one-letter string against A, B and C. Selecting it also runs
        /// the category handler, which toggles mi and ks.
        /// </summary>
        public void SetTheSameBoltsConnectionCategory(char boltsConnectionCategory)
        {
            int index = connectionCategoryComboBox.Items.IndexOf(boltsConnectionCategory.ToString());
            if (index > -1)
            {
                connectionCategoryComboBox.SelectedIndex                = index;
                connectionCategoryComboBox.Tag                          = index;
            }
        }

        public void SetTheSameBoltsMiFactor(double boltsMi)
        {
            // Writes the base value straight into the box. None of this class's handlers runs for
            // it, so this call does not raise ParamsChanged.
            ThisExtension.DFM.SetDataBase(miEditBox,                    boltsMi);
        }

        public void SetTheSameBoltsKsFactor(double boltsKs)
        {
            ThisExtension.DFM.SetDataBase(ksEditBox,                    boltsKs);
        }

        /// <summary>
        /// Uses the same label mapping as AdjustControl and also sets the ks label, so a code
        /// change after initialisation relabels ks too. The mi label is never changed here.
        /// </summary>
        public void SetCodeNumber(JointCodeNumber codeNumber)
        {
            switch (codeNumber)
            {
                case JointCodeNumber.CN508:
                    ksLabel.Text                                        = "@a{s} =";
                    e1Label.Text                                        = "a{1} =";
                    e2Label.Text                                        = "a{2} =";
                    p2Label.Text                                        = "a{3} =";
                    p1Label.Text                                        = "a =";
                    break;
                default:
                    ksLabel.Text                                        = "k{s} =";
                    e1Label.Text                                        = "e{1} =";
                    e2Label.Text                                        = "e{2} =";
                    p2Label.Text                                        = "p{2} =";
                    p1Label.Text                                        = "p{1} =";
                    break;
            }
        }

        /// <summary>
        /// Public entry point to recompute e1 and e2; it does nothing unless the centre box is
        /// checked.
        /// </summary>
        public void SetDistances()
        {
            OnCenter();
        }
        #endregion

        #region private methods
        /// <summary>
        /// Left-hand sets are captioned as the left side for a beam subtype and the upper side
        /// otherwise; right-hand sets as the right or lower side.
        /// </summary>
        private void AdjustControl(BoltsParams.BoltsSetType boltsSetType)
        {
            // Frame description
            Data data                                                   = ((Extension)ThisExtension).ThisData;
            switch (boltsSetType)
            {
                case BoltsParams.BoltsSetType.BoltsWebLeft:
                    if (data.General.subType == JointSubtype.BEAM)
                        sideGroup.Text                                              = Resources.Strings.Texts.GeometryLeftSide;
                    else
                        sideGroup.Text                                              = Resources.Strings.Texts.GeometryUpperSide;
                    break;
                case BoltsParams.BoltsSetType.BoltsWebRight:
                    if (data.General.subType == JointSubtype.BEAM)
                        sideGroup.Text                                          = Resources.Strings.Texts.GeometryRightSide;
                    else
                        sideGroup.Text                                          = Resources.Strings.Texts.GeometryLowerSide;
                    break;
                case BoltsParams.BoltsSetType.BoltsUpperFlangeLeft:
                    if (data.General.subType == JointSubtype.BEAM)
                        sideGroup.Text                                          = Resources.Strings.Texts.GeometryLeftSide;
                    else
                        sideGroup.Text                                          = Resources.Strings.Texts.GeometryUpperSide;
                    // Flange sets hide the centre box, and Center() skips them as well.
                    centerCheckBox.Visible                                      = false;
                    break;
                case BoltsParams.BoltsSetType.BoltsUpperFlangeRight:
                    if (data.General.subType == JointSubtype.BEAM)
                        sideGroup.Text                                          = Resources.Strings.Texts.GeometryRightSide;
                    else
                        sideGroup.Text                                          = Resources.Strings.Texts.GeometryLowerSide;
                    centerCheckBox.Visible                                      = false;
                    break;
                case BoltsParams.BoltsSetType.BoltsLowerFlangeLeft:
                    if (data.General.subType == JointSubtype.BEAM)
                        sideGroup.Text                                          = Resources.Strings.Texts.GeometryLeftSide;
                    else
                        sideGroup.Text                                          = Resources.Strings.Texts.GeometryUpperSide;
                    centerCheckBox.Visible                                      = false;
                    break;
                case BoltsParams.BoltsSetType.BoltsLowerFlangeRight:
                    if (data.General.subType == JointSubtype.BEAM)
                        sideGroup.Text                                          = Resources.Strings.Texts.GeometryRightSide;
                    else
                        sideGroup.Text                                          = Resources.Strings.Texts.GeometryLowerSide;
                    centerCheckBox.Visible                                      = false;
                    break;
            }

            // ksLabel is not set here, so it keeps its designer text until SetCodeNumber runs.
            switch (data.code)
            {
                case JointCodeNumber.CN508:
                    e1Label.Text                                                = "a{1} =";
                    e2Label.Text                                                = "a{2} =";
                    p2Label.Text                                                = "a{3} =";
                    p1Label.Text                                                = "a =";
                    break;
                default:
                    e1Label.Text                                                = "e{1} =";
                    e2Label.Text                                                = "e{2} =";
                    p2Label.Text                                                = "p{2} =";
                    p1Label.Text                                                = "p{1} =";
                    break;
            }
        }

        /// <summary>
        /// Derives both edge distances so the bolt group sits centred: each edge is half the room
        /// left after the spacings between bolts are subtracted.
        /// </summary>
        private void OnCenter()
        {
            if (!centerCheckBox.Checked)
                return;

            Data data                                                   = ((Extension)ThisExtension).ThisData;
            REX.Common.REXDFM dfm                                       = ThisExtension.DFM;
            
            double spacingV                                             = dfm.GetDataBase(p1EditBox);
            double spacingH                                             = dfm.GetDataBase(p2EditBox);
            double height1                                              = 0.0;
            double width1                                               = 0.0;
            // Counts are truncated to whole bolts, so 3.8 rows counts as 3 spacing-wise.
            double rowsEditBoxValue                                     = (int)dfm.GetDataBase(rowsEditBox);
            double colsEditBoxValue                                     = (int)dfm.GetDataBase(colsEditBox);
            double edgeRight                                            = 0.0;
            // Only BoltsWebLeft measures from the left bar edge. Every other set type, flanges
            // included, uses the right bar edge.
            switch (boltsSetType)
            {
                case BoltsParams.BoltsSetType.BoltsWebLeft:
                    edgeRight                                           = ((Extension)ThisExtension).ControlWebPlates.GetDistanceFromLeftBarEdge();
                    break;
                default:
                    edgeRight                                           = ((Extension)ThisExtension).ControlWebPlates.GetDistanceFromRightBarEdge();
                    break;
            }
            // Example: plate width 300, 3 rows and p1 100 give e1 = (300 − 2·100)/2 = 50. With 1
            // row the spacing drops out and e1 is half the width. Spacings wider than the plate
            // give a negative e1, which is written as is.
            height1                                                     = (((Extension)ThisExtension).ControlWebPlates.GetWebPlateWidth() - (rowsEditBoxValue - 1) * spacingV) / 2;
            // Example: edge distance 120, 2 columns and p2 60 give e2 = (120 − 60)/2 = 30.
            width1                                                      = (edgeRight - (colsEditBoxValue - 1) * spacingH) / 2;
            // Writes base values through the DFM. The boxes' LostFocus handlers do not run, so
            // callers raise ParamsChanged themselves.
            dfm.SetDataBase(e1EditBox, height1);
            dfm.SetDataBase(e2EditBox, width1);
        }
        #endregion
    }
}
