/*
 * Edits the two bars of one diagonal, with one BarPanel of controls for each bar and a picture of
 * the joint drawn by the shared BarsBitmapManager. SetProperties must run first, since it stores
 * the extension and the diagonal and builds both panels; SetLayout, SetDialog and SetData all use
 * those panels. SetDialog copies the joint's data into the controls and redraws the picture, and
 * SetData writes the controls back into the same BarParams objects. Within a diagonal, the first
 * bar always goes to the upper panel and the second to the lower one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Robot.Tools;
using REX.Controls.Forms;
using REX.DSteelConnGuss;
using REX.DSteelConnGussBracing;

namespace REX.DSteelConnGussComponents
{
    /// <summary>
    /// The bars page of one diagonal (bars 1 and 3, or bars 2 and 4): for each of its two bars the section, its
    /// material, the distance of its end to the plate's centre, how the section lies and the bar's angle, with the
    /// picture of the joint.
    /// </summary>
    internal class UsrCtrlBars : REXExtensionControl
    {
        private Extension m_Extension;
        private BarsBitmapManager m_Bitmaps;
        private DiagSections m_Section;
        private BarPanel upperBar;
        private BarPanel lowerBar;
        private REXPictureBox pictureBox;

        public UsrCtrlBars()
        {
            Size = new Size(725, 545);
            pictureBox = new REXPictureBox { Name = "pictureBox", Location = new Point(419, 3), Size = new Size(300, 230), BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle };
            Controls.Add(pictureBox);
        }

        /// <summary>
        /// Builds the panels, so it must be called once before SetLayout, SetDialog or SetData. The
        /// upper group starts at y 3 and the lower one at y 180; a 5-row group is 158 high, so the
        /// two don't overlap.
        /// </summary>
        public void SetProperties(Extension Ext, BarsBitmapManager Bitmaps, string[] PositionBitmaps, DiagSections Section)
        {
            // ThisExtension gives the DFM that converts units in the other methods, and
            // m_Extension keeps this module's Extension type for reaching Data.
            ThisExtension = Ext;
            m_Extension = Ext;
            m_Bitmaps = Bitmaps;
            m_Section = Section;
            // diag13 names the panels after bars 1 and 3; any other value names them after bars 2
            // and 4.
            string[] names = Section == DiagSections.diag13 ? new[] { "Bar 1", "Bar 3" } : new[] { "Bar 2", "Bar 4" };
            upperBar = new BarPanel(this, "upperBar", names[0], 3);
            lowerBar = new BarPanel(this, "lowerBar", names[1], 180);
        }

        public void SetLayout()
        {
            // Registers the units and bounds of both panels' edit boxes with the DFM; SetDialog
            // and SetData depend on this to read and write values in the right units.
            upperBar.SetLayout(ThisExtension.DFM);
            lowerBar.SetLayout(ThisExtension.DFM);
        }

        public void SetDialog()
        {
            // The first bar of the diagonal feeds the upper panel and the second feeds the lower
            // one, the same pairing that SetData uses.
            Data.BarParams[] bars = m_Extension.Data.Diagonals(m_Section);
            upperBar.SetDialog(ThisExtension.DFM, bars[0], m_Extension.Data.globalParams.availableMaterials);
            lowerBar.SetDialog(ThisExtension.DFM, bars[1], m_Extension.Data.globalParams.availableMaterials);
            // The picture is rebuilt from the joint's present data each time the dialog is filled.
            // SetData does not redraw it.
            SetPicture();
        }

        public void SetData()
        {
            Data.BarParams[] bars = m_Extension.Data.Diagonals(m_Section);
            upperBar.SetData(ThisExtension.DFM, bars[0]);
            lowerBar.SetData(ThisExtension.DFM, bars[1]);
        }

        private void SetPicture()
        {
            // A new image is made on every call.
            pictureBox.Image = m_Bitmaps.GetBitmap();
        }

        /// <summary>The positions a section offers: an angle of unequal legs four, of equal legs two, a channel three.</summary>
        internal static Data.DiagPosition[] Positions(SectionParams Section)
        {
            // The channel test comes first, so a section that counts as a channel gets the three
            // channel positions even if it would also pass the equal-leg test.
            if (RobotDataManagers.IsChannelProfile(Section))
            {
                return new[] { Data.DiagPosition.web, Data.DiagPosition.flange, Data.DiagPosition.flange_rot };
            }
            if (RobotDataManagers.IsIsoscelesProfile(Section))
            {
                return new[] { Data.DiagPosition.isosceles, Data.DiagPosition.isosceles_rot };
            }
            return new[] { Data.DiagPosition.long_arm, Data.DiagPosition.long_arm_rot, Data.DiagPosition.short_arm, Data.DiagPosition.short_arm_rot };
        }

        /// <summary>The controls of one bar.</summary>
        private sealed class BarPanel
        {
            private readonly GroupBox group;
            private readonly TextBox sectionTextBox;
            private readonly ComboBox materialComboBox;
            private readonly REXEditBox ecEditBox;
            private readonly ComboBox positionComboBox;
            private readonly REXEditBox alfaEditBox;
            /// <summary>
            /// Maps a combo index to its position. It starts empty, so SetData before any SetDialog
            /// finds no selection and leaves the bar's position as it is.
            /// </summary>
            private Data.DiagPosition[] positions = new Data.DiagPosition[0];

            public BarPanel(Control Page, string Name, string Text, int Y)
            {
                group = PageLayout.Group(Page, Name, Text, 3, Y, 5);
                PageLayout.Caption(group, "Section", 0);
                sectionTextBox = new TextBox { Name = "sectionTextBox", ReadOnly = true, Location = new Point(140, 20), Size = new Size(110, 20) };
                group.Controls.Add(sectionTextBox);
                materialComboBox = PageLayout.ComboBox(group, "materialComboBox", "Material", 1);
                ecEditBox = PageLayout.EditBox(group, "ecEditBox", "Distance to centre", 2);
                positionComboBox = PageLayout.ComboBox(group, "positionComboBox", "Position", 3);
                alfaEditBox = PageLayout.EditBox(group, "alfaEditBox", "Angle", 4);
            }

            public void SetLayout(REXDFM dfm)
            {
                // The distance goes in connection-dimension units and the angle in angle units, so
                // the DFM converts between the data's base units and what the user sees.
                dfm.AddUnitObject(ecEditBox, EUnitType.Dimensions_ConnectionDim, 1);
                dfm.AddUnitObject(alfaEditBox, EUnitType.Dimensions_Angle, 1);
                // The bar's end lies outside the plate's centre.
                dfm.SetBaseMinValue(ecEditBox, true, 0.0);
            }

            public void SetDialog(REXDFM dfm, Data.BarParams Bar, string[] Materials)
            {
                // A bar that doesn't exist keeps its values on show but can't be edited.
                group.Enabled = Bar.exist;
                sectionTextBox.Text = Bar.bar.section.name;
                materialComboBox.Items.Clear();
                materialComboBox.Items.AddRange(Materials);
                // If the bar's material is not in the list, nothing is selected, and SetData then
                // keeps the old material name.
                materialComboBox.SelectedItem = Bar.bar.section.materialName;
                dfm.SetDataBase(ecEditBox, Bar.bar.ec);
                dfm.SetDataBase(alfaEditBox, Bar.bar.alfa);
                // The position list is rebuilt from the current section each time, so combo
                // indexes always match the array that SetData reads.
                positions = Positions(Bar.bar.section);
                positionComboBox.Items.Clear();
                // The combo shows enum names with underscores as spaces; for example, long_arm_rot
                // shows as "long arm rot".
                positionComboBox.Items.AddRange(positions.Select(p => (object)p.ToString().Replace('_', ' ')).ToArray());
                // A position the section doesn't offer gives index -1, which clears the selection
                // instead of picking a wrong one.
                positionComboBox.SelectedIndex = Array.IndexOf(positions, Bar.bar.diagPosition);
            }

            public void SetData(REXDFM dfm, Data.BarParams Bar)
            {
                // An empty selection keeps the stored material instead of writing null.
                if (materialComboBox.SelectedItem != null)
                {
                    Bar.bar.section.materialName = (string)materialComboBox.SelectedItem;
                }
                Bar.bar.ec = dfm.GetDataBase(ecEditBox);
                Bar.bar.alfa = dfm.GetDataBase(alfaEditBox);
                // With no position selected, the bar keeps its old position; otherwise the index
                // is turned back into the enum through the positions array.
                if (positionComboBox.SelectedIndex >= 0)
                {
                    Bar.bar.diagPosition = positions[positionComboBox.SelectedIndex];
                }
            }
        }
    }
}
