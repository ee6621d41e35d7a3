namespace REX.Common.XML
{
    /// <summary>
    /// Structure that contains the RobotOffice tags
    /// </summary>
    internal struct RobotOffice
    {
        /// <summary>
        /// Tag RobotOffice.
        /// </summary>
        public const string ROXML = "ROXML";

        #region -- Values
        /// <summary>
        /// Boolean attribute for value "true".
        /// </summary>
        public const string ATRUE = "true";
        /// <summary>
        /// Boolean attribute for value "false".
        /// </summary>
        public const string AFALSE = "false";
        #endregion
    }
}
