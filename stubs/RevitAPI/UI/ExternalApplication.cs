// Stand-in for the BIM host API (Autodesk.Revit.UI): an application class the host starts (OnStartup) and stops
// (OnShutdown), and the application it is given. UIControlledApplication is partial: its ribbon members are in
// UI/Ribbon.cs.
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.UI
{
    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);

        Result OnShutdown(UIControlledApplication application);
    }

    public partial class UIControlledApplication
    {
        public UIControlledApplication(Application application)
        {
            ControlledApplication = application;
        }

        /// <summary>The host application (its version, language and shared parameters file).</summary>
        public Application ControlledApplication { get; private set; }
    }
}
