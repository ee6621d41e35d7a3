using System.Collections.Generic;

namespace REX.API
{
    /// <summary>
    /// A bar steel as the API hands it over (ReinfFactoryRevitAPI.SetBar/GetBar).
    /// </summary>
    public class MaterialSteel
    {
        public string Name;
        public double DampingRatio;
        public double MinimumTensilStress;
        public double MinimumYieldStress;
        public double PoissonRatio;
        public double ReductionFactor;
        public double ShearModulus;
        public double ThermalExpansionCoeff;
        public double UnitWeight;
        public double YoungModulus;
    }
}

namespace REX.API.Reinforcement
{
    /// <summary>
    /// A bar type: name, diameter, bend diameter and steel.
    /// </summary>
    public class Rebar
    {
        public string Name;
        public double Diameter;
        public double BendDiameter;
        public object MaterialBar;
    }

    /// <summary>
    /// A hook type: name, angle (radians) and length factor.
    /// </summary>
    public class Hook
    {
        public string Name;
        public double Angle;
        public double LengthFactory;
    }

    /// <summary>
    /// A cover type: name and distance.
    /// </summary>
    public class Cover
    {
        public string Name;
        public double Distance;
    }
}

namespace REX.API.Reinforcement.Column
{
    public enum SectionType
    {
        RECTANGULAR,
        CIRCULAR,
        T_SECTION,
        L_SECTION,
        RECTANGULAR_EXTEND
    }

    public enum DowelType
    {
        WELL,
        IN_POINT,
        ON_CIRCUMFERENCE,
        DIAGONAL
    }

    public enum StirrupShape
    {
        RECTANGULAR,
        CIRCULAR,
        POLYGONAL,
        DIAGONAL
    }

    public enum DistributionType
    {
        UNIFORM,
        PYRAMIDAL_ALONG_EDGES,
        PYRAMIDAL_DIAGONAL
    }

    public enum InternalStirrupType
    {
        STEEL,
        RECTANGULAR,
        CIRCULAR,
        THREE_MEMBER_POLYGONAL,
        DIAMOND
    }

    /// <summary>
    /// The column's section: its type and dimensions, the heights of the beam and slab above it.
    /// </summary>
    public class Geometry
    {
        public SectionType Type;
        public double Width;
        public double Height;
        public double Radius;
        public double H1;
        public double L1;
        public double L2;
        public double HeightBeam;
        public double HeightSlab;
    }

    /// <summary>
    /// The longitudinal bars and dowels: counts along the sides (or the circle), bundles, dowel type and dimensions,
    /// bar types and hooks.
    /// </summary>
    public class Bars
    {
        public bool BarsExist;
        public int NumberBarWidth;
        public int NumberBarHeight;
        public int NumberBarCircular;
        public bool BundlesExist;
        public int BundleBarCount;
        public bool DowelsExist;
        public DowelType Type;
        public double LengthDowel;
        public double Dimension1Dowel;
        public double Dimension2Dowel;
        public double Dimension3Dowel;
        public Rebar BarLongitudinal;
        public Rebar BarDowel;
        public Hook HookLongitudinalBottom;
        public Hook HookLongitudinalTop;
        public Hook HookDowelBottom;
        public Hook HookDowelTop;
    }

    /// <summary>
    /// The stirrups: shape, distribution (spacing in the normal zone and in the dense zone and its length), lap,
    /// bar type, hooks and cover.
    /// </summary>
    public class Stirrup
    {
        public bool Exist;
        public StirrupShape TypeShape;
        public DistributionType TypeDistance;
        public double DistanceNZone;
        public double DistanceTZone;
        public double LengthTZone;
        public double LapSplice;
        public bool ChosenStirrupDistributionToBeam;
        public bool Spiral;
        public Rebar Bar;
        public Hook HookStart;
        public Hook HookEnd;
        public Cover Cover;
    }

    /// <summary>
    /// One internal stirrup: its type, the bars it ties (first bar, 1-based, and count), lap, rotation and hooks.
    /// </summary>
    public class InternalStirrup
    {
        public InternalStirrupType Type;
        public int StartBarIndex;
        public int TiedBarsCount;
        public double LapSplice;
        public bool IsRotated;
        public Hook HookStart;
        public Hook HookEnd;
    }

    public class InternalStirrups
    {
        public List<InternalStirrup> Stirrups = new List<InternalStirrup>();
    }

    /// <summary>
    /// The stirrups along the dowels: shape, count, spacing, offset and lap.
    /// </summary>
    public class DowelStirrups
    {
        public bool Exist;
        public StirrupShape TypeShape;
        public bool StirTypeSet;
        public bool UseCount;
        public bool UseSpacing;
        public bool UseOffset;
        public int Count;
        public double Spacing;
        public double Offset;
        public double LapSplice;
    }

    /// <summary>
    /// A required reinforcement area at one height of the column, along b and along h.
    /// </summary>
    public class ReinfAreaColumn
    {
        public double Position;
        public double AreaAlongB;
        public double AreaAlongH;
    }

    public class ReinforcementAreas
    {
        private readonly List<ReinfAreaColumn> Required = new List<ReinfAreaColumn>();

        public void SetRequiredReinforcement(List<ReinfAreaColumn> areas)
        {
            Required.Clear();
            Required.AddRange(areas);
        }

        public List<ReinfAreaColumn> GetRequiredReinforcement()
        {
            return new List<ReinfAreaColumn>(Required);
        }
    }
}
