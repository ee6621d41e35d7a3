using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Structural.Concrete;
using REX.Common.Structural.Material;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The RC column module (026 DReinfColumn) in the BIM host on a copy of its sample document
    /// (src/DReinfColumn/samples/column.xml): started as the Manager starts it on the selected column, the
    /// reinforcement given in its data (bar counts along b and h, bar and stirrup types, stirrup spacing) is generated
    /// as rebars on the column and the saved document holds them.
    /// </summary>
    public class DReinfColumnTests : ModuleHost
    {
        private readonly string document;
        private ExternalCommandData commandData;

        public DReinfColumnTests()
        {
            document = SampleDocument("DReinfColumn", "column.xml");
        }

        /// <summary>
        /// Starts the module on the selected elements as the Manager does (the BIM host's context); false when the
        /// module refuses them.
        /// </summary>
        private bool TryStart(params long[] selected)
        {
            commandData = OpenDocument(document, selected);
            return CreateModule("DReinfColumn", commandData);
        }

        private REX.DReinfColumn.Extension Start(params long[] selected)
        {
            Assert.True(TryStart(selected));
            return (REX.DReinfColumn.Extension)extension;
        }

        private static REXBar Bar(string name, double diameter)
        {
            REXMaterialSteel steel = new REXMaterialSteel();
            steel.Name = "B500B";
            return new REXBar(name, diameter, new REXBarParam(4 * diameter, 4 * diameter, 4 * diameter, steel));
        }

        /// <summary>The input: 3 bars along b, 4 along h of 16 mm; closed stirrups of 8 mm every 200 mm along the column.</summary>
        private static void Input(REX.DReinfColumn.Data data)
        {
            data.FormsRnfB.BarsExist = true;
            data.FormsRnfB.DowelsExist = false;
            data.FormsRnfB.NumberB = 3;
            data.FormsRnfB.NumberH = 4;
            data.FormsRnfB.RebarMain = Bar("16", 0.016);
            data.FormsRnfB.ParamMain = data.FormsRnfB.RebarMain.GetParameter(0);
            data.FormsRnfS.Exist = true;
            data.FormsRnfS.TypeReinf = 1;
            data.FormsRnfS.TypeDistReinf = 1;
            data.FormsRnfS.Dn = 0.2;
            data.FormsRnfS.Cover = 0.03;
            data.FormsRnfS.RebarMain = Bar("8", 0.008);
            data.FormsRnfS.ParamMain = data.FormsRnfS.RebarMain.GetParameter(0);
            data.FormsRnfDowelS.DowelStirrupsExist = false;
        }

        /// <summary>The rebars on the column in the saved document, read back: the longitudinal ones and the stirrup sets.</summary>
        private void SavedRebars(long host, out List<Rebar> bars, out List<Rebar> stirrups)
        {
            if (active.Document.IsModified)
                active.Document.Save();
            Document saved = new UIApplication(new Autodesk.Revit.ApplicationServices.Application(REXConst.ENG_DedicatedVersionName, LanguageType.English_USA))
                .OpenAndActivateDocument(document).Document;
            List<Rebar> rebars = new FilteredElementCollector(saved).OfClass(typeof(Rebar)).Cast<Rebar>().Where(r => r.GetHostId().Value == host).ToList();
            bars = rebars.Where(r => r.get_Parameter(BuiltInParameter.REBAR_ELEM_HOOK_STYLE).AsInteger() == (int)RebarStyle.Standard).ToList();
            stirrups = rebars.Where(r => r.get_Parameter(BuiltInParameter.REBAR_ELEM_HOOK_STYLE).AsInteger() == (int)RebarStyle.StirrupTie).ToList();
        }

        private static double Diameter(Rebar rebar)
        {
            return ((RebarBarType)rebar.Document.GetElement(rebar.GetTypeId())).BarDiameter * 0.3048;
        }

        private static double Length(Rebar rebar)
        {
            return rebar.get_Parameter(BuiltInParameter.REBAR_ELEM_LENGTH).AsDouble() * 0.3048;
        }

        /// <summary>
        /// Run on the 400 x 500 column: 2 x (3 + 4) - 4 = 10 longitudinal bars of 16 mm, one set of 8 mm stirrups laid
        /// every 200 mm along the column.
        /// </summary>
        [Fact]
        public void GeneratedBarsAndStirrupsAreInTheSavedDocument()
        {
            REX.DReinfColumn.Extension column = Start(10);
            Input(column.Data);

            column.ReinfFactory.OnRun();

            List<Rebar> bars, stirrups;
            SavedRebars(10, out bars, out stirrups);
            Assert.Equal(10, bars.Count);
            Assert.All(bars, bar => Assert.Equal(0.016, Diameter(bar), 9));
            Rebar stirrup = Assert.Single(stirrups);
            Assert.Equal(0.008, Diameter(stirrup), 9);
            Assert.Equal(0.2, stirrup.MaxSpacing * 0.3048, 9);
            Assert.True(stirrup.NumberOfBarPositions > 10, stirrup.NumberOfBarPositions.ToString());
        }

        /// <summary>
        /// The column's top raised by 1 m after the generation (bars and stirrups of the document's 16M and 8M types, chosen
        /// as the pages choose them): the host's dynamic update starts the module's update, which regenerates the bars on
        /// the higher column (each 1 m longer), the stirrup set over the new length.
        /// </summary>
        [Fact]
        public void ColumnChangeRegeneratesItsReinforcement()
        {
            REX.DReinfColumn.Extension column = Start(10);
            Input(column.Data);
            column.Data.FormsRnfB.RebarMain = column.Data.InfoData.CollectionReinfBar.First(bar => bar.Name == "16M");
            column.Data.FormsRnfB.ParamMain = column.Data.FormsRnfB.RebarMain.GetParameter(0);
            column.Data.FormsRnfB.Cntrl_FamiliesRebarMain = "16M";
            column.Data.FormsRnfS.RebarMain = column.Data.InfoData.CollectionReinfBar.First(bar => bar.Name == "8M");
            column.Data.FormsRnfS.ParamMain = column.Data.FormsRnfS.RebarMain.GetParameter(0);
            column.Data.FormsRnfS.Cntrl_FamiliesRebarMain = "8M";
            column.ReinfFactory.OnRun();
            List<Rebar> before, stirrupsBefore;
            SavedRebars(10, out before, out stirrupsBefore);
            module.Close();
            module = null;

            REX.Common.Revit.REXDynamicUpdater updater = new REX.Common.Revit.REXDynamicUpdater(commandData);
            UpdaterRegistry.RegisterUpdater(updater);
            try
            {
                using (Transaction change = new Transaction(active.Document, "Top offset"))
                {
                    change.Start();
                    active.Document.GetElement(new ElementId(10)).get_Parameter(BuiltInParameter.FAMILY_TOP_LEVEL_OFFSET_PARAM).Set(1.0 / 0.3048);
                    change.Commit();
                }
            }
            finally
            {
                UpdaterRegistry.UnregisterUpdater(updater);
            }

            List<Rebar> after, stirrupsAfter;
            SavedRebars(10, out after, out stirrupsAfter);
            Assert.Equal(10, after.Count);
            Assert.Empty(after.Select(r => r.Id.Value).Intersect(before.Select(r => r.Id.Value)));
            Assert.All(after, bar => Assert.Equal(0.016, Diameter(bar), 9));
            Assert.Equal(Length(before[0]) + 1.0, Length(after[0]), 6);
            Assert.True(Assert.Single(stirrupsAfter).NumberOfBarPositions > Assert.Single(stirrupsBefore).NumberOfBarPositions);
        }

        /// <summary>
        /// A column the module reinforced, started again as the Manager and the Modifier start it: its window opens with
        /// the stored bars.
        /// </summary>
        [Fact]
        public void ReinforcedColumnOpensAgainWithItsBars()
        {
            REX.DReinfColumn.Extension column = Start(10);
            Input(column.Data);
            column.ReinfFactory.OnRun();
            active.Document.Save();
            module.Close();

            column = Start(10);
            ShowModule();

            Assert.Equal(3, column.Data.FormsRnfB.NumberB);
            Assert.Equal(4, column.Data.FormsRnfB.NumberH);
        }

        /// <summary>
        /// A column the module reinforced, then the manager's Remover on it: the rebars it generated are deleted, the column
        /// stays.
        /// </summary>
        [Fact]
        public void RemoverDeletesTheColumnsRebarsAndKeepsTheColumn()
        {
            REX.DReinfColumn.Extension column = Start(10);
            Input(column.Data);
            column.ReinfFactory.OnRun();
            active.Document.Save();

            Remove(OpenDocument(document, 10));

            List<Rebar> bars, stirrups;
            SavedRebars(10, out bars, out stirrups);
            Assert.Empty(bars.Concat(stirrups));
            Assert.NotNull(active.Document.GetElement(new ElementId(10)));
        }

        /// <summary>
        /// A column reinforced with an additional stirrup (3 bars along b), started again: its Additional stirrups page is
        /// in the page list with the stored stirrup.
        /// </summary>
        [Fact]
        public void ReinforcedColumnOpensAgainWithItsAdditionalStirrups()
        {
            REX.DReinfColumn.Extension column = Start(10);
            Input(column.Data);
            column.Data.FormsRnfSAdd.SetDefault();
            REX.DReinfColumn.InternalStirrup tie = new REX.DReinfColumn.InternalStirrup(column.Data.FormsRnfSAdd.BarNumB, column.Data.FormsRnfSAdd.BarNumH);
            tie.Type = 2;
            tie.SetStirrupTies(1, 1);
            column.Data.FormsRnfSAdd.Stirrups.Add(tie);
            column.ReinfFactory.OnRun();
            active.Document.Save();
            module.Close();

            column = Start(10);
            ShowModule();

            Assert.Single(Find<System.Windows.Forms.ListBox>(Page("L7"), "lbStirrups").Items);
        }

        /// <summary>
        /// A new additional stirrup (Add on its page, OK in its dialog) takes the hook its dialog shows: the document's
        /// 135 degree stirrup hook at its start, not "(none)".
        /// </summary>
        [Fact]
        public void NewAdditionalStirrupKeepsTheHookItsDialogShows()
        {
            REX.DReinfColumn.Extension column = Start(10);
            Input(column.Data);
            ShowModule();
            column.ShowStirrupAddLayout(true);
            string shown = null;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    System.Windows.Forms.Form dialog = System.Windows.Forms.Application.OpenForms.OfType<REX.DReinfColumn.Resources.Dialogs.StirrupsDefinitionDlg>().FirstOrDefault(f => f.Visible);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    shown = Find<System.Windows.Forms.ComboBox>(dialog, "cboHookStart").Text;
                    Find<System.Windows.Forms.Button>(dialog, "butOK").PerformClick();
                };
                timer.Start();
                Find<System.Windows.Forms.Button>(Page("L7"), "btnAdd").PerformClick();
            }

            Assert.Equal("Stirrup/Tie Seismic - 135 deg.", shown);
            Assert.Equal(shown, Assert.Single(column.Data.FormsRnfSAdd.Stirrups).Hook1Name);
        }

        /// <summary>
        /// The window's stirrups (the page's hook, the document's 135 degree stirrup hook) with an additional stirrup of
        /// that hook (the one its dialog shows), and bars and dowels with the document's 90 degree hook at their start and
        /// none at their end, generated: the saved main and additional stirrup sets carry that hook type at both ends, the
        /// bars and the dowels the 90 degree one at their start and none at their end.
        /// </summary>
        [Fact]
        public void BarsDowelsAndStirrupsCarryTheHooksThePagesShow()
        {
            REX.DReinfColumn.Extension column = Start(10);
            Input(column.Data);
            ShowModule();
            REXHook none = column.Data.InfoData.CollectionReinfHook.First();
            REXHook standard = column.Data.InfoData.CollectionReinfHook.Single(hook => hook.Name == "Standard - 90 deg.");
            column.Data.FormsRnfB.HookMainStr = column.Data.FormsRnfB.HookDowelStr = standard;
            column.Data.FormsRnfB.HookMainEnd = column.Data.FormsRnfB.HookDowelEnd = none;
            column.Data.FormsRnfB.DowelsExist = true;
            column.Data.FormsRnfB.DowelType = 3;
            column.Data.FormsRnfB.DowelLen = 40;
            column.Data.FormsRnfB.RebarDowel = column.Data.FormsRnfB.RebarMain;
            column.Data.FormsRnfB.ParamDowel = column.Data.FormsRnfB.ParamMain;
            column.Data.FormsRnfSAdd.SetDefault();
            REX.DReinfColumn.InternalStirrup tie = new REX.DReinfColumn.InternalStirrup(column.Data.FormsRnfSAdd.BarNumB, column.Data.FormsRnfSAdd.BarNumH);
            tie.Type = 2;
            tie.SetStirrupTies(1, 1);
            tie.Hook1Name = tie.Hook2Name = column.Data.FormsRnfS.HookMain.Name;
            column.Data.FormsRnfSAdd.Stirrups.Add(tie);
            column.Data.FormsRnfSAdd.SetDefault();
            Assert.Equal("Stirrup/Tie Seismic - 135 deg.", tie.Hook1.Name);

            column.ReinfFactory.OnRun();

            List<Rebar> bars, stirrups;
            SavedRebars(10, out bars, out stirrups);
            Assert.Equal(2, stirrups.Count);
            Assert.All(stirrups, stirrup => Assert.Equal(new long[] { 41, 41 }, new[] { stirrup.GetHookTypeId(0).Value, stirrup.GetHookTypeId(1).Value }));
            Assert.Equal(20, bars.Count);
            Assert.All(bars, bar => Assert.Equal(new long[] { 40, -1 }, new[] { bar.GetHookTypeId(0).Value, bar.GetHookTypeId(1).Value }));
        }

        /// <summary>
        /// The RC design transfer's view of the column (its send): the module created as DReinfDesign creates it
        /// (no windows, run context "GalriVo", the API's control mode) hands out IExtensionAPI2, whose Automation reads the
        /// column's geometry first (as DReinfDesign's send does), whose Draw gives the column's mark, levels and the
        /// reinforcement data the module keeps on it.
        /// </summary>
        [Fact]
        public void DesignTransferReadsTheColumnThroughTheApi()
        {
            REX.DReinfColumn.Extension column = Start(10);
            Input(column.Data);
            column.ReinfFactory.OnRun();
            module.Close();
            module = null;

            string message = "";
            REXContext context = (REXContext)new REXRevitContext().Get(REXConst.ENG_DedicatedVersionName, "Autodesk Revit " + REXConst.ENG_DedicatedVersionName,
                LanguageType.English_USA, commandData, ref message, new ElementSet());
            context.Extension.Name = "DReinfColumn";
            context.Extension.References["REX_RunContext"] = "GalriVo";
            context.Product.References["REX_NoUI"] = true;
            REXController.SetAPIRunContext(ref context);
            REXApplicationInstance instance = REXAccessibility.LoadStandardExtension("DReinfColumn");
            Assert.True(((IREXApplication2)instance.Extension).Create(ref context));
            module = (REXApplication)instance.Extension;
            REXCommand api = new REXCommand(REXCommandType.REXCommand_GetAPIInterface, "APIInterface");
            REX.API.IExtensionAPI2 design = (REX.API.IExtensionAPI2)module.Command(ref api);

            Assert.NotNull(design.Automation.GetElementData(active.Document.GetElement(new ElementId(10))));
            object mapping = null;
            string name, mark;
            double volume;
            bool reinforcementExist, dataExist;
            List<object> levels;
            object material;
            REX.DReinfColumn.DataContainer data = (REX.DReinfColumn.DataContainer)design.Draw.GetExtendedElementData(active.Document.GetElement(new ElementId(10)),
                ref mapping, out name, out mark, out volume, out reinforcementExist, out dataExist, out levels, out material);

            Assert.Equal("C1", mark);
            Assert.True(dataExist);
            REX.DReinfColumn.Data kept = (REX.DReinfColumn.Data)data.DataObject;
            Assert.Equal(3, kept.FormsRnfB.NumberB);
            Assert.Equal(4, kept.FormsRnfB.NumberH);
            Assert.Equal(11, kept.InfoData.RebarInfoId.Count);
        }

        /// <summary>
        /// A column without the module's data generated from the window's defaults, which follow from its geometry: the 4
        /// corner bars and one stirrup set over the 3 m column, its spacing the defaults' 3 m / 20, laid at the document's
        /// only cover type "Interior" (3 cm): the 8 mm stirrup's centre line 34 mm inside the column's face.
        /// </summary>
        [Fact]
        public void DefaultsGiveCornerBarsAndStirrups()
        {
            REX.DReinfColumn.Extension column = Start(10);

            column.ReinfFactory.OnRun();

            List<Rebar> bars, stirrups;
            SavedRebars(10, out bars, out stirrups);
            Assert.Equal(4, bars.Count);
            Rebar stirrup = Assert.Single(stirrups);
            Assert.Equal(0.15, stirrup.MaxSpacing * 0.3048, 6);
            Assert.Equal(0.034, stirrup.GetCenterlineCurves(false, true, false).Min(curve => Math.Min(curve.GetEndPoint(0).X, curve.GetEndPoint(1).X)) * 0.3048, 6);
        }

        /// <summary>
        /// A document with a mounting part family (Anchor plate, its type Plate): the column generated with a part on its
        /// top at X 0.1 m, Y 0.2 m holds it (its id kept in the column's data) on its top, 0.1 m and 0.2 m from a corner;
        /// opened again, the part's row shows its family and type, and the new row's family list (a click on it
        /// begins its edit) holds the family.
        /// </summary>
        [Fact]
        public void MountingPartIsPlacedAndShownAgain()
        {
            AddMountingPartFamily(document);
            REX.DReinfColumn.Extension column = Start(10);
            column.Data.FormsMountParts.MountingPartList.Add(new REX.Common.Revit.Concrete.MountingPart { FaceType = REX.Common.Revit.Concrete.REXFaceType.TOP, FamilyName = "Anchor plate", TypeName = "Plate", X = 0.1, Y = 0.2 });
            column.ReinfFactory.OnRun();
            active.Document.Save();
            module.Close();

            column = Start(10);
            ShowModule();
            Element part = Assert.Single(new FilteredElementCollector(active.Document).OfClass(typeof(FamilyInstance)), e => e.Name == "Plate");
            Assert.Equal(part.Id.Value, Assert.Single(column.Data.InfoData.MountPartInfoId));
            XYZ at = part.get_BoundingBox(null).Min.Multiply(0.3048);
            Assert.Equal(new[] { 0.2, 0.1, 3.0 }, new[] { at.X, at.Y, at.Z }.Select(v => Math.Round(v, 6)));
            System.Windows.Forms.DataGridView grid = Find<System.Windows.Forms.DataGridView>(Page("L5"), "dgvMountParts");
            Assert.Equal(new object[] { "Anchor plate", "Plate" }, new[] { grid.Rows[0].Cells[1].Value, grid.Rows[0].Cells[2].Value });
            grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[1];
            grid.BeginEdit(false);
            Assert.Equal("Anchor plate", Assert.Single(((System.Windows.Forms.ComboBox)grid.EditingControl).Items.Cast<object>()));
        }

        /// <summary>
        /// A new row of the mounting parts given its family (which presets its type) and no face, then Calculate: the
        /// faceless row is dropped and the column's rebars are generated.
        /// </summary>
        [Fact]
        public void FacelessMountingPartRowIsDroppedAndTheRestGenerated()
        {
            AddMountingPartFamily(document);
            REX.DReinfColumn.Extension column = Start(10);
            ShowModule();
            System.Windows.Forms.DataGridView grid = Find<System.Windows.Forms.DataGridView>(Page("L5"), "dgvMountParts");
            grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[1];
            grid.BeginEdit(false);
            ((System.Windows.Forms.ComboBox)grid.EditingControl).SelectedIndex = 0;
            grid.EndEdit();
            Assert.Equal("Plate", grid.Rows[0].Cells[2].Value);
            Run();
            Assert.Empty(column.Data.FormsMountParts.MountingPartList);
            Assert.NotEmpty(column.Data.InfoData.RebarInfoId);
        }

        /// <summary>
        /// A new row of the mounting parts given its face and no family, then Calculate: the row without a family is
        /// dropped and the column's rebars are generated.
        /// </summary>
        [Fact]
        public void FamilylessMountingPartRowIsDroppedAndTheRestGenerated()
        {
            AddMountingPartFamily(document);
            REX.DReinfColumn.Extension column = Start(10);
            ShowModule();
            System.Windows.Forms.DataGridView grid = Find<System.Windows.Forms.DataGridView>(Page("L5"), "dgvMountParts");
            grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
            grid.BeginEdit(false);
            ((System.Windows.Forms.ComboBox)grid.EditingControl).SelectedIndex = 0;
            grid.EndEdit();
            Assert.Null(grid.Rows[0].Cells[1].Value);
            Run();
            Assert.Empty(column.Data.FormsMountParts.MountingPartList);
            Assert.NotEmpty(column.Data.InfoData.RebarInfoId);
        }

        /// <summary>A steel column is no column the module reinforces: it says so with its own message and does not start.</summary>
        [Fact]
        public void SteelColumnIsRefusedWithTheModulesMessage()
        {
            bool created = true;
            string shown = MessageDuring(() => created = TryStart(12));

            Assert.False(created);
            Assert.Equal(REX.DReinfColumn.Resources.Strings.Texts.ErrorElement, shown);
        }

        /// <summary>
        /// The round column (11): its stirrups page set up for the detailing program, the only product whose page shows
        /// the spiral box, lets the box be ticked.
        /// </summary>
        [Fact]
        public void RoundColumnInTheDetailingProgramOffersSpiralTies()
        {
            Start(11);
            ShowModule();
            REX.DReinfColumn.Resources.Dialogs.UserControlStirrup page = (REX.DReinfColumn.Resources.Dialogs.UserControlStirrup)Page("L2");
            extension.ThisApplication.Context2.Product.Type = REXInterfaceType.ASD;
            page.SetDialog();
            System.Windows.Forms.CheckBox spiral = Find<System.Windows.Forms.CheckBox>(page, "chkSpiral");

            Assert.True(spiral.Visible);
            Assert.True(spiral.Enabled);
        }
    }
}
