using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Geometry;

namespace REX.DReinfColumn.Resources.Dialogs
{
    /// <summary>
    /// The geometry page outside the analysis host: the column's section and heights as the element gives them (they are
    /// read from the element, not typed), in the display units.
    /// </summary>
    internal class UserControlGeom : REXExtensionControl
    {
        private readonly ListView lvGeometry;

        public UserControlGeom(REXExtension Ext)
            : base(Ext)
        {
            lvGeometry = new ListView
            {
                Name = "lvGeometry", View = View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.None,
                Location = new Point(8, 8), Size = new Size(300, 240), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom,
            };
            lvGeometry.Columns.Add("", 150);
            lvGeometry.Columns.Add("", 130);
            Controls.Add(lvGeometry);
        }

        public void SetLayout()
        {
            SetDialog();
        }

        /// <summary>Lists the section and the dimensions of its kind, then the heights.</summary>
        public void SetDialog()
        {
            DataGeometry geometry = ((Extension)ThisExtension).Data.GeomData;
            lvGeometry.Items.Clear();
            REXSectionType section = (REXSectionType)geometry.SectType;
            Add("Section", section.ToString());
            if (section == REXSectionType.Type_Circle)
                Add("Diameter", Length(2.0 * geometry.Rad));
            else
            {
                Add("B", Length(geometry.B));
                Add("H", Length(geometry.H));
                if (section == REXSectionType.Type_L || section == REXSectionType.Type_T)
                {
                    Add("h1", Length(geometry.h1));
                    Add("l1", Length(geometry.l1));
                }
                if (section == REXSectionType.Type_T)
                    Add("l2", Length(geometry.l2));
            }
            Add("Height", Length(geometry.Height));
            Add("Beam height", Length(geometry.H_beam));
            Add("Slab thickness", Length(geometry.H_slab));
        }

        /// <summary>The page changes nothing: the geometry is the element's.</summary>
        public void SetData()
        {
        }

        private void Add(string name, string value)
        {
            lvGeometry.Items.Add(new ListViewItem(new[] { name, value }));
        }

        private string Length(double value)
        {
            return ThisExtension.Units.DisplayTextFromBase(value, EUnitType.UT_Length, true);
        }
    }
}
