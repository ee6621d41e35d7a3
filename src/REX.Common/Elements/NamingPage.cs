using System.Windows.Forms;
using REX.API;
using REX.Elements.Main;

namespace REX.Elements.Resources.Dialogs
{
    /// <summary>
    /// The names given to groups without a mark: one row per element type with the names offered
    /// for it (naming.xml and the user's own), the chosen one selected. Choosing another renames
    /// the groups of the elements page that uses this page.
    /// </summary>
    public class NamingPage : UserControl
    {
        private readonly TableLayoutPanel Table = new TableLayoutPanel();

        public NamingPage(ElementType Types)
        {
            Naming = new ElementsNaming(Types);

            Table.Dock = DockStyle.Fill;
            Table.AutoScroll = true;
            Table.ColumnCount = 2;
            Table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            Table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Controls.Add(Table);

            foreach (NamingSetting Setting in Naming.NamingSettings.Values)
            {
                Label Title = new Label { Text = Setting.Title, AutoSize = true, Anchor = AnchorStyles.Left };
                ComboBox Names = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, Tag = Setting };
                Names.Items.AddRange(Setting.Values.ToArray());
                Names.SelectedItem = Setting.SelectedValue;
                Names.SelectedIndexChanged += Names_SelectedIndexChanged;
                Table.Controls.Add(Title);
                Table.Controls.Add(Names);
            }
        }

        /// <summary>
        /// The naming of the element types this page shows.
        /// </summary>
        internal ElementsNaming Naming { get; private set; }

        private void Names_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox Names = (ComboBox)sender;
            ((NamingSetting)Names.Tag).SelectedValue = Names.SelectedItem as string;
        }
    }
}
