using System.Drawing;
using System.Windows.Forms;

namespace REX.DReinfBeam.Resources.Dialogs
{
    /// <summary>
    /// Lays the written pages' controls out in rows of a group: a label on the left, its box on the right.
    /// </summary>
    internal static class PageRows
    {
        public const int RowHeight = 26;

        /// <summary>A group of the given number of rows below the given top.</summary>
        public static GroupBox Group(Control Page, string Name, string Text, int Top, int Rows)
        {
            GroupBox Group = new GroupBox { Name = Name, Text = Text, Location = new Point(6, Top), Size = new Size(300, 26 + Rows * RowHeight) };
            Page.Controls.Add(Group);
            return Group;
        }

        public static T Row<T>(GroupBox Group, int Row, string Name, string Label, T Box) where T : Control
        {
            Group.Controls.Add(new Label { Name = "lbl" + Name, Text = Label, Location = new Point(8, 22 + Row * RowHeight), Size = new Size(150, 20) });
            Box.Name = Name;
            Box.Location = new Point(160, 19 + Row * RowHeight);
            Box.Size = new Size(130, 21);
            Group.Controls.Add(Box);
            return Box;
        }

        public static UserComboBox List(GroupBox Group, int Index, string Name, string Label)
        {
            UserComboBox Box = new UserComboBox { DrawMode = DrawMode.OwnerDrawFixed, DropDownStyle = ComboBoxStyle.DropDownList };
            return Row(Group, Index, Name, Label, Box);
        }
    }
}
