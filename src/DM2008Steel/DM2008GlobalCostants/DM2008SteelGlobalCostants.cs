/*
 * Defines the ductility classes and the steel element roles a bar can take across MRF, concentric
 * bracing and eccentric bracing frames. It also holds shared parameter names and defaults.
 */
#pragma warning disable CS8618

using RobotOM;


namespace DM2008Steel.DM2008GlobalCostants;


//Enums
//DuctilityType
public enum DM2008DuctilityType
{
    CDA, CDB
}

public enum DM2008SteelElementType
{
    MRF_PRIMARY_BEAM, MRF_SECONDARY_BEAM, MRF_RBS_BEAM, MRF_COLUMN,
    X_CONCENTRIC_BRACINGS, DIAGONAL_CONCENTRIC_BRACINGS, V_CONCENTRIC_BRACINGS,
    BEAM_CONCENTRIC_BRACINGS, BEAM_V_CONCENTRIC_BRACINGS, COLUMNS_CONCENTRIC_BRACINGS,
    ECCENTRIC_BRACINGS_HORIZONTAL_LINKS, ECCENTRIC_BRACINGS_VERTICAL_LINKS, ECCENTRIC_BRACINGS_BEAMS,
    ECCENTRIC_BRACINGS_COLUMNS, ECCENTRIC_BRACINGS_DIAGONALS
}


//=================================================
//CLASSE COSTANTI
public static class DuctilityClassCostants
{
    public const string DUCTILITY_CLASS_INDEX_PARAMETER_NAME = "DuctilityClass" ;
    /// <summary>
    /// The class is stored as text, so this default matches the enum member name CDB.
    /// </summary>
    public const string DUCTILITY_CLASS_INDEX_PARAMETER_DEFAULT_VALUE = "CDB" ;
}

//constants
public static class GenericCostants
{
    public const string SCHEMA_NAME = "NTC2008" ;
    public const string PARAMETER_TEXT_DEFAULT_VALUE = "" ;
    public const string PARAMETER_NAME_ELEMENT_TYPE = "SteelElementType";
    public const string SCHEMA_NAME_Q_CALCULATOR = "www.autodesk.com/robot/params/NTC2008QCalculator";
    public const string DLL_NOTES = "DM2008Notes";
    /// <summary>
    /// Division points per bar default to 5 and are bounded from 3 to 100.
    /// </summary>
    public const int NUM_OF_DIVISION_POINT_DEFAULT = 5 ;
    public const int NUM_OF_DIVISION_POINT_MAX = 100 ;
    public const int NUM_OF_DIVISION_POINT_MIN = 3;
    public const double LENGTH_TOL = 0.01 ;
    /// <summary>
    /// The step interval and the minimum step share the value 300.
    /// </summary>
    public const int STEP_INTERVAL = 300;
    public const int MIN_STEP = 300;
   

}
