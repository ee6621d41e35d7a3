/*
 * Lays out a page's controls in code as rows, where each row is a caption on the left and a
 * 110-wide control at x 140. Rows start 20 below the parent's top and are RowHeight apart, so the
 * callers only pass a row number. Group sizes a group box to hold a given number of such rows.
 */
using System.Drawing;
using System.Windows.Forms;
using REX.Controls.Forms;

namespace REX.DSteelConnGussComponents
{
    /// <summary>Plain placing of a page's controls in code: rows of a caption and its control, top to bottom.</summary>
    internal static class PageLayout
    {
        /// <summary>
        /// Row r of a parent sits at y = 20 + r * 26; for example, row 2 is at 72 and row 4 at 124.
        /// </summary>
        public const int RowHeight = 26;

        public static Label Caption(Control Parent, string Text, int Row, int X = 8)
        {
            // The caption is pushed 3 lower than its row so that its text lines up with the
            // control beside it; row 2's caption lands at y 75.
            Label label = new Label { Text = Text, Location = new Point(X, 20 + Row * RowHeight + 3), Size = new Size(130, 20) };
            Parent.Controls.Add(label);
            return label;
        }

        public static REXEditBox EditBox(Control Parent, string Name, string Text, int Row)
        {
            Caption(Parent, Text, Row);
            // The box shares the caption's row but has no 3 offset, so a row-2 box sits at (140,
            // 72).
            REXEditBox box = new REXEditBox { Name = Name, Location = new Point(140, 20 + Row * RowHeight), Size = new Size(110, 20) };
            Parent.Controls.Add(box);
            return box;
        }

        public static ComboBox ComboBox(Control Parent, string Name, string Text, int Row)
        {
            Caption(Parent, Text, Row);
            ComboBox box = new ComboBox { Name = Name, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(140, 20 + Row * RowHeight), Size = new Size(110, 20) };
            Parent.Controls.Add(box);
            return box;
        }

        public static GroupBox Group(Control Parent, string Name, string Text, int X, int Y, int Rows)
        {
            // Height is 28 plus one RowHeight per row; for example, 5 rows give 158 and 7 rows
            // give 210.
            GroupBox group = new GroupBox { Name = Name, Text = Text, Location = new Point(X, Y), Size = new Size(262, 28 + Rows * RowHeight) };
            Parent.Controls.Add(group);
            return group;
        }
    }
}
