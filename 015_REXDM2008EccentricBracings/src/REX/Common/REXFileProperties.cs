using System;

namespace REX.Common
{
    internal class REXFileProperties
    {
        public const string Major = "2027";
        public const string Minor = "0";
        public const string Patch = "0";
        public const string Compilation = "5402";
        /// <summary>
        /// Version must equal Major.Minor.Patch.Compilation, as in 2027 + 0 + 0 + 5402 giving
        /// 2027.0.0.5402.
        /// </summary>
        public const string Version = "2027.0.0.5402";

        public const string Company = "Example Engineering Ltd.";
        public const string Copyright = "© 2026 Example Engineering Ltd. All rights reserved.";
        public const string Trademark = "Example Engineering Ltd.";
    }
}
