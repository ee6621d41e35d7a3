using System;

namespace REX.Common
{
    ///
    /// Automatic generated class. Do not edit
    ///
    class REXFileProperties
    {
        public const string Major = "2025" ;
        public const string Minor = "0" ;
        public const string Patch = "0" ;
        public const string Compilation = "5215" ;
        public const string Version = "2025.0.0.5215" ;
        public const string Company = "Example Engineering, Inc." ;
        public const string Copyright = "© 2024 Example Engineering, Inc. All rights reserved." ;
        public const string Trademark = "Example Engineering, Inc." ;
    }
}
