using Autodesk.Common;
using Autodesk.REX.Framework.Application;
using REX.Common;
using REX.Foundation.Forms;

namespace DReinfDesign
{
    /// <summary>
    /// The Application class is the implementation of a Entry point of the application.
    /// Only subscribe to Application events. The Application class must not contain a user interface.
    /// </summary>
    public class Application : IApplication
    {
        #region Attributes

        /// <summary>
        /// The application singleton.
        /// </summary>
        private static Application currentApplication;

        #endregion

        #region Methods
        /// <summary>
        /// Plugin OnStartup entry.
        /// </summary>
        /// <param name="ev"> Contains data about event</param>
        public void OnApplicationStarting(ApplicationStartingEvent ev)
        {
            // The framework calls this when the add-in starts, and only here is the singleton
            // assigned. Until then currentApplication stays null. ResourceForm does not read it:
            // it asks the culture manager for the form of the current UI culture.
            currentApplication = this;
        }


        /// <summary>
        /// Ends the program.
        /// </summary>
        /// <param name="args">Data about the stopping event</param>
        public void OnApplicationExiting(ApplicationExitingEvent args)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Metoda pro získání Resourceform pro kulturu.
        /// </summary>
        public static REXResourceForm ResourceForm => AResourcesControlCultureManager.Get(REXApplication.UICulture.Name).ResForm;

        #endregion
    }
}
