namespace ApplicationProxy
{
    using System.Collections.Generic;

    using REX.ModelSynch;

    /// <summary>
    /// Application proxy wrapping the Revit application object.
    /// </summary>
    internal class RevitAppProxy : IAppProxy
    {
        private Autodesk.Revit.ApplicationServices.Application application;

        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="RevitAppProxy"/> class.
        /// </summary>
        /// <param name="application">The Revit application.</param>
        public RevitAppProxy(Autodesk.Revit.ApplicationServices.Application application)
        {
            this.application = application;
        }
        #endregion Construction

        #region IAppProxy Members
        /// <summary>
        /// Gets the wrapped application object.
        /// </summary>
        /// <returns>Revit application</returns>
        public object GetApplicationObject()
        {
            return this.application;
        }

        /// <summary>
        /// Gets the REX context.
        /// </summary>
        /// <returns>Always null</returns>
        public object GetRexContext()
        {
            // No REX context is exposed for Revit.
            return null;
        }

        /// <summary>
        /// Gets the paths of open documents.
        /// </summary>
        /// <returns>Empty list</returns>
        public List<string> GetDocumentsPaths()
        {
            // A new empty list on every call, so callers may modify it freely.
            return new List<string>();
        }

        /// <summary>
        /// Opens a document.
        /// </summary>
        /// <param name="path">Document path</param>
        /// <returns>Always false</returns>
        public bool Open(string path)
        {
            // Opening documents is not supported through this proxy; every path gets false.
            return false;
        }
        #endregion IAppProxy Members
    }
}
