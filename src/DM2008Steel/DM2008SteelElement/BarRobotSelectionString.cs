/*
 * Mutable struct of fourteen public string fields, one per bar category (MRF beams and columns,
 * concentric and eccentric bracing members, links), in the same order as the BarStatistics
 * counters; a default instance holds null in every field.
 */
namespace DM2008Steel.DM2008SteelElement
{
    public struct BarRobotSelectionString
    {
        public string MRFPrimaryBeamsStr;
        public string MRFSecondaryBeamsStr;
        public string MRFColumnsStr;
        public string XConcentricBracingsStr;
        public string DiagonalConcentricBracingStr;
        public string VConcentricBracingsStr;
        public string ConcentricBracingBeamsStr;
        public string VConcentricBracingBeamsStr;
        public string ConcentricBracingColumnsStr;
        public string HorizontalLinksStr;
        public string VerticalLinksStr;
        public string EccentricBracingsBeamsStr;
        public string EccentricBracingsColumnsStr;
        public string EccentricBracingsDiagonalsStr;
    }
}
