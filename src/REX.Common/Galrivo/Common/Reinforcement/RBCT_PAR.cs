/*
 * Holds internal constant string keys, each equal to "RBCT_PAR_" plus the field's name, giving
 * nine distinct values.
 */
namespace Galrivo.Common.Reinforcement
{
    internal static class RBCT_PAR
    {
        internal const string OBJECTDATA = "RBCT_PAR_OBJECTDATA";
        internal const string NUMBER_KIND = "RBCT_PAR_NUMBER_KIND";
        internal const string POINT_POINT = "RBCT_PAR_POINT_POINT";
        /// <summary>
        /// NUMBER is a leading substring of NUMBER_KIND, so only exact comparison tells them apart.
        /// </summary>
        internal const string NUMBER = "RBCT_PAR_NUMBER";
        internal const string DESCPOSITION = "RBCT_PAR_DESCPOSITION";
        internal const string COTE_LEVEL = "RBCT_PAR_COTE_LEVEL";
        internal const string COTE_ISMAIN = "RBCT_PAR_COTE_ISMAIN";
        internal const string LONG_LONG = "RBCT_PAR_LONG_LONG";
        internal const string POINTER_LONG = "RBCT_PAR_POINTER_LONG";// 拉出线的点
    }
}
