namespace Autodesk.REX.Framework.Application
{
    /// <summary>
    /// Entry point of an add-in of the newer framework: the host calls it when the add-in starts and
    /// when it ends. It only subscribes to application events and holds no user interface.
    /// </summary>
    public interface IApplication
    {
        /// <summary>
        /// Called by the host when the add-in starts.
        /// </summary>
        void OnApplicationStarting(ApplicationStartingEvent ev);

        /// <summary>
        /// Called by the host when the add-in ends.
        /// </summary>
        void OnApplicationExiting(ApplicationExitingEvent args);
    }

    /// <summary>
    /// Data of the event the host raises when an add-in starts.
    /// </summary>
    public class ApplicationStartingEvent : System.EventArgs
    {
    }

    /// <summary>
    /// Data of the event the host raises when an add-in ends.
    /// </summary>
    public class ApplicationExitingEvent : System.EventArgs
    {
    }
}
