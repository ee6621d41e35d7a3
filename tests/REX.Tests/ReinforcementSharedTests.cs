using System;
using System.Linq;
using Autodesk.Revit.DB;
using REX.Common.Geometry;
using REX.Common.Revit.Geometry;
using REX.Mathematics;
using Xunit;

namespace REX.Tests
{
    /// <summary>The shared geometry rules the reinforcement and joint transfers rest on, the RC design project the
    /// reinforcement transfer makes in the analysis host, and the unit edit box's imperial reading.</summary>
    public class ReinforcementSharedTests
    {
        private static void Near(double[] expected, double[] actual)
        {
            Assert.Equal(expected.Length, actual.Length);
            for (int i = 0; i < expected.Length; i++)
            {
                Assert.Equal(expected[i], actual[i], 9);
            }
        }

        [Fact]
        public void LocalSystemMapsPointsAndVectorsBothWays()
        {
            // A system turned 90° about Z, its origin at (1, 2, 3): its X is the document's Y.
            TransformDbl System = new TransformDbl();
            System.Origin = new double[] { 1, 2, 3 };
            System.BasisX = new double[] { 0, 1, 0 };
            System.BasisY = new double[] { -1, 0, 0 };

            Near(new double[] { 2, -1, 0 }, REXGeometry.TransformSinglePt2Local(new double[] { 2, 4, 3 }, System));
            Near(new double[] { 0, 3, 3 }, REXGeometry.TransformSinglePt2Global(new double[] { 1, 1, 0 }, System));
            Near(new double[] { 0, 1, 0 }, REXGeometry.TransformVector2Global(new double[] { 1, 0, 0 }, System));
            Near(new double[] { 2, -1, 0, 0, 0, 1 },
                REXGeometry.TransformManyPt2Local(new double[] { 2, 4, 3, 1, 2, 4 }, System));
        }

        [Fact]
        public void LinesCrossOnlyWhereTheyMeetAndWithinSegments()
        {
            double[] Point;
            Assert.True(REXGeometry.IsIntersectionLine3D(new double[] { 0, 0, 0 }, new double[] { 0, 0, 4 },
                new double[] { -1, 0, 1 }, new double[] { 1, 0, 1 }, true, out Point));
            Near(new double[] { 0, 0, 1 }, Point);
            // Skew lines do not meet; parallel lines have no crossing.
            Assert.False(REXGeometry.IsIntersectionLine3D(new double[] { 0, 0, 0 }, new double[] { 0, 0, 4 },
                new double[] { -1, 1, 1 }, new double[] { 1, 1, 1 }, false, out Point));
            Assert.False(REXGeometry.IsIntersectionLine3D(new double[] { 0, 0, 0 }, new double[] { 0, 0, 4 },
                new double[] { 1, 0, 0 }, new double[] { 1, 0, 4 }, false, out Point));
            // Beyond the segment's end: found on the lines, refused on the segments.
            Assert.True(REXGeometry.IsIntersectionLine3D(new double[] { 0, 0, 0 }, new double[] { 0, 0, 4 },
                new double[] { -1, 0, 6 }, new double[] { 1, 0, 6 }, false, out Point));
            Assert.False(REXGeometry.IsIntersectionLine3D(new double[] { 0, 0, 0 }, new double[] { 0, 0, 4 },
                new double[] { -1, 0, 6 }, new double[] { 1, 0, 6 }, true, out Point));
        }

        [Fact]
        public void BoxKeepsThePartOfALineInsideIt()
        {
            REXBoundBoxRevitElement Box = new REXBoundBoxRevitElement(new ElementId(7L), new XYZ(0, 0, 0), new XYZ(2, 1, 3));

            REXxyz[] Part = Box.GetCommonEdgesWithIntersectionLine(new REXxyz(-5, 0.5, 1), new REXxyz(5, 0.5, 1), true)[0];
            Assert.Equal(0.0, Part[0].x, 6);
            Assert.Equal(2.0, Part[1].x, 6);
            Assert.Empty(Box.GetCommonEdgesWithIntersectionLine(new REXxyz(-5, 2, 1), new REXxyz(5, 2, 1), true));
        }

        [Fact]
        public void NewBeamProjectKeepsCodeBarDatabaseSteelsAndTheElementsItWasMadeFor()
        {
            // The RC beam design project of the analysis host: a new project with the settings' code and bar database
            // (named with ".xml"), the active beam's steels, and the BIM-host elements it was sent for.
            REX.Common.Robot.RobotReinfSettings Settings = new REX.Common.Robot.RobotReinfSettings();
            Settings.ReinfCode = "ACI 318-05";
            Settings.BarDbName = "ASTM";
            Settings.LongSteelName = "Grade 60";
            Settings.TranSteelName = "Grade 40";
            Settings.ElementIDs.AddRange(new long[] { 11, 12 });
            RobotOM.RobotApplicationClass Host = new RobotOM.RobotApplicationClass();
            REX.Common.Robot.RobotImport Import = new REX.Common.Robot.RobotImport(Host, Settings);

            Assert.True(Import.CreateNewBeamProject("B1"));
            Assert.Equal(727, Host.Project.Preferences.GetActiveCodeNumber(RobotOM.IRobotCodeType.I_CT_RC_DESIGN));
            Assert.Equal("ASTM", Import.GetDbName());
            butl.RCSteel Steel = (butl.RCSteel)Import.GetCurrentRnfBeam().Steel;
            Assert.Equal("Grade 60", Steel.get_SelectedName(butl.IRCSteelType.LongitudinalReinforcingSteel));
            Assert.Equal("Grade 40", Steel.get_SelectedName(butl.IRCSteelType.TransversalReinforcingSteel));
            Assert.Equal(new[] { 11, 12 }, Import.GetElementIDsFromRMI());
            // The project fits a selection holding its elements (more may be selected), not one missing an element.
            Assert.True(Import.CheckElementIDs(new System.Collections.Generic.List<int> { 12 }));
            Assert.False(Import.CheckElementIDs(new System.Collections.Generic.List<int> { 12, 13 }));
        }

        [Fact]
        public void ImperialTextReadsInInchesOrFeet()
        {
            Assert.Equal(30.375, REXConversion.ToDouble("2'-6 3/8\"", (int)EnConversionType.eINCHES), 9);
            Assert.Equal(2.53125, REXConversion.ToDouble("2'-6 3/8\"", (int)EnConversionType.eFEET), 9);
            Assert.Equal(-0.375, REXConversion.ToDouble("-3/8\"", (int)EnConversionType.eINCHES), 9);
            Assert.True(double.IsNaN(REXConversion.ToDouble("abc", (int)EnConversionType.eINCHES)));
            Assert.Equal("12*2", REXFormat.Imperial.GetStringInInches("12*2"));
        }

        [Fact]
        public void StirrupZonesAreSmoothedOverTheirWholeLength()
        {
            // Zones of 1 m each at 0.2, 0.1 and 0.1 m: the middle zone is placed after the end zone gives up a bar,
            // and the zones' length is the whole 3 m.
            REX.Common.Reinforcement.AREXRnfDistZone Zones = null;
            Assert.True(System.Threading.Tasks.Task.Run(() => Zones = new REX.Common.Reinforcement.AREXRnfDistZone(
                new double[] { 0, 1, 2, 3 }, new double[] { 0.2, 0.1, 0.1 })).Wait(10000));
            Assert.Equal(3.0, Zones.Length, 9);
            Assert.Equal(new[] { 5, 10, 10 }, Zones.GetZonesArray().Select(Zone => Zone.intElemNum));
        }

        [Fact]
        public void CoversConvertedOnTheirCopyLeaveTheStirrupsCovers()
        {
            // One 30 mm cover at both nodes, as the column's stirrups get theirs; its copies go to millimetres.
            REX.Common.Reinforcement.RnfCover Cover = new REX.Common.Reinforcement.RnfCover(0.03, REX.Common.Reinforcement.ERnfCoverState.PLUS);
            REX.Common.Reinforcement.RnfStirrup Stirrup = new REX.Common.Reinforcement.RnfStirrup { CoverNode = new[] { Cover, Cover } };
            REX.Common.Reinforcement.RnfCover[] Node, Side;
            REX.Common.Reinforcement.RnfCover.GetCovers(Stirrup, out Node, out Side);
            REX.Common.Reinforcement.RnfCover.ConvertDistances(ref Node, 1000.0);

            Assert.Equal(new[] { 30.0, 30.0 }, Node.Select(c => c.Distance));
            Assert.Equal(0.03, Stirrup.CoverNode[0].Distance, 9);
            Assert.Null(Side);
        }

        [Fact]
        public void ABarMatchedByDescriptionDerivesItsNormalAsTheOtherShapesDo()
        {
            // Three points turning left in the XY plane, no normal stored: (p2 - p1) x (p1 - p0) = (0, 0, -1), as the
            // stirrups and the bars matched by bar type get it.
            REX.Common.Reinforcement.AREXRnfShapeBar Bar = new REX.Common.Reinforcement.AREXRnfShapeBar(new REX.Common.Reinforcement.RnfBar
            {
                dblPoints = new double[] { 0, 0, 0, 1, 0, 0, 1, 1, 0 },
                dblOutline = new double[0]
            });
            new REX.Common.Reinforcement.AREXShapeAnalyse("", "").GetBarShape(Bar, "16", "B500B");

            Near(new double[] { 0, 0, -1 }, Bar.GetBar().dblNormal);
        }

        [Fact]
        public void RebarZoneIsSavedWithItsBarTypeCountAndSpacing()
        {
            // A zone of 5 straight bars (0.016 m bar type), 0.15 m apart, defined by 017's rebar manager on a beam of a
            // document and generated into it: the saved document holds one rebar set on the beam with its bar type,
            // count and spacing. The BIM host's version is registered as the start registers it.
            Host.Program.Register(REX.Common.REXConst.ENG_DedicatedVersionName);
            string Folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rex-rebar-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(Folder);
            string File = System.IO.Path.Combine(Folder, "beam.xml");
            System.IO.File.WriteAllText(File, @"<Document title=""Beam"">
  <Elements>
    <Element id=""1"" class=""Level"" name=""Level 1"" />
    <Element id=""10"" class=""FamilyInstance"" category=""OST_StructuralFraming"" name=""Beam"" level=""1"">
      <Parameter builtIn=""ALL_MODEL_MARK"" name=""Mark"" storage=""String"">B1</Parameter>
      <Geometry><Box min=""0 -0.5 -1"" max=""20 0.5 0"" /></Geometry>
    </Element>
    <Element id=""20"" class=""RebarBarType"" category=""OST_Rebar"" name=""16M"">
      <Parameter builtIn=""REBAR_BAR_DIAMETER"" name=""Bar Diameter"" storage=""Double"">0.052493438320209973</Parameter>
    </Element>
  </Elements>
</Document>");
            Autodesk.Revit.ApplicationServices.Application Revit = new Autodesk.Revit.ApplicationServices.Application(REX.Common.REXConst.ENG_DedicatedVersionName, Autodesk.Revit.ApplicationServices.LanguageType.English_USA);
            Autodesk.Revit.UI.UIApplication UIApp = new Autodesk.Revit.UI.UIApplication(Revit);
            Document Doc = UIApp.OpenAndActivateDocument(File).Document;
            Autodesk.Revit.UI.ExternalCommandData Data = new Autodesk.Revit.UI.ExternalCommandData(UIApp);
            string Message = "";
            ElementSet Elements = new ElementSet();
            Autodesk.REX.Framework.REXContext Context = new Autodesk.REX.Framework.REXContext();
            new REX.Common.REXDirectRevitAccess().PresetContext(ref Data, ref Message, ref Elements, ref Context);
            Context.Extension.References["REX_NoUI"] = true;
            Assert.True(new Autodesk.REX.Framework.REXEnvironment(REX.Common.REXConst.ENG_DedicatedVersionName).LoadEngine(ref Context));
            REX.DReinfDesign.Application App = new REX.DReinfDesign.Application();
            App.Create(ref Context);
            REX.Common.Revit.Concrete.REXRebar Rebars = new REX.Common.Revit.Concrete.REXRebar((REX.Common.REXExtension)((REX.DReinfDesign.FoundationApplication)App.Application).GetExtension());
            Autodesk.Revit.DB.Structure.RebarBarType BarType = (Autodesk.Revit.DB.Structure.RebarBarType)Doc.GetElement(new ElementId(20L));

            int Bar = Rebars.DefineBar(new[] { 0.1, 0.0, -0.05, 6.0, 0.0, -0.05 }, new[] { 0.0, 1.0, 0.0 }, BarType, null, null,
                REX.Common.Revit.Concrete.REXTypeHookOrient.Orient1, REX.Common.Revit.Concrete.REXTypeHookOrient.Orient1);
            Assert.True(Rebars.DrawZoneBars(Bar, Doc.GetElement(new ElementId(10L)), 0.0, 0.15, 5));
            Assert.True(Doc.Save());

            Document Saved = Revit.OpenDocumentFile(File);
            Autodesk.Revit.DB.Structure.Rebar Made = new FilteredElementCollector(Saved).OfClass(typeof(Autodesk.Revit.DB.Structure.Rebar))
                .Cast<Autodesk.Revit.DB.Structure.Rebar>().Single();
            Assert.Equal(10L, Made.GetHostId().Value);
            Assert.Equal(0.016, ((Autodesk.Revit.DB.Structure.RebarBarType)Saved.GetElement(Made.GetTypeId())).BarDiameter * 0.3048, 6);
            Assert.Equal(5, Made.Quantity);
            Assert.Equal(0.15, Made.MaxSpacing * 0.3048, 6);
            Assert.Equal(5.9, Made.GetCenterlineCurves(false, false, false).Sum(c => c.Length) * 0.3048, 6);
        }
    }
}
