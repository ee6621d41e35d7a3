/*
 * Holds internal constant string keys, each equal to "RBCT_ATT_" plus the field's own name, so all
 * thirteen values are distinct and share one prefix.
 */
namespace Galrivo.Common.Reinforcement
{
    internal static class RBCT_ATT
    {
        internal const string STYLE = "RBCT_ATT_STYLE";
        internal const string DESC_TEXT = "RBCT_ATT_DESC_TEXT";
        internal const string POINT = "RBCT_ATT_POINT";
        internal const string TABLETPOSITION = "RBCT_ATT_TABLETPOSITION";
        internal const string DESCPOLARCOORD = "RBCT_ATT_DESCPOLARCOORD";
        internal const string SINGLE_COTE = "RBCT_ATT_SINGLE_COTE";
        internal const string COTE_IGNORE_MOVE = "RBCT_ATT_COTE_IGNORE_MOVE";
        internal const string SECTION_MARK_TEXT = "RBCT_ATT_SECTION_MARK_TEXT";
        /// <summary>
        /// SECTION_MARK is a leading substring of SECTION_MARK_TEXT, as POINT is of POINTER and
        /// TABLETPOINT of TABLETPOINT_SECOND. Only exact string comparison keeps these keys apart.
        /// </summary>
        internal const string SECTION_MARK = "RBCT_ATT_SECTION_MARK";
        internal const string POINTER = "RBCT_ATT_POINTER";
        internal const string SECTION_DESC = "RBCT_ATT_SECTION_DESC";
        internal const string TABLETPOINT = "RBCT_ATT_TABLETPOINT";
        internal const string TABLETPOINT_SECOND = "RBCT_ATT_TABLETPOINT_SECOND";
    }
}
