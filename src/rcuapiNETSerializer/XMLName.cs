/*
 * Names every XML element and attribute the serializers write. Each is emitted through ToString,
 * so a member's spelling is the exact tag text, including lower-case members such as x, y and area
 * that become attribute names. Members are grouped by role: document structure, material data,
 * geometry, reinforcement, test control, solve calls, results and section parameters.
 */
using rcuapiNET.Register;

namespace Autodesk.CodeChecking.ConcreteSerializer
{
    public enum XMLName
    {
        /// <summary>
        /// Unknown is the zero value, so an uninitialised XMLName reads as Unknown.
        /// </summary>
        Unknown,
        Output,
        Input,
        InputSegment,

        Concrete,
        type,
        concData,
        DesignStrength,
        EffectiveHeightReductionFactor,
        Power,
        ModulusOfElasticity,
        StrainRelationChangeOver,
        StrainStressModel,
        StrainUltimateLimit,

        Steel,
        steelData,
        HardeningFactor,

        Geometry,
        Point2D,
        /// <summary>
        /// x and y name the Point2D and Rebar coordinate attributes. They are separate members from
        /// X and Y further down, because enum names are case-sensitive.
        /// </summary>
        x,
        y,

        Reinforcement,
        Rebar,
        area,
        diam,
        cm,
        mm,

        runTest,
        endTest,
        testTime,
        totalTestTime,
        iterations,
        name,

        SolveForces,
        SolveInternalForces,
        SolveBarsForces,
        topStrain,
        bottomStrain,

        SolveResistance,
        SolveResistanceF,
        SolveResistanceM,
        designAxialForce,
        designMomentX,
        designMomentY,
        resistanceMoment,
        resistanceAxialForce,
        axis,
        direction,
        /// <summary>
        /// Renaming any member changes the XML it produces, so documents written earlier would no
        /// longer match.
        /// </summary>
        X,
        Y,

        GetResult,

        ConcreteParameters,
        SteelParameters,
        GeometryParameters,
        ReinforcementParameters,

        CrossSectionCharacteristics,
        Area,
        CenterOfInertia,
        MomentOfInertiaX,
        MomentOfInertiaY,

        /// <summary>
        /// Serializer requests this result name in its GetResult element.
        /// </summary>
        ResistanceResult,

        ConcreteResult,
        ConcreteStressArea,
        ConcreteStressGravityCenter,

        SteelResult,
        SteelArea,
        SteelCenterOfInertia,
        SteelMomentOfInertiaX,
        SteelMomentOfInertiaY,

        RcSectionResult,
        EquivalentArea,
        EquivalentCenterOfInertia,
        EquivalentMomentOfInertiaX,
        EquivalentMomentOfInertiaY,
        EquivalentGravityCenter,
        InternalAxialForce,
        InternalMomentX,
        InternalMomentY,
        NeutralAxisAngle,
        NeutralAxisDist,
        StrainMin,
        StrainMax,
        StrainSteelMax,
        StrainSteelMin,

        AllParameters,
        SectionC,
        SectionR,
        SectionT,
        d,
        b,
        h,
        hf,
        bf,
        Error,
    }
}
