/*
 * Tests of the prinorelNet options file and of its section drawing. Each test instance gets its
 * own temporary folder, made in the constructor and deleted with its contents in Dispose. A test
 * writes one XML options file there with the option sets' writeToTree, then reads it back through
 * readFromTree, CRC_CfgData.readFromXML or CRCOptionFileUtilities. The assertions fix how sets of
 * several modules share one file, how a failed save is reported, and how removing one option
 * leaves the others in place. The last test checks the SVG written for a rectangular contour with
 * two bars.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using prinorelNet;
using prinorelNet.Serialization;
using prinorelNet.Serialization.Tools;
using prinorelNet.Tools.RcSectionDraw;
using Xunit;

namespace REX.Tests
{
    public class PrinorelNetTests : IDisposable
    {
        /// <summary>
        /// A new GUID in the name gives each test instance its own folder, so tests running side by
        /// side never share an options file.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "prinorelNet-" + Guid.NewGuid().ToString("N"));
        readonly string _file;

        public PrinorelNetTests()
        {
            Directory.CreateDirectory(_dir);
            // Only a path: no file exists until a test writes one, which
            // HasOptionIsFalseForAMissingOrBrokenFile relies on.
            _file = Path.Combine(_dir, "options.xml");
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void OptionSetRoundTripsThroughTheOptionsFile()
        {
            var saved = new CRC_CL_CalOptData { data = new CRC_CalOptData { _Slender = true }, _MinB = 0.25, _MaxAs = 0.04 };
            Assert.True(saved.writeToTree(_file));

            var loaded = (CRC_CL_CalOptData)new CRC_CL_CalOptData().readFromTree(_file);

            Assert.Equal(0.25, loaded._MinB);
            Assert.Equal(0.04, loaded._MaxAs);
            Assert.True(loaded.data._Slender);
            // Saving the column calculation set also records the Calculation flag under the Column
            // module in the root data's Content map.
            Assert.Equal((ulong)OptionType.Calculation, ((CRC_CfgData)new CRC_CfgData().readFromXML(_file)).Content[ModuleType.Column]);
        }

        [Fact]
        public void SavingIntoAMissingFolderReportsTheFailure()
        {
            // The "missing" subfolder is never created, so both writes must return false instead
            // of throwing, and no file may appear.
            string file = Path.Combine(_dir, "missing", "options.xml");

            Assert.False(new CRC_CL_CalOptData { _MinB = 0.25 }.writeToTree(file));
            Assert.False(new CRC_CncrtData { _symb = "C25/30" }.writeToTree(file, ModuleType.Joint));
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void SavingAnotherSetKeepsTheSetsAlreadyInTheFile()
        {
            // Three writes go into the same file; each must merge its set into the tree already
            // there, so all three read back afterwards.
            new CRC_CL_CalOptData { _MinH = 0.3 }.writeToTree(_file);
            new CRC_WALL_DetOptData { m_fHorBarDim = 0.012 }.writeToTree(_file);
            new CRC_CncrtData { _symb = "C30/37" }.writeToTree(_file, ModuleType.Column);

            Assert.Equal(0.3, ((CRC_CL_CalOptData)new CRC_CL_CalOptData().readFromTree(_file))._MinH);
            Assert.Equal(0.012, ((CRC_WALL_DetOptData)new CRC_WALL_DetOptData().readFromTree(_file)).m_fHorBarDim);
            Assert.Equal("C30/37", ((CRC_CncrtData)new CRC_CncrtData().readFromTree(_file, ModuleType.Column))._symb);
        }

        [Fact]
        public void ConcreteSetOfAModuleWithoutBranchIsSavedAndReadAlone()
        {
            new CRC_CncrtData { _symb = "C25/30" }.writeToTree(_file, ModuleType.Joint);

            // For the Joint module the concrete set becomes the file's root element rather than a
            // branch of CRC_CfgData.
            Assert.Equal("CRC_CncrtData", XDocument.Load(_file).Root.Name.LocalName);
            Assert.Equal("C25/30", ((CRC_CncrtData)new CRC_CncrtData().readFromTree(_file, ModuleType.Joint))._symb);
        }

        [Fact]
        public void SteelSetOfAModuleWithoutBranchIsNotSavedOverTheSetsInTheFile()
        {
            new CRC_CL_CalOptData { _MinH = 0.3 }.writeToTree(_file);

            // Steel for Joint over a file that holds a column set returns false and leaves that
            // set readable; written to a new file it is saved alone.
            Assert.False(new Steel { d_Es = 2.0e11 }.writeToTree(_file, ModuleType.Joint));

            Assert.Equal(0.3, ((CRC_CL_CalOptData)new CRC_CL_CalOptData().readFromTree(_file))._MinH);
            string alone = Path.Combine(_dir, "steel.xml");
            Assert.True(new Steel { d_Es = 2.0e11 }.writeToTree(alone, ModuleType.Joint));
            Assert.Equal(2.0e11, ((Steel)new Steel().readFromTree(alone, ModuleType.Joint)).d_Es);
        }

        [Fact]
        public void RemoveOptionClearsOnlyThatOptionOfThatModule()
        {
            new CRC_CL_CalOptData { _MinB = 0.2 }.writeToTree(_file);
            new CRC_CL_DetOptData().writeToTree(_file);
            new CRC_WALL_CalOptData().writeToTree(_file);
            Assert.True(CRCOptionFileUtilities.HasOption(ModuleType.Column, OptionType.Calculation, _file));
            Assert.True(CRCOptionFileUtilities.HasOption(ModuleType.Column, OptionType.Detailing, _file));
            Assert.False(CRCOptionFileUtilities.HasOption(ModuleType.Column, OptionType.Slender, _file));

            // Only Column/Calculation goes: Column/Detailing and Wall/Calculation survive, and in
            // the tree CalculationOptions becomes null while DetailingOptions stays.
            Assert.True(CRCOptionFileUtilities.RemoveOption(ModuleType.Column, OptionType.Calculation, _file));

            Assert.False(CRCOptionFileUtilities.HasOption(ModuleType.Column, OptionType.Calculation, _file));
            Assert.True(CRCOptionFileUtilities.HasOption(ModuleType.Column, OptionType.Detailing, _file));
            Assert.True(CRCOptionFileUtilities.HasOption(ModuleType.Wall, OptionType.Calculation, _file));
            var tree = (CRC_CfgData)new CRC_CfgData().readFromXML(_file);
            Assert.Null(tree.CLData.CalculationOptions);
            Assert.NotNull(tree.CLData.DetailingOptions);
        }

        [Fact]
        public void LevelOptionIsFlaggedForEveryModuleAndRemovedAlone()
        {
            // One level set answers HasOption for Slab and for Beam, and removing it even with
            // ModuleType.Unknown clears LevelData.
            new CRC_LevelOptData { m_eLevelType = 2 }.writeToTree(_file);

            Assert.True(CRCOptionFileUtilities.HasOption(ModuleType.Slab, OptionType.Level, _file));
            Assert.True(CRCOptionFileUtilities.HasOption(ModuleType.Beam, OptionType.Level, _file));
            CRCOptionFileUtilities.RemoveOption(ModuleType.Unknown, OptionType.Level, _file);
            Assert.False(CRCOptionFileUtilities.HasOption(ModuleType.Slab, OptionType.Level, _file));
            Assert.Null(((CRC_CfgData)new CRC_CfgData().readFromXML(_file)).LevelData);
        }

        [Fact]
        public void HasOptionIsFalseForAMissingOrBrokenFile()
        {
            Assert.False(CRCOptionFileUtilities.HasOption(ModuleType.Column, OptionType.Calculation, _file));
            // The file parses as XML but its column entry holds no option data; HasOption must
            // give false here just as for the missing file.
            File.WriteAllText(_file, "<CRC_CfgData><Content><ColumnSettings>x</ColumnSettings></Content></CRC_CfgData>");
            Assert.False(CRCOptionFileUtilities.HasOption(ModuleType.Column, OptionType.Calculation, _file));
        }

        [Fact]
        public void SectionDrawingHoldsTheFrameContourAndBarsFlippedIntoSvgAxes()
        {
            string svgFile = Path.Combine(_dir, "section.svg");
            var contour = new List<Point> { new Point(0, 0), new Point(30, 0), new Point(30, 50), new Point(0, 50), new Point(0, 0) };
            var bars = new List<Bar> { new Bar(5, 5, 2), new Bar(25, 45, 2) };

            // At 10 file units per contour unit the 30 by 50 contour takes 300 by 500, and margins
            // of 30 left and right and 50 top and bottom give the 360 by 600 canvas.
            RCSectionDrawingGenerator.CreateSvgFile(svgFile, 10, bars, contour);

            XNamespace svg = "http://www.w3.org/2000/svg";
            var root = XDocument.Load(svgFile).Root;
            Assert.Equal(svg + "svg", root.Name);
            Assert.Equal("360", (string)root.Attribute("width"));
            Assert.Equal("600", (string)root.Attribute("height"));
            var polylines = root.Elements(svg + "polyline").Select(e => ((string)e.Attribute("points")).Trim()).ToList();
            // The first polyline is the frame of the canvas. Contour points map as x' = 30 + 10x
            // and y' = 550 - 10y, so y grows upward: (0,0) goes to (30,550) and (30,50) goes to
            // (330,50).
            Assert.Equal(new[] { "0,0 0,600 360,600 360,0 0,0", "30,550 330,550 330,50 30,50 30,550" }, polylines);
            var circles = root.Elements(svg + "circle")
                .Select(e => $"{e.Attribute("cx").Value} {e.Attribute("cy").Value} {e.Attribute("r").Value}").ToList();
            // Bars use the same mapping: (5,5) goes to (80,500) and (25,45) goes to (280,100), and
            // the third argument 2 is drawn with radius 10.
            Assert.Equal(new[] { "80 500 10", "280 100 10" }, circles);
        }
    }
}
