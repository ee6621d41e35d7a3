/*
 * Holds compile-time string constants for version and ownership metadata, with Version joining the
 * four version parts with dots.
 */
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
        /// Because every part is a const string, Version is itself a compile-time constant and can
        /// be used in attribute arguments.
        /// </summary>
        public const string Version = Major + "." + Minor + "." + Patch + "." + Compilation;
        public const string Company = "Autodesk, Inc.";
        public const string Copyright = "© 2026 Autodesk, Inc. All rights reserved.";
        public const string Trademark = "Autodesk, Inc.";
    }
}
