/*
 * An exception carrying a REXError category beside its message; constructors either take the
 * category or, given only a message, default it.
 */
using System;

namespace REX.Common.Revit.Concrete
{
    class REXRevitException : Exception
    {
        public REXError errorType;

        public REXRevitException( string message ) : base( message )
        {
            // With no category supplied, errorType falls back to OTHER.
            this.errorType = REXError.OTHER;
        }

        public REXRevitException( REXError errType )
        {
            this.errorType = errType;
        }

        public REXRevitException( string message, REXError errType )
            : base( message )
        {
            this.errorType = errType;
        }
    }
}
