/*
 * A log record that holds a kind, a message and the local time of its creation. Text joins the
 * formatted timestamp and the message with a space.
 */
using System;

namespace ACalcRMngr
{
    class OutputLogEntry
    {
        public enum Type : int
        {
            Error,
            Note,
            Beginning
        }
        private Type type;
        private string strText;
        private DateTime dateTime;

        public OutputLogEntry( Type type_
                        , string strText_ )
        {
            type = type_;
            strText = strText_;
            dateTime = DateTime.Now;
        }
        public string Text
        {
            get
            {
                return DateTimeText + " " + Message;
            }
        }
        public string DateTimeText
        {
            get
            {
                // The quoted separators keep '-' and ':' literal whatever the culture, which gives
                // a year-month-day stamp in 24-hour time.
                return dateTime.ToString("yyyy'-'MM'-'dd HH':'mm':'ss");
            }
        }
        public string Message
        {
            get
            {
                return strText;
            }
        }
        public Type EntryType
        {
            get
            {
                return type;
            }
        }
    }
}
