using System;
using System.IO;

namespace REX.Common
{
    /// <summary>
    /// The framework log: one line per entry, appended to REX.log in the temporary folder's REX
    /// subfolder. Set names the source (for example "Engine") written with the entries that follow.
    /// Logging never throws back to the caller.
    /// </summary>
    public static class REXLogger
    {
        /// <summary>
        /// Severity of an entry; the upper-case and older names are the same levels.
        /// </summary>
        public enum Level
        {
            Info = 1,
            Warning = 2,
            Error = 3,
            Critical = 4,
            ERROR = Error,
            Failure = Error,
            CRITICAL = Critical,
            error = Error,
        }

        private static string SourceName = "";

        public static string Source
        {
            get { return SourceName; }
        }

        /// <summary>
        /// The log file; the folder is created on the first entry.
        /// </summary>
        public static string FileName
        {
            get { return FileNameSet != "" ? FileNameSet : Path.Combine(Path.Combine(Path.GetTempPath(), "REX"), "REX.log"); }
        }

        private static string FileNameSet = "";
        private static string DateFormat = "yyyy-MM-dd HH:mm:ss";
        private static Level LowestLevel = Level.Info;

        /// <summary>
        /// The area an entry belongs to, written beside its level.
        /// </summary>
        public enum LogCategory
        {
            GENERAL,
            CRITICAL,
        }

        /// <summary>
        /// The source, with the log file (empty: the default one), the date format of the entries
        /// (empty: the default one) and the lowest level written.
        /// </summary>
        public static void Set(string Source, string File, string Format, Level Lowest)
        {
            Set(Source);
            FileNameSet = File ?? "";
            DateFormat = string.IsNullOrEmpty(Format) ? "yyyy-MM-dd HH:mm:ss" : Format;
            LowestLevel = Lowest;
        }

        public static void Log(Level Level, string Message, LogCategory Category)
        {
            Write(Level, "[" + Category + "] " + Message, null);
        }

        public static void Set(string Source)
        {
            SourceName = Source ?? "";
        }

        public static void Log(Level Level, string Message)
        {
            Write(Level, Message, null);
        }

        public static void Log(Level Level, string Message, Exception Ex)
        {
            Write(Level, Message, Ex);
        }

        /// <summary>
        /// ShowDialog also shows the entry to the user in the exception dialog.
        /// </summary>
        public static void Log(Level Level, string Message, Exception Ex, bool ShowDialog)
        {
            Write(Level, Message, Ex);
            if (ShowDialog)
            {
                Autodesk.REX.Framework.REXEnvironment.ShowLogDialog(Message + (Ex != null ? Environment.NewLine + Ex : ""));
            }
        }

        public static void Log(string Message, Exception Ex)
        {
            Write(Level.Error, Message, Ex);
        }

        public static void Log(REXErrors.ErrorCode Code)
        {
            Write(Level.Error, CodeText(Code), null);
        }

        public static void Log(REXErrors.ErrorCode Code, string Information)
        {
            Write(Level.Error, CodeText(Code) + " " + Information, null);
        }

        public static void Log(REXErrors.ErrorCode Code, Exception Ex)
        {
            Write(Level.Error, CodeText(Code), Ex);
        }

        public static void Log(REXErrors.ErrorCode Code, string Information, Exception Ex)
        {
            Write(Level.Error, CodeText(Code) + " " + Information, Ex);
        }

        public static void Log(REXWarnings.WarningCode Code, string Information)
        {
            Write(Level.Warning, "W" + (int)Code + " " + REXWarnings.Description(Code) + " " + Information, null);
        }

        private static string CodeText(REXErrors.ErrorCode Code)
        {
            return "E" + (int)Code + " " + REXErrors.Description(Code);
        }

        private static string LevelName(Level Level)
        {
            switch (Level)
            {
                case Level.Info: return "Info";
                case Level.Warning: return "Warning";
                case Level.Error: return "Error";
                case Level.Critical: return "Critical";
            }
            return ((int)Level).ToString();
        }

        private static void Write(Level Level, string Message, Exception Ex)
        {
            if (Level < LowestLevel)
            {
                return;
            }
            try
            {
                string Line = DateTime.Now.ToString(DateFormat) + " [" + LevelName(Level) + "] " + SourceName + ": " + Message;
                if (Ex != null)
                {
                    Line += Environment.NewLine + Ex;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(FileName));
                File.AppendAllText(FileName, Line + Environment.NewLine);
            }
            catch
            {
            }
        }
    }
}
