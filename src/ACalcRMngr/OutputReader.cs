/*
 * Parses text that a calculation process writes to standard output, laid out as pairs marked by
 * "##" in the form "##type##value". GetString finds the first value for a type. AddToLog walks
 * every pair and copies note and error values into the shared OutputLog. A value cannot contain
 * "##", since that marker ends it.
 */
using System;

namespace ACalcRMngr
{
    class OutputReader
    {
        public const string cTypeResult = "result";
        public const string cTypeResultPrep = "result_prep";
        public const string cTypeNote = "note";
        public const string cTypeError = "error";
        const string cSeparator = "##";
        int currentPos;
        string strOutput = "";

        public OutputReader()
        {
        }
        public OutputReader(string strOutput_)
        {
            SetWholeString(strOutput_);
        }

        public void SetWholeString(string strOutput_)
        {
            strOutput = strOutput_;
        }

        /// <summary>
        /// Returns the text from pos up to the next "##" or to the end; a pos equal to the length
        /// gives an empty string.
        /// </summary>
        internal string GetStringToSeparator(int pos)
        {
            int next = strOutput.IndexOf(cSeparator, pos);
            if (next == -1)
            {
                next = strOutput.Length;
            }
            return strOutput.Substring(pos, next - pos);
        }

        /// <summary>
        /// Resets the cursor first, so it always returns the first match; e.g. in
        /// "##note##hi##result##true", GetString("result") yields "true". With no match it returns
        /// false and an empty string.
        /// </summary>
        internal bool GetString(string strType, out string strString)
        {
            Reset();
            return FindNextString(strType, out strString);
        }

        private void Reset()
        {
            currentPos = 0;
        }

        private bool FindNextString(string strType, out string strString)
        {
            string findstr = cSeparator + strType + cSeparator;
            int dataPos = strOutput.IndexOf(findstr, currentPos);
            if (dataPos >= 0)
            {
                strString = GetStringToSeparator(dataPos + findstr.Length);
                currentPos = dataPos + findstr.Length + strString.Length;
                return true;
            }
            strString = "";
            currentPos = strOutput.Length;
            return false;
        }

        /// <summary>
        /// For "##note##hi##result##true" the loop reads note/hi and then result/true, and logs
        /// only "hi", as a Note entry.
        /// </summary>
        internal void AddToLog()
        {
            int iPos = 0;
            while (iPos >= 0)
            {
                iPos = strOutput.IndexOf(cSeparator, iPos);
                if (iPos == -1)
                    break;
                iPos += cSeparator.Length;
                string strType = GetStringToSeparator(iPos);
                iPos += strType.Length;
                // Skips the separator after the type only while text remains, so a trailing
                // "##type" yields an empty value.
                if (iPos < strOutput.Length)
                    iPos += cSeparator.Length;
                string strVal = GetStringToSeparator(iPos);
                iPos += strVal.Length;
                if (strType == cTypeNote || strType == cTypeError)
                {
                    OutputLog.Instance.Add(new OutputLogEntry(OutputLogEntry.Type.Note, strVal));
                }
            }
        }
    }
}
