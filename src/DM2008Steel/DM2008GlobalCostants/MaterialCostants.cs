namespace DM2008Steel.DM2008GlobalCostants;

public static class MaterialCostants
{
    //overstrenegth
    public const double MATERIAL_OVERSTRENGTH_S235 = 1.20 ;
    /// <summary>
    /// Overstrength goes down as the grade goes up, from 1.20 for S235 to 1.10 from S355 on.
    /// </summary>
    public const double MATERIAL_OVERSTRENGTH_S275 = 1.15 ;
    public const double MATERIAL_OVERSTRENGTH_S355 = 1.10 ;
    public const double MATERIAL_OVERSTRENGTH_S420 = 1.10 ; //NO only for closed section S420M
    public const double MATERIAL_OVERSTRENGTH_S460 = 1.10 ; //NO only for closed section S460M
    
    //fyk
    public const double MATERIAL_FYK_S235 = 235000000 ;
    public const double MATERIAL_FYK_S275 = 275000000 ;
    public const double MATERIAL_FYK_S355 = 355000000.0 ;
    public const double MATERIAL_FYK_S420 = 420000000 ; //NO only for closed section S420M
    public const double MATERIAL_FYK_S460 = 460000000 ; //NO only for closed section S460M
    /// <summary>
    /// A material matches a grade when its fy lies within 1.0 Pa of these values.
    /// </summary>
    public const double MATERIAL_FYK_TOLERANCE = 1.0 ;
    
    //partial factors
    public const double DM2008_GAMMA_M0 = 1.05 ;
    /// <summary>
    /// Gamma M0 and M1 are 1.05, so a 235 MPa steel gives a design fy of about 223.8 MPa.
    /// </summary>
    public const double DM2008_GAMMA_M1 = 1.05 ;
    public const double DM2008_GAMMA_M2 = 1.25 ;
}
