/*
 * Identifier constants for COM registration. The IGUID_ values identify interfaces, CGUID_
 * identifies the class used in DOptionSetOrganizerExtension's Guid attribute, and LGUID_
 * identifies the type library. LVERTXT restates LVERMAJ and LVERMIN as text, so the three must
 * change together.
 */
namespace Autodesk.Common.DOptionSetOrganizer
{
    class Guids
    {
        public const string IGUID_IOptionSetOrganizerCallBack = "A95028E2-E881-492E-84CD-F95D7104C744";
        public const string IGUID_ICheckedArrayItem = "A45DE303-F3ED-4DAE-BF70-B1765690A74B";
        public const string IGUID_IDictionaryArray = "116DC1F7-1092-479D-BBAF-1B866C672A33";
        public const string IGUID_ICheckedArray = "F99ADF2D-3B6A-4CFA-8E18-EC556A3986C4";
        public const string IGUID_IOptionSetOrganizerExtension = "1062A95B-F46F-4EFA-83AC-64E6072E42D5";

        public const string CGUID_DOptionSetOrganizerExtension = "82D495B5-D460-4010-89F9-318B47D3C6B3";

        public const string LGUID_DOptionSetOrganizer = "AD26CF99-54B2-4D56-AB8A-9E43F2D18669";
        public const int LVERMAJ_DOptionSetOrganizer = 39;
        public const int LVERMIN_DOptionSetOrganizer = 3;
        public const string LVERTXT_DOptionSetOrganizer = "39.3";
    }
}
