/*
 * Resource keys for section shape images (I, II, C, CHS, RHS) and for the verified and
 * not-verified status images.
 */
namespace DM2008Steel.DM2008GlobalCostants;

public static class ImagesCostants
{
    public const string IMAGE_SECTION_I = "SectionI" ;
    public const string IMAGE_SECTION_II = "SectionII" ;
    public const string IMAGE_SECTION_C = "SectionC" ;
    public const string IMAGE_SECTION_CHS = "SectionCHS" ;
    public const string IMAGE_SECTION_RHS = "SectionRHS" ;
    public const string IMAGE_VERIFIED = "Verified" ;
    public const string IMAGE_NOT_VERIFIED = "NotVerified" ;

}
