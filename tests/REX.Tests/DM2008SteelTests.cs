using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008ConcentricBracingFrames;
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008DuctilityClass;
using DM2008Steel.DM2008EccentricBracingsFrames;
using DM2008Steel.DM2008Schema;
using DM2008Steel.DM2008Section;
using DM2008Steel.DM2008SLVCombinations.MessageManager;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008SteelElement;
using Microsoft.Win32;
using REX.Common;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The DM2008/NTC2008 code rules the seismic steel modules rest on, run through part 060's classes on models loaded
    /// into the analysis host stand-in, with the engine's units: the SLV combination search, the concentric bracing checks
    /// and the section class.
    /// </summary>
    public class DM2008SteelTests : IDisposable
    {
        private readonly string version = "dm2008" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        private readonly REXUnits units = new REXUnits(null);
        private readonly IREXProgress progress;

        /// <summary>
        /// The engine (src/REX.Engine/bin/&lt;configuration&gt;) with its configuration folder registered for a version of
        /// its own, as the start registers it.
        /// </summary>
        public DM2008SteelTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            string engine = Path.Combine(Root(), "src", "REX.Engine", "bin", Path.GetFileName(Path.GetDirectoryName(typeof(DM2008SteelTests).Assembly.Location))) + Path.DirectorySeparatorChar;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(REXRegistry.RootKey + "\\" + version + "\\" + REXRegistry.DirectoriesKey))
            {
                key.SetValue("Configuration", Path.Combine(engine, "Configuration"));
            }
            REXContext context = new REXContext();
            context.Product.VersionName = version;
            context.Control.References.Add("REX_EnginePath", engine);
            units.UnitsBase = context.Engine.Units;
            progress = context.Engine.System.Tools.Progress;
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culture;
            Registry.CurrentUser.DeleteSubKeyTree(REXRegistry.RootKey + "\\" + version, false);
        }

        [Fact]
        public void SeismicCombinationsAreFoundWithTheirQuasiPermanentAndNewmarkPartners()
        {
            // Sample model: seismic cases Ex (5) and Ey (6); QP (7); manual SLV 8 and 9 (+/-); Newmark-only 10 and 11;
            // code combination 12 with two SLV components; ULS 13 and SLS 14.
            SLVCombinationsList list = Combinations(Model(Path.Combine(Root(), "stubs", "RobotOM", "samples", "slv-model.xml")));

            Assert.Equal(new[] { "8", "9", "12(C)1", "12(C)2" }, list.Select(c => c.GetCombinationName));
            Assert.All(list, c => Assert.Equal("7", c.GetAssociatedQPRCombination.GetCombinationName));
            Assert.Equal(new[] { "(+)10", "(-)10", "(+)11", "(-)11" }, list.Select(c => c.GetAssociatedSLVNewmark.Definition));
            Assert.Equal("1.00*G1+1.00*G2+0.30*Q+-1.00*Ex+-0.30*Ey", list[1].definition);
        }

        [Fact]
        public void OneSeismicCaseIsItsOwnNewmarkPartWithTheSignOfItsFactor()
        {
            RobotApplication robotApp = Model(Path.Combine(Root(), "tests", "REX.Tests", "DM2008Steel", "xbraced-frame.xml"));
            SLVCombinationsList list = Combinations(robotApp);

            Assert.Equal(new[] { "5", "6" }, list.Select(c => c.GetCombinationName));
            Assert.Equal(new[] { "(+)3", "(-)3" }, list.Select(c => c.GetAssociatedSLVNewmark.Definition));
            // Column 7: 600 kN quasi-permanent plus 600 kN from Ex under +Ex, nothing left under -Ex.
            Assert.Equal(1.2e6, list[0].GetMaxCompression(7, 4).maxTotalAction, 3);
            Assert.Equal(0, list[1].GetMaxCompression(7, 4).maxTotalAction, 3);
        }

        [Fact]
        public void XBracingsAreCheckedForSlendernessAndForTheSpreadOfTheirOverstrength()
        {
            RobotApplication robotApp = Model(Path.Combine(Root(), "tests", "REX.Tests", "DM2008Steel", "xbraced-frame.xml"));
            SLVCombinationsList list = Combinations(robotApp);
            DM2008ConcentricBracingVerifications verifications = new DM2008ConcentricBracingVerifications(robotApp, list, 0.01, progress);

            verifications.CheckConcentricBracings(4, new StoreyList(robotApp), true, false, 0.01, progress, true);

            // More than two storeys: 1.3 <= slenderness <= 2. CHS 139.7x5 over 6.95 m gives 1.68, CHS 114.3x5 gives 2.07.
            Assert.Equal(new[] { true, true, true, true, false, false }, verifications.XConcentricBracingList.Select(b => b.Verified));
            Assert.False(verifications.Verified);
            // Omega = Npl,Rd / Ned of the pulled diagonals: 581.9/250, 581.9/230 and 472.2/190 kN, a spread of 8.7%.
            Assert.True(verifications.OmegaVerified);
            Assert.Equal((581900.0 / 230000 - 581900.0 / 250000) / (581900.0 / 250000) * 100, verifications.GetMaxDeltaOmegaPercent, 6);

            // The notes word the limits, and the headings of a failing bracing.
            ROHTMLLib.XHTMLDocumentClass doc = new ROHTMLLib.XHTMLDocumentClass();
            verifications.CreateBracingNotes(doc, units);
            verifications.CreateOmegaNotes(doc, units);
            verifications.XConcentricBracingList[4].CreateNotes(doc, true, units);
            string notes = Path.GetTempFileName();
            doc.Save(notes);
            string html = File.ReadAllText(notes);
            File.Delete(notes);
            Assert.All(new[] { "<div>Warnings<br/>", "<div>Section class<br/>", "<div>Slenderness</div>", ">Slenderness of the X bracings: 1,3 &lt;=",
                "2,0. Slenderness of the V and diagonal bracings: at most 2,0.<", ">Spread of the bracings' overstrength factors omega, (max - min) / min: " }, text => Assert.Contains(text, html));
        }

        [Fact]
        public void TheOmegaTableListsTheCombinationAfterOneWithoutPulledBracingsInTheNextRow()
        {
            // Every diagonal pushed by Ex: SLV +Ex (5) pulls none of them, SLV -Ex (6) all six.
            string model = Path.Combine(Path.GetTempPath(), "pushed-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(model, File.ReadAllText(Path.Combine(Root(), "tests", "REX.Tests", "DM2008Steel", "xbraced-frame.xml")).Replace("FX=\"-", "FX=\""));
            RobotApplication robotApp = Model(model);
            File.Delete(model);
            DM2008ConcentricBracingVerifications verifications = new DM2008ConcentricBracingVerifications(robotApp, Combinations(robotApp), 0.01, progress);
            verifications.CheckConcentricBracings(4, new StoreyList(robotApp), true, false, 0.01, progress, true);

            ROHTMLLib.XHTMLDocumentClass doc = new ROHTMLLib.XHTMLDocumentClass();
            verifications.CreateOmegaNotes(doc, units);
            string notes = Path.GetTempFileName();
            doc.Save(notes);
            string html = File.ReadAllText(notes);
            File.Delete(notes);
            Assert.Contains("Omega bracing not present in combination 5", html);
            Assert.Equal("6", Regex.Match(html, "<tr>.*?</tr>\\s*<tr>\\s*<td[^>]*>(.*?)</td>", RegexOptions.Singleline).Groups[1].Value.Trim());
        }

        [Fact]
        public void AnAlmostFullyCompressedWebTakesTheCompressionLimitsOfItsClass()
        {
            RobotApplication robotApp = Model(Path.Combine(Root(), "tests", "REX.Tests", "DM2008Steel", "xbraced-frame.xml"));
            SLVCombinationsList list = Combinations(robotApp);
            BarSection section = new BarSection(robotApp, 7, new BarMessageManager());

            section.InitializePropertiesForCalculations(robotApp, list, new BarMessageManager());

            // Web c/t = 32 with 1.2 MN on a web that yields at 1.16 MN (alpha = 1.016): the class 1 limit is
            // 396 eps / (13 alpha - 1) = 30.0, the class 2 limit 456 eps / (13 alpha - 1) = 34.5; the flange is class 1.
            Assert.Equal(2, section.GetSectionClass.Class);
        }

        [Fact]
        public void BracingsOfTwoBaysPerpendicularInPlanAreBalancedEachInItsOwnDirection()
        {
            // Bays along [1,1] and [1,-1], each with one diagonal rising along its direction and one against it.
            RobotApplication robotApp = Model(Path.Combine(Root(), "tests", "REX.Tests", "DM2008Steel", "xbraced-corner.xml"));
            DM2008ConcentricBracingVerifications verifications = new DM2008ConcentricBracingVerifications(robotApp, Combinations(robotApp), 0.01, progress);
            StoreyList storeys = new StoreyList(robotApp);

            verifications.CheckConcentricBracings(4, storeys, false, true, 0.01, progress, true);

            Assert.Equal(new[] { true, true }, storeys[0].VerifiedDirList);
            Assert.Equal(new[] { 0.0, 0.0 }, storeys[0].GetRatioDirList);
            Assert.True(storeys.StoreysVerified);
        }

        [Fact]
        public void AnAxialForceAboveFifteenPercentReducesTheLinkMomentLinearly()
        {
            // Link 9 (IPE 300, e = 0.6 m) under SLV 7 with Ex raised to 690 kN: N = 4 + 0.48 + 690 + 0.3 = 694.78 kN over
            // Npl,Rd = 0.005381 * 275 MPa (accidental), end moments 87.6 and -60.72 kNm. With N/Npl,Rd > 0.15, NTC2008 7.5.6
            // (EC8 6.8.2) reduces Ml,Rd = fy b tf (h - tf) to Ml,Rd (1 - N/Npl,Rd); the link then yields in bending and
            // its omega is 1.5 Ml,Rd,r / Med,max.
            DM2008LinksVerifications links = CheckLinks(EccentricModel(text => text
                .Replace("bar=\"9\" case=\"4\" position=\"0\" FX=\"10000\"", "bar=\"9\" case=\"4\" position=\"0\" FX=\"690000\"")
                .Replace("bar=\"9\" case=\"4\" position=\"1\" FX=\"10000\"", "bar=\"9\" case=\"4\" position=\"1\" FX=\"690000\"")), out _, out _);

            double ratio = 694780 / (0.005381 * 2.75e8);
            double mlrd = 2.75e8 * 0.15 * 0.0107 * (0.3 - 0.0107);
            Assert.Equal(1.5 * mlrd * (1 - ratio) / 87600, links.LinksList[0].GetOmegaList[0], 6);
        }

        [Fact]
        public void LinksCheckedAgainHoldTheOverstrengthOfTheSelectedCombinationsOnly()
        {
            string model = EccentricModel(text => text);
            DM2008LinksVerifications links = CheckLinks(model, out SLVCombinationsList list, out Action again);
            double[] first = links.OmegaMinList.ToArray();

            // The user leaves out SLV 7 and checks the links again.
            list[0].selected = false;
            again();

            Assert.Equal(new[] { first[1] }, links.OmegaMinList);
        }

        [Fact]
        public void TheZAxisMomentOfARectangularTubeIsReducedWithItsFlangeRatio()
        {
            // RHS 200x100x8 in place of column 7 of the X-braced frame, at n = 0.5 (EC3 6.2.9.1(5)):
            // M_N,y,Rd = M_pl,y,Rd (1 - n) / (1 - 0.5 a_w), a_w = (A - 2 b t) / A = 0.648, so 0.5;
            // M_N,z,Rd = M_pl,z,Rd (1 - n) / (1 - 0.5 a_f), a_f = (A - 2 h t) / A = 0.296.
            string model = Path.Combine(Path.GetTempPath(), "rhs-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(model, File.ReadAllText(Path.Combine(Root(), "tests", "REX.Tests", "DM2008Steel", "xbraced-frame.xml"))
                .Replace("shape=\"I_BST_SEC_I\" H=\"0.4\" B=\"0.2\" TW=\"0.0115\" TF=\"0.016\" RA=\"0\" AX=\"0.010632\" JX=\"1.0e-06\" JY=\"2.9e-04\" JZ=\"2.1e-05\" WEL_PY=\"0.0017\" WEL_PZ=\"0.00033\"",
                    "shape=\"I_BST_SEC_RHS_RIGIDWEB_STANDING\" H=\"0.2\" B=\"0.1\" TW=\"0.008\" TF=\"0.008\" RA=\"0\" AX=\"0.004544\" JX=\"2.2e-05\" JY=\"2.3e-05\" JZ=\"7.8e-06\" WEL_PY=\"2.9e-04\" WEL_PZ=\"1.8e-04\""));
            RobotApplication robotApp = Model(model);
            File.Delete(model);
            BarMessageManager messages = new BarMessageManager();
            BarSection section = new BarSection(robotApp, 7, messages);
            section.InitializePropertiesForCalculations(robotApp, Combinations(robotApp), messages);
            double ned = 0.5 * section.Nplrd(2.75e8, true);

            // Its flanges, internal parts of c/t = (100 - 2 * 8) / 8 = 10.5, are class 1 as its web (c/t = 23) is.
            Assert.Equal(1, section.GetSectionClass.Class);

            Assert.Equal(2.9e-04 * 2.75e8 * 0.5 / (1 - 0.5 * 0.5), section.Mnrd(2.75e8, true, DM2008Steel.DM2008Section.Direction.DIR_Y, ned, messages), 3);
            Assert.Equal(1.8e-04 * 2.75e8 * 0.5 / (1 - 0.5 * (0.004544 - 2 * 0.2 * 0.008) / 0.004544), section.Mnrd(2.75e8, true, DM2008Steel.DM2008Section.Direction.DIR_Z, ned, messages), 3);
        }

        [Fact]
        public void SLVWarningsShowInABoxCaptionedWarnings()
        {
            SLVMessageManager messages = new SLVMessageManager();
            messages.AddWarning(Combinations(Model(Path.Combine(Root(), "stubs", "RobotOM", "samples", "slv-model.xml")))[0], SLV_MESSAGE_CODE.ASSOCIATED_QPR_NOT_FOUND);
            string caption = null;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (System.Windows.Forms.Form box in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        caption = box.Text;
                        box.Close();
                    }
                };
                timer.Start();
                messages.ReportWarnings();
            }
            Assert.Equal("Warnings", caption);
        }

        private static RobotApplication Model(string fileName)
        {
            RobotApplication robotApp = new RobotApplicationClass();
            robotApp.Project.Open(fileName);
            return robotApp;
        }

        /// <summary>A copy of the eccentric bracings sample model, edited by <paramref name="edit"/>, in a temporary file.</summary>
        private static string EccentricModel(Func<string, string> edit)
        {
            string model = Path.Combine(Path.GetTempPath(), "ebf-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(model, edit(File.ReadAllText(Path.Combine(Root(), "stubs", "RobotOM", "samples", "dm2008-eccentric.xml"))));
            return model;
        }

        /// <summary>
        /// The link checks of the eccentric bracings module on the model (deleted afterwards), with <paramref name="again"/>
        /// running them again as its Calculate button does.
        /// </summary>
        private DM2008LinksVerifications CheckLinks(string model, out SLVCombinationsList list, out Action again)
        {
            RobotApplication robotApp = Model(model);
            File.Delete(model);
            SLVCombinationsList combinations = Combinations(robotApp);
            DM2008RobotSchema schema = new DM2008RobotSchema(robotApp);
            BarMessageManager messages = new BarMessageManager();
            DM2008LinksVerifications links = new DM2008LinksVerifications(robotApp, combinations, 0.01, messages, new SteelElementList(robotApp, progress), schema, progress);
            DM2008ECCElementsVerifications elements = new DM2008ECCElementsVerifications(robotApp, combinations, schema, 0.01, messages, progress);
            again = () => links.CheckEccentricBracingLinks(elements, 5, combinations, new DuctilityClass(robotApp), 1, 1, 1.5, 0.01, schema, messages, progress);
            again();
            list = combinations;
            return links;
        }

        /// <summary>The SLV combinations of the model, as the modules build them from the selection stored in it.</summary>
        private SLVCombinationsList Combinations(RobotApplication robotApp)
        {
            SLVCasesList cases = new SLVCasesList(robotApp);
            return new SLVCombinationsList(robotApp, cases, progress, new SLVMessageManager(), units);
        }

        private static string Root([CallerFilePath] string source = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "..", ".."));
        }
    }
}
