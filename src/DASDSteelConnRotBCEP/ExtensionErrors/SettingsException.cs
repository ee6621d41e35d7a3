/*
 * An exception type carrying a message and an optional inner exception, with the three usual
 * Exception constructors.
 */
namespace ExtensionErrors
{
    using System;

    internal class SettingsException : Exception
    {
        public SettingsException()
        {
        }
        public SettingsException(string message) : base(message)
        {
        }
        public SettingsException(string message, Exception inner) : base(message, inner)
        {
        }
        static SettingsException()
        {
        }
    }
}
