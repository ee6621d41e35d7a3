/*
 * Wraps the kernel32 path-name conversions: each method passes a 256-character buffer to the API
 * and returns whatever the API wrote there.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
namespace ShellPathNameConvert {

    public class Convert {

        /// <summary>
        /// Declared without a CharSet, so the string marshals as ANSI and the call binds to the
        /// ANSI entry point.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern uint GetLongPathName(string shortname, StringBuilder longnamebuff, uint buffersize);

        [DllImport("kernel32.dll", CharSet=CharSet.Auto)]
        public static extern int GetShortPathName(
            [MarshalAs(UnmanagedType.LPTStr)] string path,
            [MarshalAs(UnmanagedType.LPTStr)] StringBuilder shortPath,
            int shortPathLength);

        /// <summary>
        /// BuffersForFile.Load uses this to normalize each existing buffer path before storing it.
        /// </summary>
        public static string ToLongPathName(string shortName) {
            StringBuilder longname = new StringBuilder(256);
            uint nlength = (uint)longname.Capacity;
            GetLongPathName(shortName, longname, nlength);
            return longname.ToString();
        }

        public static string ToShortPathName(string longName) {
            StringBuilder shortname = new StringBuilder(256);
            int nlength = shortname.Capacity;
            GetShortPathName(longName, shortname, nlength);
            return shortname.ToString();
        }
    }
}
