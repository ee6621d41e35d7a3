/*
 * Lets the user set two percentage thresholds, one per storey and one per element, and run a check
 * whose per-element and per-storey results fill two grids. The constructor binds both edit boxes
 * to DFM keys. SetDialog copies the thresholds from the shared Data into those keys, and the
 * TextChanged and Leave handlers copy valid values back. buttonCheck_Click reruns the check on
 * Data.CurrentStructure, rebuilds both grids and colours each row by comparing its percentage with
 * the matching threshold.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Controls.Common;
using REX.NTC2008SecondaryElements.Main.NTC2008;
using REX.NTC2008SecondaryElements.Resources.Strings;

namespace REX.NTC2008SecondaryElements.Resources.Dialogs
{
    public partial class SubControlResults : REXExtensionControl
    {
        private const EUnitType UnitPercentage = EUnitType.Other_Percent;
        private const EUnitType UnitForce = EUnitType.Forces_Force;
        private const EControlState ControlStateCorrect = EControlState.eOK;

        /// <summary>
        /// Taken once in the constructor and used only to turn base values into display text for
        /// the grid cells.
        /// </summary>
        private REXUnits rexUnits;

        public SubControlResults(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();

            // The key strings "MaxShearStorey" and "MaxShearForElement" are repeated in every
            // SetDataBase and GetDataBase call below, so a rename must change all of them
            // together.
            ThisExtension.DFM.AddUnitObject(rexEditBoxMaxShearStorey, "MaxShearStorey", UnitPercentage, 1);
            ThisExtension.DFM.AddUnitObject(rexEditBoxMaxShearForElement, "MaxShearForElement", UnitPercentage, 1);

            // Both keys get the same lower and upper bounds from GlobalCostants.
            ThisExtension.DFM.SetBaseMinValue("MaxShearStorey", true, GlobalCostants.MIN_SHEAR_PERCENTAGE);
            ThisExtension.DFM.SetBaseMaxValue("MaxShearStorey", true, GlobalCostants.MAX_SHEAR_PERCENTAGE);
            ThisExtension.DFM.SetBaseMinValue("MaxShearForElement", true, GlobalCostants.MIN_SHEAR_PERCENTAGE);
            ThisExtension.DFM.SetBaseMaxValue("MaxShearForElement", true, GlobalCostants.MAX_SHEAR_PERCENTAGE);

            rexUnits = ThisExtension.Units;
        }

        /// <summary>
        /// The cast throws InvalidCastException if the hosting extension is not an Extension.
        /// </summary>
        internal Extension ThisMainExtension
        {
            get { return (Extension)ThisExtension; }
        }

        public void SetDialog()
        {
            Data data = ThisMainExtension.Data;

            // Rows from the last check stay visible only while ResultsUpdated is true. The
            // thresholds are pushed into the edit boxes in either case.
            if (!data.ResultsUpdated)
            {
                dataGridViewSecondaryColumns.Rows.Clear();
                dataGridViewStoreyResults.Rows.Clear();
            }

            ThisExtension.DFM.SetDataBase("MaxShearStorey", data.MaxShearStorey);
            ThisExtension.DFM.SetDataBase("MaxShearForElement", data.MaxShearForElement);
        }

        private void AddRowSecondaryElementResults(RowElementResults secondaryElementsResults)
        {
            // The percentage is held as a string, either the Texts.TextAllShear marker or a
            // number. Numbers go through double.Parse, which uses the current culture and throws
            // FormatException on any other text. The marker is shown as it is.
            if (secondaryElementsResults.percentage != Texts.TextAllShear)
            {
                dataGridViewSecondaryColumns.Rows.Add(new object[] {
                    secondaryElementsResults.elementNumber,
                    secondaryElementsResults.storeyName,
                    secondaryElementsResults.loadCaseName,
                    rexUnits.DisplayTextFromBase(secondaryElementsResults.shear, REXUnits.EnumUnits.Forces_Force, true),
                    rexUnits.DisplayTextFromBase(double.Parse(secondaryElementsResults.percentage), REXUnits.EnumUnits.Other_Percent, true) });
                return;
            }

            dataGridViewSecondaryColumns.Rows.Add(new object[] {
                secondaryElementsResults.elementNumber,
                secondaryElementsResults.storeyName,
                secondaryElementsResults.loadCaseName,
                rexUnits.DisplayTextFromBase(secondaryElementsResults.shear, REXUnits.EnumUnits.Forces_Force, true),
                secondaryElementsResults.percentage });
        }

        /// <summary>
        /// Same split as the element rows, but with three cells and no shear column, matching the
        /// storey grid's three columns.
        /// </summary>
        private void AddRowStoreyResults(RowElementResults storeyResult)
        {
            if (storeyResult.percentage != Texts.TextAllShear)
            {
                dataGridViewStoreyResults.Rows.Add(new object[] {
                    storeyResult.storeyName,
                    storeyResult.loadCaseName,
                    rexUnits.DisplayTextFromBase(double.Parse(storeyResult.percentage), REXUnits.EnumUnits.Other_Percent, true) });
                return;
            }

            dataGridViewStoreyResults.Rows.Add(new object[] {
                storeyResult.storeyName,
                storeyResult.loadCaseName,
                storeyResult.percentage });
        }

        private void buttonCheck_Click(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            // Set before the check so that a later SetDialog keeps the rows this method fills.
            data.ResultsUpdated = true;

            // Both result lists are emptied so that each check starts from empty lists.
            data.CurrentStructure.ResultsForColumns.Clear();
            data.CurrentStructure.ResultsForStoreis.Clear();
            data.CurrentStructure.CheckAllSecondaryElements(data.ExistingStoreys, data.ExistingSeismicLoadCases, data.secElementsList);

            // The grids are cleared before filling so that grid row numbers line up with the loop
            // counter below.
            dataGridViewSecondaryColumns.Rows.Clear();
            dataGridViewStoreyResults.Rows.Clear();

            DataGridViewRow row;
            // Each pass adds exactly one row to a cleared grid, so Rows[index] is the row just
            // added.
            int index = 0;
            foreach (RowElementResults elementResult in data.CurrentStructure.ResultsForColumns)
            {
                AddRowSecondaryElementResults(elementResult);
                row = dataGridViewSecondaryColumns.Rows[index];
                // A row is red for the marker or when its value is strictly above the threshold.
                // With MaxShearForElement 10, "10" stays white and "10.5" turns red. Both sides
                // are base values, since the threshold comes from GetDataBase.
                if (elementResult.percentage == Texts.TextAllShear)
                    row.DefaultCellStyle.BackColor = Color.Red;
                else if (double.Parse(elementResult.percentage) > data.MaxShearForElement)
                    row.DefaultCellStyle.BackColor = Color.Red;
                else
                    row.DefaultCellStyle.BackColor = Color.White;
                index++;
            }

            index = 0;
            foreach (RowElementResults storeyResult in data.CurrentStructure.ResultsForStoreis)
            {
                AddRowStoreyResults(storeyResult);
                row = dataGridViewStoreyResults.Rows[index];
                if (storeyResult.percentage == Texts.TextAllShear)
                    row.DefaultCellStyle.BackColor = Color.Red;
                else if (double.Parse(storeyResult.percentage) > data.MaxShearStorey)
                    row.DefaultCellStyle.BackColor = Color.Red;
                else
                    row.DefaultCellStyle.BackColor = Color.White;
                index++;
            }
        }

        private void rexEditBoxMaxShearStorey_TextChanged(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            // Data is updated only while the box reports eOK and is not empty. During invalid or
            // partial typing Data keeps its previous value.
            if (rexEditBoxMaxShearStorey.ControlState == ControlStateCorrect && rexEditBoxMaxShearStorey.Text != "")
                data.MaxShearStorey = ThisExtension.DFM.GetDataBase("MaxShearStorey");
        }

        private void rexEditBoxMaxShearForElement_TextChanged(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            if (rexEditBoxMaxShearForElement.ControlState == ControlStateCorrect && rexEditBoxMaxShearForElement.Text != "")
                data.MaxShearForElement = ThisExtension.DFM.GetDataBase("MaxShearForElement");
        }

        private void rexEditBoxMaxShearStorey_Leave(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            // On leaving with an invalid or empty entry, the last value stored in Data is written
            // back to the DFM key, so the box and Data agree again.
            if (rexEditBoxMaxShearStorey.ControlState == ControlStateCorrect && rexEditBoxMaxShearStorey.Text != "")
            {
                data.MaxShearStorey = ThisExtension.DFM.GetDataBase("MaxShearStorey");
                return;
            }
            ThisExtension.DFM.SetDataBase("MaxShearStorey", data.MaxShearStorey);
        }

        private void rexEditBoxMaxShearForElement_Leave(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            // Same rule as the storey box: a valid value is kept, otherwise the stored threshold
            // is pushed back.
            if (rexEditBoxMaxShearForElement.ControlState == ControlStateCorrect && rexEditBoxMaxShearForElement.Text != "")
            {
                data.MaxShearForElement = ThisExtension.DFM.GetDataBase("MaxShearForElement");
                return;
            }
            ThisExtension.DFM.SetDataBase("MaxShearForElement", data.MaxShearForElement);
        }
    }
}
