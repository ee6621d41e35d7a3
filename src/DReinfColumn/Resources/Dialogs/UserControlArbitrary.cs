using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DReinfColumn.Resources.Dialogs
{
    /// <summary>
    /// The arbitrary bars page: the bars the column holds that were not laid out from the pages' parameters (style,
    /// type, material, shape, count, spacing, diameter), as the data lists them (Data.Arbitrary). They are shown, not edited.
    /// </summary>
    internal class UserControlArbitrary : REXExtensionControl
    {
        private readonly DataGridView dgvArbitrary;

        public UserControlArbitrary(REXExtension Ext)
            : base(Ext)
        {
            dgvArbitrary = new DataGridView
            {
                Name = "dgvArbitrary", Location = new Point(8, 8), Size = new Size(460, 260), ReadOnly = true,
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom,
            };
            foreach (string Column in new[] { "Style", "Type", "Material", "Shape", "Count", "Spacing", "Diameter" })
                dgvArbitrary.Columns.Add("col" + Column, Column);
            Controls.Add(dgvArbitrary);
        }

        public void SetLayout()
        {
            SetDialog();
        }

        public void SetDialog()
        {
            dgvArbitrary.Rows.Clear();
            foreach (Data.ArbitraryBarInfo Bar in ((Extension)ThisExtension).Data.Arbitrary.ArbitraryBars)
            {
                dgvArbitrary.Rows.Add(Bar.Style, Bar.BarType, Bar.Material, Bar.BarShape, Bar.Count.ToString(CultureInfo.CurrentCulture),
                    ThisExtension.Units.DisplayTextFromBase(Bar.Spacing, EUnitType.UT_Length, true),
                    ThisExtension.Units.DisplayTextFromBase(Bar.Diameter, EUnitType.UT_BAR_DIAMETER, true));
            }
        }

        /// <summary>The page changes nothing: the bars stay as the column holds them.</summary>
        public void SetData()
        {
        }
    }
}
