using System;
using System.Runtime.CompilerServices;
using static System.Net.Mime.MediaTypeNames;

namespace REX.Common
{
    class REXFileProperties
    {
        public const string Major = "2027";
        public const string Minor = "0";
        public const string Patch = "0";
        public const string Compilation = "5402";

        /// <summary>
        /// Concatenating const strings gives a constant expression, so Version stays const and can
        /// be used in attribute arguments.
        /// </summary>
        public const string Version = Major + "." + Minor + "." + Patch + "." + Compilation;

        public const string Company = "Autodesk, Inc.";
        public const string Copyright = "\u00a9" + " 2026 " + Company + " All rights reserved.";
        public const string Trademark = "Autodesk, Inc.";
    }
}
