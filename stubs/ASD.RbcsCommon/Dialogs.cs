// Stands in for the detailing SDK's dialog parts (ASD.RbcsCommon.Resources.Dialogs): the bolt layout panel (columns,
// rows, hole, distances, bolt diameter and grade, the button of the engine's bolt dialog) and the weld type combo.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ASD.RbcsCommon.Resources.Dialogs
{
    public class RbcsBoltsCtr : UserControl
    {
        public NumericUpDown nmColumn = new NumericUpDown { Minimum = 1, Maximum = 20 };
        public NumericUpDown nmRow = new NumericUpDown { Minimum = 1, Maximum = 20 };
        public TextBox nmHoleDiam = new TextBox();
        public TextBox txtLeft = new TextBox();
        public TextBox txtHCenter = new TextBox();
        public TextBox txtRight = new TextBox();
        public TextBox txtUp = new TextBox();
        public TextBox txtVCenter = new TextBox();
        public TextBox txtBot = new TextBox();
        public ComboBox cboBoltDiam = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public ComboBox cboGrade = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private Button btnBolt = new Button { Text = "Bolts..." };

        public event EventHandler ButtonClick;

        public RbcsBoltsCtr()
        {
            Size = new Size(420, 330);
            Add("Columns", nmColumn, 0);
            Add("Rows", nmRow, 1);
            Add("Hole diameter", nmHoleDiam, 2);
            Add("Left", txtLeft, 3);
            Add("Column spacing", txtHCenter, 4);
            Add("Right", txtRight, 5);
            Add("Up", txtUp, 6);
            Add("Row spacing", txtVCenter, 7);
            Add("Bottom", txtBot, 8);
            Add("Bolt diameter", cboBoltDiam, 9);
            Add("Grade", cboGrade, 10);
            btnBolt.Location = new Point(300, 8 + 9 * 26);
            btnBolt.Click += (Sender, Args) => ButtonClick?.Invoke(this, EventArgs.Empty);
            Controls.Add(btnBolt);
        }

        private void Add(string Caption, Control Ctrl, int Row)
        {
            Controls.Add(new Label { Text = Caption, Location = new Point(8, 10 + Row * 26), AutoSize = true });
            Ctrl.Location = new Point(140, 8 + Row * 26);
            Ctrl.Width = 150;
            Ctrl.Name = Caption;
            Controls.Add(Ctrl);
        }
    }

    /// <summary>The weld types; the selected index is the type.</summary>
    public class RbcsWeldCombo : ComboBox
    {
    }
}
