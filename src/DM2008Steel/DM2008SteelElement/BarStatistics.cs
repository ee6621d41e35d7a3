/*
 * Fourteen public int counters, one per bar category in BarRobotSelectionString's order; a default
 * instance starts every count at zero, and since the struct has no methods, callers do all
 * counting.
 */
namespace DM2008Steel.DM2008SteelElement
{
    public struct BarStatistics
    {
        public int CountMRFPrimaryBeams;
        public int CountMRFSecondaryBeams;
        public int CountMRFColumns;
        public int CountXConcentricBracings;
        public int CountDiagonalConcentricBracing;
        public int CountVConcentricBracings;
        public int CountConcentricBracingBeams;
        public int CountVConcentricBracingBeams;
        public int CountConcentricBracingColumns;
        public int CountHorizontalLinks;
        public int CountVerticalLinks;
        public int CountEccentricBracingsBeams;
        public int CountEccentricBracingsColumns;
        public int CountEccentricBracingsDiagonals;
    }
}
