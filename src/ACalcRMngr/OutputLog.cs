/*
 * One list of log entries for the whole process, created by the static constructor and reached
 * through Instance; Program and OutputReader append to it.
 */
using System.Collections.Generic;

namespace ACalcRMngr
{
    class OutputLog : List<OutputLogEntry>
    {
        private static readonly OutputLog instance;
        static OutputLog()
        {
            instance = new OutputLog();
        }
        private OutputLog() { }
        public static OutputLog Instance
        {
            get
            {
                return instance;
            }
        }
    }
}
