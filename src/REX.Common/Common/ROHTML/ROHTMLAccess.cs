using ROHTMLLib;

namespace REX.Common.ROHTML
{
    /// <summary>
    /// Access to the report documents of the host's HTML library.
    /// </summary>
    public static class ROHTMLAccess
    {
        /// <summary>
        /// Takes a newly created object as a report document; throws when it is none.
        /// </summary>
        public static IXHTMLDocument NewDocument(object Document)
        {
            return (IXHTMLDocument)Document;
        }
    }
}
