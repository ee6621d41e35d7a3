using System.Collections.Generic;
using REX.Common.Reinforcement;

namespace REX.DReinfBeam
{
    /// <summary>
    /// Geometry of the beam for the reinforcement generator (AREXRnfBeamMngr): section outline in
    /// the beam's local axes (Z along the beam), the top and bottom edges, the stirrup lap edges,
    /// the spans and the supports.
    /// </summary>
    internal struct RnfBeamGeomParam
    {
        /// <summary>
        /// Outline of the section (x, y, z triples).
        /// </summary>
        public double[] dblOutline;
        /// <summary>
        /// True when the outline runs clockwise.
        /// </summary>
        public bool blnIsOutlineClockwise;
        /// <summary>
        /// One-based number of the outline's top edge.
        /// </summary>
        public int intTopEdgeNum;
        /// <summary>
        /// One-based number of the outline's bottom edge.
        /// </summary>
        public int intBottomEdgeNum;
        /// <summary>
        /// One-based numbers of the two edges where the stirrup laps.
        /// </summary>
        public int[] intStirLapEdge;
        /// <summary>
        /// Number of spans.
        /// </summary>
        public int intSpanNum;
        /// <summary>
        /// Positions of the supports' middles along the beam.
        /// </summary>
        public double[] dblSupPos;
        /// <summary>
        /// Widths of the supports.
        /// </summary>
        public double[] dblSupWidth;
        /// <summary>
        /// How the beam joins each support.
        /// </summary>
        public TypeSupportConnect[] objSupport;
        /// <summary>
        /// The support kinds taken from objSupport.
        /// </summary>
        public eBeamSupport[] Support;
        /// <summary>
        /// Section height and width.
        /// </summary>
        public double dblH;
        public double dblB;
        /// <summary>
        /// Flange thickness and the flange overhangs of a T section.
        /// </summary>
        public double dblH1;
        public double dblL1;
        public double dblL2;
        /// <summary>
        /// Section kind.
        /// </summary>
        public eBeamSection Section;
    }

    /// <summary>
    /// Stirrups for the generator: kind, cover, lap, material index, the distances at the beam's
    /// ends and supports and the zones of each span.
    /// </summary>
    internal struct RnfBeamStirParam
    {
        public RnfStirType eStirType;
        public double dblStirCover;
        public double dblStirLap;
        /// <summary>
        /// Index of the stirrups' steel element (RnfBeamSteelElemParam.Elem).
        /// </summary>
        public int intStirIdx;
        /// <summary>
        /// Distance of the first stirrup from the beam's start and end.
        /// </summary>
        public double dblLeftSideDistance;
        public double dblRightSideDistance;
        /// <summary>
        /// Spacing of the stirrups in the end supports.
        /// </summary>
        public double dblLeftSideSpacing;
        public double dblRightSideSpacing;
        /// <summary>
        /// Per span: distance of the first and last stirrup from the supports' faces.
        /// </summary>
        public double[] dblLeftSuppDistance;
        public double[] dblRightSuppDistance;
        /// <summary>
        /// Per span: spacing and length of each zone.
        /// </summary>
        public double[][] dblStirDistSpacing;
        public double[][] dblStirDistZoneLen;
        /// <summary>
        /// Per span: zones laid out freely (true) or divisibly (false).
        /// </summary>
        public bool[] blnFreeDistribution;
    }

    /// <summary>
    /// Longitudinal bars for the generator: main top (Up) and bottom (Down) bars, additional bars
    /// on supports and spans, their end lengths, the constructive (Def) bar and the bar division.
    /// </summary>
    internal struct RnfBeamBarParam
    {
        public int intUpBarNum;
        public int intDownBarNum;
        public int[] intUpBarIdx;
        public int[] intDownBarIdx;
        public int intDefBarIdx;
        public double[] dblUpBarLenLeft;
        public double[] dblUpBarLenRight;
        public double[] dblDownBarLenLeft;
        public double[] dblDownBarLenRight;
        public int[] intAddUpBarNum;
        public int[] intAddDownBarNum;
        public int[] intAddUpBarIdx;
        public int[] intAddDownBarIdx;
        public double[] dblAddUpBarLenLeft;
        public double[] dblAddUpBarLenRight;
        public double[] dblAddDownBarLenLeft;
        public double[] dblAddDownBarLenRight;
        public bool blnTopBarDivision;
        public int intTopBarDivisionType;
        public double dblTopLapSplice;
        public double dblTopLmax;
        public List<double> dblTopSegmentLength;
        public bool blnBottomBarDivision;
        public int intBottomBarDivisionType;
        public double dblBottomLapSplice;
        public double dblBottomLmax;
        public List<double> dblBottomSegmentLength;
    }

    /// <summary>
    /// Shrinkage (side) bars and their pins for the generator.
    /// </summary>
    internal struct RnfBeamShrParam
    {
        public bool blnShrink;
        public bool blnSameAsStirs;
        public int intShrBarIdx;
        public int intShrStirIdx;
        public double dblShrDistSpacing;
    }

    /// <summary>
    /// The steel elements (diameter, bends, hooks, host bar type) the bars and stirrups point at by
    /// index.
    /// </summary>
    internal struct RnfBeamSteelElemParam
    {
        public RnfSteelElem[] Elem;
        /// <summary>
        /// Number of steel elements (Elem's length).
        /// </summary>
        public int intElemNum;
    }

    /// <summary>
    /// The generated reinforcement of a beam.
    /// </summary>
    internal class RnfBeamReinforcement
    {
        public RnfStirType StirType;
        /// <summary>
        /// Main top and bottom bars, per group.
        /// </summary>
        public int intUpBarNum;
        public RnfBar[][] UpBar;
        public int intDownBarNum;
        public RnfBar[][] DownBar;
        /// <summary>
        /// Main bars divided into segments.
        /// </summary>
        public List<AREXRnfDividedBar> UpDivBar;
        public List<AREXRnfDividedBar> DownDivBar;
        /// <summary>
        /// Additional top bars per support, bottom bars per support and span.
        /// </summary>
        public int[] intAddUpBarNum;
        public RnfBar[][] AddUpBar;
        public int[] intAddDownBarNum;
        public RnfBar[][] AddDownBar;
        /// <summary>
        /// Constructive (mounting) bars.
        /// </summary>
        public int intDefBarNum;
        public RnfBar[] DefBar;
        /// <summary>
        /// Stirrups and their zones (per stirrup, per span).
        /// </summary>
        public int intStirNum;
        public RnfStirrup[] Stir;
        public RnfDistZone[][][] DZone;
        /// <summary>
        /// Shrinkage bars, their pins and the pins' zones.
        /// </summary>
        public int intShrBarNum;
        public RnfBar[] ShrBar;
        public int intShrStirNum;
        public RnfStirrup[] ShrStir;
        public RnfDistZone[][][] ShrDZone;
    }
}
