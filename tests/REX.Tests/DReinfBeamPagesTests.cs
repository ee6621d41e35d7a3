using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Reinforcement;
using REX.Common.Revit.Concrete;
using REX.DReinfBeam;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The RC beam module's pages (017 DReinfBeam) in the BIM host on a copy of its sample beam, started as the manager
    /// starts it on the selected beam: each page shows the beam's values, an entry on a page reaches the module's
    /// data, and an entry the code rejects gives its own message.
    /// </summary>
    public class DReinfBeamPagesTests : ModuleHost
    {
        private readonly string document;

        public DReinfBeamPagesTests()
        {
            document = SampleDocument("DReinfBeam", "beam.xml");
        }

        /// <summary>Starts the module on the beam (10) as the manager does, its window shown without waiting for it to close.</summary>
        private Data Start()
        {
            Assert.True(CreateModule("DReinfBeam", OpenDocument(document, 10), true));
            ShowModule();
            return ((Extension)extension).Data;
        }

        /// <summary>
        /// Every page shows from the page list (its icons blank placeholders); the main bars page shows the data's bars
        /// and counts and takes a new count, the stirrup distribution page a new kind of distribution for the span, the
        /// bar division page the division of the top bars; the preview is drawn on each.
        /// </summary>
        [Fact]
        public void PagesShowTheBeamAndTheirEntriesReachTheData()
        {
            Data data = Start();
            Assert.True(extension.UI.GetToolbox().Visible);
            Assert.All(extension.UI.GetToolbox().Categories.SelectMany(tab => tab.Items).Where(item => item.Image != null), item => Assert.Equal(0, ((Bitmap)item.Image).GetPixel(8, 8).A));
            foreach (string name in new[] { "L1", "L2", "L3", "L4", "L5", "L6", "L7", "L8", "L9" })
            {
                Assert.True(Page(name).Visible, name);
                Control preview = All(extension.Layout.GetItem(name).View).OfType<DrawControl.DrawingControl>().Single().Controls.OfType<UserControl>().Single();
                using (Bitmap shot = new Bitmap(preview.Width, preview.Height))
                {
                    preview.DrawToBitmap(shot, new Rectangle(Point.Empty, preview.Size));
                    Assert.Contains(Enumerable.Range(2, shot.Height - 4).SelectMany(y => Enumerable.Range(2, shot.Width - 4).Select(x => shot.GetPixel(x, y))), c => c.ToArgb() == Color.Black.ToArgb());
                }
            }

            Control main = Page("L5");
            NumericUpDown top = Find<NumericUpDown>(main, "updnTopCount");
            Assert.Equal(data.FormsMain.CountTop, (int)top.Value);
            Assert.Equal(data.FormsMain.RebarTop.Name, Find<ComboBox>(main, "cboTopBar").Text);
            top.Value = 4;
            Assert.Equal(4, data.FormsMain.CountTop);

            Control zones = Page("L4");
            ComboBox kind = Find<ComboBox>(zones, "cboTypeZone");
            Assert.Equal(RnfStirDistType.SIMPLE, data.FormsZone.TypeZone[0]);
            Assert.Equal(0, kind.SelectedIndex);
            kind.SelectedIndex = 2;
            Assert.Equal(RnfStirDistType.BOTH_DENSE, data.FormsZone.TypeZone[0]);
            Assert.Equal(data.FormsZone.Lt1[0], extension.DFM.GetDataBase(Find<Control>(zones, "edL1")), 6);

            Control division = Page("L8");
            Find<CheckBox>(division, "chkTopDivision").Checked = true;
            Assert.True(data.FormsBarDivision.TopBarDivision);
        }

        /// <summary>
        /// The additional top bars page given a bar over the middle column (span 1's right bar, 1 m into span 1), the
        /// bottom ones none: the preview dimensions span 1 at the top bar's end, 3.60 m from the end column's face to the
        /// bar and 1.00 m along it to the middle column's face.
        /// </summary>
        [Fact]
        public void TopBarsPageDimensionsTheTopBars()
        {
            Data data = Start();
            Control top = Page("L7");
            Find<CheckBox>(top, "chkRightBar").Checked = true;
            Control length = Find<Control>(top, "edLl3");
            Type(length, "1");
            Invoke(length, "OnLostFocus");
            Assert.Equal(1.0, data.FormsAdd2.LenL3[0], 6);
            Assert.False(data.FormsAdd.CheckEdge(1));

            DrawControl.DrawingControl drawing = All(extension.Layout.GetItem("L7").View).OfType<DrawControl.DrawingControl>().Single();
            DrawControl.MultiPictBox picture = (DrawControl.MultiPictBox)typeof(DrawControl.DrawingControl)
                .GetField("pictDraw", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(drawing);
            // span 1's regions: its own (the tallest, from just above the beam down), and above it its dimensions, each a
            // line (the lowest of them) and a text, drawn selected and active
            var regions = picture.PBDList.Where(r => r.Tag == 0).ToList();
            int beam = regions.OrderByDescending(r => r.Height).First().Top;
            var dimensions = regions.Where(r => r.Top + r.Height < beam).ToList();
            int line = dimensions.Max(r => r.Top);
            int mark = drawing.DimLineStyle.MarkHeight / 2;
            double[] points = dimensions.Where(r => r.Top == line).SelectMany(r => new[] { r.X + mark, r.X + r.Width - 1 - mark })
                .Distinct().OrderBy(x => x).Select(x => x / drawing.Coeff).ToArray();
            double[] lengths = points.Skip(1).Zip(points, (b, a) => b - a).ToArray();
            Assert.Equal(2, lengths.Length);
            Assert.Equal(3.6, lengths[0], 2 / drawing.Coeff);
            Assert.Equal(1.0, lengths[1], 2 / drawing.Coeff);
        }

        /// <summary>
        /// The geometry page turned to a T-section and given flanges of 0.4 m and 0.3 m, then Calculate: the beam's stored
        /// width is the web's width with both flanges.
        /// </summary>
        [Fact]
        public void TSectionWidthTakesTheFlangesEntered()
        {
            Data data = Start();
            Control geometry = Page("L1");
            Find<ComboBox>(geometry, "cboimgSectionType").SelectedIndex = 1;
            double web = extension.DFM.GetDataBase(Find<Control>(geometry, "editSectionB"));
            extension.DFM.SetDataBase(Find<Control>(geometry, "editSectionL1"), 0.4);
            extension.DFM.SetDataBase(Find<Control>(geometry, "editSectionL2"), 0.3);
            Run();
            Assert.Equal(web + 0.7, data.GeomData.GeomBBeam, 6);
        }

        /// <summary>
        /// Top bars divided by their length with a lap splice of 1 m: a largest bar length of 1.5 m leaves no piece
        /// between two splices; the page says so and keeps the length it had.
        /// </summary>
        [Fact]
        public void BarsTooShortForTheirLapSplicesAreRefusedWithTheirMessage()
        {
            Data data = Start();
            Control division = Page("L8");
            Find<CheckBox>(division, "chkTopDivision").Checked = true;
            Find<RadioButton>(division, "rbTopLmax").PerformClick();
            Find<RadioButton>(division, "rbTopLapLength").PerformClick();
            Control lap = Find<Control>(division, "edTopLapLength");
            extension.DFM.SetDataBase(lap, 1.0);
            Invoke(lap, "OnValidated");
            Assert.Equal(1.0, data.FormsBarDivision.TopLapSplice, 6);
            double before = data.FormsBarDivision.TopLmax;

            Control lmax = Find<Control>(division, "edTopLmax");
            extension.DFM.SetDataBase(lmax, 1.5);
            string message = MessageDuring(() => Invoke(lmax, "OnValidated"));

            Assert.Equal("The top bars cannot be divided with these lengths.", message);
            Assert.Equal(before, data.FormsBarDivision.TopLmax);
            Assert.Equal(before, extension.DFM.GetDataBase(lmax), 6);
        }

        /// <summary>
        /// The stirrup page at the window's default size: the stirrups' bar type, low on the page, scrolls into view (with
        /// its group: Mono scrolls to a page's own child) beside its name; shown again, its hook list holds each hook once.
        /// </summary>
        [Fact]
        public void StirrupBarTypeIsReachedAndNamed()
        {
            Start();
            Control page = Page("L3");
            Control bar = Find<Control>(page, "comboBox2");
            ((ScrollableControl)page).ScrollControlIntoView(bar.Parent);
            Assert.True(page.ClientRectangle.Contains(page.RectangleToClient(bar.RectangleToScreen(bar.ClientRectangle))));
            Assert.Equal("Stirrup bar type", Find<Label>(page, "label9").Text);
            // shown again, the page lists each stirrup hook once
            int hooks = Find<ComboBox>(page, "comboBox11").Items.Count;
            ((REX.DReinfBeam.Resources.Dialogs.UserControlStirrup)page).SetDialog();
            Assert.Equal(hooks, Find<ComboBox>(page, "comboBox11").Items.Count);
        }

        /// <summary>A document holding a mounting part family: the family list of the mounting parts' new row holds it.</summary>
        [Fact]
        public void MountingPartFamilyIsListedInTheNewRow()
        {
            AddMountingPartFamily(document);
            Start();
            DataGridView grid = Find<DataGridView>(Page("L10"), "dgvMountParts");
            grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[1];
            grid.BeginEdit(false);
            Assert.Equal(new[] { "Anchor plate" }, ((ComboBox)grid.EditingControl).Items.Cast<object>().Select(Convert.ToString));
        }

        /// <summary>A new row's face list opened and left with no face chosen, twice: the face stays empty (-1).</summary>
        [Fact]
        public void FaceListLeftWithoutChoiceKeepsNoFace()
        {
            AddMountingPartFamily(document);
            Start();
            DataGridView grid = Find<DataGridView>(Page("L10"), "dgvMountParts");
            int row = grid.NewRowIndex;
            for (int i = 0; i < 2; i++)
            {
                grid.CurrentCell = grid.Rows[row].Cells[0];
                grid.BeginEdit(false);
                grid.CurrentCell = grid.Rows[row].Cells[1];
            }
            Assert.Equal(-1, grid.Rows[row].Cells[0].Value);
        }

        /// <summary>
        /// A new row of the mounting parts given its family (which presets its type) and no face, then Calculate: the
        /// faceless row is dropped and the beam's rebars are generated.
        /// </summary>
        [Fact]
        public void FacelessMountingPartRowIsDroppedAndTheRestGenerated()
        {
            AddMountingPartFamily(document);
            Data data = Start();
            DataGridView grid = Find<DataGridView>(Page("L10"), "dgvMountParts");
            grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[1];
            grid.BeginEdit(false);
            ((ComboBox)grid.EditingControl).SelectedIndex = 0;
            grid.EndEdit();
            Assert.Equal("Plate", grid.Rows[0].Cells[2].Value);
            Run();
            Assert.Empty(data.FormsMountParts.MountingPartList);
            Assert.True(data.InfoData.Count_RebarInfoId > 0);
        }

        /// <summary>
        /// A beam generated with a mounting part, opened again: the part's row shows its family and type, and Calculate
        /// keeps it and places it again.
        /// </summary>
        [Fact]
        public void StoredMountingPartIsShownAndKept()
        {
            AddMountingPartFamily(document);
            Data data = Start();
            data.FormsMountParts.MountingPartList.Add(new MountingPart { FaceType = REXFaceType.TOP, FamilyName = "Anchor plate", TypeName = "Plate" });
            ((Extension)extension).ReinfFactory.OnRun();
            active.Document.Save();
            module.Close();

            data = Start();
            DataGridView grid = Find<DataGridView>(Page("L10"), "dgvMountParts");
            Assert.Equal(new object[] { "Anchor plate", "Plate" }, new[] { grid.Rows[0].Cells[1].Value, grid.Rows[0].Cells[2].Value });
            Run();
            Assert.Equal("Plate", Assert.Single(data.FormsMountParts.MountingPartList).TypeName);
            Assert.Equal(1, data.InfoData.Count_MountPartInfoId);
        }
    }
}
