using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace REX.Common.Revit.Concrete
{
    /// <summary>
    /// The parameters of a mounting part's family type (or of its instance) on one row of the mounting parts page:
    /// their names and values, listed by name or by group (construction, dimensions); a value typed is taken in the
    /// parameter's storage (a number where the parameter holds one, else the value before stays). The RC modules' pages
    /// show it with their own texts (Mount_* of the module's Texts).
    /// </summary>
    internal class MountingPartsDialog : Form
    {
        private readonly REXExtension m_Ext;
        private readonly ResourceManager m_Texts;
        private readonly DataGridView dgvParams;
        private readonly RadioButton rbAlphabetic, rbCategorized;
        private List<MountParam> m_Params = new List<MountParam>();

        public MountingPartsDialog(REXExtension Ext, ResourceManager Texts)
        {
            m_Ext = Ext;
            m_Texts = Texts;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(380, 330);
            rbCategorized = new RadioButton { Name = "rbCategorized", Text = m_Texts.GetString("Mount_Categorized"), Location = new Point(8, 6), AutoSize = true, Checked = true };
            rbAlphabetic = new RadioButton { Name = "rbAlphabetic", Text = m_Texts.GetString("Mount_Alphabetic"), Location = new Point(150, 6), AutoSize = true };
            dgvParams = new DataGridView
            {
                Name = "dgvParams", Location = new Point(8, 32), Size = new Size(364, 254), AllowUserToAddRows = false,
                AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            };
            dgvParams.Columns.Add("colGroup", "");
            dgvParams.Columns.Add("colName", "");
            dgvParams.Columns.Add("colValue", "");
            dgvParams.Columns[0].ReadOnly = dgvParams.Columns[1].ReadOnly = true;
            Button btnOk = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(216, 296), Size = new Size(75, 25) };
            Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(297, 296), Size = new Size(75, 25) };
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            rbCategorized.CheckedChanged += (sender, e) => Fill();
            Controls.AddRange(new Control[] { rbCategorized, rbAlphabetic, dgvParams, btnOk, btnCancel });
        }

        /// <summary>
        /// Shows the parameters of the family type (isInstance false) or of the instance; on OK the list gets the
        /// values typed (a new list, the one given left as it was).
        /// </summary>
        public DialogResult LoadDialog(bool isInstance, string family, string type, ref List<MountParam> pars)
        {
            Text = (isInstance ? m_Texts.GetString("Mount_InstanceDlg") : m_Texts.GetString("Mount_TypeDlg")) + " - " + family + " : " + type;
            m_Params = (pars ?? new List<MountParam>()).Select(Param => new MountParam(Param)).ToList();
            Fill();
            DialogResult Result = ShowDialog(m_Ext != null ? m_Ext.GetWindowForParent() : null);
            if (Result == DialogResult.OK)
            {
                dgvParams.EndEdit();
                foreach (DataGridViewRow Row in dgvParams.Rows)
                    Take((MountParam)Row.Tag, Convert.ToString(Row.Cells[2].Value));
                pars = m_Params;
            }
            return Result;
        }

        private void Fill()
        {
            IEnumerable<MountParam> Shown = rbCategorized.Checked ? m_Params.OrderBy(Param => Param.ParamGroup).ThenBy(Param => Param.Name) : m_Params.OrderBy(Param => Param.Name);
            dgvParams.Columns[0].Visible = rbCategorized.Checked;
            dgvParams.Rows.Clear();
            foreach (MountParam Param in Shown)
            {
                int Index = dgvParams.Rows.Add(Group(Param.ParamGroup), Param.Name, Convert.ToString(Param.Value, CultureInfo.CurrentCulture));
                dgvParams.Rows[Index].Tag = Param;
            }
        }

        private string Group(eParameterGroup Group)
        {
            return Group == eParameterGroup.Construction ? m_Texts.GetString("Mount_Construction") : Group == eParameterGroup.Geometry ? m_Texts.GetString("Mount_Dimensions") : "";
        }

        private static void Take(MountParam Param, string Text)
        {
            switch (Param.ValueType)
            {
                case eStorageType.Integer:
                    if (int.TryParse(Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out int Integer))
                        Param.Value = Integer;
                    break;
                case eStorageType.Double:
                    if (double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out double Number))
                        Param.Value = Number;
                    break;
                case eStorageType.String:
                    Param.Value = Text;
                    break;
            }
        }
    }
}
