/*
 * Each test writes an XML script into a fresh temp folder, runs AutoTesterXML.ProcessDocument on
 * it and reads back the results file it writes. One test checks the forces, resistance and strain
 * results against hand values for a rectangular beam. Another checks that a failing solver step
 * writes an error and a dump file beside the results. The theory checks that a malformed or absent
 * script yields only a reading error. The constructor creates the folder and Dispose deletes it,
 * so each test instance starts with no files left over.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using rcuapiNETConsoleTester;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// Parts 044 and 062: the tester's ProcessDocument on scripts made in a temp folder, driving the rcuapiNET
    /// stand-in, with the serializer found beside the tester (the test output folder).
    /// </summary>
    public class SolverTesterTests : IDisposable
    {
        /// <summary>
        /// A new GUID, formatted without hyphens, gives each instance its own folder, and xUnit
        /// builds a new instance for each test.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "solver tester " + Guid.NewGuid().ToString("N"));

        // A 0.30 x 0.50 m beam, fcd 20 MPa, fyd 434.78 MPa, 3 bars of 20 mm at d = 0.45 on the +y side.
        private const string Beam =
            "<Concrete><concData DesignStrength='20'/><concData StrainRelationChangeOver='0.002'/><concData StrainUltimateLimit='0.0035'/></Concrete>" +
            "<Steel><steelData DesignStrength='434.7826'/><steelData StrainUltimateLimit='0.02'/></Steel>" +
            "<Geometry><Rectangle Width='0.3' Height='0.5'/></Geometry>" +
            "<Reinforcement><Bar X='-0.1' Y='0.2' Diameter='20mm'/><Bar X='0' Y='0.2' Diameter='20mm'/><Bar X='0.1' Y='0.2' Diameter='20mm'/></Reinforcement>";

        public SolverTesterTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The recursive delete also removes the results file and any error dump written beside
            // it.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Each call overwrites test.xml and results.xml in the same folder. The results path is
        /// handed back so a test can load files written next to it.
        /// </summary>
        private XElement Run(string script, out string output)
        {
            string input = Path.Combine(dir, "test.xml");
            output = Path.Combine(dir, "results.xml");
            File.WriteAllText(input, script);
            new AutoTesterXML(input, output).ProcessDocument();
            return XDocument.Load(output).Root;
        }

        private static double Value(XElement result, string name)
        {
            // Parsing uses the current culture, so the results file must hold numbers in that
            // culture's format. A missing attribute throws here.
            return double.Parse(result.Attribute(name).Value, CultureInfo.CurrentCulture);
        }

        [Fact]
        public void ProcessDocument_WritesForcesResistanceAndStrainResults()
        {
            // Steps in order: output the bars, solve a strain plane from 0.019375 to -0.0035 and
            // output the concrete forces, find the resistance at zero axial force about X, then
            // solve for given forces and output the steel forces.
            XElement output = Run("<Root>" + Beam + "<RunTest>" +
                "<OutputResult Result='ResultReinforcement'/>" +
                "<SolveForces ResultType='ConcreteStress' AxialForceStart='0.019375' AxialForceEnd='-0.0035'/>" +
                "<OutputResult Result='ConcreteStressInternalForces'/>" +
                "<SolveResistanceF Force='0' Axis='X' Sign='Positive'/><OutputResult Result='ResultResistace'/>" +
                "<SolveStrain Fx='-0.5' Mx='0.1' My='0'/><OutputResult Result='SteelInternalForces'/>" +
                "</RunTest></Root>", out _);

            Assert.Equal("Output", output.Name.LocalName);
            Assert.Empty(output.Elements("Error"));
            // 20mm is 0.02 m across.
            Assert.Equal(Math.PI * 1e-4, Value(output.Element("Reinforcement").Element("Bar"), "Area"), 8);
            // Neutral axis 0.0765 m under the bottom edge at 3.5 per mille: 0.8095 * b * x * fcd.
            Assert.Equal(-0.8095 * 0.3 * 0.5 * 0.0035 / 0.022875 * 20, Value(output.Element("ConcreteStressInternalForces"), "AxialForce"), 3);
            // By hand: x = As fyd / (0.8095 b fcd) = 0.0844 m, MRd = As fyd (d - 0.416 x) = 0.1700 MN m.
            XElement resistance = output.Element("ResultResistace");
            Assert.Equal(0.1700, Value(resistance, "MomentX"), 3);
            // At the resistance state the concrete reaches its ultimate 3.5 per mille in
            // compression, which is the minimum strain.
            Assert.Equal(-0.0035, Value(resistance, "StressMinStrain"), 6);
            XElement strain = output.Element("SteelInternalForces");
            // The strain found for Fx = -0.5 and Mx = 0.1 must give those same forces back, to 6
            // digits.
            Assert.Equal(-0.5, Value(strain, "AxialForce"), 6);
            Assert.Equal(0.1, Value(strain, "MomentX"), 6);
        }

        [Fact]
        public void SolverException_IsDumpedThroughTheSerializer()
        {
            // Mx = 0.5 MN m is about three times the 0.170 MN m resistance checked above, so the
            // strain solve cannot succeed.
            XElement output = Run("<Root>" + Beam +
                "<RunTest><SolveStrain Fx='-0.5' Mx='0.5' My='0'/><OutputResult Result='ResultResistace'/></RunTest></Root>", out string results);

            Assert.StartsWith("RcuapiNET internal error :", output.Element("Error").Value);
            // The failed step silences the block's later output.
            Assert.Null(output.Element("ResultResistace"));
            // The dump name is the results path with "error.rcx" appended, so it lands beside it
            // as results.xmlerror.rcx.
            XElement segment = XDocument.Load(results + "error.rcx").Root.Element("InputSegment");
            // The rectangle is dumped as four corner points and each of the three bars as a Rebar,
            // and the requested Mx is kept as designMomentX.
            Assert.Equal(4, segment.Element("Geometry").Elements("Point2D").Count());
            Assert.Equal(3, segment.Element("Reinforcement").Elements("Rebar").Count());
            Assert.Equal("0.5", segment.Element("runTest").Element("SolveStrain").Attribute("designMomentX").Value);
        }

        [Theory]
        [InlineData("<Root><SolveStrain Fx='1' Mx='0'/></Root>", "The required attribute 'My' is missing.")]
        [InlineData("<Root><Reinforcement><Bar X='0' Y='0' Diameter='2in'/></Reinforcement></Root>", "Diameter")]
        [InlineData(null, "test.xml")]
        public void ScriptMistakes_LeaveOnlyTheReadingError(string script, string message)
        {
            // In the null case no script is written, so test.xml does not exist in the new folder
            // and the error names that file.
            string input = Path.Combine(dir, "test.xml"), output = Path.Combine(dir, "results.xml");
            if (script != null)
                File.WriteAllText(input, script);
            new AutoTesterXML(input, output).ProcessDocument();

            // For these scripts the root of the results is the Error element itself, not an Output
            // element.
            XElement error = XDocument.Load(output).Root;
            Assert.Equal("Error", error.Name.LocalName);
            Assert.StartsWith("Error while reading document:\n", error.Value);
            Assert.Contains(message, error.Value);
        }
    }
}
