/*
 * Edits a column's identification, section shape and heights, and moves values between the
 * extension's Data object and unit edits registered with the DFM. SetDialog fills the page from
 * Data while bStarted is false, which keeps every handler quiet. SetData writes the edits back,
 * and ControlsOK reports whether any enabled edit on this page is in a not-OK state. After
 * start-up, the section combo and the DFM OK event keep the dependent upper bounds current, and
 * they push section and height changes to the stirrup, bar and dowel pages. For L and T shapes
 * some edits show a value derived from the stored one, and SetControls and SetData are exact
 * inverses of each other.
 */
using System;
using REX;
using REX.Controls.Common;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Engine.Controls;
using System.Windows.Forms;
using REX.Controls;
using REX.Controls.Forms;

namespace REX.DReinfColumn.Resources.Dialogs
{
    /// <summary>
    /// Control dialog for identifications and geometry for DefaultReinforcement in Autodesk REX
    /// </summary>
    internal class UserControlGeomASD : REXExtensionControl
    {
        /// <summary>
        /// This is the smallest allowed section size and column height, and the gap kept below an
        /// upper bound. It is in the base unit of GetDataBase, in which the imperial defaults are
        /// inches in metres, so Eps is 1 mm.
        /// </summary>
        private double Eps = 0.001;

        /// <summary>
        /// STARTED
        /// </summary>
        private bool bStarted;
        /// <summary>
        /// comboChange
        /// </summary>
        private bool bComboChange;
        /// <summary>
        /// Extension
        /// </summary>
        private Extension MyExt;
        /// <summary>
        /// Data
        /// </summary>
        private Data MyData;
        /// <summary>
        /// Section
        /// </summary>
        private REXSectionType Section;

        /// <summary>
        /// Create new instance
        /// </summary>
        /// <param name="Ext"></param>
        public UserControlGeomASD(REXExtension Ext)
            : base(Ext)
        {
            // The page starts quiet. Until SetDialog finishes, the combo and DFM handlers return
            // without doing anything.
            bStarted = false;
            // A combo change loads shape defaults only while this flag is true.
            // SetSectionComboIndex sets it only when bStarted is already true.
            bComboChange = false;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // This is set after InitializeComponent so the size applied from resources does not
            // override it.
            this.lblElementName.Width = 103;

            //Set Extension and data
            MyExt = (Extension)ThisExtension;
            // MyData is the object that SetDialog reads and that SetData, the default loader and
            // the update methods write.
            MyData = MyExt.Data;

            // The subscription is made once, here. The handler relies on bStarted, not on being
            // attached and detached around SetDialog.
            ThisExtension.DFM.ControlUnitObjectOk += new REXDFM.EventHandlerChange(DFM_ControlUnitObjectOk);

            cboimgSectionType.AdjustToCurrentResolution(); 
        }


        /// <summary>
        /// Set layout of dialog
        /// </summary>
        public void SetLayout()
        {
            // Only the unit names are refreshed here. Values, limits and enabling are left to
            // SetDialog.
            REXTools.UpdateUnitName(MyExt, this);
        }

        /// <summary>
        /// Set dialog
        /// </summary>
        public void SetDialog()
        {
            // While this is false, the combo and DFM handlers return at once, so filling the
            // controls does not reset defaults, ranges or other pages.
            bStarted = false;

            // The items must exist before SetSectionComboIndex sets SelectedIndex.
            InitializeCombo();
            // Section is the page's working copy of the type. SetData never writes it back; only
            // UpdateRnfDialogsWithSection stores it into SectType.
            Section = GetSectionFromData();
            // bStarted is false here, so a change of SelectedIndex reaches the handler but returns
            // at once, and bComboChange is left as it is.
            SetSectionComboIndex();

            // Enabling is set before the values are filled. The stirrup-add flag may change here,
            // but the layout is not redrawn while bStarted is false.
            SetSection();

            // This must run before the range calls, because the ranges read the edit values that
            // this method fills.
            SetControls();
            // A call with B's name leaves out only B, which itself never gets a maximum here. So
            // this first call already sets every dependent limit for the current shape.
            SetControlsRangesForSection(editSectionB.Name);
            // The remaining calls recompute the same bounds from the same edit values, so they
            // change no limits.
            SetControlsRangesForSection(editSectionH.Name);
            SetControlsRangesForSection(editSectionH1.Name);
            SetControlsRangesForSection(editSectionL1.Name);
            SetControlsRangesForSection(editSectionL2.Name);

            // From here on, edits and combo changes update bounds, data and the reinforcement
            // pages.
            bStarted = true;
        }

        /// <summary>
        /// Get the section 
        /// </summary>
        /// <returns></returns>
        private REXSectionType GetSectionFromData()
        {
            // The stored int is cast to the enum unchecked, so an unknown value passes through.
            return (REXSectionType)MyData.GeomData.SectType;
        }

        /// <summary>
        /// Properties PageData
        /// </summary>
        public void SetData()
        {
            // The name is stored without leading or trailing spaces.
            MyData.Ident.Name = ThisExtension.DFM.GetDataText(this.editElementName).Trim();
            // The decimal value is within 1..1000, so the int cast cannot overflow.
            MyData.Ident.Count = (int)numElementCount.Value;
            // The identification fields are copied as they are, whatever the section type.
            MyData.Ident.AddElement = chkAddElement.Checked;

            // For a T-shape the B edit holds only the web, so the stored B adds both outstands. A
            // web of 0.2 with L1 0.1 and L2 0.1 stores 0.4.
            if (Section == REXSectionType.Special_Tshape)
            {
                MyData.GeomData.B = ThisExtension.DFM.GetDataBase(this.editSectionB) + ThisExtension.DFM.GetDataBase(this.editSectionL1) + ThisExtension.DFM.GetDataBase(this.editSectionL2);
            }
            else
            {
                MyData.GeomData.B = ThisExtension.DFM.GetDataBase(this.editSectionB);
            }

            // Every geometry field is written whatever the section, so values in disabled edits
            // still pass into the data.
            MyData.GeomData.H = ThisExtension.DFM.GetDataBase(this.editSectionH);
            MyData.GeomData.h1 = ThisExtension.DFM.GetDataBase(this.editSectionH1);

            // This branch uses the H stored just above, so H must be written first. H 0.6 with an
            // edit of 0.2 stores h1 = 0.4.
            if (Section == REXSectionType.Special_Lshape || Section == REXSectionType.Special_Tshape)
            {
                MyData.GeomData.h1 = MyData.GeomData.H - ThisExtension.DFM.GetDataBase(this.editSectionH1);
            }
            else
            {
                MyData.GeomData.h1 = ThisExtension.DFM.GetDataBase(this.editSectionH1);
            }

            // For an L-shape the stored B is the plain edit value, so an edit of 0.1 with B 0.4
            // stores l1 = 0.3. For a T-shape, l1 is the edit value itself.
            if (Section == REXSectionType.Special_Lshape)
            {
                MyData.GeomData.l1 = MyData.GeomData.B - ThisExtension.DFM.GetDataBase(this.editSectionL1);
            }
            else
            {
                MyData.GeomData.l1 = ThisExtension.DFM.GetDataBase(this.editSectionL1);
            }
            MyData.GeomData.l2 = ThisExtension.DFM.GetDataBase(this.editSectionL2);
            // The edit shows a diameter and the data holds a radius. A diameter of 0.5 stores Rad
            // 0.25, and SetControls doubles it back.
            MyData.GeomData.Rad = 0.5 * ThisExtension.DFM.GetDataBase(this.editSectionDiameter);
            MyData.GeomData.Height = ThisExtension.DFM.GetDataBase(this.editHeightColumn);
            MyData.GeomData.H_beam = ThisExtension.DFM.GetDataBase(this.editHeightBeam);
            MyData.GeomData.H_slab = ThisExtension.DFM.GetDataBase(this.editHeightSlab);

            MyData.GeomData.BottomLevel = ThisExtension.DFM.GetDataBase(this.editLevel);
            // The axis names are read as raw text, not as base-unit numbers, even though their
            // edits are typed as Length.
            MyData.GeomData.AxisX = ThisExtension.DFM.GetDataText(this.editAxisX);
            MyData.GeomData.AxisY = ThisExtension.DFM.GetDataText(this.editAxisY);

        }

        /// <summary>
        /// Set Combobox Section
        /// </summary>
        private void SetSectionComboIndex()
        {
            // An unlisted section type shows as rectangular in the combo, but the Section field
            // keeps its value.
            int index = 0;
            // The case order must match the image order in InitializeCombo and the reverse switch
            // in the combo handler.
            switch (Section)
            {
                case REXSectionType.Rectangular:
                    index = 0;
                    break;
                case REXSectionType.Circular:
                    index = 1;
                    break;
                case REXSectionType.Special_Lshape:
                    index = 2;
                    break;
                case REXSectionType.Special_Tshape:
                    index = 3;
                    break;
                default:
                    break;
            }

            // A change of SelectedIndex raises SelectedIndexChanged. Its effect depends on
            // bStarted at that moment.
            cboimgSectionType.SelectedIndex = index;
            if (bStarted) bComboChange = true;
        }


        /// <summary>
        /// Set Controls
        /// </summary>
        private void SetControls()
        {
            // Each edit is registered here before the SetBaseMinValue and SetDataBase calls below
            // use it. Length and diameter edits get a unit type, while the name, level and axes
            // use the overload without one.
            ThisExtension.DFM.AddUnitObject(this.editElementName);
            ThisExtension.DFM.AddUnitObject(this.editSectionB, EUnitType.LengthThin, 1);
            ThisExtension.DFM.AddUnitObject(this.editSectionH, EUnitType.LengthThin, 1);
            ThisExtension.DFM.AddUnitObject(this.editSectionH1, EUnitType.LengthThin, 1);
            ThisExtension.DFM.AddUnitObject(this.editSectionL1, EUnitType.LengthThin, 1);
            ThisExtension.DFM.AddUnitObject(this.editSectionL2, EUnitType.LengthThin, 1);
            ThisExtension.DFM.AddUnitObject(this.editSectionDiameter, EUnitType.DiameterThin, 1);

            ThisExtension.DFM.AddUnitObject(this.editHeightColumn, EUnitType.LengthThick, 1);
            ThisExtension.DFM.AddUnitObject(this.editHeightBeam, EUnitType.LengthThick, 1);
            ThisExtension.DFM.AddUnitObject(this.editHeightSlab, EUnitType.LengthThick, 1);
            ThisExtension.DFM.AddUnitObject(this.editLevel);
            ThisExtension.DFM.AddUnitObject(this.editAxisX);
            ThisExtension.DFM.AddUnitObject(this.editAxisY);


            ThisExtension.DFM.SetDataText(this.editElementName, MyData.Ident.Name);

            // Each section size gets its Eps lower bound before its value is filled.
            ThisExtension.DFM.SetBaseMinValue(this.editSectionB, true, Eps);
            if (Section == REXSectionType.Special_Tshape)
            {
                // This is the inverse of the T-shape sum in SetData, so the edit shows only the
                // web width. For example, a stored 0.4 - 0.1 - 0.1 shows 0.2.
                ThisExtension.DFM.SetDataBase(this.editSectionB, MyData.GeomData.B - MyData.GeomData.l1 - MyData.GeomData.l2);
            }
            else
            {
                ThisExtension.DFM.SetDataBase(this.editSectionB, MyData.GeomData.B);
            }

            ThisExtension.DFM.SetBaseMinValue(this.editSectionH, true, Eps);
            ThisExtension.DFM.SetDataBase(this.editSectionH, MyData.GeomData.H);
            ThisExtension.DFM.SetBaseMinValue(this.editSectionH1, true, Eps);

            if (Section == REXSectionType.Special_Lshape || Section == REXSectionType.Special_Tshape)
            {
                // This is the inverse of the complement in SetData. For example, a stored H = 0.6
                // and h1 = 0.4 shows 0.2.
                ThisExtension.DFM.SetDataBase(this.editSectionH1, MyData.GeomData.H - MyData.GeomData.h1);
            }
            else
            {
                ThisExtension.DFM.SetDataBase(this.editSectionH1, MyData.GeomData.h1);
            }

            ThisExtension.DFM.SetBaseMinValue(this.editSectionL1, true, Eps);
            if (Section == REXSectionType.Special_Lshape)
            {
                // This is the inverse of the L-shape complement in SetData. For example, a stored
                // B = 0.4 and l1 = 0.3 shows 0.1.
                ThisExtension.DFM.SetDataBase(this.editSectionL1, MyData.GeomData.B - MyData.GeomData.l1);
            }
            else
            {
                ThisExtension.DFM.SetDataBase(this.editSectionL1, MyData.GeomData.l1);
            }

            ThisExtension.DFM.SetBaseMinValue(this.editSectionL2, true, Eps);
            ThisExtension.DFM.SetDataBase(this.editSectionL2, MyData.GeomData.l2);
            // This is the inverse of the halving in SetData. A stored Rad of 0.25 shows 0.5.
            ThisExtension.DFM.SetDataBase(this.editSectionDiameter, 2.0 * MyData.GeomData.Rad);

            ThisExtension.DFM.SetBaseMinValue(this.editHeightColumn, true, Eps);
            ThisExtension.DFM.SetDataBase(this.editHeightColumn, MyData.GeomData.Height);
            // Beam and slab heights have a lower bound of 0, where section sizes and column height
            // use Eps.
            ThisExtension.DFM.SetBaseMinValue(this.editHeightBeam, true, 0);
            ThisExtension.DFM.SetDataBase(this.editHeightBeam, MyData.GeomData.H_beam);
            ThisExtension.DFM.SetBaseMinValue(this.editHeightSlab, true, 0);
            ThisExtension.DFM.SetDataBase(this.editHeightSlab, MyData.GeomData.H_slab);

            // Level and axes get no bounds here. The level is a base-unit number and the axes are
            // plain text.
            ThisExtension.DFM.SetDataBase(this.editLevel, MyData.GeomData.BottomLevel);
            ThisExtension.DFM.SetDataText(this.editAxisX, MyData.GeomData.AxisX);
            ThisExtension.DFM.SetDataText(this.editAxisY, MyData.GeomData.AxisY);

            // The count is limited to 1..1000. A stored 0 or a negative count shows as 1. A stored
            // count above 1000 makes NumericUpDown throw ArgumentOutOfRangeException.
            this.numElementCount.Minimum = 1;
            this.numElementCount.Maximum = 1000;
            if (MyData.Ident.Count > 0)
            {
                this.numElementCount.Value = MyData.Ident.Count;
            }
            else
            {
                this.numElementCount.Value = 1;
            }
            chkAddElement.Checked = MyData.Ident.AddElement;
        }

        /// <summary>
        /// Initialize the Combobox
        /// </summary> 
        private void InitializeCombo()
        {
            // Both lists are cleared first so repeated SetDialog calls do not append duplicate
            // images or items.
            this.imglistSectionType.Images.Clear();

            // These four adds fix image indices 0 to 3.
            this.imglistSectionType.Images.Add(Images.Images.Combo_Section_Rectangular);
            this.imglistSectionType.Images.Add(Images.Images.Combo_Section_Round);
            this.imglistSectionType.Images.Add(Images.Images.Combo_Section_L);
            this.imglistSectionType.Images.Add(Images.Images.Combo_Section_T);


            this.cboimgSectionType.Items.Clear();

            // The image list is attached before the items are added, because each item refers to
            // an image only by its index.
            this.cboimgSectionType.ImageList = this.imglistSectionType;

            // Item i shows image i, so the image order here must match the index mapping in
            // SetSectionComboIndex and cboimgSectionType_SelectedIndexChanged: 0 rectangular, 1
            // round, 2 L, 3 T.
            for (int i = 0; i < this.cboimgSectionType.ImageList.Images.Count; ++i)
            {
                // With four images this adds exactly four items, one for each section type.
                this.cboimgSectionType.Items.Add(new ImageComboItem(i));
            }
        }

        /// <summary>
        /// Enables the edits the current Section uses and disables the rest, then updates the
        /// picture and the stirrup-add flag. Disabled edits never block ControlsOK, so an edit left
        /// invalid for an unused shape does not stop the page.
        /// </summary>
        private void SetSection()
        {
            // Rectangular
            bool enSizes = Section != REXSectionType.Circular ? true : false;
            // Any type other than circular, including an unlisted value, enables B and H.
            this.rilSectionB.Enabled = enSizes;
            this.editSectionB.Enabled = enSizes;
            this.rilSectionH.Enabled = enSizes;
            this.editSectionH.Enabled = enSizes;
            // Round
            this.rilSectionDiameter.Enabled = !enSizes;
            this.editSectionDiameter.Enabled = !enSizes;
            // L,T shape
            bool enSpecial = (Section == REXSectionType.Special_Lshape) || (Section == REXSectionType.Special_Tshape);
            // H1 and L1 belong to both special shapes, so both flags use the same test.
            this.rilSectionH1.Enabled = enSpecial;
            this.editSectionH1.Enabled = enSpecial;
            this.rilSectionL1.Enabled = enSpecial;
            this.editSectionL1.Enabled = enSpecial;

            // L2 is the second outstand and is used by the T-shape only.
            enSpecial = Section == REXSectionType.Special_Tshape;
            this.rilSectionL2.Enabled = enSpecial;
            this.editSectionL2.Enabled = enSpecial;

            // The picture follows the same Section value that the enabling above used.
            SetSectionView();

            // IsStirrupAdd follows FormsRnfSAdd.Allowed unless the extension is formwork-only. The
            // layout is redrawn only after start-up; during SetDialog only the flag changes.
            bool isStirrupAdd = MyExt.Data.FormsRnfSAdd.Allowed;
            // In formwork-only mode the flag is never touched. Otherwise it is written only when
            // it differs from FormsRnfSAdd.Allowed, so the layout is redrawn only on a real
            // change.
            if (!MyExt.FormworkOnly && MyExt.IsStirrupAdd != isStirrupAdd)
            {
                MyExt.IsStirrupAdd = isStirrupAdd;
                if (bStarted)
                {
                    MyExt.ShowStirrupAddLayout(isStirrupAdd);
                }
            }
        }

        /// <summary>
        /// Set Section View
        /// </summary>
        private void SetSectionView()
        {
            // An unlisted section type leaves the previous picture in place.
            switch (Section)
            {
                case REXSectionType.Rectangular:
                    {
                        this.picGeometry.BackgroundImage = Images.Images.BMP_column_rect;
                        break;
                    }
                case REXSectionType.Circular:
                    {
                        this.picGeometry.BackgroundImage = Images.Images.BMP_column_circ;
                        break;
                    }
                case REXSectionType.Special_Lshape:
                    {
                        this.picGeometry.BackgroundImage = Images.Images.BMP_column_Lshape;
                        break;
                    }
                case REXSectionType.Special_Tshape:
                    {
                        this.picGeometry.BackgroundImage = Images.Images.BMP_column_Tshape;
                        break;
                    }
            }
        }

        /// <summary>
        /// Set rulls for sign edits according to values
        /// </summary>
        private void SetControlsRangesForSection(string name)
        {
            // The edit named by the argument keeps its current maximum. Only the limits that
            // depend on it are recomputed, so the value just entered is not checked against a
            // bound derived from itself.
            if (Section == REXSectionType.Special_Lshape)
            {
                // Keeping H1 below H and L1 below B by Eps keeps the stored complements H - H1 and
                // B - L1 at least Eps. For example, H = 0.6 caps H1 at 0.599.
                if (name != editSectionH1.Name) ThisExtension.DFM.SetBaseMaxValue(editSectionH1, true, ThisExtension.DFM.GetDataBase(editSectionH) - Eps);
                // B 0.4 caps L1 at 0.399, so the stored l1 = B - L1 stays at least 0.001.
                if (name != editSectionL1.Name) ThisExtension.DFM.SetBaseMaxValue(editSectionL1, true, ThisExtension.DFM.GetDataBase(editSectionB) - Eps);
            }
            else if (Section == REXSectionType.Special_Tshape)
            {
                // The H1 cap is the same as for the L-shape, because SetData forms the same
                // complement H - H1 for both shapes.
                if (name != editSectionH1.Name) ThisExtension.DFM.SetBaseMaxValue(editSectionH1, true, ThisExtension.DFM.GetDataBase(editSectionH) - Eps);
                // Here B is the web width, so the outstand L1 is capped below the web. A web of
                // 0.2 caps L1 at 0.199. L2 gets no new maximum in this branch.
                if (name != editSectionL1.Name) ThisExtension.DFM.SetBaseMaxValue(editSectionL1, false, ThisExtension.DFM.GetDataBase(editSectionB) - Eps);
            }
            else
            {
                // In rectangular and circular sections, L1 and L2 are disabled, but their bounds
                // still follow B - Eps. B 0.4 caps both at 0.399.
                if (name != editSectionL1.Name) ThisExtension.DFM.SetBaseMaxValue(editSectionL1, false, ThisExtension.DFM.GetDataBase(editSectionB) - Eps);
                if (name != editSectionL2.Name) ThisExtension.DFM.SetBaseMaxValue(editSectionL2, false, ThisExtension.DFM.GetDataBase(editSectionB) - Eps);
            }
        }

        /// <summary>
        /// Set default control values
        /// </summary>
        private void SetControlDefaultValue(REXSectionType section)
        {
            // These defaults overwrite MyData.GeomData directly, before SetData runs. An unlisted
            // type changes nothing.
            switch (section)
            {
                case REXSectionType.Rectangular:
                    // The defaults depend on the units system, but both sets are given in base
                    // units.
                    if (ThisExtension.ThisApplication.Context2.Engine.Units.UnitsSystem == REXUnitsSystemType.SI)
                    {
                        //Define default values for metric system
                        MyData.GeomData.B = 0.4;
                        // SI rectangle: 0.4 by 0.6. The imperial set below is the same shape in
                        // inches, for example 0.4064 = 16 × 0.0254.
                        MyData.GeomData.H = 0.6;
                        MyData.GeomData.h1 = 0.2;
                        MyData.GeomData.l1 = 0.1;
                        MyData.GeomData.l2 = 0.1;
                    }
                    else
                    {
                        //Define default values for imperial system
                        MyData.GeomData.B = 0.4064;
                        MyData.GeomData.H = 0.6096;
                        MyData.GeomData.h1 = 0.2032;
                        MyData.GeomData.l1 = 0.1016;
                        MyData.GeomData.l2 = 0.1016;
                    }
                    break;
                case REXSectionType.Special_Lshape:
                    if (ThisExtension.ThisApplication.Context2.Engine.Units.UnitsSystem == REXUnitsSystemType.SI)
                    {
                        //Define default values for metric system
                        MyData.GeomData.B = 0.4;
                        // For this L-shape H - h1 = 0.2 and B - l1 = 0.2, so the raw values copied
                        // into the edits below match the complements that SetControls would show.
                        MyData.GeomData.H = 0.4;
                        MyData.GeomData.h1 = 0.2;
                        MyData.GeomData.l1 = 0.2;
                        MyData.GeomData.l2 = 0.1;
                    }
                    else
                    {
                        //Define default values for imperial system
                        MyData.GeomData.B = 0.4064;
                        MyData.GeomData.H = 0.4064;
                        MyData.GeomData.h1 = 0.2032;
                        MyData.GeomData.l1 = 0.2032;
                        MyData.GeomData.l2 = 0.1016;
                    }
                    break;
                case REXSectionType.Special_Tshape:
                    if (ThisExtension.ThisApplication.Context2.Engine.Units.UnitsSystem == REXUnitsSystemType.SI)
                    {
                        //Define default values for metric system
                        MyData.GeomData.B = 0.2;
                        // These values are copied into the edits as they stand, not through the
                        // inverses in SetControls. The B edit therefore shows a web of 0.2, which
                        // SetData later turns into a stored B of 0.4, and H1 shows 0.2, which
                        // SetData stores as h1 = 0.4.
                        MyData.GeomData.H = 0.6;
                        MyData.GeomData.h1 = 0.2;
                        MyData.GeomData.l1 = 0.1;
                        MyData.GeomData.l2 = 0.1;
                    }
                    else
                    {
                        //Define default values for imperial system
                        MyData.GeomData.B = 0.2032;
                        MyData.GeomData.H = 0.6096;
                        MyData.GeomData.h1 = 0.2032;
                        MyData.GeomData.l1 = 0.1016;
                        MyData.GeomData.l2 = 0.1016;
                    }
                    break;
                // A round section changes no data, but the edits below are still rewritten from
                // the current data.
                case REXSectionType.Circular:
                    break;
            }

            //Copy values to dialog
            ThisExtension.DFM.SetDataBase(this.editSectionB, MyData.GeomData.B);
            ThisExtension.DFM.SetDataBase(this.editSectionH, MyData.GeomData.H);
            ThisExtension.DFM.SetDataBase(this.editSectionH1, MyData.GeomData.h1);
            ThisExtension.DFM.SetDataBase(this.editSectionL1, MyData.GeomData.l1);
            ThisExtension.DFM.SetDataBase(this.editSectionL2, MyData.GeomData.l2);

        }

        /// <summary>
        /// Set ranges for sign edits for view
        /// </summary>
        private void SetControlsRangesForView()
        {
            // An empty name leaves out no edit, so both the beam and the slab maxima are reset.
            SetControlsRangesForView("");
        }

        /// <summary>
        /// Set ranges for sign edits for view
        /// </summary>
        private void SetControlsRangesForView(string name)
        {
            // This keeps the chain beam height ≤ column height and slab height ≤ beam height. When
            // the beam edit itself changed, only the slab bound follows it.
            if (name != editHeightBeam.Name) ThisExtension.DFM.SetBaseMaxValue(editHeightBeam, true, ThisExtension.DFM.GetDataBase(editHeightColumn));
            // The slab bound is always reset from the current beam edit. With a column of 3.0 and
            // a beam of 0.5, the beam max is 3.0 and the slab max is 0.5.
            ThisExtension.DFM.SetBaseMaxValue(editHeightSlab, true, ThisExtension.DFM.GetDataBase(editHeightBeam));
        }

        /// <summary>
        /// To Rnf. Stirrup, Longitudinal a Dowels dialogs send new section - because GetSection function
        /// </summary>
        private void UpdateRnfDialogsWithSection()
        {
            // Before start-up this method writes nothing, so SetDialog never pushes a section to
            // the other pages.
            if (bStarted)
            {
                // Writing the new type into the data before the ReInitSection calls lets those
                // pages see the new section.
                MyData.GeomData.SectType = (int)Section;

                // Reinforcement pages that do not exist yet are skipped.
                if (MyExt.userControlStirrup != null)
                {
                    // The pages are told in a fixed order: stirrups, bars, then dowels. Each reads
                    // SectType from the shared data.
                    MyExt.userControlStirrup.ReInitSection();
                }

                if (MyExt.userControlBars != null)
                {
                    MyExt.userControlBars.ReInitSection();
                }

                if (MyExt.userControlDowels != null)
                {
                    MyExt.userControlDowels.ReInitSection();
                }

            }
        }

        /// <summary>
        /// To Rnf. Stirrup dialog send new heights
        /// </summary>
        private void UpdateRnfDialogsWithHeight()
        {
            // Only the stirrup page is re-initialised for heights. Bars and dowels are not
            // notified here.
            if (bStarted)
            {
                // The heights are stored before ReInitHeight so the stirrup page works from the
                // values just entered.
                MyData.GeomData.Height = ThisExtension.DFM.GetDataBase(editHeightColumn);
                MyData.GeomData.H_beam = ThisExtension.DFM.GetDataBase(editHeightBeam);
                MyData.GeomData.H_slab = ThisExtension.DFM.GetDataBase(editHeightSlab);

                if (MyExt.userControlStirrup != null)
                {
                    // The heights were stored just above, so ReInitHeight sees the new values even
                    // before SetData runs.
                    MyExt.userControlStirrup.ReInitHeight();
                }
            }
        }


        /// <summary>
        /// Runs on the DFM's ControlUnitObjectOk event and routes by control Name, so edit names
        /// must stay unique. The diameter, slab height, level, axes and name edits match no branch
        /// and do nothing. Section-size changes only adjust bounds and do not notify the
        /// reinforcement pages.
        /// </summary>
        private void DFM_ControlUnitObjectOk(IUnitObject sender)
        {
            if (!bStarted) return;

            // This direct cast throws InvalidCastException for any unit object that is not a
            // REXEditBox. All objects registered in SetControls are REXEditBox.
            REXEditBox edit = (REXEditBox)sender;
            if (edit.Name == editHeightColumn.Name)
            {
                // A new column height moves the beam bound, which in turn moves the slab bound.
                EditHeightColumnChanged();
            }
            else if (edit.Name == editHeightBeam.Name)
            {
                EditHeightBeamChanged();
            }
            else if (edit.Name == editSectionB.Name)
            {
                // Passing B's own name keeps B's maximum and recomputes only the bounds derived
                // from B.
                SetControlsRangesForSection(editSectionB.Name);
            }
            else if (edit.Name == editSectionH.Name)
            {
                SetControlsRangesForSection(editSectionH.Name);
            }
            else if (edit.Name == editSectionH1.Name)
            {
                SetControlsRangesForSection(editSectionH1.Name);
            }
            else if (edit.Name == editSectionL1.Name)
            {
                SetControlsRangesForSection(editSectionL1.Name);
            }
            else if (edit.Name == editSectionL2.Name)
            {
                SetControlsRangesForSection(editSectionL2.Name);
            }
            return;
        }

        /// <summary>
        /// Handler heightColumn change 
        /// </summary>
        private void EditHeightColumnChanged()
        {
            // The empty-name overload resets both the beam and slab maxima before the new heights
            // go to the stirrup page.
            SetControlsRangesForView();
            UpdateRnfDialogsWithHeight();
        }

        /// <summary>
        /// Handler heightBeam change 
        /// </summary>
        private void EditHeightBeamChanged()
        {
            // The beam's own maximum is kept. Only the slab bound follows the new beam height, and
            // then the heights are pushed.
            SetControlsRangesForView(editHeightBeam.Name);
            UpdateRnfDialogsWithHeight();
        }

        /// <summary>
        /// This returns false if any edit on this page is in a not-OK state and still enabled.
        /// Disabled edits, such as the fields of an unused section shape, never block. The loop
        /// stops at the first failing edit.
        /// </summary>
        internal bool ControlsOK()
        {
            // Get Unit objects with NotOK state
            var objects = ThisExtension.DFM.GetObjectsOfNotOkState();

            bool isOk = true;
            // The loop condition stops at the first enabled failing edit. An empty not-OK list
            // returns true.
            for (int i = 0; (i < objects.Count) && isOk; ++i)
            {
                // The cast is direct, so a not-OK unit object of another type throws
                // InvalidCastException. The null check that follows only skips null entries.
                REXEditBox edit = (REXEditBox)objects[i];
                // The not-OK list is filtered to controls whose ancestor chain reaches this page.
                if (edit != null && IsCurrentFormControl(edit))
                {
                    // isOk stays true only when the edit is disabled, so an enabled invalid edit
                    // turns it false for good.
                    isOk &= !edit.Enabled;
                }
            }
            return isOk;
        }

        /// <summary>
        /// This walks up the parents because the edits sit inside group boxes, not directly on the
        /// page. A control with no parent returns false.
        /// </summary>
        private bool IsCurrentFormControl(Control control)
        {
            // An edit inside grpDimensions recurses once: its parent is the group, and the group's
            // parent is this page, which returns true.
            if (control != null && control.Parent != null)
            {
                if (control.Parent == this)
                {
                    return true;
                }
                else
                {
                    // The recursion depth equals the nesting depth of the control, and it ends at
                    // the first control that has no parent.
                    return IsCurrentFormControl(control.Parent);
                }
            }

            return false;
        }

        #region control handlers

        /// <summary>
        /// Section type animation
        /// </summary>
        private void cboimgSectionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While SetDialog is filling the page, a change of index must not overwrite data or
            // limits.
            if (!bStarted) return;

            // An unknown index leaves Section unchanged.
            switch (cboimgSectionType.SelectedIndex)
            {
                case 0:
                    Section = REXSectionType.Rectangular;
                    break;
                case 1:
                    Section = REXSectionType.Circular;
                    break;
                case 2:
                    Section = REXSectionType.Special_Lshape;
                    break;
                case 3:
                    Section = REXSectionType.Special_Tshape;
                    break;
                default:
                    break;
            }

            // Order matters here. Enabling comes first, then any defaults, then the ranges,
            // because the ranges read the edit values the defaults may have replaced. The other
            // pages are updated last.
            SetSection();

            // Defaults load only when bComboChange is true. Otherwise the edits keep their current
            // values under the new shape's bounds.
            if (bComboChange) SetControlDefaultValue(Section);
            // An empty name leaves out no edit, so every limit for the new shape is reset.
            SetControlsRangesForSection("");

            // After this, SectType in the data holds the new type and the existing reinforcement
            // pages have been re-initialised.
            UpdateRnfDialogsWithSection();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // imglistSectionType is created with this.components as its container, so disposing
            // components also disposes the image list.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class disposes the child controls added in InitializeComponent.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlGeomASD));
            this.editHeightBeam = new REX.Controls.Forms.REXEditBox();
            this.grpIdentification = new System.Windows.Forms.GroupBox();
            this.numElementCount = new System.Windows.Forms.NumericUpDown();
            this.chkAddElement = new System.Windows.Forms.CheckBox();
            this.editElementName = new REX.Controls.Forms.REXEditBox();
            this.lblElementCount = new System.Windows.Forms.Label();
            this.lblElementName = new System.Windows.Forms.Label();
            this.editHeightSlab = new REX.Controls.Forms.REXEditBox();
            this.editSectionL1 = new REX.Controls.Forms.REXEditBox();
            this.editSectionL2 = new REX.Controls.Forms.REXEditBox();
            this.editSectionH1 = new REX.Controls.Forms.REXEditBox();
            this.editSectionDiameter = new REX.Controls.Forms.REXEditBox();
            this.editHeightColumn = new REX.Controls.Forms.REXEditBox();
            this.editSectionH = new REX.Controls.Forms.REXEditBox();
            this.editSectionB = new REX.Controls.Forms.REXEditBox();
            this.grpDimensions = new System.Windows.Forms.GroupBox();
            this.rilSectionDiameter = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rilSectionH = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rilSectionB = new REX.Common.Engine.Controls.REXIndexLabel();
            this.lblSectionType = new System.Windows.Forms.Label();
            this.cboimgSectionType = new REX.Common.Engine.Controls.ComboBoxImage();
            this.rilHeightBeam = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rilHeightSlab = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rilHeightColumn = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rilSectionL1 = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rilSectionL2 = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rilSectionH1 = new REX.Common.Engine.Controls.REXIndexLabel();
            this.picGeometry = new REX.Controls.Forms.REXPictureBox();
            this.imglistSectionType = new System.Windows.Forms.ImageList(this.components);
            this.grpDescription = new System.Windows.Forms.GroupBox();
            this.rilAxisY = new REX.Common.Engine.Controls.REXIndexLabel();
            this.editAxisY = new REX.Controls.Forms.REXEditBox();
            this.rilAxisX = new REX.Common.Engine.Controls.REXIndexLabel();
            this.editAxisX = new REX.Controls.Forms.REXEditBox();
            this.rilLevel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.editLevel = new REX.Controls.Forms.REXEditBox();
            this.grpIdentification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numElementCount)).BeginInit();
            this.grpDimensions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGeometry)).BeginInit();
            this.grpDescription.SuspendLayout();
            this.SuspendLayout();
            // 
            // editHeightBeam
            // 
            this.editHeightBeam.BackColor = System.Drawing.SystemColors.Window;
            this.editHeightBeam.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editHeightBeam.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editHeightBeam.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editHeightBeam.Complex = false;
            this.editHeightBeam.ComplexSeparator = ",";
            this.editHeightBeam.ComplexSpaceSeparator = false;
            this.editHeightBeam.ComplexUnitOnEnd = false;
            this.editHeightBeam.CorrectValue = "";
            this.editHeightBeam.DataType = REX.Controls.Common.EControlType.Length;
            this.editHeightBeam.Epsilon = 0D;
            this.editHeightBeam.InvalidCharacters = "";
            resources.ApplyResources(this.editHeightBeam, "editHeightBeam");
            this.editHeightBeam.MaxTokens = 0;
            this.editHeightBeam.MinTokens = 0;
            this.editHeightBeam.Name = "editHeightBeam";
            this.editHeightBeam.OnDisableAction = REX.Controls.Common.EOnDisable.DisableObject;
            this.editHeightBeam.OriginalTextOnEnter = false;
            this.editHeightBeam.RangeMax = 0D;
            this.editHeightBeam.RangeMin = 0D;
            this.editHeightBeam.RememberCorrect = false;
            this.editHeightBeam.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.editHeightBeam.RoundingIncrement = 0.01D;
            this.editHeightBeam.Separator = ".";
            this.editHeightBeam.Tag = "UC_StructureDim";
            // 
            // grpIdentification
            // 
            this.grpIdentification.Controls.Add(this.numElementCount);
            this.grpIdentification.Controls.Add(this.chkAddElement);
            this.grpIdentification.Controls.Add(this.editElementName);
            this.grpIdentification.Controls.Add(this.lblElementCount);
            this.grpIdentification.Controls.Add(this.lblElementName);
            resources.ApplyResources(this.grpIdentification, "grpIdentification");
            this.grpIdentification.Name = "grpIdentification";
            this.grpIdentification.TabStop = false;
            // 
            // numElementCount
            // 
            resources.ApplyResources(this.numElementCount, "numElementCount");
            this.numElementCount.Name = "numElementCount";
            // 
            // chkAddElement
            // 
            resources.ApplyResources(this.chkAddElement, "chkAddElement");
            this.chkAddElement.Name = "chkAddElement";
            this.chkAddElement.UseVisualStyleBackColor = true;
            // 
            // editElementName
            // 
            this.editElementName.BackColor = System.Drawing.SystemColors.Window;
            this.editElementName.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editElementName.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editElementName.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editElementName.Complex = false;
            this.editElementName.ComplexSeparator = ",";
            this.editElementName.ComplexSpaceSeparator = false;
            this.editElementName.ComplexUnitOnEnd = false;
            this.editElementName.CorrectValue = "";
            this.editElementName.DataType = REX.Controls.Common.EControlType.Text;
            this.editElementName.Epsilon = 0D;
            this.editElementName.InvalidCharacters = "";
            resources.ApplyResources(this.editElementName, "editElementName");
            this.editElementName.MaxTokens = 0;
            this.editElementName.MinTokens = 0;
            this.editElementName.Name = "editElementName";
            this.editElementName.OnDisableAction = REX.Controls.Common.EOnDisable.DisableObject;
            this.editElementName.OriginalTextOnEnter = false;
            this.editElementName.RangeMax = 0D;
            this.editElementName.RangeMin = 0D;
            this.editElementName.RememberCorrect = false;
            this.editElementName.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.editElementName.RoundingIncrement = 1E-08D;
            this.editElementName.Separator = ".";
            // 
            // lblElementCount
            // 
            resources.ApplyResources(this.lblElementCount, "lblElementCount");
            this.lblElementCount.Name = "lblElementCount";
            // 
            // lblElementName
            // 
            resources.ApplyResources(this.lblElementName, "lblElementName");
            this.lblElementName.Name = "lblElementName";
            this.lblElementName.UseWaitCursor = true;
            // 
            // editHeightSlab
            // 
            this.editHeightSlab.BackColor = System.Drawing.SystemColors.Window;
            this.editHeightSlab.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editHeightSlab.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editHeightSlab.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editHeightSlab.Complex = false;
            this.editHeightSlab.ComplexSeparator = ",";
            this.editHeightSlab.ComplexSpaceSeparator = false;
            this.editHeightSlab.ComplexUnitOnEnd = false;
            this.editHeightSlab.CorrectValue = "";
            this.editHeightSlab.DataType = REX.Controls.Common.EControlType.Length;
            this.editHeightSlab.Epsilon = 0D;
            this.editHeightSlab.InvalidCharacters = "";
            resources.ApplyResources(this.editHeightSlab, "editHeightSlab");
            this.editHeightSlab.MaxTokens = 0;
            this.editHeightSlab.MinTokens = 0;
            this.editHeightSlab.Name = "editHeightSlab";
            this.editHeightSlab.OnDisableAction = REX.Controls.Common.EOnDisable.DisableObject;
            this.editHeightSlab.OriginalTextOnEnter = false;
            this.editHeightSlab.RangeMax = 0D;
            this.editHeightSlab.RangeMin = 0D;
            this.editHeightSlab.RememberCorrect = false;
            this.editHeightSlab.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.editHeightSlab.RoundingIncrement = 0.01D;
            this.editHeightSlab.Separator = ".";
            this.editHeightSlab.Tag = "UC_StructureDim";
            // 
            // editSectionL1
            // 
            this.editSectionL1.BackColor = System.Drawing.SystemColors.Window;
            this.editSectionL1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editSectionL1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editSectionL1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editSectionL1.Complex = false;
            this.editSectionL1.ComplexSeparator = ",";
            this.editSectionL1.ComplexSpaceSeparator = false;
            this.editSectionL1.ComplexUnitOnEnd = false;
            this.editSectionL1.CorrectValue = "";
            this.editSectionL1.DataType = REX.Controls.Common.EControlType.Length;
            this.editSectionL1.Epsilon = 0D;
            this.editSectionL1.InvalidCharacters = "";
            resources.ApplyResources(this.editSectionL1, "editSectionL1");
            this.editSectionL1.MaxTokens = 0;
            this.editSectionL1.MinTokens = 0;
            this.editSectionL1.Name = "editSectionL1";
            this.editSectionL1.OnDisableAction = REX.Controls.Common.EOnDisable.DisableObject;
            this.editSectionL1.OriginalTextOnEnter = false;
            this.editSectionL1.RangeMax = 0D;
            this.editSectionL1.RangeMin = 0D;
            this.editSectionL1.RememberCorrect = false;
            this.editSectionL1.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.editSectionL1.RoundingIncrement = 0.01D;
            this.editSectionL1.Separator = ".";
            this.editSectionL1.Tag = "UC_SectionDim";
            // 
            // editSectionL2
            // 
            this.editSectionL2.BackColor = System.Drawing.SystemColors.Window;
            this.editSectionL2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editSectionL2.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editSectionL2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editSectionL2.Complex = false;
            this.editSectionL2.ComplexSeparator = ",";
            this.editSectionL2.ComplexSpaceSeparator = false;
            this.editSectionL2.ComplexUnitOnEnd = false;
            this.editSectionL2.CorrectValue = "";
            this.editSectionL2.DataType = REX.Controls.Common.EControlType.Length;
            this.editSectionL2.Epsilon = 0D;
            this.editSectionL2.InvalidCharacters = "";
            resources.ApplyResources(this.editSectionL2, "editSectionL2");
            this.editSectionL2.MaxTokens = 0;
            this.editSectionL2.MinTokens = 0;
            this.editSectionL2.Name = "editSectionL2";
            this.editSectionL2.OnDisableAction = REX.Controls.Common.EOnDisable.DisableObject;
            this.editSectionL2.OriginalTextOnEnter = false;
            this.editSectionL2.RangeMax = 0D;
            this.editSectionL2.RangeMin = 0D;
            this.editSectionL2.RememberCorrect = false;
            this.editSectionL2.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.editSectionL2.RoundingIncrement = 0.01D;
            this.editSectionL2.Separator = ".";
            this.editSectionL2.Tag = "UC_SectionDim";
            // 
            // editSectionH1
            // 
            this.editSectionH1.BackColor = System.Drawing.SystemColors.Window;
            this.editSectionH1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editSectionH1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editSectionH1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editSectionH1.Complex = false;
            this.editSectionH1.ComplexSeparator = ",";
            this.editSectionH1.ComplexSpaceSeparator = false;
            this.editSectionH1.ComplexUnitOnEnd = false;
            this.editSectionH1.CorrectValue = "";
            this.editSectionH1.DataType = REX.Controls.Common.EControlType.Length;
            this.editSectionH1.Epsilon = 0D;
            this.editSectionH1.InvalidCharacters = "";
            resources.ApplyResources(this.editSectionH1, "editSectionH1");
            this.editSectionH1.MaxTokens = 0;
            this.editSectionH1.MinTokens = 0;
            this.editSectionH1.Name = "editSectionH1";
            this.editSectionH1.OnDisableAction = REX.Controls.Common.EOnDisable.DisableObject;
            this.editSectionH1.OriginalTextOnEnter = false;
            this.editSectionH1.RangeMax = 0D;
            this.editSectionH1.RangeMin = 0D;
            this.editSectionH1.RememberCorrect = false;
            this.editSectionH1.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.editSectionH1.RoundingIncrement = 0.01D;
            this.editSectionH1.Separator = ".";
            this.editSectionH1.Tag = "UC_SectionDim";
            // 
            // editSectionDiameter
            // 
            this.editSectionDiameter.BackColor = System.Drawing.SystemColors.Window;
            this.editSectionDiameter.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editSectionDiameter.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editSectionDiameter.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editSectionDiameter.Complex = false;
            this.editSectionDiameter.ComplexSeparator = ",";
            this.editSectionDiameter.ComplexSpaceSeparator = false;
            this.editSectionDiameter.ComplexUnitOnEnd = false;
            this.editSectionDiameter.CorrectValue = "";
            this.editSectionDiameter.DataType = REX.Controls.Common.EControlType.Length;
            this.editSectionDiameter.Epsilon = 0D;
            this.editSectionDiameter.InvalidCharacters = "";
            resources.ApplyResources(this.editSectionDiameter, "editSectionDiameter");
            this.editSectionDiameter.MaxTokens = 0;
            this.editSectionDiameter.MinTokens = 0;
            this.editSectionDiameter.Name = "editSectionDiameter";
            this.editSectionDiameter.OnDisableAction = REX.Controls.Common.EOnDisable.DisableObject;
            this.editSectionDiameter.OriginalTextOnEnter = false;
            this.editSectionDiameter.RangeMax = 0D;
            this.editSectionDiameter.RangeMin = 0D;
            this.editSectionDiameter.RememberCorrect = false;
            this.editSectionDiameter.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.editSectionDiameter.RoundingIncrement = 0.01D;
            this.editSectionDiameter.Separator = ".";
            this.editSectionDiameter.Tag = "UC_SectionDim";
            // 
            // editHeightColumn
            // 
            this.editHeightColumn.BackColor = System.Drawing.SystemColors.Window;
            this.editHeightColumn.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editHeightColumn.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editHeightColumn.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editHeightColumn.Complex = false;
            this.editHeightColumn.ComplexSeparator = ",";
            this.editHeightColumn.ComplexSpaceSeparator = false;
            this.editHeightColumn.ComplexUnitOnEnd = false;
            this.editHeightColumn.CorrectValue = "";
            this.editHeightColumn.DataType = REX.Controls.Common.EControlType.Length;
            this.editHeightColumn.Epsilon = 0D;
            this.editHeightColumn.InvalidCharacters = "";
            resources.ApplyResources(this.editHeightColumn, "editHeightColumn");
            this.editHeightColumn.MaxTokens = 0;
            this.editHeightColumn.MinTokens = 0;
            this.editHeightColumn.Name = "editHeightColumn";
            this.editHeightColumn.OnDisableAction = REX.Controls.Common.EOnDisable.DisableObject;
            this.editHeightColumn.OriginalTextOnEnter = false;
            this.editHeightColumn.RangeMax = 0D;
            this.editHeightColumn.RangeMin = 0D;
            this.editHeightColumn.RememberCorrect = false;
            this.editHeightColumn.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.editHeightColumn.RoundingIncrement = 0.01D;
            this.editHeightColumn.Separator = ".";
            this.editHeightColumn.Tag = "UC_StructureDim";
            // 
            // editSectionH
            // 
            this.editSectionH.BackColor = System.Drawing.SystemColors.Window;
            this.editSectionH.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editSectionH.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editSectionH.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editSectionH.Complex = false;
            this.editSectionH.ComplexSeparator = ",";
            this.editSectionH.ComplexSpaceSeparator = false;
            this.editSectionH.ComplexUnitOnEnd = false;
            this.editSectionH.CorrectValue = "";
            this.editSectionH.DataType = REX.Controls.Common.EControlType.Length;
            this.editSectionH.Epsilon = 0D;
            this.editSectionH.InvalidCharacters = "";
            resources.ApplyResources(this.editSectionH, "editSectionH");
            this.editSectionH.MaxTokens = 0;
            this.editSectionH.MinTokens = 0;
            this.editSectionH.Name = "editSectionH";
            this.editSectionH.OnDisableAction = REX.Controls.Common.EOnDisable.DisableObject;
            this.editSectionH.OriginalTextOnEnter = false;
            this.editSectionH.RangeMax = 0D;
            this.editSectionH.RangeMin = 0D;
            this.editSectionH.RememberCorrect = false;
            this.editSectionH.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.editSectionH.RoundingIncrement = 0.01D;
            this.editSectionH.Separator = ".";
            this.editSectionH.Tag = "UC_SectionDim";
            // 
            // editSectionB
            // 
            this.editSectionB.BackColor = System.Drawing.SystemColors.Window;
            this.editSectionB.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editSectionB.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editSectionB.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editSectionB.Complex = false;
            this.editSectionB.ComplexSeparator = ",";
            this.editSectionB.ComplexSpaceSeparator = false;
            this.editSectionB.ComplexUnitOnEnd = false;
            this.editSectionB.CorrectValue = "";
            this.editSectionB.DataType = REX.Controls.Common.EControlType.Length;
            this.editSectionB.Epsilon = 0D;
            this.editSectionB.InvalidCharacters = "";
            resources.ApplyResources(this.editSectionB, "editSectionB");
            this.editSectionB.MaxTokens = 0;
            this.editSectionB.MinTokens = 0;
            this.editSectionB.Name = "editSectionB";
            this.editSectionB.OnDisableAction = REX.Controls.Common.EOnDisable.DisableObject;
            this.editSectionB.OriginalTextOnEnter = false;
            this.editSectionB.RangeMax = 0D;
            this.editSectionB.RangeMin = 0D;
            this.editSectionB.RememberCorrect = false;
            this.editSectionB.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.editSectionB.RoundingIncrement = 0.01D;
            this.editSectionB.Separator = ".";
            this.editSectionB.Tag = "UC_SectionDim";
            // 
            // grpDimensions
            // 
            this.grpDimensions.Controls.Add(this.rilSectionDiameter);
            this.grpDimensions.Controls.Add(this.rilSectionH);
            this.grpDimensions.Controls.Add(this.rilSectionB);
            this.grpDimensions.Controls.Add(this.lblSectionType);
            this.grpDimensions.Controls.Add(this.cboimgSectionType);
            this.grpDimensions.Controls.Add(this.rilHeightBeam);
            this.grpDimensions.Controls.Add(this.editHeightBeam);
            this.grpDimensions.Controls.Add(this.rilHeightSlab);
            this.grpDimensions.Controls.Add(this.editHeightSlab);
            this.grpDimensions.Controls.Add(this.rilHeightColumn);
            this.grpDimensions.Controls.Add(this.rilSectionL1);
            this.grpDimensions.Controls.Add(this.editSectionL1);
            this.grpDimensions.Controls.Add(this.rilSectionL2);
            this.grpDimensions.Controls.Add(this.editSectionL2);
            this.grpDimensions.Controls.Add(this.rilSectionH1);
            this.grpDimensions.Controls.Add(this.editSectionH1);
            this.grpDimensions.Controls.Add(this.editSectionDiameter);
            this.grpDimensions.Controls.Add(this.editHeightColumn);
            this.grpDimensions.Controls.Add(this.editSectionH);
            this.grpDimensions.Controls.Add(this.editSectionB);
            resources.ApplyResources(this.grpDimensions, "grpDimensions");
            this.grpDimensions.Name = "grpDimensions";
            this.grpDimensions.TabStop = false;
            // 
            // rilSectionDiameter
            // 
            resources.ApplyResources(this.rilSectionDiameter, "rilSectionDiameter");
            this.rilSectionDiameter.IndexCoeff = 0.9D;
            this.rilSectionDiameter.LeftAlign = false;
            this.rilSectionDiameter.Name = "rilSectionDiameter";
            // 
            // rilSectionH
            // 
            resources.ApplyResources(this.rilSectionH, "rilSectionH");
            this.rilSectionH.IndexCoeff = 0.9D;
            this.rilSectionH.LeftAlign = false;
            this.rilSectionH.Name = "rilSectionH";
            // 
            // rilSectionB
            // 
            resources.ApplyResources(this.rilSectionB, "rilSectionB");
            this.rilSectionB.IndexCoeff = 0.9D;
            this.rilSectionB.LeftAlign = false;
            this.rilSectionB.Name = "rilSectionB";
            // 
            // lblSectionType
            // 
            resources.ApplyResources(this.lblSectionType, "lblSectionType");
            this.lblSectionType.Name = "lblSectionType";
            // 
            // cboimgSectionType
            // 
            this.cboimgSectionType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboimgSectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboimgSectionType.FormattingEnabled = true;
            resources.ApplyResources(this.cboimgSectionType, "cboimgSectionType");
            this.cboimgSectionType.Name = "cboimgSectionType";
            this.cboimgSectionType.SelectedIndexChanged += new System.EventHandler(this.cboimgSectionType_SelectedIndexChanged);
            // 
            // rilHeightBeam
            // 
            resources.ApplyResources(this.rilHeightBeam, "rilHeightBeam");
            this.rilHeightBeam.IndexCoeff = 0.9D;
            this.rilHeightBeam.LeftAlign = false;
            this.rilHeightBeam.Name = "rilHeightBeam";
            // 
            // rilHeightSlab
            // 
            resources.ApplyResources(this.rilHeightSlab, "rilHeightSlab");
            this.rilHeightSlab.IndexCoeff = 0.9D;
            this.rilHeightSlab.LeftAlign = false;
            this.rilHeightSlab.Name = "rilHeightSlab";
            // 
            // rilHeightColumn
            // 
            resources.ApplyResources(this.rilHeightColumn, "rilHeightColumn");
            this.rilHeightColumn.IndexCoeff = 0.9D;
            this.rilHeightColumn.LeftAlign = false;
            this.rilHeightColumn.Name = "rilHeightColumn";
            // 
            // rilSectionL1
            // 
            resources.ApplyResources(this.rilSectionL1, "rilSectionL1");
            this.rilSectionL1.IndexCoeff = 0.9D;
            this.rilSectionL1.LeftAlign = false;
            this.rilSectionL1.Name = "rilSectionL1";
            // 
            // rilSectionL2
            // 
            resources.ApplyResources(this.rilSectionL2, "rilSectionL2");
            this.rilSectionL2.IndexCoeff = 0.9D;
            this.rilSectionL2.LeftAlign = false;
            this.rilSectionL2.Name = "rilSectionL2";
            // 
            // rilSectionH1
            // 
            resources.ApplyResources(this.rilSectionH1, "rilSectionH1");
            this.rilSectionH1.IndexCoeff = 0.9D;
            this.rilSectionH1.LeftAlign = false;
            this.rilSectionH1.Name = "rilSectionH1";
            // 
            // picGeometry
            // 
            this.picGeometry.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.picGeometry, "picGeometry");
            this.picGeometry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picGeometry.Name = "picGeometry";
            this.picGeometry.TabStop = false;
            // 
            // imglistSectionType
            // 
            this.imglistSectionType.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            resources.ApplyResources(this.imglistSectionType, "imglistSectionType");
            this.imglistSectionType.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // grpDescription
            // 
            this.grpDescription.Controls.Add(this.rilAxisY);
            this.grpDescription.Controls.Add(this.editAxisY);
            this.grpDescription.Controls.Add(this.rilAxisX);
            this.grpDescription.Controls.Add(this.editAxisX);
            this.grpDescription.Controls.Add(this.rilLevel);
            this.grpDescription.Controls.Add(this.editLevel);
            resources.ApplyResources(this.grpDescription, "grpDescription");
            this.grpDescription.Name = "grpDescription";
            this.grpDescription.TabStop = false;
            // 
            // rilAxisY
            // 
            resources.ApplyResources(this.rilAxisY, "rilAxisY");
            this.rilAxisY.IndexCoeff = 0.9D;
            this.rilAxisY.LeftAlign = false;
            this.rilAxisY.Name = "rilAxisY";
            // 
            // editAxisY
            // 
            this.editAxisY.BackColor = System.Drawing.SystemColors.Window;
            this.editAxisY.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editAxisY.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editAxisY.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editAxisY.Complex = false;
            this.editAxisY.ComplexSeparator = ",";
            this.editAxisY.ComplexSpaceSeparator = false;
            this.editAxisY.ComplexUnitOnEnd = false;
            this.editAxisY.CorrectValue = "";
            this.editAxisY.DataType = REX.Controls.Common.EControlType.Length;
            this.editAxisY.Epsilon = 0D;
            this.editAxisY.InvalidCharacters = "";
            resources.ApplyResources(this.editAxisY, "editAxisY");
            this.editAxisY.MaxTokens = 0;
            this.editAxisY.MinTokens = 0;
            this.editAxisY.Name = "editAxisY";
            this.editAxisY.OnDisableAction = REX.Controls.Common.EOnDisable.DisableObject;
            this.editAxisY.OriginalTextOnEnter = false;
            this.editAxisY.RangeMax = 0D;
            this.editAxisY.RangeMin = 0D;
            this.editAxisY.RememberCorrect = false;
            this.editAxisY.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.editAxisY.RoundingIncrement = 0.01D;
            this.editAxisY.Separator = ".";
            this.editAxisY.Tag = "";
            // 
            // rilAxisX
            // 
            resources.ApplyResources(this.rilAxisX, "rilAxisX");
            this.rilAxisX.IndexCoeff = 0.9D;
            this.rilAxisX.LeftAlign = false;
            this.rilAxisX.Name = "rilAxisX";
            // 
            // editAxisX
            // 
            this.editAxisX.BackColor = System.Drawing.SystemColors.Window;
            this.editAxisX.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editAxisX.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editAxisX.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editAxisX.Complex = false;
            this.editAxisX.ComplexSeparator = ",";
            this.editAxisX.ComplexSpaceSeparator = false;
            this.editAxisX.ComplexUnitOnEnd = false;
            this.editAxisX.CorrectValue = "";
            this.editAxisX.DataType = REX.Controls.Common.EControlType.Length;
            this.editAxisX.Epsilon = 0D;
            this.editAxisX.InvalidCharacters = "";
            resources.ApplyResources(this.editAxisX, "editAxisX");
            this.editAxisX.MaxTokens = 0;
            this.editAxisX.MinTokens = 0;
            this.editAxisX.Name = "editAxisX";
            this.editAxisX.OnDisableAction = REX.Controls.Common.EOnDisable.DisableObject;
            this.editAxisX.OriginalTextOnEnter = false;
            this.editAxisX.RangeMax = 0D;
            this.editAxisX.RangeMin = 0D;
            this.editAxisX.RememberCorrect = false;
            this.editAxisX.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.editAxisX.RoundingIncrement = 0.01D;
            this.editAxisX.Separator = ".";
            this.editAxisX.Tag = "";
            // 
            // rilLevel
            // 
            resources.ApplyResources(this.rilLevel, "rilLevel");
            this.rilLevel.IndexCoeff = 0.9D;
            this.rilLevel.LeftAlign = false;
            this.rilLevel.Name = "rilLevel";
            // 
            // editLevel
            // 
            this.editLevel.BackColor = System.Drawing.SystemColors.Window;
            this.editLevel.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editLevel.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editLevel.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editLevel.Complex = false;
            this.editLevel.ComplexSeparator = ",";
            this.editLevel.ComplexSpaceSeparator = false;
            this.editLevel.ComplexUnitOnEnd = false;
            this.editLevel.CorrectValue = "";
            this.editLevel.DataType = REX.Controls.Common.EControlType.Length;
            this.editLevel.Epsilon = 0D;
            this.editLevel.InvalidCharacters = "";
            resources.ApplyResources(this.editLevel, "editLevel");
            this.editLevel.MaxTokens = 0;
            this.editLevel.MinTokens = 0;
            this.editLevel.Name = "editLevel";
            this.editLevel.OnDisableAction = REX.Controls.Common.EOnDisable.DisableObject;
            this.editLevel.OriginalTextOnEnter = false;
            this.editLevel.RangeMax = 0D;
            this.editLevel.RangeMin = 0D;
            this.editLevel.RememberCorrect = false;
            this.editLevel.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.editLevel.RoundingIncrement = 0.01D;
            this.editLevel.Separator = ".";
            this.editLevel.Tag = "UC_SectionDim";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDescription);
            this.Controls.Add(this.grpIdentification);
            this.Controls.Add(this.grpDimensions);
            this.Controls.Add(this.picGeometry);
            this.Name = "UserControlGeomASD";
            this.grpIdentification.ResumeLayout(false);
            this.grpIdentification.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numElementCount)).EndInit();
            this.grpDimensions.ResumeLayout(false);
            this.grpDimensions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGeometry)).EndInit();
            this.grpDescription.ResumeLayout(false);
            this.grpDescription.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The beam height's maximum follows the column height, and it in turn caps the slab
        /// height.
        /// </summary>
        private REX.Controls.Forms.REXEditBox editHeightBeam;
        private REX.Common.Engine.Controls.REXIndexLabel rilHeightBeam;
        private REX.Common.Engine.Controls.REXIndexLabel rilHeightSlab;
        private System.Windows.Forms.GroupBox grpIdentification;
        /// <summary>
        /// The element name is read back trimmed in SetData.
        /// </summary>
        private REX.Controls.Forms.REXEditBox editElementName;
        private System.Windows.Forms.Label lblElementCount;
        private System.Windows.Forms.Label lblElementName;
        private REX.Controls.Forms.REXEditBox editHeightSlab;
        private REX.Common.Engine.Controls.REXIndexLabel rilHeightColumn;
        private REX.Common.Engine.Controls.REXIndexLabel rilSectionL1;
        /// <summary>
        /// For an L-shape this edit shows B minus the stored l1. For a T-shape it shows the
        /// outstand itself, which is capped below the web.
        /// </summary>
        private REX.Controls.Forms.REXEditBox editSectionL1;
        private REX.Common.Engine.Controls.REXIndexLabel rilSectionL2;
        /// <summary>
        /// The second outstand, enabled only for the T-shape, is added into the stored B by
        /// SetData.
        /// </summary>
        private REX.Controls.Forms.REXEditBox editSectionL2;
        private REX.Common.Engine.Controls.REXIndexLabel rilSectionH1;
        /// <summary>
        /// For L and T shapes this edit shows H minus the stored h1.
        /// </summary>
        private REX.Controls.Forms.REXEditBox editSectionH1;
        /// <summary>
        /// This edit shows twice the stored radius.
        /// </summary>
        private REX.Controls.Forms.REXEditBox editSectionDiameter;
        private REX.Controls.Forms.REXEditBox editHeightColumn;
        private REX.Controls.Forms.REXEditBox editSectionH;
        /// <summary>
        /// For a T-shape this edit shows only the web width, and SetData stores the web plus L1
        /// plus L2.
        /// </summary>
        private REX.Controls.Forms.REXEditBox editSectionB;
        private System.Windows.Forms.GroupBox grpDimensions;
        /// <summary>
        /// SetSectionView replaces the background image for each known section type.
        /// </summary>
        private REX.Controls.Forms.REXPictureBox picGeometry;
        private System.Windows.Forms.CheckBox chkAddElement;
        /// <summary>
        /// The item index maps to the section type through the two switches above.
        /// </summary>
        private REX.Common.Engine.Controls.ComboBoxImage cboimgSectionType;
        private System.Windows.Forms.Label lblSectionType;
        private REX.Common.Engine.Controls.REXIndexLabel rilSectionB;
        private REX.Common.Engine.Controls.REXIndexLabel rilSectionH;
        private REX.Common.Engine.Controls.REXIndexLabel rilSectionDiameter;
        /// <summary>
        /// Filled in InitializeCombo on every SetDialog and owned by the components container.
        /// </summary>
        private System.Windows.Forms.ImageList imglistSectionType;
        /// <summary>
        /// SetControls sets its range to 1..1000 before it sets a value.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numElementCount;
        private System.Windows.Forms.GroupBox grpDescription;
        private REX.Controls.Forms.REXEditBox editAxisY;
        private REX.Common.Engine.Controls.REXIndexLabel rilAxisX;
        /// <summary>
        /// The axis names are stored as text, not as base-unit numbers.
        /// </summary>
        private REX.Controls.Forms.REXEditBox editAxisX;
        private REX.Common.Engine.Controls.REXIndexLabel rilLevel;
        private REX.Controls.Forms.REXEditBox editLevel;
        private REX.Common.Engine.Controls.REXIndexLabel rilAxisY;

        #endregion
    }
}
