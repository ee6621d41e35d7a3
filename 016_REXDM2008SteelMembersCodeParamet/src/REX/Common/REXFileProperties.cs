/*
 * Holds the version, company and legal strings as compile-time constants that can be read without
 * an instance.
 */
using System;
using Autodesk.REX.Framework;

namespace REX.Common
{
    class REXFileProperties
    {
        public const string Major = "2027";
        public const string Minor = "0";
        public const string Patch = "0";
        public const string Compilation = "5402";
        /// <summary>
        /// Built at compile time in dotted Major.Minor.Patch.Compilation form.
        /// </summary>
        public const string Version = Major + "." + Minor + "." + Patch + "." + Compilation;
        public const string Company = "Example Software Ltd.";
        public const string Copyright = "© 2026 Example Software Ltd. All rights reserved.";
        public const string Trademark = "Example Software Ltd.";
    }
}
