using System;
using System.Runtime.InteropServices;

namespace DRobotSectLblMngr.Autodesk.Common
{
    /// <summary>
    /// Common information, available in all modules
    /// </summary>
    [ComVisible(false)]
    public class RSAFileProperties
    {
        /// <summary>
        /// RSA major in numbers
        /// </summary>
        public const int IMajor = 40;
        /// <summary>
        /// RSA minor in numbers
        /// </summary>
        public const int IMinor = 0;

        /// <summary>
        /// RSA major in text
        /// </summary>
        public const string Major = "40";
        /// <summary>
        /// RSA minor in text
        /// </summary>
        public const string Minor = "0";
        /// <summary>
        /// RSA patch in text
        /// </summary>
        public const string Patch = "0";

        /// <summary>
        /// RSA comp number
        /// </summary>
        public const string Compilation = "12707";

        /// <summary>
        /// RSA version number. 
        /// </summary>
        public const string Version = "40.0.0.12707";
        /// <summary>
        /// RSA company name
        /// </summary>
        public const string Company = "Autodesk, Inc.";
        /// <summary>
        /// RSA description
        /// </summary>
        public const string Description = "Robot Structural Analysis Professional";
        /// <summary>
        /// RSA product name
        /// </summary>
        public const string Product = "Robot Structural Analysis Professional 2027";
        /// <summary>
        /// RSA copyright info
        /// </summary>
        public const string Copyright = "© 2026 Autodesk, Inc. All rights reserved.";
        /// <summary>
        /// RSA trademark info
        /// </summary>
        public const string Trademark = "Autodesk®";
    }
}
