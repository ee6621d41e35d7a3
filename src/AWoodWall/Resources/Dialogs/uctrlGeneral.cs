/*
 * Edits the current storey's general data in a user control. SetCurrentFloor copies the storey's
 * values into the fields, and any later edit copies every field back to the storey at once. The
 * two length fields are registered with the extension's DFM, so the storey keeps base values while
 * the boxes show display units. Those boxes commit when focus leaves them, while the text fields
 * and the category commit on each change.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Controls.Forms;

namespace REX.AWoodWall.Resources.Dialogs
{
    /// <summary>
    /// The Walls page's storey data: name, storey height, altitude and category of use (which give the default
    /// combinations), the prefix of the wall assemblies' names and comments. Each value goes to the storey when it is
    /// entered.
    /// </summary>
    internal class uctrlGeneral : REXExtensionControl
    {
        private readonly Extension _Extension;
        private readonly REXDFM _Dfm;
        private Floor _Floor;
        /// <summary>
        /// True while SetCurrentFloor fills the fields, so the change events this raises do not
        /// write half-set values back into the storey.
        /// </summary>
        private bool _Setting;

        private TextBox txtName;
        private REXEditBox txtHeight;
        private REXEditBox txtAltitude;
        private ComboBox cmbCategory;
        private TextBox txtPrefix;
        private TextBox txtComments;

        public uctrlGeneral(REXExtension Ext)
            : base(Ext)
        {
            _Extension = (Extension)Ext;
            InitializeComponent();

            _Dfm = ThisExtension.DFM;
            _Dfm.AddUnitObject(txtHeight, EUnitType.Dimensions_StructureDim, 1);
            _Dfm.AddUnitObject(txtAltitude, EUnitType.Dimensions_StructureDim, 1);
            // The combo box holds the enum values themselves, so SelectedItem casts straight back
            // to BuildingCategory.
            foreach (BuildingCategory category in Enum.GetValues(typeof(BuildingCategory)))
            {
                cmbCategory.Items.Add(category);
            }
            txtHeight.Leave += Value_Changed;
            txtAltitude.Leave += Value_Changed;
            txtName.TextChanged += Value_Changed;
            txtPrefix.TextChanged += Value_Changed;
            txtComments.TextChanged += Value_Changed;
            cmbCategory.SelectedIndexChanged += Value_Changed;
        }

        /// <summary>Shows the storey's data.</summary>
        public void SetCurrentFloor(Floor floor)
        {
            _Floor = floor;
            if (_Floor == null)
                return;
            _Setting = true;
            txtName.Text = _Floor.Name;
            _Dfm.SetDataBase(txtHeight, _Floor.Height);
            _Dfm.SetDataBase(txtAltitude, _Floor.Altitude);
            cmbCategory.SelectedItem = _Floor.Category;
            txtPrefix.Text = _Floor.Prefix;
            txtComments.Text = _Floor.Comments;
            _Setting = false;
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            // Until a storey is set, edits are ignored.
            if (_Setting || _Floor == null)
                return;
            _Floor.Name = txtName.Text;
            _Floor.Height = _Dfm.GetDataBase(txtHeight);
            _Floor.Altitude = _Dfm.GetDataBase(txtAltitude);
            if (cmbCategory.SelectedItem != null)
                _Floor.Category = (BuildingCategory)cmbCategory.SelectedItem;
            _Floor.Prefix = txtPrefix.Text;
            _Floor.Comments = txtComments.Text;
            // Only a change of the storey height redraws the view.
            if (sender == txtHeight && _Extension.View != null)
                _Extension.View.Draw();
        }

        /// <summary>
        /// Lays the six fields out in rows 28 pixels apart, with each label 4 pixels below its
        /// field's top. For example, row 2 (Altitude) puts its field at 64 and its label at 68. The
        /// control is then 8 + 6 × 28 + 40 = 216 pixels high.
        /// </summary>
        private void InitializeComponent()
        {
            txtName = new TextBox();
            txtHeight = new REXEditBox();
            txtAltitude = new REXEditBox();
            cmbCategory = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            txtPrefix = new TextBox();
            txtComments = new TextBox { Multiline = true, Height = 60 };

            string[] labels = { "Storey name", "Storey height", "Altitude", "Category of use", "Assembly prefix", "Comments" };
            Control[] fields = { txtName, txtHeight, txtAltitude, cmbCategory, txtPrefix, txtComments };
            SuspendLayout();
            for (int i = 0; i < fields.Length; i++)
            {
                Label label = new Label { Text = labels[i], Left = 8, Top = 12 + i * 28, Width = 110 };
                fields[i].Left = 120;
                fields[i].Top = 8 + i * 28;
                fields[i].Width = 130;
                fields[i].Name = labels[i];
                Controls.Add(label);
                Controls.Add(fields[i]);
            }
            Name = "uctrlGeneral";
            Size = new System.Drawing.Size(260, 8 + fields.Length * 28 + 40);
            ResumeLayout(false);
        }
    }
}
