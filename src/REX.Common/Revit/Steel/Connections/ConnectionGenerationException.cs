using System;

namespace REX.Common.Revit.Steel.Connections
{
    /// <summary>
    /// Thrown where a connection cannot be made on the BIM host's elements (a member of the wrong kind, section,
    /// material or geometry); its message is the text shown to the user.
    /// </summary>
    public class ConnectionGenerationException : Exception
    {
        public ConnectionGenerationException(string message)
            : base(message)
        {
        }
    }
}
