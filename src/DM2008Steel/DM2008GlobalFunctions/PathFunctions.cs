/*
 * Builds folder paths from the location of this assembly. CodeBase is a file URI, so its path is
 * unescaped, turning "%20" back into spaces, before the directory is taken. Each result ends in a
 * backslash so a file name can be appended directly.
 */
using System;
using System.IO;

namespace DM2008Steel.DM2008GlobalFunctions
{
    public static class PathFunctions
    {
        public static string GetAssemblyPath()
        {
            UriBuilder uri = new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            return Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path)) + "\\";
        }

        public static string GetImagesPath()
        {
            return GetAssemblyPath() + "Images\\";
        }
    }
}
