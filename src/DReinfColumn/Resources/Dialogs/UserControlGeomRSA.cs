/*
 * Edits a column's geometry: the section type, its dimensions, the column, beam and slab heights,
 * and the element name and count. SetDialog loads MyData into unit-aware edit boxes while bStarted
 * is false, so the combo and DFM events stay quiet. It then enables only the boxes the chosen
 * shape uses, draws the shape picture and sets the mutual upper limits. After that, combo changes
 * and DFM notifications drive SetSection, SetControls, the range methods and the updates sent to
 * the stirrup and bar pages. SetData writes every box back through Section-dependent conversions,
 * while the section type and the three heights are also pushed to MyData as soon as they change.
 */
namespace REX.DReinfColumn.Resources.Dialogs {
    using Autodesk.REX.Framework;
    using REX.Common;
    using REX.Common.Engine.Controls;
    using REX.Common.Geometry;
    using REX.Controls.Common;
    using REX.Controls.Forms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// Geometry input page for the section type, section dimensions, column, beam and slab heights,
    /// and element name and count. Values are converted between the box form and the stored form in
    /// SetControls and SetData.
    /// </summary>
    internal class UserControlGeomRSA : REXExtensionControl {

        /// <summary>
        /// Becomes true only as the last step of SetDialog and is reset by each new SetDialog call.
        /// The combo handler and both Update methods check it before doing anything.
        /// </summary>
        private bool bStarted;
        /// <summary>
        /// Tolerance in base units, used in two ways: it is subtracted from upper limits so an
        /// inner dimension stays strictly below its outer one, and it is the threshold above which
        /// a beam counts as present.
        /// </summary>
        private double Eps = 0.001;

        /// <summary>
        /// The extension cast once in the constructor. It supplies Data and the stirrup and bar
        /// pages that this page reinitialises.
        /// </summary>
        private Extension MyExt;
        /// <summary>
        /// Shared data object. It is read in SetControls, written in SetData and in the Update
        /// methods, and read by the other pages after their ReInit calls.
        /// </summary>
        private Data MyData;
        /// <summary>
        /// Section type currently shown on this page. It can differ from MyData.GeomData.SectType
        /// until UpdateRnfDialogsWithSection stores it, and every conversion in SetData and
        /// SetControls depends on it.
        /// </summary>
        private REXSectionType Section;

        /// <summary>
        /// Requires ThisExtension to be an Extension; otherwise the as-cast gives null and reading
        /// Data throws a NullReferenceException.
        /// </summary>
        public UserControlGeomRSA(REXExtension Ext)
            : base(Ext) {

            bStarted = false;
            InitializeComponent();
            MyExt = ThisExtension as Extension;
            MyData = MyExt.Data;

            // The handler is called for every unit object the DFM reports. It ignores events until
            // SetDialog has finished, and ignores any sender that is not an REXEditBox.
            ThisExtension.DFM.ControlUnitObjectOk += new REXDFM.EventHandlerChange(DFM_ControlUnitObjectOk);

            cboimgSectionType.AdjustToCurrentResolution();

        }

        /// <summary>
        /// Delegates to REXTools.UpdateUnitName with the extension and this page. It keeps no state
        /// of its own.
        /// </summary>
        public void SetLayout() {
            REXTools.UpdateUnitName(MyExt, this);
        }

        /// <summary>
        /// Full reload from MyData. The combo is rebuilt, Section is read, the combo index is set,
        /// and then SetSection enables boxes and draws the picture before the values and limits are
        /// loaded.
        /// </summary>
        public void SetDialog() {

            // While bStarted is false, the combo and DFM handlers return at once. Loading the
            // section and values below therefore neither writes back to MyData nor reinitialises
            // the other pages.
            bStarted = false;

            // Clears and refills both the image list and the combo items, so repeated SetDialog
            // calls do not add duplicate entries.
            InitializeCombo();

            // SetControls converts values according to Section, so Section must be read from the
            // data before it runs.
            Section = GetSectionFromData();

            // Setting SelectedIndex raises SelectedIndexChanged, which does nothing here. That is
            // why SetSection and SetControls are called directly below.
            SetSectionComboIndex();
            SetSection();
            SetControls();
            // The view limits read the column and beam boxes, so they must follow SetControls,
            // which fills those boxes.
            SetControlsRangesForView();
            // An empty name excludes no box, so every enabled L, T or Z box receives its maximum.
            SetControlsRangesForSection("");

            bStarted = true;
        }

        /// <summary>
        /// The page is valid only when no enabled edit box, at any nesting depth, is in a
        /// non-standard state.
        /// </summary>
        public bool IsDialogDataValid() {
            return GetFirstInValidEditBox() == null;
        }

        /// <summary>
        /// Depth-first search that starts at the page's own Controls. It returns the first invalid
        /// box in collection order, or null when there is none.
        /// </summary>
        public REXEditBox GetFirstInValidEditBox() {
            return GetFirstInValidEditBox(null);
        }

        protected REXEditBox GetFirstInValidEditBox(System.Windows.Forms.Control.ControlCollection controls) {

            // A null collection means the search starts at the top of the page.
            if (controls == null) {
                controls = this.Controls;
            }

            // A group box's children are searched before the next sibling. On this page
            // grpIdentification is therefore checked before grpDimensions, because it was added
            // first.
            foreach (Control ctrl in controls) {
                if (ctrl == null)
                    continue;

                // The as-cast yields null for labels, group boxes and other control types, which
                // then fall through to the child search.
                REXEditBox rexEditbox = ctrl as REXEditBox;

                // pokud se jedna o editbox a je enabled tak ho testuju
                if (rexEditbox != null && rexEditbox.Enabled)  {
                    // Any enabled edit box whose state is not Standard counts as invalid. Disabled
                    // boxes are never checked, and edit boxes are not searched for child controls.
                    if (rexEditbox.ControlState != EControlState.Standard) {
                        return rexEditbox;
                    }
                    continue;
                }

                // provadime rekurzivni volani jen pro controls, ktere nejsou editboxy
                if (ctrl.Controls.Count > 0) {
                    // The first invalid box found in any child collection ends the whole search.
                    rexEditbox = GetFirstInValidEditBox(ctrl.Controls);
                    if (rexEditbox != null) {
                        return rexEditbox;
                    }
                }
            }

            // pokud jsme doslo az sem, pak se nenaslo nekorektni REXEditBox
            return null;
        }

        /// <summary>
        /// Refresh vsech editboxu vcetne nastaveni OnDisable action
        /// </summary>
        private void ControlEditBoxRefresh(System.Windows.Forms.Control.ControlCollection controls) {

            // The element count and the section type can be changed only in Robot geometry mode.
            bool IsRobot = (ThisExtension as Extension).IsRobotGeomDefinitionMode;

            // These two flags are set again on every recursive call. The result is the same each
            // time because IsRobot does not change during the walk.
            numElementCount.Enabled = IsRobot;
            cboimgSectionType.Enabled = IsRobot;

            // Visits labels, group boxes and every other control, but changes only REXEditBoxes.
            foreach (Control ctrl in controls) {
                if (ctrl == null)
                    continue;

                REXEditBox rexEditbox = ctrl as REXEditBox;
                if (rexEditbox != null) {
                    // OnDisableAction is chosen from the enabled state that SetSection left. This
                    // happens before the non-Robot branch below disables the boxes. Boxes that
                    // belong to the current section therefore keep Integrity even when they are
                    // disabled only because of the mode. The name box always keeps Integrity.
                    if (rexEditbox.Enabled || rexEditbox == editElementName) {
                        rexEditbox.OnDisableAction = EOnDisable.Integrity;
                    }
                    else {
                        rexEditbox.OnDisableAction = EOnDisable.Erase;
                    }

                    // In Robot geometry mode the enabled state from SetSection is kept. Otherwise
                    // every edit box is disabled.
                    if (IsRobot) {
                        rexEditbox.Enabled = rexEditbox.Enabled;
                    }
                    else {
                        rexEditbox.Enabled = false;
                    }
                }

                // All of this page's edit boxes sit inside grpIdentification or grpDimensions, so
                // this recursion is what reaches them.
                if (ctrl.Controls.Count > 0) {
                    ControlEditBoxRefresh(ctrl.Controls);
                }
            }
        }

        #region Operace s daty

        /// <summary>
        /// Vraci typ sekce ulozene v datech,
        /// </summary>
        private REXSectionType GetSectionFromData() {
            // The stored int is cast without checking. A value with no matching case shows index 0
            // in the combo and a blank picture.
            return (REXSectionType)MyData.GeomData.SectType;
        }

        /// <summary>
        /// Copies every box into MyData, converting each from its box form to its stored form
        /// according to Section. SectType is not written here; UpdateRnfDialogsWithSection stores
        /// it when the combo changes.
        /// </summary>
        public void SetData() {
            MyData.Ident.Name = ThisExtension.DFM.GetDataText(editElementName);
            // The NumericUpDown value is a decimal, and SetControls limits it to 1..1000, so the
            // int cast always fits.
            MyData.Ident.Count = (int)numElementCount.Value;

            if (Section == REXSectionType.T) {
                // For a T section the stored B is the full width: the web box plus both outstands.
                // Example: B 0.30, L1 0.20 and L2 0.20 store B 0.70. SetControls subtracts l1 and
                // l2 again, so both places must change together.
                MyData.GeomData.B = ThisExtension.DFM.GetDataBase(editSectionB) + ThisExtension.DFM.GetDataBase(editSectionL1) + ThisExtension.DFM.GetDataBase(editSectionL2);
            }
            else {
                MyData.GeomData.B = ThisExtension.DFM.GetDataBase(editSectionB);
            }

            // H must be stored before h1 and h2, because for T and L they are computed from
            // MyData.GeomData.H rather than from the box.
            MyData.GeomData.H = ThisExtension.DFM.GetDataBase(editSectionH);

            if (Section == REXSectionType.T || Section == REXSectionType.L) {
                // For T and L sections the boxes hold the part measured from the other edge, and
                // the stored h1 and h2 are H minus the box value. Example: H 0.60 and box H1 0.15
                // store h1 0.45. SetControls applies the same subtraction to show the value again.
                MyData.GeomData.h1 = MyData.GeomData.H - ThisExtension.DFM.GetDataBase(editSectionH1);
                MyData.GeomData.h2 = MyData.GeomData.H - ThisExtension.DFM.GetDataBase(editSectionH2);
            }
            else {
                MyData.GeomData.h1 = ThisExtension.DFM.GetDataBase(editSectionH1);
                MyData.GeomData.h2 = ThisExtension.DFM.GetDataBase(editSectionH2);
            }

            if (Section == REXSectionType.L) {
                // For an L section the stored l1 is B minus the box value, and SetControls mirrors
                // this when loading. T and Z sections store the box value unchanged.
                MyData.GeomData.l1 = MyData.GeomData.B - ThisExtension.DFM.GetDataBase(editSectionL1);
            }
            else {
                // T, Z and the shapes with L1 disabled store whatever the box holds.
                MyData.GeomData.l1 = ThisExtension.DFM.GetDataBase(editSectionL1);
            }

            // l2 is stored unchanged for every section, T included.
            MyData.GeomData.l2 = ThisExtension.DFM.GetDataBase(editSectionL2);
            // The data keeps a radius while the box shows the diameter, which SetControls doubles
            // again.
            MyData.GeomData.Rad = 0.5 * ThisExtension.DFM.GetDataBase(editSectionDiameter);
            // The three heights are stored unchanged. UpdateRnfDialogsWithHeight may already have
            // written the same values.
            MyData.GeomData.Height = ThisExtension.DFM.GetDataBase(editHeightColumn);
            MyData.GeomData.H_beam = ThisExtension.DFM.GetDataBase(editHeightBeam);
            MyData.GeomData.H_slab = ThisExtension.DFM.GetDataBase(editHeightSlab);
            // The box has a minimum of 5 set in SetControls. The cast drops any fractional part of
            // the entered value.
            MyData.GeomData.n = (int)editSectionN.GetValue();
        }

        #endregion


        /// <summary>
        /// This index mapping must match the image order in InitializeCombo and the switch in
        /// cboimgSectionType_SelectedIndexChanged. A section type that is not listed falls back to
        /// index 0.
        /// </summary>
        private void SetSectionComboIndex() {
            // Stays 0 when Section matches no case, so the combo then shows the rectangular item.
            int SectionIndex = 0;

            switch (Section) {
                case REXSectionType.Rectangular: SectionIndex = 0; break;
                case REXSectionType.Circular: SectionIndex = 1; break;
                case REXSectionType.L: SectionIndex = 2; break;
                case REXSectionType.T: SectionIndex = 3; break;
                case REXSectionType.Z: SectionIndex = 4; break;
                case REXSectionType.NPolar: SectionIndex = 5; break;
                case REXSectionType.C2: SectionIndex = 6; break;
                case REXSectionType.C4: SectionIndex = 7; break;
            }
            // Raises SelectedIndexChanged. Inside SetDialog the handler returns at once because
            // bStarted is false.
            cboimgSectionType.SelectedIndex = SectionIndex;
        }


        /// <summary>
        /// Registers each box with the DFM, sets its base minimum, and loads its value from MyData
        /// converted for the current Section. Runs from SetDialog and again on every section
        /// change.
        /// </summary>
        private void SetControls() {
            #region REXEditboxes

            // The name box is registered without a unit type and is filled as text rather than as
            // a base value.
            ThisExtension.DFM.AddUnitObject(editElementName);
            // Section dimensions use Length01, the diameter Length02 and the three heights
            // Length03.
            ThisExtension.DFM.AddUnitObject(editSectionB, EUnitType.Length01);
            ThisExtension.DFM.AddUnitObject(editSectionH, EUnitType.Length01);
            ThisExtension.DFM.AddUnitObject(editSectionH1, EUnitType.Length01);
            ThisExtension.DFM.AddUnitObject(editSectionH2, EUnitType.Length01);
            ThisExtension.DFM.AddUnitObject(editSectionL1, EUnitType.Length01);
            ThisExtension.DFM.AddUnitObject(editSectionL2, EUnitType.Length01);
            ThisExtension.DFM.AddUnitObject(editSectionDiameter, EUnitType.Length02);
            ThisExtension.DFM.AddUnitObject(editHeightColumn, EUnitType.Length03);
            ThisExtension.DFM.AddUnitObject(editHeightBeam, EUnitType.Length03);
            ThisExtension.DFM.AddUnitObject(editHeightSlab, EUnitType.Length03);

            ThisExtension.DFM.SetDataText(editElementName, MyData.Ident.Name);

            // B, H and the diameter share the larger minimum. H1, H2, L1 and L2 use the smaller
            // one. Both are given in base units.
            double minSectionSize = 0.1;
            double minSectionSizeSmall = 0.02;
            ThisExtension.DFM.SetBaseMinValue(editSectionB, true, minSectionSize);
            if (Section == REXSectionType.T) {
                ThisExtension.DFM.SetDataBase(editSectionB, MyData.GeomData.B - MyData.GeomData.l1 - MyData.GeomData.l2);
            }
            else {
                ThisExtension.DFM.SetDataBase(editSectionB, MyData.GeomData.B);
            }

            ThisExtension.DFM.SetBaseMinValue(editSectionH, true, minSectionSize);
            ThisExtension.DFM.SetDataBase(editSectionH, MyData.GeomData.H);

            ThisExtension.DFM.SetBaseMinValue(editSectionH1, true, minSectionSizeSmall);
            ThisExtension.DFM.SetBaseMinValue(editSectionH2, true, minSectionSizeSmall);
            if (Section == REXSectionType.T || Section == REXSectionType.L) {
                ThisExtension.DFM.SetDataBase(editSectionH1, MyData.GeomData.H - MyData.GeomData.h1);
                ThisExtension.DFM.SetDataBase(editSectionH2, MyData.GeomData.H - MyData.GeomData.h2);
            }
            else {
                ThisExtension.DFM.SetDataBase(editSectionH1, MyData.GeomData.h1);
                ThisExtension.DFM.SetDataBase(editSectionH2, MyData.GeomData.h2);
            }


            ThisExtension.DFM.SetBaseMinValue(editSectionL1, true, minSectionSizeSmall);
            if (Section == REXSectionType.L) {
                // Mirror of the L conversion in SetData. Example: stored B 0.40 and l1 0.25 show
                // L1 as 0.15.
                ThisExtension.DFM.SetDataBase(editSectionL1, MyData.GeomData.B - MyData.GeomData.l1);
            }
            else {
                ThisExtension.DFM.SetDataBase(editSectionL1, MyData.GeomData.l1);
            }

            ThisExtension.DFM.SetBaseMinValue(editSectionL2, true, minSectionSizeSmall);
            ThisExtension.DFM.SetDataBase(editSectionL2, MyData.GeomData.l2);

            ThisExtension.DFM.SetBaseMinValue(editSectionDiameter, true, minSectionSize);
            // A stored radius of 0.25 shows a diameter of 0.50. The 0.1 minimum therefore applies
            // to the diameter, which means a radius of at least 0.05.
            ThisExtension.DFM.SetDataBase(editSectionDiameter, 2.0 * MyData.GeomData.Rad);
            // With a column minimum of 0.2, the beam maximum set in SetControlsRangesForView never
            // drops below 0.15.
            ThisExtension.DFM.SetBaseMinValue(editHeightColumn, true, 0.2);
            ThisExtension.DFM.SetDataBase(editHeightColumn, MyData.GeomData.Height);

            // A zero minimum lets the beam and slab be 0. SetControlsRangesForView reads a beam at
            // or below Eps as no beam.
            ThisExtension.DFM.SetBaseMinValue(editHeightBeam, true, 0.0);
            ThisExtension.DFM.SetDataBase(editHeightBeam, MyData.GeomData.H_beam);
            ThisExtension.DFM.SetBaseMinValue(editHeightSlab, true, 0.0);
            ThisExtension.DFM.SetDataBase(editHeightSlab, MyData.GeomData.H_slab);

            numElementCount.Minimum = 1;
            numElementCount.Maximum = 1000;
            // Minimum and Maximum are set before Value because NumericUpDown rejects a Value
            // outside its range. A stored count of zero or less is shown as 1.
            if (MyData.Ident.Count > 0) numElementCount.Value = MyData.Ident.Count;
            else numElementCount.Value = 1;

            // Registered with the ForNumber unit type, unlike the length boxes above.
            ThisExtension.DFM.AddUnitObject(editSectionN, EUnitType.ForNumber);
            ThisExtension.DFM.SetBaseMinValue(editSectionN, true, 5);
            ThisExtension.DFM.SetDataBase(editSectionN, MyData.GeomData.n);

            #endregion

        }


        /// <summary>
        /// The image order here fixes the index-to-section mapping that SetSectionComboIndex and
        /// the combo handler both rely on. Any selection event raised while clearing is ignored,
        /// because SetDialog has reset bStarted.
        /// </summary>
        private void InitializeCombo() {
            imglistSectionType.Images.Clear();
            imglistSectionType.Images.Add(REX.DReinfColumn.Resources.Images.Images.Combo_Section_Rectangular);
            imglistSectionType.Images.Add(REX.DReinfColumn.Resources.Images.Images.Combo_Section_Round);
            imglistSectionType.Images.Add(REX.DReinfColumn.Resources.Images.Images.Combo_Section_L);
            imglistSectionType.Images.Add(REX.DReinfColumn.Resources.Images.Images.Combo_Section_T);
            imglistSectionType.Images.Add(REX.DReinfColumn.Resources.Images.Images.Combo_Section_Z);
            imglistSectionType.Images.Add(REX.DReinfColumn.Resources.Images.Images.Combo_Section_NP);
            imglistSectionType.Images.Add(REX.DReinfColumn.Resources.Images.Images.Combo_Section_C2);
            imglistSectionType.Images.Add(REX.DReinfColumn.Resources.Images.Images.Combo_Section_C4);

            cboimgSectionType.Items.Clear();
            // The ImageList must be assigned before the loop, because the loop bound reads its
            // image count.
            cboimgSectionType.ImageList = imglistSectionType;

            // One item is added per image, so each item index equals its image index.
            for (int i = 0; i < cboimgSectionType.ImageList.Images.Count; i++) {
                cboimgSectionType.Items.Add(new ImageComboItem(i));
            }
        }

        /// <summary>
        /// Metoda slouzi k enablovani/disablovani controlu a draw noveho obrazku pro geomtri sekce.
        /// </summary>
        private void SetSection() {
            bool IsRobot = (ThisExtension as Extension).IsRobotGeomDefinitionMode;
            #region RndBox
            // Circular, C2, C4 and NPolar sections are defined by a diameter. All other shapes use
            // B and H.
            bool Rnd = (
                   Section == REXSectionType.Circular ||
                   Section == REXSectionType.C2 ||
                   Section == REXSectionType.C4 ||
                   Section == REXSectionType.NPolar);

            // Each label is switched together with its box, so only the captions of the current
            // shape's dimensions are active.
            rilSectionDiameter.Enabled = Rnd;
            editSectionDiameter.Enabled = Rnd;
            rilSectionB.Enabled = !Rnd;
            editSectionB.Enabled = !Rnd;
            rilSectionH.Enabled = !Rnd;
            editSectionH.Enabled = !Rnd;
            #endregion
            #region L_T_Z
            // Rnd is reused as a plain flag here: L, T and Z all use H1 and L1.
            Rnd = (
                   Section == REXSectionType.L ||
                   Section == REXSectionType.T ||
                   Section == REXSectionType.Z);

            rilSectionH1.Enabled = Rnd;
            editSectionH1.Enabled = Rnd;
            rilSectionL1.Enabled = Rnd;
            editSectionL1.Enabled = Rnd;
            #endregion
            #region Z_T
            // Only T and Z use the second pair, H2 and L2. L uses one pair only.
            Rnd = (
                   Section == REXSectionType.T ||
                   Section == REXSectionType.Z);

            rilSectionL2.Enabled = Rnd;
            editSectionL2.Enabled = Rnd;
            rilSectionH2.Enabled = Rnd;
            editSectionH2.Enabled = Rnd;

            #endregion
            #region NPolar
            // NPolar uses both the diameter enabled above and the N box.
            Rnd = (Section == REXSectionType.NPolar);

            rilSectionN.Enabled = Rnd;
            editSectionN.Enabled = Rnd;
            #endregion

            // This must run after the Enabled flags above are set, because it reads them to choose
            // each box's OnDisableAction.
            ControlEditBoxRefresh(Controls);
            // The picture is redrawn on every section change, as well as during SetDialog.
            SetSectionView();
        }

        /// <summary>
        /// A new bitmap is created on each call and replaces the previous picture. Its size follows
        /// picGeometry.
        /// </summary>
        private void SetSectionView() {
            // The shape image is drawn unscaled at the origin of a bitmap the size of the picture
            // box. A section type with no case leaves the bitmap blank.
            Bitmap bmp = new Bitmap(picGeometry.Width, picGeometry.Height);
            Graphics g = Graphics.FromImage(bmp);

            switch (Section) {

                case REXSectionType.Rectangular:
                    g.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_columnRSA_Rshape, 0, 0);
                    break;

                case REXSectionType.Circular:
                    g.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_columnRSA_CircShape, 0, 0);
                    break;

                case REXSectionType.L:
                    g.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_columnRSA_Lshape, 0, 0);
                    break;

                case REXSectionType.T:
                    g.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_columnRSA_Tshape, 0, 0);
                    break;

                case REXSectionType.Z:
                    g.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_columnRSA_Zshape, 0, 0);
                    break;

                case REXSectionType.NPolar:
                    g.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_columnRSA_NPshape, 0, 0);
                    break;

                case REXSectionType.C2:
                    g.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_columnRSA_C2shape, 0, 0);
                    break;

                case REXSectionType.C4:
                    g.DrawImage(REX.DReinfColumn.Resources.Images.Images.BMP_columnRSA_C4shape, 0, 0);
                    break;
                default:
                    break;
            }

            // Assigning the bitmap shows it. For an unknown section type the box becomes blank
            // white.
            picGeometry.Image = bmp;
        }



        /// <summary>
        /// Metoda slouzi k nastaveni rozsahu minimalni a maximalni hodnoty podle vybrane sekce
        /// </summary>
        /// <param name="name">jmeno editboxu zmeny w,h,phi,a,b </param>
        private void SetControlsRangesForSection(string name) {

            // Only L, T and Z sections get mutual limits. The box named by the caller is not
            // re-limited, and disabled boxes are skipped. For T, L1 and L2 get no limit here,
            // because the B box holds only the web.
            switch (Section) {
                case REXSectionType.L:
                    if (name != editSectionH1.Name && editSectionH1.Enabled) {
                        // Eps keeps each inner dimension strictly below its outer one. Example: H
                        // 0.60 caps H1 at 0.599.
                        ThisExtension.DFM.SetBaseMaxValue(editSectionH1, true, ThisExtension.DFM.GetDataBase(editSectionH) - Eps);
                    }

                    if (name != editSectionL1.Name && editSectionL1.Enabled) {
                        // Example for L: B 0.40 caps L1 at 0.399.
                        ThisExtension.DFM.SetBaseMaxValue(editSectionL1, true, ThisExtension.DFM.GetDataBase(editSectionB) - Eps);
                    }

                    break;
                case REXSectionType.T:
                    if (name != editSectionH1.Name && editSectionH1.Enabled) {
                        // For T, H1 and H2 are each capped by H on their own, not by their sum.
                        ThisExtension.DFM.SetBaseMaxValue(editSectionH1, true, ThisExtension.DFM.GetDataBase(editSectionH) - Eps);
                    }

                    if (name != editSectionH2.Name && editSectionH2.Enabled) {
                        ThisExtension.DFM.SetBaseMaxValue(editSectionH2, true, ThisExtension.DFM.GetDataBase(editSectionH) - Eps);
                    }

                    break;
                case REXSectionType.Z:

                    if (name != editSectionH1.Name && editSectionH1.Enabled) {
                        ThisExtension.DFM.SetBaseMaxValue(editSectionH1, true, ThisExtension.DFM.GetDataBase(editSectionH) - Eps);
                    }

                    if (name != editSectionL1.Name && editSectionL1.Enabled) {
                        // For Z, L1 is capped just below B in the same way that H1 is capped by H.
                        ThisExtension.DFM.SetBaseMaxValue(editSectionL1, true, ThisExtension.DFM.GetDataBase(editSectionB) - Eps);
                    }

                    if (name != editSectionH2.Name && editSectionH2.Enabled) {
                        // In a Z section, H2 and L2 must fit in what H1 and L1 leave over.
                        // Example: H 0.60 and H1 0.20 cap H2 at 0.399.
                        ThisExtension.DFM.SetBaseMaxValue(editSectionH2, true, ThisExtension.DFM.GetDataBase(editSectionH) - ThisExtension.DFM.GetDataBase(editSectionH1) - Eps);
                    }

                    if (name != editSectionL2.Name && editSectionL2.Enabled) {
                        // Example: B 0.40 and L1 0.15 cap L2 at 0.249. The limits read the current
                        // box values, so they follow edits not yet saved by SetData.
                        ThisExtension.DFM.SetBaseMaxValue(editSectionL2, true, ThisExtension.DFM.GetDataBase(editSectionB) - ThisExtension.DFM.GetDataBase(editSectionL1) - Eps);
                    }
                    break;
            }
        }


        /// <summary>
        /// Metoda vola setbmaxvalue pro vsechny controly ktere maji specialni omezujici hodnotu
        /// </summary>
        private void SetControlsRangesForView() {
            // An empty name excludes no box, so the beam maximum is always recomputed.
            SetControlsRangesForView("");
        }


        /// <summary>
        /// The name is the box just changed. When it equals the beam box's Name, the beam maximum
        /// is left as it is.
        /// </summary>
        private void SetControlsRangesForView(string name) {

            if (name != editHeightBeam.Name) {
                // The beam may reach at most the column height minus 0.05. Example: a column of
                // 3.00 allows a beam up to 2.95.
                ThisExtension.DFM.SetBaseMaxValue(editHeightBeam, true, ThisExtension.DFM.GetDataBase(editHeightColumn) - 0.05);
            }

            // The slab is capped by the beam height only when a beam is present. A beam height at
            // or below Eps applies no beam-based cap.
            if (editHeightBeam.GetValue() > Eps) {
                // No Eps is subtracted here. Example: a beam of 0.50 allows a slab of exactly
                // 0.50.
                ThisExtension.DFM.SetBaseMaxValue(editHeightSlab, true, ThisExtension.DFM.GetDataBase(editHeightBeam));
            }
            else {
                ThisExtension.DFM.SetBaseMaxValue(editHeightSlab, false, 0);
            }

        }

        #region Zmeny na dialogu ktere ovlivnuji ostatni dialogy
        /// <summary>
        /// Called only from the combo handler, after this page has been reloaded for the new shape.
        /// </summary>
        private void UpdateRnfDialogsWithSection() {
            if (bStarted) {

                // SectType is written before the reinit calls so the stirrup and bar pages read
                // the new section type. Nothing is sent until SetDialog has finished.
                MyData.GeomData.SectType = (int)Section;

                // Each page is reinitialised only if it has been created. A page created later is
                // expected to read SectType from MyData itself.
                if (MyExt.userControlStirrup != null)
                    MyExt.userControlStirrup.ReInitSection();

                if (MyExt.userControlBars != null)
                    MyExt.userControlBars.ReInitSection();
            }
        }

        /// <summary>
        /// Slab edits alone never reach this method, because the DFM handler has no slab branch.
        /// The slab value is stored by the next column or beam change or by SetData.
        /// </summary>
        private void UpdateRnfDialogsWithHeight() {
            if (bStarted) {

                // Heights are copied to MyData before ReInitHeight so the stirrup page sees the
                // new values. The bar page is not notified of height changes.
                MyData.GeomData.Height = ThisExtension.DFM.GetDataBase(editHeightColumn);
                MyData.GeomData.H_beam = ThisExtension.DFM.GetDataBase(editHeightBeam);
                MyData.GeomData.H_slab = ThisExtension.DFM.GetDataBase(editHeightSlab);
                if (MyExt.userControlStirrup != null)
                    MyExt.userControlStirrup.ReInitHeight();
            }
        }
        #endregion

        /// <summary>
        /// Dispatches on the Name of the edited box. The slab, diameter, H2, N and name boxes have
        /// no branch and change no other limits.
        /// </summary>
        private void DFM_ControlUnitObjectOk(Controls.Common.IUnitObject sender) {
            if (!bStarted)
                return;

            if (!(sender is REXEditBox))
                return;

            REXEditBox editbox = (REXEditBox)sender;

            //vzdy se zjisti minimalni a maximalni hodnota a prepocita ostatni controly.
            if (editbox.Name == editHeightColumn.Name) {
                EditHeightColumnChanged();
            }
            else if (editbox.Name == editHeightBeam.Name) {
                EditHeightBeamChanged();
            }
            else if (editbox.Name == editSectionB.Name) {
                // The edited box is passed so it keeps its own maximum. Example for Z: B changed
                // to 0.50 caps L1 at 0.499 and L2 at 0.499 minus L1.
                SetControlsRangesForSection(editSectionB.Name);
            }
            else if (editbox.Name == editSectionH.Name) {
                SetControlsRangesForSection(editSectionH.Name);
            }
            else if (editbox.Name == editSectionH1.Name) {
                SetControlsRangesForSection(editSectionH1.Name);
            }
            else if (editbox.Name == editSectionL1.Name) {
                SetControlsRangesForSection(editSectionL1.Name);
            }
            else if (editbox.Name == editSectionL2.Name) {
                SetControlsRangesForSection(editSectionL2.Name);
            }

        }

        /// <summary>
        /// The column height changes only the beam maximum and the stirrup page. The section limits
        /// are unaffected.
        /// </summary>
        private void EditHeightColumnChanged() {
            // An empty name makes the beam maximum be recomputed from the new column height.
            SetControlsRangesForView();
            UpdateRnfDialogsWithHeight();
        }

        private void EditHeightBeamChanged() {
            // This literal matches the Name set for editHeightBeam in InitializeComponent. Because
            // of that match, the beam box keeps the maximum it was just checked against. Renaming
            // the control changes this behaviour.
            SetControlsRangesForView("editHeightBeam");
            UpdateRnfDialogsWithHeight();
        }


        /// <summary>
        /// Index 0..7 maps to a section type as in InitializeCombo. Any other index leaves Section
        /// unchanged, but the rest of the handler still runs.
        /// </summary>
        private void cboimgSectionType_SelectedIndexChanged(object sender, EventArgs e) {
            if (!bStarted)
                return;

            switch (cboimgSectionType.SelectedIndex) {
                case 0:
                    Section = REXSectionType.Rectangular;
                    break;
                case 1:
                    Section = REXSectionType.Circular;
                    break;
                case 2:
                    Section = REXSectionType.L;
                    break;
                case 3:
                    Section = REXSectionType.T;
                    break;
                case 4:
                    Section = REXSectionType.Z;
                    break;
                case 5:
                    Section = REXSectionType.NPolar;
                    break;
                case 6:
                    Section = REXSectionType.C2;
                    break;
                case 7:
                    Section = REXSectionType.C4;
                    break;
            }
            SetSection();
            // SetControls reloads every box from MyData using the conversions of the new section.
            // Values typed since the last SetData are replaced by the stored geometry, read
            // through the new shape's formulas.
            SetControls();
            // This runs after SetSection and SetControls because it reads the new enabled states
            // and the reloaded B, H and H1 values.
            SetControlsRangesForSection("");
            // Runs last, so the stirrup and bar pages see the new SectType only after this page
            // has been rebuilt for it.
            UpdateRnfDialogsWithSection();
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components owns imglistSectionType, which the designer created with it, so disposing
            // it releases the image list.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlGeomRSA));
            editHeightBeam = new REX.Controls.Forms.REXEditBox();
            rilHeightBeam = new REX.Common.Engine.Controls.REXIndexLabel();
            rilHeightSlab = new REX.Common.Engine.Controls.REXIndexLabel();
            grpIdentification = new System.Windows.Forms.GroupBox();
            numElementCount = new System.Windows.Forms.NumericUpDown();
            editElementName = new REX.Controls.Forms.REXEditBox();
            lblElementCount = new System.Windows.Forms.Label();
            lblElementName = new System.Windows.Forms.Label();
            editHeightSlab = new REX.Controls.Forms.REXEditBox();
            rilHeightColumn = new REX.Common.Engine.Controls.REXIndexLabel();
            rilSectionL1 = new REX.Common.Engine.Controls.REXIndexLabel();
            editSectionL1 = new REX.Controls.Forms.REXEditBox();
            rilSectionL2 = new REX.Common.Engine.Controls.REXIndexLabel();
            editSectionL2 = new REX.Controls.Forms.REXEditBox();
            rilSectionH1 = new REX.Common.Engine.Controls.REXIndexLabel();
            editSectionH1 = new REX.Controls.Forms.REXEditBox();
            editSectionDiameter = new REX.Controls.Forms.REXEditBox();
            editHeightColumn = new REX.Controls.Forms.REXEditBox();
            editSectionH = new REX.Controls.Forms.REXEditBox();
            editSectionB = new REX.Controls.Forms.REXEditBox();
            grpDimensions = new System.Windows.Forms.GroupBox();
            rilSectionH2 = new REX.Common.Engine.Controls.REXIndexLabel();
            editSectionH2 = new REX.Controls.Forms.REXEditBox();
            rilSectionN = new REX.Common.Engine.Controls.REXIndexLabel();
            editSectionN = new REX.Controls.Forms.REXEditBox();
            rilSectionDiameter = new REX.Common.Engine.Controls.REXIndexLabel();
            rilSectionH = new REX.Common.Engine.Controls.REXIndexLabel();
            rilSectionB = new REX.Common.Engine.Controls.REXIndexLabel();
            lblSectionType = new System.Windows.Forms.Label();
            cboimgSectionType = new REX.Common.Engine.Controls.ComboBoxImage();
            imglistSectionType = new System.Windows.Forms.ImageList(components);
            picGeometry = new REX.Controls.Forms.REXPictureBox();
            grpIdentification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numElementCount)).BeginInit();
            grpDimensions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(picGeometry)).BeginInit();
            SuspendLayout();
            // 
            // editHeightBeam
            // 
            editHeightBeam.BackColor = System.Drawing.SystemColors.Window;
            editHeightBeam.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            editHeightBeam.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            editHeightBeam.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            editHeightBeam.Complex = false;
            editHeightBeam.ComplexSeparator = ",";
            editHeightBeam.ComplexSpaceSeparator = false;
            editHeightBeam.ComplexUnitOnEnd = false;
            editHeightBeam.CorrectValue = "";
            editHeightBeam.DataType = REX.Controls.Common.EControlType.Double;
            editHeightBeam.Epsilon = 0D;
            editHeightBeam.InvalidCharacters = "";
            resources.ApplyResources(editHeightBeam, "editHeightBeam");
            editHeightBeam.MaxTokens = 0;
            editHeightBeam.MinTokens = 0;
            editHeightBeam.Name = "editHeightBeam";
            editHeightBeam.OnDisableAction = REX.Controls.Common.EOnDisable.Erase;
            editHeightBeam.OriginalTextOnEnter = false;
            editHeightBeam.RangeMax = 0D;
            editHeightBeam.RangeMin = 0D;
            editHeightBeam.RememberCorrect = false;
            editHeightBeam.RoundingFractional = REX.Controls.Common.EFractialRound.Classic;
            editHeightBeam.RoundingIncrement = 0.01D;
            editHeightBeam.Separator = ".";
            editHeightBeam.Tag = "UC_StructureDim";
            // 
            // rilHeightBeam
            // 
            resources.ApplyResources(rilHeightBeam, "rilHeightBeam");
            rilHeightBeam.IndexCoeff = 0.9D;
            rilHeightBeam.LeftAlign = false;
            rilHeightBeam.Name = "rilHeightBeam";
            // 
            // rilHeightSlab
            // 
            resources.ApplyResources(rilHeightSlab, "rilHeightSlab");
            rilHeightSlab.IndexCoeff = 0.9D;
            rilHeightSlab.LeftAlign = false;
            rilHeightSlab.Name = "rilHeightSlab";
            // 
            // grpIdentification
            // 
            grpIdentification.Controls.Add(numElementCount);
            grpIdentification.Controls.Add(editElementName);
            grpIdentification.Controls.Add(lblElementCount);
            grpIdentification.Controls.Add(lblElementName);
            resources.ApplyResources(grpIdentification, "grpIdentification");
            grpIdentification.Name = "grpIdentification";
            grpIdentification.TabStop = false;
            // 
            // numElementCount
            // 
            resources.ApplyResources(numElementCount, "numElementCount");
            numElementCount.Name = "numElementCount";
            // 
            // editElementName
            // 
            editElementName.BackColor = System.Drawing.SystemColors.Window;
            editElementName.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            editElementName.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            editElementName.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            editElementName.Complex = false;
            editElementName.ComplexSeparator = ",";
            editElementName.ComplexSpaceSeparator = false;
            editElementName.ComplexUnitOnEnd = false;
            editElementName.CorrectValue = "";
            editElementName.DataType = REX.Controls.Common.EControlType.String;
            resources.ApplyResources(editElementName, "editElementName");
            editElementName.Epsilon = 0D;
            editElementName.InvalidCharacters = "";
            editElementName.MaxTokens = 0;
            editElementName.MinTokens = 0;
            editElementName.Name = "editElementName";
            editElementName.OnDisableAction = REX.Controls.Common.EOnDisable.Integrity;
            editElementName.OriginalTextOnEnter = false;
            editElementName.RangeMax = 0D;
            editElementName.RangeMin = 0D;
            editElementName.ReadOnly = true;
            editElementName.RememberCorrect = false;
            editElementName.RoundingFractional = REX.Controls.Common.EFractialRound.Classic;
            editElementName.RoundingIncrement = 1E-08D;
            editElementName.Separator = ".";
            // 
            // lblElementCount
            // 
            resources.ApplyResources(lblElementCount, "lblElementCount");
            lblElementCount.Name = "lblElementCount";
            // 
            // lblElementName
            // 
            resources.ApplyResources(lblElementName, "lblElementName");
            lblElementName.Name = "lblElementName";
            lblElementName.UseWaitCursor = true;
            // 
            // editHeightSlab
            // 
            editHeightSlab.BackColor = System.Drawing.SystemColors.Window;
            editHeightSlab.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            editHeightSlab.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            editHeightSlab.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            editHeightSlab.Complex = false;
            editHeightSlab.ComplexSeparator = ",";
            editHeightSlab.ComplexSpaceSeparator = false;
            editHeightSlab.ComplexUnitOnEnd = false;
            editHeightSlab.CorrectValue = "";
            editHeightSlab.DataType = REX.Controls.Common.EControlType.Double;
            editHeightSlab.Epsilon = 0D;
            editHeightSlab.InvalidCharacters = "";
            resources.ApplyResources(editHeightSlab, "editHeightSlab");
            editHeightSlab.MaxTokens = 0;
            editHeightSlab.MinTokens = 0;
            editHeightSlab.Name = "editHeightSlab";
            editHeightSlab.OnDisableAction = REX.Controls.Common.EOnDisable.Erase;
            editHeightSlab.OriginalTextOnEnter = false;
            editHeightSlab.RangeMax = 0D;
            editHeightSlab.RangeMin = 0D;
            editHeightSlab.RememberCorrect = false;
            editHeightSlab.RoundingFractional = REX.Controls.Common.EFractialRound.Classic;
            editHeightSlab.RoundingIncrement = 0.01D;
            editHeightSlab.Separator = ".";
            editHeightSlab.Tag = "UC_StructureDim";
            // 
            // rilHeightColumn
            // 
            resources.ApplyResources(rilHeightColumn, "rilHeightColumn");
            rilHeightColumn.IndexCoeff = 0.9D;
            rilHeightColumn.LeftAlign = false;
            rilHeightColumn.Name = "rilHeightColumn";
            // 
            // rilSectionL1
            // 
            resources.ApplyResources(rilSectionL1, "rilSectionL1");
            rilSectionL1.IndexCoeff = 0.9D;
            rilSectionL1.LeftAlign = false;
            rilSectionL1.Name = "rilSectionL1";
            // 
            // editSectionL1
            // 
            editSectionL1.BackColor = System.Drawing.SystemColors.Window;
            editSectionL1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            editSectionL1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            editSectionL1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            editSectionL1.Complex = false;
            editSectionL1.ComplexSeparator = ",";
            editSectionL1.ComplexSpaceSeparator = false;
            editSectionL1.ComplexUnitOnEnd = false;
            editSectionL1.CorrectValue = "";
            editSectionL1.DataType = REX.Controls.Common.EControlType.Double;
            editSectionL1.Epsilon = 0D;
            editSectionL1.InvalidCharacters = "";
            resources.ApplyResources(editSectionL1, "editSectionL1");
            editSectionL1.MaxTokens = 0;
            editSectionL1.MinTokens = 0;
            editSectionL1.Name = "editSectionL1";
            editSectionL1.OnDisableAction = REX.Controls.Common.EOnDisable.Erase;
            editSectionL1.OriginalTextOnEnter = false;
            editSectionL1.RangeMax = 0D;
            editSectionL1.RangeMin = 0D;
            editSectionL1.RememberCorrect = false;
            editSectionL1.RoundingFractional = REX.Controls.Common.EFractialRound.Classic;
            editSectionL1.RoundingIncrement = 0.01D;
            editSectionL1.Separator = ".";
            editSectionL1.Tag = "UC_SectionDim";
            // 
            // rilSectionL2
            // 
            resources.ApplyResources(rilSectionL2, "rilSectionL2");
            rilSectionL2.IndexCoeff = 0.9D;
            rilSectionL2.LeftAlign = false;
            rilSectionL2.Name = "rilSectionL2";
            // 
            // editSectionL2
            // 
            editSectionL2.BackColor = System.Drawing.SystemColors.Window;
            editSectionL2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            editSectionL2.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            editSectionL2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            editSectionL2.Complex = false;
            editSectionL2.ComplexSeparator = ",";
            editSectionL2.ComplexSpaceSeparator = false;
            editSectionL2.ComplexUnitOnEnd = false;
            editSectionL2.CorrectValue = "";
            editSectionL2.DataType = REX.Controls.Common.EControlType.Double;
            editSectionL2.Epsilon = 0D;
            editSectionL2.InvalidCharacters = "";
            resources.ApplyResources(editSectionL2, "editSectionL2");
            editSectionL2.MaxTokens = 0;
            editSectionL2.MinTokens = 0;
            editSectionL2.Name = "editSectionL2";
            editSectionL2.OnDisableAction = REX.Controls.Common.EOnDisable.Erase;
            editSectionL2.OriginalTextOnEnter = false;
            editSectionL2.RangeMax = 0D;
            editSectionL2.RangeMin = 0D;
            editSectionL2.RememberCorrect = false;
            editSectionL2.RoundingFractional = REX.Controls.Common.EFractialRound.Classic;
            editSectionL2.RoundingIncrement = 0.01D;
            editSectionL2.Separator = ".";
            editSectionL2.Tag = "UC_SectionDim";
            // 
            // rilSectionH1
            // 
            resources.ApplyResources(rilSectionH1, "rilSectionH1");
            rilSectionH1.IndexCoeff = 0.9D;
            rilSectionH1.LeftAlign = false;
            rilSectionH1.Name = "rilSectionH1";
            // 
            // editSectionH1
            // 
            editSectionH1.BackColor = System.Drawing.SystemColors.Window;
            editSectionH1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            editSectionH1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            editSectionH1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            editSectionH1.Complex = false;
            editSectionH1.ComplexSeparator = ",";
            editSectionH1.ComplexSpaceSeparator = false;
            editSectionH1.ComplexUnitOnEnd = false;
            editSectionH1.CorrectValue = "";
            editSectionH1.DataType = REX.Controls.Common.EControlType.Double;
            editSectionH1.Epsilon = 0D;
            editSectionH1.InvalidCharacters = "";
            resources.ApplyResources(editSectionH1, "editSectionH1");
            editSectionH1.MaxTokens = 0;
            editSectionH1.MinTokens = 0;
            editSectionH1.Name = "editSectionH1";
            editSectionH1.OnDisableAction = REX.Controls.Common.EOnDisable.Erase;
            editSectionH1.OriginalTextOnEnter = false;
            editSectionH1.RangeMax = 0D;
            editSectionH1.RangeMin = 0D;
            editSectionH1.RememberCorrect = false;
            editSectionH1.RoundingFractional = REX.Controls.Common.EFractialRound.Classic;
            editSectionH1.RoundingIncrement = 0.01D;
            editSectionH1.Separator = ".";
            editSectionH1.Tag = "UC_SectionDim";
            // 
            // editSectionDiameter
            // 
            editSectionDiameter.BackColor = System.Drawing.SystemColors.Window;
            editSectionDiameter.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            editSectionDiameter.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            editSectionDiameter.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            editSectionDiameter.Complex = false;
            editSectionDiameter.ComplexSeparator = ",";
            editSectionDiameter.ComplexSpaceSeparator = false;
            editSectionDiameter.ComplexUnitOnEnd = false;
            editSectionDiameter.CorrectValue = "";
            editSectionDiameter.DataType = REX.Controls.Common.EControlType.Double;
            editSectionDiameter.Epsilon = 0D;
            editSectionDiameter.InvalidCharacters = "";
            resources.ApplyResources(editSectionDiameter, "editSectionDiameter");
            editSectionDiameter.MaxTokens = 0;
            editSectionDiameter.MinTokens = 0;
            editSectionDiameter.Name = "editSectionDiameter";
            editSectionDiameter.OnDisableAction = REX.Controls.Common.EOnDisable.Erase;
            editSectionDiameter.OriginalTextOnEnter = false;
            editSectionDiameter.RangeMax = 0D;
            editSectionDiameter.RangeMin = 0D;
            editSectionDiameter.RememberCorrect = false;
            editSectionDiameter.RoundingFractional = REX.Controls.Common.EFractialRound.Classic;
            editSectionDiameter.RoundingIncrement = 0.01D;
            editSectionDiameter.Separator = ".";
            editSectionDiameter.Tag = "UC_SectionDim";
            // 
            // editHeightColumn
            // 
            editHeightColumn.BackColor = System.Drawing.SystemColors.Window;
            editHeightColumn.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            editHeightColumn.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            editHeightColumn.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            editHeightColumn.Complex = false;
            editHeightColumn.ComplexSeparator = ",";
            editHeightColumn.ComplexSpaceSeparator = false;
            editHeightColumn.ComplexUnitOnEnd = false;
            editHeightColumn.CorrectValue = "";
            editHeightColumn.DataType = REX.Controls.Common.EControlType.Double;
            editHeightColumn.Epsilon = 0D;
            editHeightColumn.InvalidCharacters = "";
            resources.ApplyResources(editHeightColumn, "editHeightColumn");
            editHeightColumn.MaxTokens = 0;
            editHeightColumn.MinTokens = 0;
            editHeightColumn.Name = "editHeightColumn";
            editHeightColumn.OnDisableAction = REX.Controls.Common.EOnDisable.Erase;
            editHeightColumn.OriginalTextOnEnter = false;
            editHeightColumn.RangeMax = 0D;
            editHeightColumn.RangeMin = 0D;
            editHeightColumn.RememberCorrect = false;
            editHeightColumn.RoundingFractional = REX.Controls.Common.EFractialRound.Classic;
            editHeightColumn.RoundingIncrement = 0.01D;
            editHeightColumn.Separator = ".";
            editHeightColumn.Tag = "UC_StructureDim";
            // 
            // editSectionH
            // 
            editSectionH.BackColor = System.Drawing.SystemColors.Window;
            editSectionH.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            editSectionH.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            editSectionH.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            editSectionH.Complex = false;
            editSectionH.ComplexSeparator = ",";
            editSectionH.ComplexSpaceSeparator = false;
            editSectionH.ComplexUnitOnEnd = false;
            editSectionH.CorrectValue = "";
            editSectionH.DataType = REX.Controls.Common.EControlType.Double;
            editSectionH.Epsilon = 0D;
            editSectionH.InvalidCharacters = "";
            resources.ApplyResources(editSectionH, "editSectionH");
            editSectionH.MaxTokens = 0;
            editSectionH.MinTokens = 0;
            editSectionH.Name = "editSectionH";
            editSectionH.OnDisableAction = REX.Controls.Common.EOnDisable.Erase;
            editSectionH.OriginalTextOnEnter = false;
            editSectionH.RangeMax = 0D;
            editSectionH.RangeMin = 0D;
            editSectionH.RememberCorrect = false;
            editSectionH.RoundingFractional = REX.Controls.Common.EFractialRound.Classic;
            editSectionH.RoundingIncrement = 0.01D;
            editSectionH.Separator = ".";
            editSectionH.Tag = "UC_SectionDim";
            // 
            // editSectionB
            // 
            editSectionB.BackColor = System.Drawing.SystemColors.Window;
            editSectionB.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            editSectionB.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            editSectionB.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            editSectionB.Complex = false;
            editSectionB.ComplexSeparator = ",";
            editSectionB.ComplexSpaceSeparator = false;
            editSectionB.ComplexUnitOnEnd = false;
            editSectionB.CorrectValue = "";
            editSectionB.DataType = REX.Controls.Common.EControlType.Double;
            editSectionB.Epsilon = 0D;
            editSectionB.InvalidCharacters = "";
            resources.ApplyResources(editSectionB, "editSectionB");
            editSectionB.MaxTokens = 0;
            editSectionB.MinTokens = 0;
            editSectionB.Name = "editSectionB";
            editSectionB.OnDisableAction = REX.Controls.Common.EOnDisable.Erase;
            editSectionB.OriginalTextOnEnter = false;
            editSectionB.RangeMax = 0D;
            editSectionB.RangeMin = 0D;
            editSectionB.RememberCorrect = false;
            editSectionB.RoundingFractional = REX.Controls.Common.EFractialRound.Classic;
            editSectionB.RoundingIncrement = 0.01D;
            editSectionB.Separator = ".";
            editSectionB.Tag = "UC_SectionDim";
            // 
            // grpDimensions
            // 
            grpDimensions.Controls.Add(rilSectionH2);
            grpDimensions.Controls.Add(editSectionH2);
            grpDimensions.Controls.Add(rilSectionN);
            grpDimensions.Controls.Add(editSectionN);
            grpDimensions.Controls.Add(rilSectionDiameter);
            grpDimensions.Controls.Add(rilSectionH);
            grpDimensions.Controls.Add(rilSectionB);
            grpDimensions.Controls.Add(lblSectionType);
            grpDimensions.Controls.Add(cboimgSectionType);
            grpDimensions.Controls.Add(rilHeightBeam);
            grpDimensions.Controls.Add(editHeightBeam);
            grpDimensions.Controls.Add(rilHeightSlab);
            grpDimensions.Controls.Add(editHeightSlab);
            grpDimensions.Controls.Add(rilHeightColumn);
            grpDimensions.Controls.Add(rilSectionL1);
            grpDimensions.Controls.Add(editSectionL1);
            grpDimensions.Controls.Add(rilSectionL2);
            grpDimensions.Controls.Add(editSectionL2);
            grpDimensions.Controls.Add(rilSectionH1);
            grpDimensions.Controls.Add(editSectionH1);
            grpDimensions.Controls.Add(editSectionDiameter);
            grpDimensions.Controls.Add(editHeightColumn);
            grpDimensions.Controls.Add(editSectionH);
            grpDimensions.Controls.Add(editSectionB);
            resources.ApplyResources(grpDimensions, "grpDimensions");
            grpDimensions.Name = "grpDimensions";
            grpDimensions.TabStop = false;
            // 
            // rilSectionH2
            // 
            resources.ApplyResources(rilSectionH2, "rilSectionH2");
            rilSectionH2.IndexCoeff = 0.9D;
            rilSectionH2.LeftAlign = false;
            rilSectionH2.Name = "rilSectionH2";
            // 
            // editSectionH2
            // 
            editSectionH2.BackColor = System.Drawing.SystemColors.Window;
            editSectionH2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            editSectionH2.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            editSectionH2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            editSectionH2.Complex = false;
            editSectionH2.ComplexSeparator = ",";
            editSectionH2.ComplexSpaceSeparator = false;
            editSectionH2.ComplexUnitOnEnd = false;
            editSectionH2.CorrectValue = "";
            editSectionH2.DataType = REX.Controls.Common.EControlType.Double;
            editSectionH2.Epsilon = 0D;
            editSectionH2.InvalidCharacters = "";
            resources.ApplyResources(editSectionH2, "editSectionH2");
            editSectionH2.MaxTokens = 0;
            editSectionH2.MinTokens = 0;
            editSectionH2.Name = "editSectionH2";
            editSectionH2.OnDisableAction = REX.Controls.Common.EOnDisable.Erase;
            editSectionH2.OriginalTextOnEnter = false;
            editSectionH2.RangeMax = 0D;
            editSectionH2.RangeMin = 0D;
            editSectionH2.RememberCorrect = false;
            editSectionH2.RoundingFractional = REX.Controls.Common.EFractialRound.Classic;
            editSectionH2.RoundingIncrement = 0.01D;
            editSectionH2.Separator = ".";
            editSectionH2.Tag = "UC_SectionDim";
            // 
            // rilSectionN
            // 
            resources.ApplyResources(rilSectionN, "rilSectionN");
            rilSectionN.IndexCoeff = 0.9D;
            rilSectionN.LeftAlign = false;
            rilSectionN.Name = "rilSectionN";
            // 
            // editSectionN
            // 
            editSectionN.BackColor = System.Drawing.SystemColors.Window;
            editSectionN.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            editSectionN.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            editSectionN.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            editSectionN.Complex = false;
            editSectionN.ComplexSeparator = ",";
            editSectionN.ComplexSpaceSeparator = false;
            editSectionN.ComplexUnitOnEnd = false;
            editSectionN.CorrectValue = "";
            editSectionN.DataType = REX.Controls.Common.EControlType.Double;
            editSectionN.Epsilon = 0D;
            editSectionN.InvalidCharacters = "";
            resources.ApplyResources(editSectionN, "editSectionN");
            editSectionN.MaxTokens = 0;
            editSectionN.MinTokens = 0;
            editSectionN.Name = "editSectionN";
            editSectionN.OnDisableAction = REX.Controls.Common.EOnDisable.Erase;
            editSectionN.OriginalTextOnEnter = false;
            editSectionN.RangeMax = 0D;
            editSectionN.RangeMin = 0D;
            editSectionN.RememberCorrect = false;
            editSectionN.RoundingFractional = REX.Controls.Common.EFractialRound.Classic;
            editSectionN.RoundingIncrement = 0.01D;
            editSectionN.Separator = ".";
            editSectionN.Tag = "UC_SectionDim";
            // 
            // rilSectionDiameter
            // 
            resources.ApplyResources(rilSectionDiameter, "rilSectionDiameter");
            rilSectionDiameter.IndexCoeff = 0.9D;
            rilSectionDiameter.LeftAlign = false;
            rilSectionDiameter.Name = "rilSectionDiameter";
            // 
            // rilSectionH
            // 
            resources.ApplyResources(rilSectionH, "rilSectionH");
            rilSectionH.IndexCoeff = 0.9D;
            rilSectionH.LeftAlign = false;
            rilSectionH.Name = "rilSectionH";
            // 
            // rilSectionB
            // 
            resources.ApplyResources(rilSectionB, "rilSectionB");
            rilSectionB.IndexCoeff = 0.9D;
            rilSectionB.LeftAlign = false;
            rilSectionB.Name = "rilSectionB";
            // 
            // lblSectionType
            // 
            resources.ApplyResources(lblSectionType, "lblSectionType");
            lblSectionType.Name = "lblSectionType";
            // 
            // cboimgSectionType
            // 
            cboimgSectionType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cboimgSectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboimgSectionType.FormattingEnabled = true;
            resources.ApplyResources(cboimgSectionType, "cboimgSectionType");
            cboimgSectionType.Name = "cboimgSectionType";
            cboimgSectionType.SelectedIndexChanged += cboimgSectionType_SelectedIndexChanged;
            // 
            // imglistSectionType
            // 
            imglistSectionType.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            resources.ApplyResources(imglistSectionType, "imglistSectionType");
            imglistSectionType.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // picGeometry
            // 
            picGeometry.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(picGeometry, "picGeometry");
            picGeometry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            picGeometry.Name = "picGeometry";
            picGeometry.TabStop = false;
            // 
            // UserControlGeomRSA
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(grpIdentification);
            Controls.Add(grpDimensions);
            Controls.Add(picGeometry);
            Name = "UserControlGeomRSA";
            grpIdentification.ResumeLayout(false);
            grpIdentification.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(numElementCount)).EndInit();
            grpDimensions.ResumeLayout(false);
            grpDimensions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(picGeometry)).EndInit();
            ResumeLayout(false);

        }

        /// <summary>
        /// Container created in InitializeComponent. It is the owner of the image list.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its Name must stay "editHeightBeam", because EditHeightBeamChanged passes that literal
        /// to SetControlsRangesForView.
        /// </summary>
        private REX.Controls.Forms.REXEditBox editHeightBeam;
        private REX.Common.Engine.Controls.REXIndexLabel rilHeightBeam;
        private REX.Common.Engine.Controls.REXIndexLabel rilHeightSlab;
        private System.Windows.Forms.GroupBox grpIdentification;
        /// <summary>
        /// ReadOnly in the designer. ControlEditBoxRefresh always gives it Integrity, whatever its
        /// enabled state.
        /// </summary>
        private REX.Controls.Forms.REXEditBox editElementName;
        private System.Windows.Forms.Label lblElementCount;
        private System.Windows.Forms.Label lblElementName;
        private REX.Controls.Forms.REXEditBox editHeightSlab;
        private REX.Common.Engine.Controls.REXIndexLabel rilHeightColumn;
        private REX.Common.Engine.Controls.REXIndexLabel rilSectionL1;
        private REX.Controls.Forms.REXEditBox editSectionL1;
        private REX.Common.Engine.Controls.REXIndexLabel rilSectionL2;
        private REX.Controls.Forms.REXEditBox editSectionL2;
        private REX.Common.Engine.Controls.REXIndexLabel rilSectionH1;
        private REX.Controls.Forms.REXEditBox editSectionH1;
        private REX.Controls.Forms.REXEditBox editSectionDiameter;
        private REX.Controls.Forms.REXEditBox editHeightColumn;
        private REX.Controls.Forms.REXEditBox editSectionH;
        /// <summary>
        /// For a T section this box holds only the web width, while MyData keeps the full width.
        /// </summary>
        private REX.Controls.Forms.REXEditBox editSectionB;
        private System.Windows.Forms.GroupBox grpDimensions;
        /// <summary>
        /// Its size sets the bitmap size in SetSectionView. The shape image is drawn unscaled at
        /// the bitmap's top-left corner.
        /// </summary>
        private REX.Controls.Forms.REXPictureBox picGeometry;
        /// <summary>
        /// DropDownList style allows only the listed images to be chosen. SelectedIndexChanged is
        /// wired to the handler in InitializeComponent.
        /// </summary>
        private REX.Common.Engine.Controls.ComboBoxImage cboimgSectionType;
        private System.Windows.Forms.Label lblSectionType;
        private REX.Common.Engine.Controls.REXIndexLabel rilSectionB;
        private REX.Common.Engine.Controls.REXIndexLabel rilSectionH;
        private REX.Common.Engine.Controls.REXIndexLabel rilSectionDiameter;
        /// <summary>
        /// Filled at run time by InitializeCombo. The order of its images defines the combo
        /// indices.
        /// </summary>
        private System.Windows.Forms.ImageList imglistSectionType;
        /// <summary>
        /// Its range is set in SetControls rather than in the designer, and it is disabled outside
        /// Robot geometry mode.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numElementCount;
        private REX.Common.Engine.Controls.REXIndexLabel rilSectionN;
        /// <summary>
        /// DataType is Double, but SetData stores the value as an int, dropping any fractional
        /// part.
        /// </summary>
        private REX.Controls.Forms.REXEditBox editSectionN;
        private REX.Common.Engine.Controls.REXIndexLabel rilSectionH2;
        /// <summary>
        /// Edits to this box trigger no limit updates, because the DFM handler has no branch for
        /// it.
        /// </summary>
        private REX.Controls.Forms.REXEditBox editSectionH2;

        #endregion



    }
}
