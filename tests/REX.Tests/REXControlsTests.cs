/*
 * Drives the REX edit box, combo box and host toolbox through the same calls a dialog would make,
 * with no running message loop except in the toolbox test. Two small subclasses reach protected
 * members: EditBox raises Enter and Leave so typing and leaving a box can be simulated, and
 * SideToolbox raises a mouse click at given coordinates so the toolbox's own hit-testing picks the
 * row. LengthBox builds the millimetre box that several tests share. Each test builds its own
 * controls, so no state carries between tests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.Controls.Forms.CREXToolbox;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The edit box, combo box and toolbox of REX.Controls.Forms driven as a dialog drives them: properties
    /// set as the designer sets them, text typed between Enter and Leave, values set from code, items picked.
    /// </summary>
    public class REXControlsTests
    {
        /// <summary>The edit box with the focus events a user gives it.</summary>
        private class EditBox : REXEditBox
        {
            public void Type(string text)
            {
                // Enter is raised before the text is written, so the change counts as live
                // editing: the colour shows validity at once, and conversion and formatting wait
                // for Leave.
                OnEnter(EventArgs.Empty);
                ((TextBox)this).Text = text;
            }

            public void LeaveBox()
            {
                // Leave is where the typed text is checked, converted to the box unit and
                // formatted, or kept as it is with an error state.
                OnLeave(EventArgs.Empty);
            }
        }

        private static EditBox LengthBox()
        {
            // Millimetre box with a comma separator, 0.01 rounding and a checked range of 0 to
            // 500; tests rely on these for "12,35 mm" and for 600 being over the maximum.
            EditBox box = new EditBox();
            box.DataType = EControlType.Double;
            box.UnitSymbol = "mm";
            box.RoundingIncrement = 0.01;
            box.Separator = ",";
            box.RangeMin = 0;
            box.RangeMinCheck = true;
            box.RangeMax = 500;
            box.RangeMaxCheck = true;
            return box;
        }

        [Fact]
        public void TheEngineEditBoxReadsMillimetresTypedIntoAMetreBox()
        {
            // A separate edit box class from the CREXEditbox namespace: 250 mm typed into a metre
            // box reads 0.25 m.
            var box = new REX.Controls.Forms.CREXEditbox.EditBox();
            box.DataType = REX.Controls.Forms.CREXEditbox.EditBox.EControlType.DECIMAL;
            box.UnitSymbol = "m";
            box.SetValue("250mm");
            Assert.Equal(0.25, box.GetValue(), 6);
        }

        [Fact]
        public void TypedLengthIsConvertedRoundedAndShownInTheBoxUnit()
        {
            EditBox box = LengthBox();

            // With "," as separator, "2,5cm" is read as 2.5 cm, so 25 mm once the box leaves.
            box.Type("2,5cm");
            Assert.Equal(Color.LightGreen, box.BackColor);
            box.LeaveBox();

            Assert.Equal(25.0, box.GetValue());
            Assert.Equal("25 mm", box.Text);
            Assert.Equal(EControlState.eOK, box.GetState());
            Assert.Equal(box.ColorBackgroundNeutral, box.BackColor);

            // Text set from code skips the Enter/Leave path; the value keeps all digits (12.3456)
            // while the text and string value are rounded to the 0.01 increment (12,35).
            box.Text = "12,3456";
            Assert.Equal(12.3456, box.GetValue());
            Assert.Equal("12,35 mm", box.Text);
            Assert.Equal("12,35", box.GetStringValue());

            box.EngineeringFormat = true;
            // Engineering format writes 0.000123 as a mantissa with the box's comma separator and
            // an exponent: 1,23e-4.
            Assert.Equal("1,23e-4 mm", box.ValueFormat(0.000123));
        }

        [Fact]
        public void InvalidInputShowsTheErrorOrGivesBackTheLastCorrectValue()
        {
            EditBox box = LengthBox();
            box.Text = "100";

            // 600 is over RangeMax 500: coral while typing, eRANGE_MAX after leaving, the text
            // left as typed and the value still the last correct 100.
            box.Type("600");
            Assert.Equal(Color.LightCoral, box.BackColor);
            box.LeaveBox();
            Assert.Equal(EControlState.eRANGE_MAX, box.GetState());
            Assert.Equal("600", box.Text);
            Assert.Equal(100.0, box.GetValue());

            box.Text = "1.5";          // the box's separator is ","
            Assert.Equal(EControlState.eFORMAT, box.GetState());

            box.Text = "";             // empty under a range check is an error too
            Assert.Equal(Color.LightCoral, box.BackColor);

            // With RememberCorrect on, leaving with -3 (under RangeMin 0) puts back the last
            // correct value's text and clears the error state and colour.
            box.RememberCorrect = true;
            box.Type("-3");
            box.LeaveBox();
            Assert.Equal("100 mm", box.Text);
            Assert.Equal(EControlState.eOK, box.GetState());
            Assert.Equal(box.ColorBackgroundNeutral, box.BackColor);

            // The user check runs beside the range checks and gets the box itself as its second
            // argument; it refuses 200, so SetValue(200) leaves "100 mm".
            box.SetUserValidation((value, unitObject) => value != 200 && unitObject == box);
            Assert.False(box.ValidateValue(200));
            box.SetValue(200);
            Assert.Equal("100 mm", box.Text);
        }

        [Fact]
        public void IntegerAndTextDataFollowTheirOwnRules()
        {
            EditBox count = new EditBox();
            count.DataType = EControlType.Integer;
            // An integer box rejects a decimal such as "2.5" as a format error.
            count.Text = "2.5";
            Assert.Equal(EControlState.eFORMAT, count.GetState());
            count.Text = "4";
            Assert.Equal(4.0, count.GetValue());

            EditBox name = new EditBox();
            name.DataType = EControlType.Text;
            name.InvalidCharacters = ";";
            // A text box trims outer spaces; a character from InvalidCharacters gives eFORMAT and
            // keeps the last valid string.
            name.Text = " 1, 2 ";
            Assert.Equal("1, 2", name.GetStringValue());
            Assert.Equal(EControlState.eOK, name.GetState());
            name.Text = "a;b";
            Assert.Equal(EControlState.eFORMAT, name.GetState());
            Assert.Equal("1, 2", name.GetStringValue());
        }

        [Fact]
        public void ComplexInputIsSplitCountedAndFormatted()
        {
            EditBox box = new EditBox();
            box.Complex = true;
            box.UnitSymbol = "m";
            box.ComplexUnitOnEnd = true;
            box.RoundingIncrement = 0.1;
            box.MaxTokens = 3;
            box.TokensRangeMaxCheck = true;

            // Tokens are split at ';' and shown rounded to 0.1 with one unit at the end, so 2.26
            // shows as "2.3" while the double list keeps 2.26.
            Assert.True(box.SetComplexValue("1;2.26; 3 m"));
            Assert.Equal(new List<double> { 1, 2.26, 3 }, box.GetComplexDoubleValue());
            Assert.Equal("1; 2.3; 3 m", box.Text);
            Assert.Equal(new List<string> { "1", "2.3", "3" }, box.GetComplexStringValue());

            Assert.False(box.ValidateComplexValue("1;2;3;4"));
            // Four tokens exceed MaxTokens 3 under the check: eRANGE_MAX, and the previous three
            // values stay.
            box.Text = "1;2;3;4";
            Assert.Equal(EControlState.eRANGE_MAX, box.GetState());
            Assert.Equal(3, box.GetComplexDoubleValue().Count);
        }

        [Fact]
        public void DisabledHiddenBoxHoldsItsTextUntilEnabled()
        {
            EditBox box = LengthBox();
            box.Text = "40";
            box.OnDisableAction = EOnDisable.Hidden;

            // Hidden disabling blanks the text; a value set meanwhile is stored and appears only
            // when the box is enabled again.
            box.Enabled = false;
            Assert.Equal("", box.Text);
            Assert.Equal(box.ColorBackgroundDisabled, box.BackColor);
            box.SetValue(50);
            Assert.Equal("", box.Text);

            box.Enabled = true;
            Assert.Equal("50 mm", box.Text);
            Assert.Equal(50.0, box.GetValue());
        }

        [Fact]
        public void ComboTakesThePickedItemChecksTheListAndKeepsItsValueInTextBoxMode()
        {
            REXComboBox combo = new REXComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.UnitSymbol = "mm";
            combo.ListValidation = true;
            combo.Items.AddRange(new object[] { "10 mm", "20 mm", "30 mm" });

            combo.SelectedIndex = 2;
            // Index 2 selects "30 mm", read as 30 in the combo's unit.
            Assert.Equal(30.0, combo.GetValue());

            // 2 cm is 20 mm, which matches the item "20 mm" at index 1.
            combo.SetValue("2cm");     // a list-only combo shows the value by selecting its item
            Assert.Equal(1, combo.SelectedIndex);
            Assert.Equal(20.0, combo.GetValue());

            // With list validation, 25 has no item: it is refused, the state becomes eFORMAT and
            // the value stays 20.
            Assert.False(combo.ValidateValue("25"));
            combo.SetValue(25);
            Assert.Equal(EControlState.eFORMAT, combo.GetState());
            Assert.Equal(20.0, combo.GetValue());

            // The Unit properties type turns the combo into a text combo; RestorePropertiesType
            // brings back the Double type and the "mm" symbol.
            combo.SetPropertiesType(EComboPropertiesType.Unit);
            Assert.Equal(EControlType.Text, combo.DataType);
            combo.RestorePropertiesType();
            Assert.Equal(EControlType.Double, combo.DataType);
            Assert.Equal("mm", combo.UnitSymbol);

            combo.SelectedIndex = 0;
            // In text box mode the selected item is shown in the inner edit box, and the value is
            // read from there.
            combo.TextBoxMode = true;
            Assert.Equal("10 mm", combo.EditBox.Text);
            Assert.Equal(10.0, combo.GetValue());
        }

        /// <summary>The host toolbox with the user's click.</summary>
        private class SideToolbox : HostToolbox
        {
            public SideToolbox()
                : base(false)
            {
            }

            public void ClickAt(int x, int y)
            {
                // A single left click at (x, y), so the toolbox finds the row under that point
                // itself.
                OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            }
        }

        [Fact]
        public void ToolboxItemSelectionSwitchesThePage()
        {
            // Disposing the form also disposes the toolbox and panels added to it.
            using (Form window = new Form())
            {
                SideToolbox toolbox = new SideToolbox();
                toolbox.Size = new Size(150, 300);
                Toolbox.Tab tab = new Toolbox.Tab();
                tab.Text = "Category";
                toolbox.Categories.AddRange(new Toolbox.Tab[] { tab });
                string[] names = { "Cases", "Combinations", "Notes" };
                Dictionary<string, Panel> pages = new Dictionary<string, Panel>();
                foreach (string name in names)
                {
                    Toolbox.Item item = new Toolbox.Item();
                    item.Name = name;
                    item.Text = name;
                    toolbox.Items.Add(item);
                    Panel page = new Panel { Name = name, Visible = false };
                    pages.Add(name, page);
                    window.Controls.Add(page);
                }
                window.Controls.Add(toolbox);
                Toolbox.Item selected = null;
                // The handler records the chosen item and shows only the panel whose Name equals
                // the item's Name, as a dialog switches its pages.
                toolbox.SelectItem += (sender, e) =>
                {
                    selected = e.Item;
                    foreach (Panel page in pages.Values)
                        page.Visible = page.Name == e.Item.Name;
                };
                window.Show();

                // Selecting an item from code raises SelectItem as a click does, and makes its tab
                // the selected category.
                toolbox.Categories[0].Items[2].Select();
                Assert.Equal("Notes", selected.Name);
                Assert.True(pages["Notes"].Visible);
                Assert.Equal("Category", toolbox.SelectedCategory);

                // A click on the second item row: under the tab header, no pointer row in a host toolbox.
                toolbox.ClickAt(20, toolbox.TabHeight + toolbox.ItemHeight + toolbox.ItemHeight / 2);
                // The click lands halfway down the second row (y = TabHeight + 1.5 × ItemHeight),
                // so "Combinations" is chosen and the handler hides the "Notes" panel.
                Assert.Equal("Combinations", selected.Name);
                Assert.True(pages["Combinations"].Visible);
                Assert.False(pages["Notes"].Visible);
            }
        }
    }
}
