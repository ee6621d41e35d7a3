/*
 * Six section shapes; I_SECTION is the default (0) and OTHER_SECTION is last (5).
 */
namespace DM2008Steel.DM2008Section
{
    public enum SectionType
    {
        I_SECTION, RHS_SHS_SECTION, CHS_SECTION, II_SECTION, C_SECTION, OTHER_SECTION
    }
}
