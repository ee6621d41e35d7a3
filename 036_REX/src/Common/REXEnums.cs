namespace REX.Common
{
    /// <summary>
    /// Shared enumerations. ProcessArchitecture.Other covers any architecture that is neither x86
    /// nor x64.
    /// </summary>
    internal static class REXEnums
    {
        /// <summary>
        /// Structure that contains the names of the process architectures
        /// </summary>
        public enum ProcessArchitecture
        {
            /// <summary>
            /// 32bit platform
            /// </summary>
            x86,
            /// <summary>
            /// 64bit platform
            /// </summary>
            x64,
            /// <summary>
            /// Unknown
            /// </summary>
            Other
        }
    }
}
