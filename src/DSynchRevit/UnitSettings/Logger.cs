using System;
using REX.Common;

namespace UnitSettings
{
    /// <summary>The extension's log: entries go to the framework's log file (REXLogger), under their category.</summary>
    internal static class Logger
    {
        public enum LogCategory
        {
            Application,
        }

        /// <summary>Starts a log message with the text (an empty text: a blank separating line).</summary>
        public static void CreateMessage(string Text)
        {
            REXLogger.Log(REXLogger.Level.Info, Text);
        }

        /// <summary>A diagnostic entry with the exception that caused it.</summary>
        public static void Debug(LogCategory Category, string Message, Exception Exception)
        {
            REXLogger.Log(REXLogger.Level.Info, "[" + Category + "] " + Message + ": " + Exception.Message);
        }
    }
}
