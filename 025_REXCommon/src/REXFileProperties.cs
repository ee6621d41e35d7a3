/*
 * Holds constant version and legal-notice strings for the assembly.
 */
using System;

namespace REX.Common
{
    internal class REXFileProperties
    {
        public const string Major = "2026";
        public const string Minor = "0";
        public const string Patch = "0";
        public const string Compilation = "5301";
        /// <summary>
        /// Spells out Major.Minor.Patch.Compilation by hand, so editing any part needs this string
        /// updated too.
        /// </summary>
        public const string Version = "2026.0.0.5301";
        public const string Company = "Autodesk, Inc.";
        public const string Copyright = "© 2025 Autodesk, Inc. All rights reserved.";
        public const string Trademark = "Autodesk, Inc.";
    }
}
