namespace Autodesk.REX.Framework
{
    /// <summary>
    /// Unit categories grouped by prefix; the numbers are consecutive from 0 to 72.
    /// </summary>
    public enum EUnitType
    {
        /// <summary>
        /// The integer values may be stored or exchanged, so new members go at the end and existing
        /// values stay fixed.
        /// </summary>
        Dimensions_Length = 0,
        Dimensions_Angle = 1,
        Dimensions_SectionDim = 2,
        Dimensions_StructureDim = 3,
        Dimensions_SectionChar = 4,
        Dimensions_SectionDiam = 5,
        Dimensions_Displacement = 6,
        Dimensions_SecDimDistLen = 7,
        Dimensions_DispDistLen = 8,
        Dimensions_AngleLen = 9,
        Dimensions_ConnectionDim = 10,
        Dimensions_CoverChar = 11,
        Dimensions_Spacing = 12,
        Dimensions_Station = 13,
        Dimensions_Elevation = 14,
        Dimensions_Coordinate = 15,
        Dimensions_Rotation = 16,
        Dimensions_BarDiameter = 17,
        Dimensions_CrackWidth = 18,
        /// <summary>
        /// Geometry starts at 19, immediately after the last Dimensions member.
        /// </summary>
        Geometry_Surface = 19,
        Geometry_Volume = 20,
        Geometry_SectionArea = 21,
        Geometry_SectionModulus = 22,
        Geometry_MomentOfInertia = 23,
        Geometry_WarpingConstant = 24,
        Geometry_AreaDistLen = 25,
        Forces_Force = 26,
        Forces_ForceDistLen = 27,
        Forces_ForceDistSurf = 28,
        Forces_ForceDistVol = 29,
        Forces_SurfForce = 30,
        Forces_Moment = 31,
        Forces_Stress = 32,
        Forces_Pressure = 33,
        Forces_MomentDistLen = 34,
        MassWeight_Mass = 35,
        MassWeight_Weight = 36,
        MassWeight_MassDens = 37,
        MassWeight_MassDistLen = 38,
        MassWeight_WeightDistLen = 39,
        Time_Time = 40,
        Time_Speed = 41,
        Time_Accel = 42,
        Time_Flux = 43,
        Time_Frequency = 44,
        Time_FrequencyPolar = 45,
        Time_SpeedPolar = 46,
        Time_AccelPolar = 47,
        Time_StructuralVelocity = 48,
        Energy_Energy = 49,
        Energy_Power = 50,
        Energy_PowerTime = 51,
        Energy_PowerFlux = 52,
        Energy_ImpactRes = 53,
        Temperature_Temp = 54,
        Temperature_TempGradient = 55,
        Other_Percent = 56,
        Other_Coefficient = 57,
        Other_Number = 58,
        Other_Text = 59,
        Cost_CostTimeWork = 60,
        Cost_CostTimeMachine = 61,
        Cost_CostCurr = 62,
        Cost_CostCurrDivLen = 63,
        Cost_CostCurrDivArea = 64,
        Cost_CostCurrDivVol = 65,
        Cost_CostCurrDivMass = 66,
        Cost_CostCurrDivTimeWork = 67,
        Cost_CostCurrDivTimeMachine = 68,
        Reinforcement_ReinforcementArea = 69,
        Reinforcement_ReinforcementAreaDisLen = 70,
        /// <summary>
        /// The two rotational spring coefficients close the list at 72.
        /// </summary>
        Rotational_PointSpringCoefficient = 71,
        Rotational_LineSpringCoefficient = 72,
        // Other generations' names of these values, after the last value: a value's first name is its unit category
        // (REXUnits.GetUnitName).
        // Names the steel-joint pages use for their lengths.
        UT_Length1 = Dimensions_ConnectionDim, Length = Dimensions_ConnectionDim, UT_LENGTH = Dimensions_ConnectionDim, utLength = Dimensions_ConnectionDim,
        DIMENSIONS = Dimensions_ConnectionDim, eUT_LENGTH = Dimensions_ConnectionDim, REX_UT_LENGTH = Dimensions_ConnectionDim, LENGTH = Dimensions_ConnectionDim,
        T_LENGTH = Dimensions_ConnectionDim,
        // The splice joint's names: joint lengths, section dimensions (thin: plate and weld thicknesses), counts and factors.
        eLength = Dimensions_ConnectionDim, GT_LENGTH_BASESECOND = Dimensions_ConnectionDim, UT_Section_Dim = Dimensions_SectionDim, UT_Length_Thin = Dimensions_SectionDim,
        UT_NUMBER = Other_Number, Other_Count = Other_Number, GT_BASESECFACTOR = Other_Coefficient,
        // The column-in-footing joint's names: lengths, section lengths, concrete strength, dosage and coefficient, texts.
        UT_Length = Dimensions_ConnectionDim, EU_LENGTH = Dimensions_ConnectionDim, UT_LENGTH_SECTION = Dimensions_SectionDim,
        UT_Strength = Forces_Stress, UT_STRESS_MODUL = Forces_Stress, UT_MOMENT = Forces_Moment, Unitless = Other_Text,
        // The timber walls module's names.
        utStructureDimension = Dimensions_StructureDim, Structure_Length = Dimensions_StructureDim, ECUT_Length = Dimensions_StructureDim,
        Section_Length = Dimensions_SectionDim, Large = Dimensions_SectionDim, ECUT_Thickness = Dimensions_SectionDim,
        Dist_ForceLen = Forces_ForceDistLen, ForcePerLength = Forces_ForceDistLen, Force = Forces_Force, ForcePerArea = Forces_ForceDistSurf,
        Dist_Coefficient = Other_Coefficient, MassDens = MassWeight_MassDens, ECUT_MassVolume = MassWeight_MassDens,
        // The column base's names.
        kLength = Dimensions_ConnectionDim, UT_Edit_LENGTH = Dimensions_ConnectionDim, UT_Position = Dimensions_ConnectionDim, LengthMedium = Dimensions_ConnectionDim,
        EUT_LengthMetric = Dimensions_ConnectionDim, UT_LENGTH_SMALL = Dimensions_SectionDim, UT_Count = Other_Number, Count = Other_Number, Stress = Forces_Stress, Fraction = Other_Coefficient, eUtText = Other_Text,
        UT_NONE = Other_Text,
        // The gusset bracing joint's unit of the joint's lengths.
        I_MILIMETRE = Dimensions_ConnectionDim,
        // The tube truss joint's names of its lengths and angles.
        kU_MM = Dimensions_ConnectionDim, kUnitTypeLength = Dimensions_ConnectionDim, UtLength = Dimensions_ConnectionDim, E_UNIT_TYPE_LENGTH1 = Dimensions_ConnectionDim, E_UNIT_TYPE_ANG1 = Dimensions_Angle,
        // The beam-to-column end-plate joint's names (UT_MAX_STANDARD + 2 is its section dimensions).
        leLength = Dimensions_ConnectionDim, leAngle = Dimensions_Angle, UT_MAX_STANDARD = Dimensions_Length, General_SectionDim = Dimensions_SectionDim,
        Factor = Other_Coefficient, FL_Small = Dimensions_SectionDim, Dimensionless = Other_Coefficient, UT_Length_Force_Dim = Dimensions_ConnectionDim, UT_Integer = Other_Number,
        // The tie joint's names: its lengths, section and profile sizes, counts.
        k_LENGTH_mm = Dimensions_ConnectionDim, UT_Profile_Size = Dimensions_SectionDim, UT_Geometry_SectionDimension = Dimensions_SectionDim, Integer = Other_Number,
        // The content generator's rebar diameters and hook lengths.
        utMillimeter = Dimensions_BarDiameter,
        // The RC element manager's volumes and angles.
        VOLUME = Geometry_Volume, ANGLE = Dimensions_Angle,
        // The RC spread footing's names: spacings, bar diameters, covers, counts and lengths.
        MPlus3 = Dimensions_Spacing, Meter = Dimensions_BarDiameter, REXDiameter = Dimensions_BarDiameter, URMS_BarDiameter = Dimensions_BarDiameter,
        Millimeter = Dimensions_CoverChar, AnyNumber = Dimensions_CoverChar, URMS_CoverChar = Dimensions_CoverChar, URMS_Number = Other_Number, URMS_Dimension = Dimensions_Length,
        // The RC column's names: section and structure lengths, bar diameters, covers, areas, counts, angles.
        Length01 = Dimensions_SectionDim, Length02 = Dimensions_SectionDim,
        Length03 = Dimensions_StructureDim, LengthThin = Dimensions_SectionDim,
        DiameterThin = Dimensions_SectionDim, LengthThick = Dimensions_StructureDim,
        UT_SECTION_DIM = Dimensions_SectionDim, UT_Section_Dimension = Dimensions_SectionDim,
        UT_STRUCTURE_DIM = Dimensions_StructureDim, UT_GENERAL = Dimensions_Length,
        U_DISTANCE = Dimensions_Length, mm = Dimensions_SectionDim,
        UT_Reinforcement_Area = Reinforcement_ReinforcementArea,
        UT_Reinforcement_Area_Along_Unit_Length = Reinforcement_ReinforcementAreaDisLen,
        Dimensions_Cover = Dimensions_CoverChar, UT_BAR_DIAM = Dimensions_BarDiameter,
        UT_BAR_DIAMETER = Dimensions_BarDiameter, UT_COEFF = Other_Coefficient, UT_Unitless = Other_Number,
        ForNumber = Other_Number, Undefined = Other_Text, DEGREE = Dimensions_Angle,
        Angle = Dimensions_Angle,
        // The RC beam pages' names: structure lengths, bar diameters, areas, counts; no unit.
        ut_StructureDim = Dimensions_StructureDim, BarDiameter = Dimensions_BarDiameter, ut_BarDiameter = Dimensions_BarDiameter, UT_Length_General = Dimensions_Length,
        UT_Area_Reinforcement_Total = Reinforcement_ReinforcementArea, UT_Area_Reinforcement = Reinforcement_ReinforcementArea, UT_Number = Other_Number, None = Other_Text, UT_invalid = Other_Text,
        // The RC beam's name of a rebar set's spacing (in the interface's millimetres).
        suMillimeters = Dimensions_SectionDim,
    }
}
