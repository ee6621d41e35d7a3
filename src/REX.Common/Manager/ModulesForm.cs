/*
 * A modal dialog that lists modules in a two-column details view and reports which ones the user
 * chose. Each row shows a description and a detail but is keyed by its Name, and Chosen returns
 * those names. Manager.Run fills it without check boxes and reads only the first name, after
 * ShowDialog returns OK.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace REX.Manager
{
    /// <summary>
    /// The manager's list of modules: one row a module (description, category or element count);
    /// with check boxes several can be chosen, else the selected row is the choice.
    /// </summary>
    public class ModulesForm : Form
    {
        public readonly ListView List = new ListView();
        public readonly Button Accept = new Button();
        readonly Button Cancel = new Button();

        public ModulesForm(string Title, string AcceptText, bool CheckBoxes)
        {
            Text = Title;
            Width = 480;
            Height = 360;
            StartPosition = FormStartPosition.CenterScreen;
            List.View = View.Details;
            List.FullRowSelect = true;
            List.MultiSelect = false;
            List.HideSelection = false;
            List.CheckBoxes = CheckBoxes;
            List.Columns.Add("Module", 280);
            List.Columns.Add("", 150);
            List.Dock = DockStyle.Fill;
            Accept.Text = AcceptText;
            // Setting DialogResult on the buttons closes the dialog with that result, so
            // ShowDialog returns OK or Cancel without click handlers.
            Accept.DialogResult = DialogResult.OK;
            Cancel.Text = "Cancel";
            Cancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel Buttons = new FlowLayoutPanel();
            Buttons.FlowDirection = FlowDirection.RightToLeft;
            Buttons.Dock = DockStyle.Bottom;
            Buttons.Height = 36;
            // The panel flows right to left, so Cancel, added first, sits at the right edge and
            // Accept sits to its left.
            Buttons.Controls.Add(Cancel);
            Buttons.Controls.Add(Accept);
            // Buttons is added last, so it docks to the bottom first and the list fills only the
            // space left above it.
            Controls.Add(List);
            Controls.Add(Buttons);
            AcceptButton = Accept;
            CancelButton = Cancel;
        }

        public void Add(string Name, string Description, string Detail, bool Chosen)
        {
            ListViewItem Item = new ListViewItem(new string[] { Description, Detail });
            Item.Name = Name;
            Item.Checked = Chosen;
            // Selection is used only without check boxes, and only the first chosen row is
            // selected, matching MultiSelect being off.
            Item.Selected = Chosen && !List.CheckBoxes && List.SelectedItems.Count == 0;
            List.Items.Add(Item);
        }

        /// <summary>
        /// The names of the checked rows, or of the selected row without check boxes.
        /// </summary>
        public List<string> Chosen
        {
            get
            {
                List<string> Names = new List<string>();
                foreach (ListViewItem Item in List.Items)
                {
                    // Check boxes switch the test from Selected to Checked, so in that mode a
                    // selected but unchecked row is not returned.
                    if (List.CheckBoxes ? Item.Checked : Item.Selected) Names.Add(Item.Name);
                }
                return Names;
            }
        }
    }
}
