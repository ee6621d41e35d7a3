/*
 * Keeps the bolt layout of the end-plate joint in ThisData.Bolts: rows, columns, vertical and
 * horizontal spacings, the top distance h1, the bolt count per row, diameter, class and shear
 * plane. Values move between the edits and ThisData through the extension's DFM, which handles
 * units and runs the validators registered in InitializeControl_Common. Leave and CheckedChanged
 * handlers write an edit back and then refit the lists that depend on it. A row change resizes
 * verSpac, clips it to the plate height dimY, rebuilds quantityH and re-centres h1. A column
 * change rebuilds horSpac and quantityH and clips the spacings to the column width b or the plate
 * width dimX. SetDialog_Common fills the controls from ThisData, and SetData_Common reads them
 * back through the same refitting.
 */
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine;
using REX.Common.Steel.Connections;
using REX.Controls.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace REX.DSteelConnB2CEP.Resources.Dialogs
{
    /// <summary>
    /// Bolt layout page for the end-plate joint. Spacing, row and h1 entries are kept within the
    /// front plate dimensions dimX and dimY.
    /// </summary>
    internal class UserControlBolts : UserControlBaseClass
    {
        private System.ComponentModel.IContainer components = null;

        #region defintion of variables

        private REX.Controls.Forms.REXPictureBox boltsPicture;
        private System.Windows.Forms.GroupBox boltsGroup;
        private System.Windows.Forms.Label ClassLabel;
        private System.Windows.Forms.ComboBox classCombo;
        private System.Windows.Forms.Label rowsLabel;
        private System.Windows.Forms.Label h1Label;
        /// <summary>
        /// Integer row count. Its Leave handler runs UpdateRows, so every list sized by rows
        /// follows it.
        /// </summary>
        private REX.Controls.Forms.REXEditBox rowsEdit;
        private REX.Controls.Forms.REXEditBox h1Edit;
        /// <summary>
        /// Integer column count, only 2 or 4. It is enabled only for JointN508 and JointN528.
        /// </summary>
        private REX.Controls.Forms.REXEditBox columnsEdit;
        private System.Windows.Forms.Label horSpacLabel;
        private System.Windows.Forms.Label verSpacLabel;
        private System.Windows.Forms.Label columnsLabel;
        private System.Windows.Forms.CheckBox equalSpacCheckBox;
        private System.Windows.Forms.Label diameterLabel;
        private System.Windows.Forms.ComboBox diameterCombo;
        private System.Windows.Forms.CheckBox h1SymCheckBox;
        /// <summary>
        /// List edit. The first value is the centre gap and each further value is the spacing to
        /// the next column pair outward.
        /// </summary>
        private REX.Controls.Forms.REXEditBox horSpacEdit;
        /// <summary>
        /// List edit of the gaps between rows. It holds rows − 1 entries once the handlers have
        /// run.
        /// </summary>
        private REX.Controls.Forms.REXEditBox verSpacEdit;
        private System.Windows.Forms.GroupBox groupBox1;
        private REX.Common.Engine.Controls.REXIndexLabel h1IndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel p1p2IndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel nrIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel ncIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel eIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel nr1nr2IndexLabel;
        /// <summary>
        /// List edit of bolts per row (quantityH), one entry per row, each 2 or 4.
        /// </summary>
        private REX.Controls.Forms.REXEditBox numBoltsRowEditBox;
        private System.Windows.Forms.Label NumberBoltsInRowLabel;
        private System.Windows.Forms.CheckBox numBoltsSymCheckBox;
        private System.Windows.Forms.CheckBox horEqualSpacCheckBox;
        private GroupBox ShearPlaneGroupBox;
        private RadioButton ThreadedRadioButton;
        private RadioButton UnthreadedRadioButton;

        #endregion

        #region initialization

        /// <summary>
        /// InitializeComponent creates the controls and attaches the handlers, so the fields are
        /// set before the base setup runs.
        /// </summary>
        public UserControlBolts(REX.Common.REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
            InitializeControl();
        }
        #endregion

        #region events

        /// <summary>
        /// Redraws the bolt image for the current symmetry flag and joint code. It is called from
        /// setup, from the symmetry checkbox and after bolt counts change.
        /// </summary>
        private void SetProperPicture()
        {
            // The bitmap matches the picture box size. One of four images, chosen by symmetry and
            // joint code, is drawn at the origin.
            Bitmap layerPictureBMP = new Bitmap(boltsPicture.Width, boltsPicture.Height);
            Graphics g = Graphics.FromImage(layerPictureBMP);
            // Symmetry comes from ThisData, not from the checkbox, so callers must store the flag
            // first.
            if (ThisData.Bolts.symmetry)
            {
                // JointN508 uses its own pair of images, and every other code shares the general
                // pair.
                if (ThisConnectionExtension.CodeNumber == JointCodeNumber.JointN508)
                    g.DrawImage(Properties.Resources.BMP_picture_boltsPN90_symetric, 0, 0);
                else
                    g.DrawImage(Properties.Resources.BMP_picture_bolts_symetric, 0, 0);
            }
            else
            {
                if (ThisConnectionExtension.CodeNumber == JointCodeNumber.JointN508)
                    g.DrawImage(Properties.Resources.BMP_picture_boltsPN90, 0, 0);
                else
                    g.DrawImage(Properties.Resources.BMP_picture_bolts, 0, 0);
            }
            boltsPicture.Image = layerPictureBMP;
        }

        private void UpdateRows()
        {
            REXDFM dfm = ThisExtension.DFM;
            // The row count is read from the edit, and (int) drops any fraction.
            ThisData.Bolts.rows = (int)dfm.GetDataBase(rowsEdit);
            // The fallback spacing is used only when the old list is empty. Example: diameter 16
            // gives 40.
            double newVerSpac = 2.5 * ThisData.Bolts.diameter;

            // The old values are copied out first because the loop refills the same list it reads
            // from.
            double[] tempArray = new double[ThisData.Bolts.verSpac.Count];
            ThisData.Bolts.verSpac.CopyTo(tempArray);
            ThisData.Bolts.verSpac.Clear();
            // Resizes verSpac to rows - 1 entries and keeps the existing ones. Added entries
            // repeat the last old value, or 2.5 × diameter if there were none. Example: [60; 70]
            // with 5 rows gives [60; 70; 70; 70], and an empty list with diameter 20 and 3 rows
            // gives [50; 50].
            for (int i = 0; i < ThisData.Bolts.rows - 1; i++)
            {
                if (i != 0 && (i - 1) < tempArray.Length)
                    newVerSpac = tempArray[i - 1];
                ThisData.Bolts.verSpac.Add(i < tempArray.Length ? tempArray[i] : newVerSpac);
            }
            // Writes the resized list back to the edit. The equal-spacing pass below reads the
            // edit, not ThisData.
            dfm.SetComplexDataBase(verSpacEdit, ThisData.Bolts.verSpac);
            // quantityH is resized to the new rows first. The equal-spacing pass may then cut rows
            // to fit dimY, and SetH1 re-centres using the final spacings.
            validateNumBoltsRowEditBox();
            equalSpacCheckBox_CheckedChanged(rowsEdit, null);
            SetH1();
        }

        /// <summary>
        /// Shows or hides the extra bolt controls by joint code and moves the layout group when the
        /// shear plane box is hidden.
        /// </summary>
        internal void ShowCodeDependentControls(JointCodeNumber code)
        {
            // Only these two codes allow per-row bolt counts, several horizontal spacings and an
            // editable column count.
            bool showMoreFeatures = code == JointCodeNumber.JointN508 || code == JointCodeNumber.JointN528;
            columnsEdit.Enabled = showMoreFeatures;
            // With several spacings allowed, the label lists e values, matching the multi-value
            // rule in ValidateHorSpacing.
            eIndexLabel.Text = showMoreFeatures ? "(e{1}; e{2}...) =" : "e =";

            numBoltsRowEditBox.Visible = showMoreFeatures;
            NumberBoltsInRowLabel.Visible = showMoreFeatures;
            nr1nr2IndexLabel.Visible = showMoreFeatures;
            numBoltsSymCheckBox.Visible = showMoreFeatures;
            horEqualSpacCheckBox.Visible = showMoreFeatures;

            // The shear plane choice is hidden only for JointN528.
            ShearPlaneGroupBox.Visible = !(code == JointCodeNumber.JointN528);
            // Under JointN528 the shear plane box is hidden and groupBox1 takes its position.
            if (code == JointCodeNumber.JointN528)
            {
                Point oldLocation = new Point(ShearPlaneGroupBox.Location.X, ShearPlaneGroupBox.Location.Y);
                groupBox1.Location = oldLocation;
            }
        }


        /// change all rows for other
        /// 1 - rows edit box
        /// 2 - verSpac edit box
        /// 3 - dist_h1 edit box decision made by equalSpac checkbox
        public void UpdateRowsAndNumRows()
        {
            UpdateRows();
            // Runs again because the equal-spacing pass inside UpdateRows can reduce rows after
            // quantityH was resized.
            validateNumBoltsRowEditBox();
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Also raised when SetDialog_Common sets Checked to a different value.
        /// </summary>
        private void h1SymCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Stored before SetProperPicture, which picks the image from ThisData rather than the
            // checkbox.
            ThisData.Bolts.symmetry = h1SymCheckBox.Checked;
            // SetH1 runs before the picture so h1 and the enabled state of its edit are updated
            // together.
            SetH1();
            SetProperPicture();
        }

        /// <summary>
        /// When symmetry is on, derives h1 from the plate height and the stored spacings. When it
        /// is off, it only enables the h1 edit and leaves dist_h1 unchanged.
        /// </summary>
        private void SetH1()
        {
            REXDFM dfm = ThisExtension.DFM;
            h1Edit.Enabled = !h1SymCheckBox.Checked;
            if (h1SymCheckBox.Checked)
            {
                double sumSpac = 0;
                // Sums ThisData.Bolts.verSpac, so callers must refresh that list before calling.
                foreach (var spac in ThisData.Bolts.verSpac)
                    sumSpac += spac;
                // Centres the bolt group vertically. Example: dimY 400 and spacings [70; 70; 70]
                // give h1 = (400 − 210) / 2 = 95.
                ThisData.Bolts.dist_h1 = (ThisData.Plates.Front.Params.Dimens.dimY - sumSpac) / 2;
                // Writes the derived h1 back so the disabled edit shows it.
                dfm.SetDataBase(h1Edit, ThisData.Bolts.dist_h1);
            }
        }
        /// <summary>
        /// Validator for the bolts-per-row list. The uo argument is not used.
        /// </summary>
        private bool ValidateNumBoltsRow(List<double> values, IUnitObject uo)
        {
            int i = 0;
            foreach (var one in values)
            {
                i++;
                // Each entry must be 2 or 4 and not above cols. A 4 is allowed only in the first
                // two and last two rows; i is 1-based here. An empty list passes, and more entries
                // than rows fails.
                if (one > ThisData.Bolts.cols || (one != 2 && one != 4))
                    return false;
                // Example: rows 6 with [4; 4; 2; 2; 4; 4] passes, while [2; 2; 4] fails at the
                // third entry because row 3 is interior.
                if (i != 1 && i != 2 && i != ThisData.Bolts.rows - 1 && i != ThisData.Bolts.rows && one == 4)
                    return false;
            }

            // i ends as the number of entries. Six entries with 5 rows fail.
            return i <= ThisData.Bolts.rows;
        }
        private bool ValidateHorSpacing(List<double> values, IUnitObject uo)
        {
            // Multiple horizontal spacings are allowed only for these two codes.
            bool centerIsFree = ThisConnectionExtension.CodeNumber == JointCodeNumber.JointN508 || ThisConnectionExtension.CodeNumber == JointCodeNumber.JointN528;

            double totalSpac = 0;
            int idx = 0;
            foreach (var one in values)
            {
                // Zero or negative spacings are rejected before anything is summed.
                if (one <= 0)
                    return false;
                // The first value is the centre gap and counts once. Each further value adds a
                // column on both sides, so it counts twice. Example: [80; 60] needs 80 + 2·60 =
                // 200 ≤ dimX.
                totalSpac += (idx == 0 ? one : one * 2);
                idx++;
            }
            // Only JointN508 and JointN528 accept more than one horizontal spacing.
            if (!centerIsFree && idx > 1)
                return false;
            // Example: 4 columns allow at most 3 entries here, and 2 columns allow 1.
            if (idx > ThisData.Bolts.cols - 1)
                return false;
            // The width check includes the limit itself. Example: a total of 200 with dimX 200
            // passes.
            return totalSpac <= ThisData.Plates.Front.Params.Dimens.dimX;
        }
        /// <summary>
        /// Validator for the vertical spacing list. It checks sign and total height, not the number
        /// of entries, which the equal-spacing pass trims to rows − 1.
        /// </summary>
        private bool ValidateVerSpacing(List<double> values, IUnitObject uo)
        {
            double sumVerSpac = 0;
            foreach (var one in values)
            {
                // A zero or negative gap rejects the whole list.
                if (one <= 0)
                    return false;
                sumVerSpac += one;
            }
            // With symmetry h1 comes from the leftover height, so only the spacings are checked.
            if (!ThisData.Bolts.symmetry)
                sumVerSpac += ThisData.Bolts.dist_h1;

            // Example: h1 50 and [80; 80] give 210, which fails with dimY 200. With symmetry the
            // total is 160, which passes.
            return sumVerSpac <= ThisData.Plates.Front.Params.Dimens.dimY;
        }
        /// <summary>
        /// Validator for the row count. For growth it runs the UpdateRows fill rule on the stored
        /// spacings to predict the new total.
        /// </summary>
        private bool ValidateRows(double value, IUnitObject uo)
        {
            // Keeping or reducing the row count is always accepted. Only growth is checked, using
            // the same fill rule as UpdateRows, against dimY.
            if ((int)value - 1 <= ThisData.Bolts.verSpac.Count)
                return true;

            // Example: verSpac [60; 70], h1 40 and 5 rows give 60 + 70 + 70 + 70 + 40 = 310, which
            // must not exceed dimY.
            double verSpacSum = 0;
            double newVerSpac = 2.5 * ThisData.Bolts.diameter;
            for (int i = 0; i < value - 1; i++)
            {
                if (i != 0 && (i - 1) < ThisData.Bolts.verSpac.Count)
                    newVerSpac = ThisData.Bolts.verSpac[i - 1];
                verSpacSum += (i < ThisData.Bolts.verSpac.Count ? ThisData.Bolts.verSpac[i] : newVerSpac);
            }
            if (!ThisData.Bolts.symmetry)
                verSpacSum += ThisData.Bolts.dist_h1;

            return verSpacSum <= ThisData.Plates.Front.Params.Dimens.dimY;
        }
        /// <summary>
        /// Only 2 or 4 pass, so cols / 2 in the horizontal passes is always a whole number of
        /// column pairs.
        /// </summary>
        private bool ValidateCols(double value, IUnitObject uo)
        {
            return value == 2 || value == 4;
        }
        /// <summary>
        /// h1 alone must stay below the plate height. The spacings are checked later, when the h1
        /// Leave handler trims rows.
        /// </summary>
        private bool Validate_h1(double value, IUnitObject uo)
        {
            return value < ThisData.Plates.Front.Params.Dimens.dimY;
        }

        /// <summary>
        /// Also runs when h1Edit loses focus. Rebuilds verSpac from the spacing edit as rows - 1
        /// entries. With equal spacing every entry takes the first value; otherwise missing entries
        /// repeat the last one.
        /// </summary>
        private void equalSpacCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored first because the stored value is what SetDialog_Common restores.
            ThisData.Bolts.equalSpac = equalSpacCheckBox.Checked;
            REXDFM dfm = ThisExtension.DFM;
            List<double> tempVerSpacVector = new List<double>();
            // Works on the edit's current list, so text typed but not yet stored is included.
            tempVerSpacVector = dfm.GetComplexDataBase(verSpacEdit);
            // Reading h1 from its edit here is what commits h1 when h1Edit loses focus.
            ThisData.Bolts.dist_h1 = dfm.GetDataBase(h1Edit);

            int idx = 0;
            // Without symmetry h1 is fixed at the top and takes plate height before any spacing.
            double sumVerSpacing = ThisData.Bolts.symmetry ? 0 : ThisData.Bolts.dist_h1;
            // An empty spacing list gets a 0.1 placeholder so that reading the first value works.
            if (tempVerSpacVector.Count == 0)
                tempVerSpacVector.Add(0.1);
            // With equal spacing every gap copies this first value, so a later edit entry is
            // ignored.
            double firstValue = tempVerSpacVector[0];
            double newValue = 0;
            ThisData.Bolts.verSpac.Clear();

            // One diameter is added once, keeping the last bolt inside the plate height.
            sumVerSpacing += ThisData.Bolts.diameter;
            // Checks from the top. The sum starts at h1 (or zero when symmetric, since h1 is then
            // derived) plus one bolt diameter. It adds each spacing and stops at the first one
            // that would pass the plate height dimY. Example: h1 50, diameter 20, spacing 80, 5
            // rows and dimY 300 give 150, then 230, then 310, which stops, so rows becomes 3.
            for (int i = 0; i < ThisData.Bolts.rows - 1; i++)
            {
                // Indices past the end of the list repeat its last entry.
                newValue = i > tempVerSpacVector.Count - 1 ? tempVerSpacVector[tempVerSpacVector.Count - 1] : tempVerSpacVector[i];
                sumVerSpacing += equalSpacCheckBox.Checked ? firstValue : newValue;
                if (sumVerSpacing > ThisData.Plates.Front.Params.Dimens.dimY)
                    break;
                idx++;
                ThisData.Bolts.verSpac.Add(equalSpacCheckBox.Checked ? firstValue : newValue);
            }

            // Rows always equals the accepted spacings plus one, so this can cut rows but never
            // add them.
            ThisData.Bolts.rows = idx + 1;
            // With a single row the loop does not run, so rows stays 1 and verSpac is empty.
            dfm.SetDataBase(rowsEdit, ThisData.Bolts.rows);
            dfm.SetComplexDataBase(verSpacEdit, ThisData.Bolts.verSpac);
            // h1 is re-centred after rows may have been cut, so a symmetric layout follows the
            // reduced spacing sum.
            SetH1();
        }

        /// <summary>
        /// Rebuilds horSpac from the horizontal spacing edit and may reduce cols to what fits the
        /// plate width dimX.
        /// </summary>
        private void equalHorSpacCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ThisData.Bolts.equalHorSpac = horEqualSpacCheckBox.Checked;
            REXDFM dfm = ThisExtension.DFM;
            List<double> tempHorSpacVector = new List<double>();
            // Reads the edit's text, not ThisData.Bolts.horSpac.
            tempHorSpacVector = dfm.GetComplexDataBase(horSpacEdit);
            // An empty spacing list gets a 0.1 placeholder so that reading the first value works.
            if (tempHorSpacVector.Count == 0)
                tempHorSpacVector.Add(0.1);
            int idx = 0;
            double sumHorSpacing = 0;
            // The first pair adds its gap once, and later pairs add twice, the same weighting
            // ValidateHorSpacing uses.
            bool firstIteration = true;
            double newValue = 0;
            ThisData.Bolts.horSpac.Clear();

            // Builds one entry per column pair and stops at the first pair that passes the plate
            // width dimX. Since cols = pairs × 2, it stays even; if the first value alone exceeds
            // dimX, cols becomes 0. Example: [100] with equal spacing, cols 6 and dimX 200 gives
            // 100, then 300, which stops, so cols becomes 2.
            for (int i = 0; i < ThisData.Bolts.cols / 2; i++)
            {
                newValue = i > tempHorSpacVector.Count - 1 ? tempHorSpacVector[tempHorSpacVector.Count - 1] : tempHorSpacVector[i];
                if (firstIteration)
                {
                    // The centre gap is always the first entry, even without equal spacing.
                    sumHorSpacing += tempHorSpacVector[0];
                    firstIteration = false;
                }
                else
                    sumHorSpacing += horEqualSpacCheckBox.Checked ? 2 * tempHorSpacVector[0] : 2 * newValue;

                if (sumHorSpacing > ThisData.Plates.Front.Params.Dimens.dimX)
                    break;
                idx++;
                ThisData.Bolts.horSpac.Add(horEqualSpacCheckBox.Checked ? tempHorSpacVector[0] : newValue);
            }

            // cols is recomputed from the pairs that fit, so it can shrink but never grow here.
            ThisData.Bolts.cols = idx * 2;
            // The edits are updated so the page shows the clipped column count and spacings.
            dfm.SetDataBase(columnsEdit, ThisData.Bolts.cols);
            dfm.SetComplexDataBase(horSpacEdit, ThisData.Bolts.horSpac);
        }

        /// <summary>
        /// Leaving the rows edit refits spacings, clipping, bolt counts and h1 in one pass.
        /// </summary>
        private void rowsEdit_Leave(object sender, EventArgs e)
        {
            UpdateRows();
        }

        /// <summary>
        /// Applies a new column count: adjusts bolt counts per row to the count, resizes horSpac to
        /// cols / 2 entries, then clips the result.
        /// </summary>
        private void colsEdit_Leave(object sender, EventArgs e)
        {
            REXDFM dfm = ThisExtension.DFM;
            ThisData.Bolts.cols = (int)dfm.GetDataBase(columnsEdit);
            // The fill value for the first added entry when no old spacings exist.
            double newValue = 0.1;
            double valueInE;
            double horSpacSum = 0;

            // The old spacings are copied out because the list is cleared and refilled below.
            double[] oldHorSpac = new double[ThisData.Bolts.horSpac.Count];
            ThisData.Bolts.horSpac.CopyTo(oldHorSpac);
            ThisData.Bolts.horSpac.Clear();

            if (ThisData.Bolts.cols == 4)
            {
                bool exists4 = false;
                // Reads rows entries of quantityH, so it must hold at least that many.
                // validateNumBoltsRowEditBox keeps it at rows entries.
                for (int i = 0; i < ThisData.Bolts.rows; i++)
                {
                    if (ThisData.Bolts.quantityH[i] == 4)
                        exists4 = true;
                }
                // When switching to 4 columns with no 4-bolt row, the two outermost rows at each
                // end get 4. With a single row only that row is set.
                if (!exists4)
                {
                    int count = ThisData.Bolts.quantityH.Count;
                    ThisData.Bolts.quantityH[0] = 4;
                    ThisData.Bolts.quantityH[count - 1] = 4;
                    if (count > 1)
                    {
                        ThisData.Bolts.quantityH[1] = 4;
                        ThisData.Bolts.quantityH[count - 2] = 4;
                    }
                }
            }
            // With 2 columns no row can hold 4 bolts, because ValidateNumBoltsRow rejects counts
            // above cols.
            if (ThisData.Bolts.cols == 2)
            {
                for (int i = 0; i < ThisData.Bolts.rows; i++)
                {
                    ThisData.Bolts.quantityH[i] = 2;
                }
            }

            // Same resize rule as UpdateRows, but the fill is 0.1 when no old values exist.
            for (int i = 0; i < ThisData.Bolts.cols / 2; i++)
            {
                if (i != 0 && (i - 1) < oldHorSpac.Length)
                    newValue = oldHorSpac[i - 1];
                valueInE = i < oldHorSpac.Length ? oldHorSpac[i] : newValue;
                ThisData.Bolts.horSpac.Add(valueInE);
                // Centre gap once and outer gaps twice, the same weighting as the horizontal
                // validator.
                horSpacSum += (i == 0 ? valueInE : 2 * valueInE);
            }
            // This width check is against the column dimension b, not the plate. If too wide,
            // every entry becomes (b − 3·diameter) / (cols − 1). Example: b 200, diameter 20 and 4
            // columns give 140 / 3 ≈ 46.67. Otherwise the equal-spacing pass clips to the plate
            // width dimX.
            if (horSpacSum > ThisData.Column.Dimens.b)
            {
                double defaultDist = (ThisData.Column.Dimens.b - 3 * ThisData.Bolts.diameter) / (ThisData.Bolts.cols - 1);
                ThisData.Bolts.horSpac.Clear();
                for (int i = 0; i < ThisData.Bolts.cols / 2; i++)
                {
                    ThisData.Bolts.horSpac.Add(defaultDist);
                }
                dfm.SetComplexDataBase(horSpacEdit, ThisData.Bolts.horSpac);
            }
            else
            {
                // This pass rebuilds horSpac from the edit's text with the new cols as the pair
                // count, so the list built above is replaced here.
                equalHorSpacCheckBox_CheckedChanged(sender, e);
            }

            // Writes the adjusted bolt counts back so the per-row edit matches the new column
            // count.
            dfm.SetComplexDataBase(numBoltsRowEditBox, ThisData.Bolts.quantityH);
        }

        /// <summary>
        /// Also the CheckedChanged handler of numBoltsSymCheckBox, so toggling count symmetry
        /// rebuilds the list at once.
        /// </summary>
        private void numBoltsRowEditBox_Leave(object sender, EventArgs e)
        {
            validateNumBoltsRowEditBox();
            SetProperPicture();

        }

        private void verSpacEdit_Leave(object sender, EventArgs e)
        {
            // The equal-spacing pass reads the edit and may cut rows before rowsEdit_Leave resizes
            // spacings and bolt counts to the final row count.
            equalSpacCheckBox_CheckedChanged(sender, e);
            // rowsEdit_Leave reads the row count that the equal-spacing pass has just written to
            // rowsEdit.
            rowsEdit_Leave(sender, e);
        }

        private void horSpacEdit_Leave(object sender, EventArgs e)
        {
            // Same order for columns: the equal-spacing clip runs first, then colsEdit_Leave
            // adjusts bolt counts and checks against b.
            equalHorSpacCheckBox_CheckedChanged(sender, e);
            colsEdit_Leave(sender, e);
        }

        #endregion

        /// <summary>
        /// Rebuilds quantityH with exactly rows entries from the edit, applying count symmetry and
        /// the interior-row limit.
        /// </summary>
        private void validateNumBoltsRowEditBox()
        {
            REXDFM dfm = ThisExtension.DFM;
            // The flag is read from the checkbox on every rebuild, so it always matches what is
            // shown.
            ThisData.Bolts.boltsNumSymmetry = numBoltsSymCheckBox.Checked;
            List<double> tempNumBoltsRowVector = new List<double>();
            // Reads the edit, not the stored list, so unsaved input is used.
            tempNumBoltsRowVector = dfm.GetComplexDataBase(numBoltsRowEditBox);
            ThisData.Bolts.quantityH.Clear();
            // With an empty edit the first value defaults to cols. Missing entries repeat the last
            // entered value.
            double headValueFromUser = tempNumBoltsRowVector.Count > 0 ? tempNumBoltsRowVector[0] : ThisData.Bolts.cols;
            double newValue = headValueFromUser;
            for (int i = 0; i < ThisData.Bolts.rows; i++)
            {
                // With 4 rows or fewer, every row counts as external and may keep 4.
                bool bExternalRow = i == 0 || i == 1 || i == ThisData.Bolts.rows - 1 || i == ThisData.Bolts.rows - 2;
                if (i != 0 && (i - 1) < tempNumBoltsRowVector.Count)
                    newValue = tempNumBoltsRowVector[i - 1];
                // With bolt-count symmetry every row takes the first entry.
                double dValueFromUser = ThisData.Bolts.boltsNumSymmetry ? headValueFromUser : i > tempNumBoltsRowVector.Count - 1 ? newValue : tempNumBoltsRowVector[i];
                // Interior rows (not the first two or last two) cannot hold 4 bolts and are cut to
                // 2, matching ValidateNumBoltsRow.
                if (!bExternalRow && dValueFromUser == 4)
                    dValueFromUser = 2;
                ThisData.Bolts.quantityH.Add(dValueFromUser);
            }
            // Values other than 2 or 4 are not changed here; the validator rejects them on entry.
            dfm.SetComplexDataBase(numBoltsRowEditBox, ThisData.Bolts.quantityH);
        }//method validateNumBoltsRowEditBox

        /// <summary>
        /// Keeps the selected index and the numeric diameter in ThisData as the selection changes.
        /// </summary>
        private void diameterCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // diameterCombo is the only control wired to this handler, so the cast gives that
            // combo.
            ComboBox cb = sender as ComboBox;
            // The index is stored even when it is −1, and SetDialog_Common then resets an
            // out-of-range index to 0.
            ThisData.Bolts.diam_idx = cb.SelectedIndex;
            // SelectedIndex is -1 once the items are cleared, so the index is range-checked before
            // reading diams.
            if (ThisData.Bolts.diam_idx >= 0 && ThisData.Bolts.diam_idx < ThisData.Bolts.diams.Count)
                ThisData.Bolts.diameter = ThisData.Bolts.diams[ThisData.Bolts.diam_idx];
        }

        #region methods from base class

        protected override void InitializeControl_Common()
        {
            // The length unit shared by h1 and both spacing lists.
            EUnitType lenLb = EUnitType.UT_Length_Force_Dim;
            // Counts are integer-typed with a factor of 1.
            DFM.AddUnitObject(rowsEdit, EUnitType.UT_Integer, 1);
            DFM.AddUnitObject(columnsEdit, EUnitType.UT_Integer, 1);
            DFM.AddUnitObject(h1Edit, lenLb, 1);
            DFM.AddUnitObject(horSpacEdit, lenLb, 1);
            DFM.AddUnitObject(verSpacEdit, lenLb, 1);
            DFM.AddUnitObject(numBoltsRowEditBox, EUnitType.UT_Integer, 1);
            // Rows and columns have a lower bound of 1.
            DFM.SetBaseMinValue(rowsEdit, true, 1);
            DFM.SetBaseMinValue(columnsEdit, true, 1);
            // List validators get the whole parsed list; single-value validators get one number.
            // Each compares against the current ThisData, so results depend on the stored plate
            // and bolt values.
            DFM.SetUserValidFunctionComplex(verSpacEdit, new UserValidationComplex(ValidateVerSpacing));
            DFM.SetUserValidFunctionComplex(horSpacEdit, new UserValidationComplex(ValidateHorSpacing));
            DFM.SetUserValidFunctionComplex(numBoltsRowEditBox, new UserValidationComplex(ValidateNumBoltsRow));
            DFM.SetUserValidFunction(rowsEdit, new UserValidation(ValidateRows));
            DFM.SetUserValidFunction(columnsEdit, new UserValidation(ValidateCols));
            DFM.SetUserValidFunction(h1Edit, new UserValidation(Validate_h1));
            // Draws the first image before any data is shown.
            SetProperPicture();
        }
        /// <summary>
        /// Reads the page back into ThisData, running UpdateRows so the stored rows, spacings, bolt
        /// counts and h1 agree.
        /// </summary>
        protected override void SetData_Common()
        {
            // h1 is stored first, since UpdateRows' passes compare totals that include it.
            ThisData.Bolts.dist_h1 = DFM.GetDataBase(h1Edit);
            // Spacings are read before UpdateRows so it resizes what is in the edits.
            ThisData.Bolts.horSpac = DFM.GetComplexDataBase(horSpacEdit);
            ThisData.Bolts.verSpac = DFM.GetComplexDataBase(verSpacEdit);
            UpdateRows();
            // Read after UpdateRows because UpdateRows can change the row count.
            ThisData.Bolts.rows = (int)DFM.GetDataBase(rowsEdit);
            // Column count and bolt counts are taken as the edits show them, without the column
            // refit of colsEdit_Leave.
            ThisData.Bolts.cols = (int)DFM.GetDataBase(columnsEdit);
            // The per-row counts are read after UpdateRows has rebuilt them for the final row
            // count.
            ThisData.Bolts.quantityH = DFM.GetComplexDataBase(numBoltsRowEditBox);

            ThisData.Bolts.diam_idx = diameterCombo.SelectedIndex;
            if (ThisData.Bolts.diam_idx >= 0 && ThisData.Bolts.diam_idx < ThisData.Bolts.diams.Count)
                ThisData.Bolts.diameter = ThisData.Bolts.diams[ThisData.Bolts.diam_idx];
            // The displayed text is kept alongside the index.
            ThisData.Bolts.diam_selected = diameterCombo.Text;

            // With no selection the previous class index is kept.
            if (classCombo.SelectedIndex >= 0)
                ThisData.Bolts.cls_idx = classCombo.SelectedIndex;
            // The text is stored even when nothing is selected, and then it may be empty.
            ThisData.Bolts.cls_selected = classCombo.Text;

            // Any state other than unthreaded is saved as threaded.
            if (UnthreadedRadioButton.Checked)
                ThisData.Bolts.shearPortion = Data.BoltsParams.ShearPortionType.unthreaded;
            else
                ThisData.Bolts.shearPortion = Data.BoltsParams.ShearPortionType.threaded;


        }
        /// <summary>
        /// Fills the page from ThisData: separators, numeric edits, both combos, checkboxes,
        /// code-dependent visibility and the shear plane.
        /// </summary>
        protected override void SetDialog_Common()
        {
            // The list edits split entries with the current culture's list separator.
            string regionalSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
            verSpacEdit.ComplexSeparator = regionalSeparator;
            horSpacEdit.ComplexSeparator = regionalSeparator;
            numBoltsRowEditBox.ComplexSeparator = regionalSeparator;

            // A space is also accepted between list entries, and the unit is shown once at the
            // end.
            verSpacEdit.ComplexSpaceSeparator = true;
            horSpacEdit.ComplexSpaceSeparator = true;
            numBoltsRowEditBox.ComplexSpaceSeparator = true;

            numBoltsRowEditBox.ComplexUnitOnEnd = true;
            verSpacEdit.ComplexUnitOnEnd = true;
            horSpacEdit.ComplexUnitOnEnd = true;

            // Edits are filled before the checkboxes, because their handlers read the edits.
            DFM.SetDataBase(h1Edit, ThisData.Bolts.dist_h1);
            DFM.SetDataBase(rowsEdit, ThisData.Bolts.rows);
            DFM.SetDataBase(columnsEdit, ThisData.Bolts.cols);
            DFM.SetComplexDataBase(horSpacEdit, ThisData.Bolts.horSpac);
            DFM.SetComplexDataBase(verSpacEdit, ThisData.Bolts.verSpac);
            DFM.SetComplexDataBase(numBoltsRowEditBox, ThisData.Bolts.quantityH);

            // Clearing the lists raises the diameter handler with index −1, which the range check
            // there skips.
            classCombo.Items.Clear();
            diameterCombo.Items.Clear();
            // A null class list leaves the combo empty and the stored index unchanged.
            if (ThisData.Bolts.cls != null)
            {
                classCombo.Items.AddRange(ThisData.Bolts.cls);

                // Setting Text on a drop-down-list combo selects the item with that text, which
                // restores the stored index.
                if (ThisData.Bolts.cls_idx >= 0 && ThisData.Bolts.cls_idx < ThisData.Bolts.cls.Length)
                    classCombo.Text = ThisData.Bolts.cls[ThisData.Bolts.cls_idx];
                else
                {
                    // An out-of-range stored index falls back to the first class.
                    if (ThisData.Bolts.cls.Length > 0)
                    {
                        ThisData.Bolts.cls_idx = 0;
                        classCombo.Text = ThisData.Bolts.cls[0];
                    }
                }
            }
            // If the text matched no item, the first item is selected.
            if (classCombo.Items.Count > 0 && classCombo.SelectedIndex < 0)
                classCombo.SelectedIndex = 0;

            // The combo shows the strings in diam, and the handler takes the numeric value from
            // diams at the same index.
            if (ThisData.Bolts.diam != null)
            {
                diameterCombo.Items.AddRange(ThisData.Bolts.diam);

                if (ThisData.Bolts.diam_idx >= 0 && ThisData.Bolts.diam_idx < ThisData.Bolts.diam.Length)
                    diameterCombo.Text = ThisData.Bolts.diam[ThisData.Bolts.diam_idx];
                else
                {
                    if (ThisData.Bolts.diam.Length > 0)
                    {
                        ThisData.Bolts.diam_idx = 0;
                        diameterCombo.Text = ThisData.Bolts.diam[0];
                    }
                }
            }
            // Same fallback as the class combo; selecting here raises the diameter handler, which
            // updates ThisData.Bolts.diameter.
            if (diameterCombo.Items.Count > 0 && diameterCombo.SelectedIndex < 0)
                diameterCombo.SelectedIndex = 0;

            // Setting Checked raises CheckedChanged only when the value changes. The equal-spacing
            // handler may then re-clip rows.
            equalSpacCheckBox.Checked = ThisData.Bolts.equalSpac;
            h1SymCheckBox.Checked = ThisData.Bolts.symmetry;
            // Called directly because the symmetry handler does not fire when the stored value
            // already matches the checkbox.
            SetH1();
            // Visibility is set after the values so hidden controls still hold current data.
            ShowCodeDependentControls(ThisConnectionExtension.CodeNumber);
            // The radio pair mirrors the two-state shearPortion, and any other value shows
            // threaded.
            if (ThisData.Bolts.shearPortion == Data.BoltsParams.ShearPortionType.unthreaded)
                UnthreadedRadioButton.Checked = true;
            else
                ThreadedRadioButton.Checked = true;
        }

        /// <summary>
        /// Refreshes the unit names shown beside the edits for the extension's current units.
        /// </summary>
        protected override void SetLayout_Common()
        {
            REX.Common.Engine.Controls.REXTools.UpdateUnitName(ThisExtension, this);
        }

        /// <summary>
        /// Frees the designer container if one was set, then lets the base dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlBolts));
            boltsPicture = new REX.Controls.Forms.REXPictureBox();
            boltsGroup = new System.Windows.Forms.GroupBox();
            diameterLabel = new System.Windows.Forms.Label();
            diameterCombo = new System.Windows.Forms.ComboBox();
            ClassLabel = new System.Windows.Forms.Label();
            classCombo = new System.Windows.Forms.ComboBox();
            h1SymCheckBox = new System.Windows.Forms.CheckBox();
            equalSpacCheckBox = new System.Windows.Forms.CheckBox();
            rowsLabel = new System.Windows.Forms.Label();
            h1Label = new System.Windows.Forms.Label();
            rowsEdit = new REX.Controls.Forms.REXEditBox();
            h1Edit = new REX.Controls.Forms.REXEditBox();
            columnsEdit = new REX.Controls.Forms.REXEditBox();
            horSpacLabel = new System.Windows.Forms.Label();
            verSpacLabel = new System.Windows.Forms.Label();
            horSpacEdit = new REX.Controls.Forms.REXEditBox();
            columnsLabel = new System.Windows.Forms.Label();
            verSpacEdit = new REX.Controls.Forms.REXEditBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            NumberBoltsInRowLabel = new System.Windows.Forms.Label();
            nr1nr2IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            numBoltsRowEditBox = new REX.Controls.Forms.REXEditBox();
            eIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            h1IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            p1p2IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            nrIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            ncIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            numBoltsSymCheckBox = new System.Windows.Forms.CheckBox();
            horEqualSpacCheckBox = new System.Windows.Forms.CheckBox();
            ShearPlaneGroupBox = new System.Windows.Forms.GroupBox();
            ThreadedRadioButton = new System.Windows.Forms.RadioButton();
            UnthreadedRadioButton = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)boltsPicture).BeginInit();
            boltsGroup.SuspendLayout();
            groupBox1.SuspendLayout();
            ShearPlaneGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // boltsPicture
            // 
            boltsPicture.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(boltsPicture, "boltsPicture");
            boltsPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            boltsPicture.Name = "boltsPicture";
            boltsPicture.TabStop = false;
            // 
            // boltsGroup
            // 
            boltsGroup.Controls.Add(diameterLabel);
            boltsGroup.Controls.Add(diameterCombo);
            boltsGroup.Controls.Add(ClassLabel);
            boltsGroup.Controls.Add(classCombo);
            boltsGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(boltsGroup, "boltsGroup");
            boltsGroup.Name = "boltsGroup";
            boltsGroup.TabStop = false;
            // 
            // diameterLabel
            // 
            resources.ApplyResources(diameterLabel, "diameterLabel");
            diameterLabel.Name = "diameterLabel";
            // 
            // diameterCombo
            // 
            diameterCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            diameterCombo.FormattingEnabled = true;
            resources.ApplyResources(diameterCombo, "diameterCombo");
            diameterCombo.Name = "diameterCombo";
            diameterCombo.SelectedIndexChanged += diameterCombo_SelectedIndexChanged;
            // 
            // ClassLabel
            // 
            resources.ApplyResources(ClassLabel, "ClassLabel");
            ClassLabel.Name = "ClassLabel";
            // 
            // classCombo
            // 
            classCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            classCombo.FormattingEnabled = true;
            resources.ApplyResources(classCombo, "classCombo");
            classCombo.Name = "classCombo";
            // 
            // h1SymCheckBox
            // 
            resources.ApplyResources(h1SymCheckBox, "h1SymCheckBox");
            h1SymCheckBox.Name = "h1SymCheckBox";
            h1SymCheckBox.UseVisualStyleBackColor = true;
            h1SymCheckBox.CheckedChanged += h1SymCheckBox_CheckedChanged;
            // 
            // equalSpacCheckBox
            // 
            resources.ApplyResources(equalSpacCheckBox, "equalSpacCheckBox");
            equalSpacCheckBox.Name = "equalSpacCheckBox";
            equalSpacCheckBox.UseVisualStyleBackColor = true;
            equalSpacCheckBox.CheckedChanged += equalSpacCheckBox_CheckedChanged;
            // 
            // rowsLabel
            // 
            resources.ApplyResources(rowsLabel, "rowsLabel");
            rowsLabel.Name = "rowsLabel";
            // 
            // h1Label
            // 
            resources.ApplyResources(h1Label, "h1Label");
            h1Label.Name = "h1Label";
            // 
            // rowsEdit
            // 
            rowsEdit.BackColor = System.Drawing.SystemColors.Window;
            rowsEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            rowsEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            rowsEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            rowsEdit.Complex = false;
            rowsEdit.ComplexSeparator = "\u00A0";
            rowsEdit.ComplexSpaceSeparator = false;
            rowsEdit.ComplexUnitOnEnd = false;
            rowsEdit.CorrectValue = "";
            rowsEdit.DataType = REX.Controls.Common.EControlType.Integer;
            rowsEdit.Epsilon = 0D;
            rowsEdit.InvalidCharacters = "";
            resources.ApplyResources(rowsEdit, "rowsEdit");
            rowsEdit.MaxTokens = 0;
            rowsEdit.MinTokens = 0;
            rowsEdit.Name = "rowsEdit";
            rowsEdit.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            rowsEdit.OriginalTextOnEnter = true;
            rowsEdit.RangeMax = 0D;
            rowsEdit.RangeMin = 0D;
            rowsEdit.RememberCorrect = true;
            rowsEdit.RoundingFractional = REX.Controls.Common.EFractialRound.All;
            rowsEdit.RoundingIncrement = 1E-08D;
            rowsEdit.Separator = ".";
            rowsEdit.Tag = "UC_Number";
            rowsEdit.Leave += rowsEdit_Leave;
            // 
            // h1Edit
            // 
            h1Edit.BackColor = System.Drawing.SystemColors.Window;
            h1Edit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            h1Edit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            h1Edit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            h1Edit.Complex = false;
            h1Edit.ComplexSeparator = "\u00A0";
            h1Edit.ComplexSpaceSeparator = false;
            h1Edit.ComplexUnitOnEnd = false;
            h1Edit.CorrectValue = "";
            h1Edit.DataType = REX.Controls.Common.EControlType.Integer;
            h1Edit.Epsilon = 0D;
            h1Edit.InvalidCharacters = "";
            resources.ApplyResources(h1Edit, "h1Edit");
            h1Edit.MaxTokens = 0;
            h1Edit.MinTokens = 0;
            h1Edit.Name = "h1Edit";
            h1Edit.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            h1Edit.OriginalTextOnEnter = true;
            h1Edit.RangeMax = 0D;
            h1Edit.RangeMin = 0D;
            h1Edit.RememberCorrect = true;
            h1Edit.RoundingFractional = REX.Controls.Common.EFractialRound.All;
            h1Edit.RoundingIncrement = 1E-08D;
            h1Edit.Separator = ".";
            h1Edit.Tag = "UC_SectionDim";
            h1Edit.Leave += equalSpacCheckBox_CheckedChanged;
            // 
            // columnsEdit
            // 
            columnsEdit.BackColor = System.Drawing.SystemColors.Window;
            columnsEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            columnsEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            columnsEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            columnsEdit.Complex = false;
            columnsEdit.ComplexSeparator = "\u00A0";
            columnsEdit.ComplexSpaceSeparator = false;
            columnsEdit.ComplexUnitOnEnd = false;
            columnsEdit.CorrectValue = "";
            columnsEdit.DataType = REX.Controls.Common.EControlType.Integer;
            columnsEdit.Epsilon = 0D;
            columnsEdit.InvalidCharacters = "";
            resources.ApplyResources(columnsEdit, "columnsEdit");
            columnsEdit.MaxTokens = 0;
            columnsEdit.MinTokens = 0;
            columnsEdit.Name = "columnsEdit";
            columnsEdit.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            columnsEdit.OriginalTextOnEnter = true;
            columnsEdit.RangeMax = 0D;
            columnsEdit.RangeMin = 0D;
            columnsEdit.RememberCorrect = true;
            columnsEdit.RoundingFractional = REX.Controls.Common.EFractialRound.All;
            columnsEdit.RoundingIncrement = 1E-08D;
            columnsEdit.Separator = ".";
            columnsEdit.Tag = "UC_Number";
            columnsEdit.Leave += colsEdit_Leave;
            // 
            // horSpacLabel
            // 
            resources.ApplyResources(horSpacLabel, "horSpacLabel");
            horSpacLabel.Name = "horSpacLabel";
            // 
            // verSpacLabel
            // 
            resources.ApplyResources(verSpacLabel, "verSpacLabel");
            verSpacLabel.Name = "verSpacLabel";
            // 
            // horSpacEdit
            // 
            horSpacEdit.BackColor = System.Drawing.SystemColors.Window;
            horSpacEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            horSpacEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            horSpacEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            horSpacEdit.Complex = true;
            horSpacEdit.ComplexSpaceSeparator = false;
            horSpacEdit.ComplexUnitOnEnd = false;
            horSpacEdit.CorrectValue = "";
            horSpacEdit.DataType = REX.Controls.Common.EControlType.Integer;
            horSpacEdit.Epsilon = 0D;
            horSpacEdit.InvalidCharacters = "";
            resources.ApplyResources(horSpacEdit, "horSpacEdit");
            horSpacEdit.MaxTokens = 0;
            horSpacEdit.MinTokens = 0;
            horSpacEdit.Name = "horSpacEdit";
            horSpacEdit.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            horSpacEdit.OriginalTextOnEnter = true;
            horSpacEdit.RangeMax = 0D;
            horSpacEdit.RangeMin = 0D;
            horSpacEdit.RememberCorrect = true;
            horSpacEdit.RoundingFractional = REX.Controls.Common.EFractialRound.All;
            horSpacEdit.RoundingIncrement = 1E-02D;
            horSpacEdit.Separator = ",";
            horSpacEdit.Tag = "";
            horSpacEdit.Leave += horSpacEdit_Leave;
            // 
            // columnsLabel
            // 
            resources.ApplyResources(columnsLabel, "columnsLabel");
            columnsLabel.Name = "columnsLabel";
            // 
            // verSpacEdit
            // 
            verSpacEdit.BackColor = System.Drawing.SystemColors.Window;
            verSpacEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            verSpacEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            verSpacEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            verSpacEdit.Complex = true;
            verSpacEdit.ComplexSeparator = ";\u00A0";
            verSpacEdit.ComplexSpaceSeparator = false;
            verSpacEdit.ComplexUnitOnEnd = false;
            verSpacEdit.CorrectValue = "";
            verSpacEdit.DataType = REX.Controls.Common.EControlType.Integer;
            verSpacEdit.Epsilon = 0D;
            verSpacEdit.InvalidCharacters = "";
            resources.ApplyResources(verSpacEdit, "verSpacEdit");
            verSpacEdit.MaxTokens = 0;
            verSpacEdit.MinTokens = 0;
            verSpacEdit.Name = "verSpacEdit";
            verSpacEdit.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            verSpacEdit.OriginalTextOnEnter = true;
            verSpacEdit.RangeMax = 0D;
            verSpacEdit.RangeMin = 0D;
            verSpacEdit.RememberCorrect = true;
            verSpacEdit.RoundingFractional = REX.Controls.Common.EFractialRound.All;
            verSpacEdit.RoundingIncrement = 1E-02D;
            verSpacEdit.Separator = ",";
            verSpacEdit.Leave += verSpacEdit_Leave;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(NumberBoltsInRowLabel);
            groupBox1.Controls.Add(nr1nr2IndexLabel);
            groupBox1.Controls.Add(numBoltsRowEditBox);
            groupBox1.Controls.Add(eIndexLabel);
            groupBox1.Controls.Add(h1IndexLabel);
            groupBox1.Controls.Add(p1p2IndexLabel);
            groupBox1.Controls.Add(nrIndexLabel);
            groupBox1.Controls.Add(ncIndexLabel);
            groupBox1.Controls.Add(numBoltsSymCheckBox);
            groupBox1.Controls.Add(h1SymCheckBox);
            groupBox1.Controls.Add(rowsLabel);
            groupBox1.Controls.Add(verSpacEdit);
            groupBox1.Controls.Add(columnsLabel);
            groupBox1.Controls.Add(horEqualSpacCheckBox);
            groupBox1.Controls.Add(equalSpacCheckBox);
            groupBox1.Controls.Add(horSpacEdit);
            groupBox1.Controls.Add(verSpacLabel);
            groupBox1.Controls.Add(horSpacLabel);
            groupBox1.Controls.Add(columnsEdit);
            groupBox1.Controls.Add(h1Label);
            groupBox1.Controls.Add(h1Edit);
            groupBox1.Controls.Add(rowsEdit);
            groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // NumberBoltsInRowLabel
            // 
            resources.ApplyResources(NumberBoltsInRowLabel, "NumberBoltsInRowLabel");
            NumberBoltsInRowLabel.Name = "NumberBoltsInRowLabel";
            // 
            // nr1nr2IndexLabel
            // 
            nr1nr2IndexLabel.IndexCoeff = 0.9D;
            nr1nr2IndexLabel.LeftAlign = false;
            resources.ApplyResources(nr1nr2IndexLabel, "nr1nr2IndexLabel");
            nr1nr2IndexLabel.Name = "nr1nr2IndexLabel";
            // 
            // numBoltsRowEditBox
            // 
            numBoltsRowEditBox.BackColor = System.Drawing.SystemColors.Window;
            numBoltsRowEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            numBoltsRowEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            numBoltsRowEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            numBoltsRowEditBox.Complex = true;
            numBoltsRowEditBox.ComplexSeparator = ";\u00A0";
            numBoltsRowEditBox.ComplexSpaceSeparator = false;
            numBoltsRowEditBox.ComplexUnitOnEnd = false;
            numBoltsRowEditBox.CorrectValue = "";
            numBoltsRowEditBox.DataType = REX.Controls.Common.EControlType.Integer;
            numBoltsRowEditBox.Epsilon = 0D;
            numBoltsRowEditBox.InvalidCharacters = "";
            resources.ApplyResources(numBoltsRowEditBox, "numBoltsRowEditBox");
            numBoltsRowEditBox.MaxTokens = 0;
            numBoltsRowEditBox.MinTokens = 0;
            numBoltsRowEditBox.Name = "numBoltsRowEditBox";
            numBoltsRowEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            numBoltsRowEditBox.OriginalTextOnEnter = true;
            numBoltsRowEditBox.RangeMax = 0D;
            numBoltsRowEditBox.RangeMin = 0D;
            numBoltsRowEditBox.RememberCorrect = true;
            numBoltsRowEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.All;
            numBoltsRowEditBox.RoundingIncrement = 1E-02D;
            numBoltsRowEditBox.Separator = ",";
            numBoltsRowEditBox.Leave += numBoltsRowEditBox_Leave;
            // 
            // eIndexLabel
            // 
            eIndexLabel.IndexCoeff = 0.9D;
            eIndexLabel.LeftAlign = false;
            resources.ApplyResources(eIndexLabel, "eIndexLabel");
            eIndexLabel.Name = "eIndexLabel";
            // 
            // h1IndexLabel
            // 
            h1IndexLabel.IndexCoeff = 0.9D;
            h1IndexLabel.LeftAlign = false;
            resources.ApplyResources(h1IndexLabel, "h1IndexLabel");
            h1IndexLabel.Name = "h1IndexLabel";
            // 
            // p1p2IndexLabel
            // 
            p1p2IndexLabel.IndexCoeff = 0.9D;
            p1p2IndexLabel.LeftAlign = false;
            resources.ApplyResources(p1p2IndexLabel, "p1p2IndexLabel");
            p1p2IndexLabel.Name = "p1p2IndexLabel";
            // 
            // nrIndexLabel
            // 
            nrIndexLabel.IndexCoeff = 0.9D;
            nrIndexLabel.LeftAlign = false;
            resources.ApplyResources(nrIndexLabel, "nrIndexLabel");
            nrIndexLabel.Name = "nrIndexLabel";
            // 
            // ncIndexLabel
            // 
            ncIndexLabel.IndexCoeff = 0.9D;
            ncIndexLabel.LeftAlign = false;
            resources.ApplyResources(ncIndexLabel, "ncIndexLabel");
            ncIndexLabel.Name = "ncIndexLabel";
            // 
            // numBoltsSymCheckBox
            // 
            resources.ApplyResources(numBoltsSymCheckBox, "numBoltsSymCheckBox");
            numBoltsSymCheckBox.Name = "numBoltsSymCheckBox";
            numBoltsSymCheckBox.UseVisualStyleBackColor = true;
            numBoltsSymCheckBox.CheckedChanged += numBoltsRowEditBox_Leave;
            // 
            // horEqualSpacCheckBox
            // 
            resources.ApplyResources(horEqualSpacCheckBox, "horEqualSpacCheckBox");
            horEqualSpacCheckBox.Name = "horEqualSpacCheckBox";
            horEqualSpacCheckBox.UseVisualStyleBackColor = true;
            horEqualSpacCheckBox.CheckedChanged += equalHorSpacCheckBox_CheckedChanged;
            // 
            // ShearPlaneGroupBox
            // 
            ShearPlaneGroupBox.Controls.Add(ThreadedRadioButton);
            ShearPlaneGroupBox.Controls.Add(UnthreadedRadioButton);
            resources.ApplyResources(ShearPlaneGroupBox, "ShearPlaneGroupBox");
            ShearPlaneGroupBox.Name = "ShearPlaneGroupBox";
            ShearPlaneGroupBox.TabStop = false;
            // 
            // ThreadedRadioButton
            // 
            resources.ApplyResources(ThreadedRadioButton, "ThreadedRadioButton");
            ThreadedRadioButton.Name = "ThreadedRadioButton";
            ThreadedRadioButton.TabStop = true;
            ThreadedRadioButton.UseVisualStyleBackColor = true;
            // 
            // UnthreadedRadioButton
            // 
            resources.ApplyResources(UnthreadedRadioButton, "UnthreadedRadioButton");
            UnthreadedRadioButton.Name = "UnthreadedRadioButton";
            UnthreadedRadioButton.TabStop = true;
            UnthreadedRadioButton.UseVisualStyleBackColor = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(ShearPlaneGroupBox);
            Controls.Add(groupBox1);
            Controls.Add(boltsGroup);
            Controls.Add(boltsPicture);
            Name = "UserControlBolts";
            ((System.ComponentModel.ISupportInitialize)boltsPicture).EndInit();
            boltsGroup.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ShearPlaneGroupBox.ResumeLayout(false);
            ShearPlaneGroupBox.PerformLayout();
            ResumeLayout(false);
        }

        #endregion


    }
}
