// Example host: plays the part of the RC design module that calls prinorelNet. It saves a column
// calculation option set into the shared options XML, loads it back, checks and removes it with
// the option file utilities, and writes the SVG drawing of a rectangular column section.
using System;
using System.Collections.Generic;
using System.Globalization;
using prinorelNet;
using prinorelNet.Serialization;
using prinorelNet.Serialization.Tools;
using prinorelNet.Tools.RcSectionDraw;

namespace prinorelNetExample
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: prinorelNetExample <options.xml> <section.svg>");
                return 1;
            }
            string optionsFile = args[0];
            string svgFile = args[1];

            var options = new CRC_CL_CalOptData
            {
                data = new CRC_CalOptData { _Slender = true, _NPoint = 12 },
                _MinB = 0.25,
                _MinH = 0.30,
                _MinAs = 0.002,
                _MaxAs = 0.04,
            };
            bool saved = options.writeToTree(optionsFile);
            Console.WriteLine($"save column calculation options to {optionsFile}: {saved}");

            var loaded = new CRC_CL_CalOptData().readFromTree(optionsFile) as CRC_CL_CalOptData;
            if (loaded == null)
            {
                Console.WriteLine("load column calculation options: failed");
                return 2;
            }
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
                "load column calculation options: MinB={0} MinH={1} MinAs={2} MaxAs={3} Slender={4} NPoint={5}",
                loaded._MinB, loaded._MinH, loaded._MinAs, loaded._MaxAs, loaded.data._Slender, loaded.data._NPoint));

            Console.WriteLine("HasOption(Column, Calculation): "
                + CRCOptionFileUtilities.HasOption(ModuleType.Column, OptionType.Calculation, optionsFile));
            Console.WriteLine("HasOption(Column, Detailing): "
                + CRCOptionFileUtilities.HasOption(ModuleType.Column, OptionType.Detailing, optionsFile));
            Console.WriteLine("RemoveOption(Column, Calculation): "
                + CRCOptionFileUtilities.RemoveOption(ModuleType.Column, OptionType.Calculation, optionsFile));
            Console.WriteLine("HasOption(Column, Calculation) after removal: "
                + CRCOptionFileUtilities.HasOption(ModuleType.Column, OptionType.Calculation, optionsFile));

            // A 30 x 50 cm section closed by repeating its first corner, with a 20 mm bar in each
            // corner at 5 cm from the edges; the scale draws 1 cm as 10 units.
            var contour = new List<Point>
            {
                new Point(0, 0), new Point(30, 0), new Point(30, 50), new Point(0, 50), new Point(0, 0),
            };
            var bars = new List<Bar>
            {
                new Bar(5, 5, 2), new Bar(25, 5, 2), new Bar(25, 45, 2), new Bar(5, 45, 2),
            };
            RCSectionDrawingGenerator.CreateSvgFile(svgFile, 10, bars, contour);
            Console.WriteLine($"section drawing: 30 x 50 section with {bars.Count} bars written to {svgFile}");
            return 0;
        }
    }
}
