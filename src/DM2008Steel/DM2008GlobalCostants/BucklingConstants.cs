/*
 * Parameter names, defaults and bounds for buckling checks. Beta length factors are set per axis
 * within 0.1 to 10 and default to 1, alongside diagram type codes and a check-type selector.
 */
namespace DM2008Steel.DM2008GlobalCostants;

/// <summary>
/// YZ covers both axes together, while Y and Z each cover one axis alone.
/// </summary>
public enum BucklingAxis
{
    YZ, Y, Z
}

public static class BucklingParametersCostants
{
    
    //buckling axial bending
    
    //buckling length factor beta
    public const string BUCKLING_AXIAL_BENDING_BETA_Y_PARAMETER_NAME = "BucklingBetaY" ;
    public const string BUCKLING_AXIAL_BENDING_BETA_Z_PARAMETER_NAME = "BucklingBetaZ" ;
    public const double BUCKLING_AXIAL_BENDING_BETA_DEFAULT_VALUE = 1.0 ;
    public const double BUCKLING_AXIAL_BENDING_BETA_MAX_VALUE = 10.0 ;
    public const double BUCKLING_AXIAL_BENDING_BETA_MIN_VALUE = 0.1 ;

    //buckling diagram type
    public const string BUCKLING_BENDING_Y_DIAGRAM_TYPE_PARAMETER_NAME =  "BucklingYDiagram";
    public const string BUCKLING_BENDING_Z_DIAGRAM_TYPE_PARAMETER_NAME = "BucklingZDiagram";
    public const int BUCKLING_BENDING_Y_DIAGRAM_DEFAUL_VALUE = 1 ;
    public const int BUCKLING_BENDING_Z_DIAGRAM_DEFAUL_VALUE =  1 ;

    /// <summary>
    /// Labels for the two diagram types; the Y and Z diagrams both default to type 1.
    /// </summary>
    public const string DIAGRAM_TYPE_1 = "[C 4.2.33]" ;
    public const string DIAGRAM_TYPE_2 = "[C 4.2.34]" ;

    //dettaglio verifica axial bending
    public const string BUCKLING_AXIAL_BENDING_TYPE_PARAMETER_NAME = "BucklingType";
    /// <summary>
    /// The check-type parameter defaults to 0.
    /// </summary>
    public const int BUCKLING_AXIAL_BENDING_TYPE_DEFAULT_VALUE =  0 ;

}
