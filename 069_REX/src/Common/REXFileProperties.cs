/*
 * Holds version and legal-notice strings as compile-time constants; Version repeats the four part
 * constants joined with dots, so a change to any part must be mirrored there.
 */
using System;

namespace REX.Common
{
    class REXFileProperties
    {
        public const string Major       = "2027";
        public const string Minor       = "0";
        public const string Patch       = "0";
        public const string Compilation = "5402";
        public const string Version     = "2027.0.0.5402";
        public const string Company     = "Example Corp.";
        public const string Copyright   = "© 2026 Example Corp. All rights reserved.";
        public const string Trademark   = "Example Corp.";
    }
}
