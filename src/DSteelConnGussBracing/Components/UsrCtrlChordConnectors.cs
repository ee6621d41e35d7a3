/*
 * Edits the connectors of one diagonal's two bars, with one ConnectorPanel per bar that holds a
 * bolts group and a welds group side by side, plus a reduced picture of the joint. SetParameters
 * must run first to build the panels, then SetLayout registers units and bounds with the DFM.
 * SetDialog fills the controls from each bar's ConnectorParams and enables only the group that
 * matches the bar's fix type. SetData writes the values back into the same ConnectorParams
 * objects. It keeps a bar's own list of bolt spacings unless the rows or the shown spacing
 * changed, in which case every gap gets the same spacing.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Controls.Forms;
using REX.DSteelConnGuss;
using REX.DSteelConnGussBracing;

namespace REX.DSteelConnGussComponents
{
    /// <summary>
    /// The connectors page of one diagonal: for each of its two bars the bolts (rows, spacing, distances, class,
    /// diameter, shear plane) when the bar is bolted, the welds (throats and lengths) when it is welded, with the
    /// picture of the joint.
    /// </summary>
    internal class UsrCtrlChordConnectors : REXExtensionControl
    {
        private Extension m_Extension;
        private BarsBitmapManager m_Bitmaps;
        private DiagSections m_Section;
        private ConnectorPanel upperConnector;
        private ConnectorPanel lowerConnector;
        private REXPictureBox pictureBox;

        public UsrCtrlChordConnectors()
        {
            Size = new Size(725, 545);
            // The 300 by 230 image from BarsBitmapManager is shown in a 160 by 123 box, and Zoom
            // scales it down while keeping its proportions.
            pictureBox = new REXPictureBox { Name = "pictureBox", Location = new Point(560, 3), Size = new Size(160, 123), BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle, SizeMode = PictureBoxSizeMode.Zoom };
            Controls.Add(pictureBox);
        }

        /// <summary>
        /// Must be called before the other methods, since it creates both panels. The lower panel
        /// starts at y 280, just below the upper panel's height of 270.
        /// </summary>
        public void SetParameters(Extension Ext, BarsBitmapManager Bitmaps, DiagSections Section)
        {
            ThisExtension = Ext;
            m_Extension = Ext;
            m_Bitmaps = Bitmaps;
            m_Section = Section;
            string[] names = Section == DiagSections.diag13 ? new[] { "Bar 1", "Bar 3" } : new[] { "Bar 2", "Bar 4" };
            upperConnector = new ConnectorPanel(this, "upperConnector", names[0], 3);
            lowerConnector = new ConnectorPanel(this, "lowerConnector", names[1], 280);
        }

        public void SetLayout()
        {
            upperConnector.SetLayout(ThisExtension.DFM);
            lowerConnector.SetLayout(ThisExtension.DFM);
        }

        public void SetDialog()
        {
            Data.BarParams[] bars = m_Extension.Data.Diagonals(m_Section);
            upperConnector.SetDialog(ThisExtension.DFM, bars[0], m_Extension.Data.globalParams);
            lowerConnector.SetDialog(ThisExtension.DFM, bars[1], m_Extension.Data.globalParams);
            // The picture is redrawn from the joint's present data each time the dialog is filled.
            pictureBox.Image = m_Bitmaps.GetBitmap();
        }

        public void SetData()
        {
            Data.BarParams[] bars = m_Extension.Data.Diagonals(m_Section);
            // The global parameters are passed so the chosen diameter index can be turned into a
            // bolt dimension.
            upperConnector.SetData(ThisExtension.DFM, bars[0], m_Extension.Data.globalParams);
            lowerConnector.SetData(ThisExtension.DFM, bars[1], m_Extension.Data.globalParams);
        }

        /// <summary>The bolts and welds of one bar, side by side.</summary>
        private sealed class ConnectorPanel
        {
            private readonly Panel panel;
            private readonly GroupBox boltsGroup;
            private readonly GroupBox weldsGroup;
            private readonly REXEditBox nbEditBox;
            private readonly REXEditBox pEditBox;
            private readonly REXEditBox e1EditBox;
            private readonly REXEditBox e2EditBox;
            private readonly ComboBox classComboBox;
            private readonly ComboBox diameterComboBox;
            private readonly ComboBox shearPortionComboBox;
            private readonly REXEditBox aEditBox;
            private readonly CheckBox bCheckBox;
            private readonly REXEditBox bEditBox;
            private readonly REXEditBox l1EditBox;
            private readonly REXEditBox l2EditBox;
            /// <summary>
            /// These hold the rows and first spacing shown by SetDialog, so SetData can tell
            /// whether the user changed either one.
            /// </summary>
            private int shownRows;
            private double shownSpacing;

            public ConnectorPanel(Control Page, string Name, string Text, int Y)
            {
                panel = new Panel { Name = Name, Location = new Point(3, Y), Size = new Size(550, 270) };
                Page.Controls.Add(panel);
                boltsGroup = PageLayout.Group(panel, "boltsGroupBox", Text + " - bolts", 0, 0, 7);
                nbEditBox = PageLayout.EditBox(boltsGroup, "nbEditBox", "Rows", 0);
                pEditBox = PageLayout.EditBox(boltsGroup, "pEditBox", "Spacing", 1);
                e1EditBox = PageLayout.EditBox(boltsGroup, "e1EditBox", "Edge distance e1", 2);
                e2EditBox = PageLayout.EditBox(boltsGroup, "e2EditBox", "Axis shift e2", 3);
                classComboBox = PageLayout.ComboBox(boltsGroup, "classComboBox", "Class", 4);
                diameterComboBox = PageLayout.ComboBox(boltsGroup, "diameterComboBox", "Diameter", 5);
                shearPortionComboBox = PageLayout.ComboBox(boltsGroup, "shearPortionComboBox", "Shear plane", 6);
                // Index 0 is threaded and index 1 is unthreaded; SetDialog and SetData both depend
                // on this order.
                shearPortionComboBox.Items.AddRange(new object[] { "Threaded", "Unthreaded" });
                weldsGroup = PageLayout.Group(panel, "weldsGroupBox", Text + " - welds", 270, 0, 5);
                aEditBox = PageLayout.EditBox(weldsGroup, "aEditBox", "Flange weld a", 0);
                bCheckBox = new CheckBox { Name = "bCheckBox", Text = "Corner weld b", Location = new Point(8, 20 + PageLayout.RowHeight), Size = new Size(130, 20) };
                weldsGroup.Controls.Add(bCheckBox);
                bEditBox = new REXEditBox { Name = "bEditBox", Location = new Point(140, 20 + PageLayout.RowHeight), Size = new Size(110, 20) };
                weldsGroup.Controls.Add(bEditBox);
                // Unticking the corner weld disables its throat box, but the value stays and
                // SetData still stores it.
                bCheckBox.CheckedChanged += (sender, e) => bEditBox.Enabled = bCheckBox.Checked;
                l1EditBox = PageLayout.EditBox(weldsGroup, "l1EditBox", "Weld length l1", 2);
                l2EditBox = PageLayout.EditBox(weldsGroup, "l2EditBox", "Weld length l2", 3);
            }

            public void SetLayout(REXDFM dfm)
            {
                // The row count uses a plain number unit, and all the lengths use
                // connection-dimension units.
                dfm.AddUnitObject(nbEditBox, EUnitType.Other_Number, 1);
                foreach (REXEditBox box in new[] { pEditBox, e1EditBox, e2EditBox, aEditBox, bEditBox, l1EditBox, l2EditBox })
                {
                    dfm.AddUnitObject(box, EUnitType.Dimensions_ConnectionDim, 1);
                }
                // At least one row of bolts and at most 20; spacings, edge distances, throats and weld lengths above zero.
                dfm.SetBaseMinValue(nbEditBox, true, 1.0);
                dfm.SetBaseMaxValue(nbEditBox, true, 20.0);
                // e2 gets no lower bound here, unlike the other lengths.
                foreach (REXEditBox box in new[] { pEditBox, e1EditBox, aEditBox, bEditBox, l1EditBox, l2EditBox })
                {
                    dfm.SetBaseMinValue(box, true, 1E-12);
                }
            }

            public void SetDialog(REXDFM dfm, Data.BarParams Bar, Data.GlobalParams Global)
            {
                Data.ConnectorParams c = Bar.connector;
                panel.Enabled = Bar.exist;
                // Only the group that matches the fix type can be edited. A fix type that is
                // neither bolted nor welded leaves both groups disabled.
                boltsGroup.Enabled = Bar.fixType == Data.FixTypeParams.bolted;
                weldsGroup.Enabled = Bar.fixType == Data.FixTypeParams.welded;
                shownRows = c.nb;
                // The first gap stands for all the spacings. A bar with no stored gaps, such as
                // one with a single row, shows 0.06.
                shownSpacing = c.spacing.Count > 0 ? c.spacing[0] : 0.06;
                dfm.SetDataBase(nbEditBox, c.nb);
                dfm.SetDataBase(pEditBox, shownSpacing);
                dfm.SetDataBase(e1EditBox, c.e1);
                dfm.SetDataBase(e2EditBox, c.e2);
                classComboBox.Items.Clear();
                classComboBox.Items.AddRange(Global.boltsClassVector.ToArray());
                classComboBox.SelectedItem = c.cls;
                // If the stored class is not in the global list, the first class is selected, so
                // SetData always finds a class to write when the list has any.
                if (classComboBox.SelectedIndex < 0 && classComboBox.Items.Count > 0)
                {
                    classComboBox.SelectedIndex = 0;
                }
                diameterComboBox.Items.Clear();
                diameterComboBox.Items.AddRange(Global.boltsDimensionNamesVector.ToArray());
                // An index beyond the names list leaves the diameter unselected; SetData then
                // keeps the stored diameter.
                if (c.diam_idx < diameterComboBox.Items.Count)
                {
                    diameterComboBox.SelectedIndex = c.diam_idx;
                }
                // Any shear portion other than threaded is shown as unthreaded.
                shearPortionComboBox.SelectedIndex = c.shearPortion == Data.ShearPortionType.threaded ? 0 : 1;
                dfm.SetDataBase(aEditBox, c.a);
                dfm.SetDataBase(bEditBox, c.b);
                // The edit box is enabled directly as well, because the CheckedChanged handler
                // does not run when Checked keeps its old value.
                bCheckBox.Checked = c.b_weld_exist;
                bEditBox.Enabled = c.b_weld_exist;
                dfm.SetDataBase(l1EditBox, c.l1);
                dfm.SetDataBase(l2EditBox, c.l2);
            }

            public void SetData(REXDFM dfm, Data.BarParams Bar, Data.GlobalParams Global)
            {
                Data.ConnectorParams c = Bar.connector;
                // The row count is rounded to a whole number; for example, 3.4 becomes 3 rows.
                c.nb = (int)System.Math.Round(dfm.GetDataBase(nbEditBox));
                double spacing = dfm.GetDataBase(pEditBox);
                // The spacings the joint holds stay as they are unless the rows or the spacing shown were changed:
                // then every gap between rows takes the spacing shown.
                if (c.nb != shownRows || spacing != shownSpacing || c.spacing.Count != c.nb - 1)
                {
                    // One gap fewer than the rows. For example, 4 rows at 0.07 give [0.07, 0.07,
                    // 0.07], and 1 row gives an empty list through Max. A stored list of the wrong
                    // length is also rebuilt.
                    c.spacing = Enumerable.Repeat(spacing, System.Math.Max(c.nb - 1, 0)).ToList();
                }
                c.e1 = dfm.GetDataBase(e1EditBox);
                c.e2 = dfm.GetDataBase(e2EditBox);
                if (classComboBox.SelectedItem != null)
                {
                    c.cls = (string)classComboBox.SelectedItem;
                }
                // The index is checked against the dimensions list, which runs in parallel to the
                // names list shown in the combo, so reading that list at the same index stays in
                // range.
                if (diameterComboBox.SelectedIndex >= 0 && diameterComboBox.SelectedIndex < Global.boltsDimensionsVector.Count)
                {
                    c.diam_idx = diameterComboBox.SelectedIndex;
                    c.diameter = Global.boltsDimensionsVector[c.diam_idx];
                }
                // With no selection (-1), the shear plane falls back to threaded.
                c.shearPortion = shearPortionComboBox.SelectedIndex == 1 ? Data.ShearPortionType.unthreaded : Data.ShearPortionType.threaded;
                c.a = dfm.GetDataBase(aEditBox);
                c.b_weld_exist = bCheckBox.Checked;
                // The corner weld's throat is stored whether or not the weld is ticked, so
                // unticking and ticking it again restores the value.
                c.b = dfm.GetDataBase(bEditBox);
                c.l1 = dfm.GetDataBase(l1EditBox);
                c.l2 = dfm.GetDataBase(l2EditBox);
            }
        }
    }
}
