namespace REX.Common
{
	/// <summary>
	/// Defines REX enumerations available at global scope (across KPs).
	/// </summary>
	internal static class REXEnums
	{
		#region enumerations

		/// <summary>
		/// Defines processor architecture.
		/// </summary>
        public enum ProcessArchitecture
        {
            /// <summary>
            /// Process architecture is 32 bit
            /// </summary>
            x86,

            /// <summary>
            /// Process architecture is 64 bit
            /// </summary>
            x64,

            /// <summary>
            /// Process architecture is unknown
            /// </summary>
            Other
        }
		#endregion enumerations
	}
}
