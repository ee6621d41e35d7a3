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
    }
}
