using Autodesk.REX.Framework;
using REX.UI;
using REX.UI.Forms;

namespace REX.Engine
{
    /// <summary>
    /// The engine the framework creates from REX.Engine.dll of the engine folder: the preferences
    /// (units and regional settings) and the system (errors, progress, modules, resources) that
    /// every extension of the context shares.
    /// </summary>
    public class REXEngine : IREXEngine
    {
        private REXPresentationTechnologyType PresentationTechnologyVal = REXPresentationTechnologyType.Forms;
        private REX.Preferences.REXPreferences PreferencesRef;
        private REXSystemBase SystemRef;

        /// <summary>
        /// Set by the framework before Preferences and System are read.
        /// </summary>
        public REXPresentationTechnologyType PresentationTechnology
        {
            get { return PresentationTechnologyVal; }
            set { PresentationTechnologyVal = value; }
        }

        public IREXPreferences Preferences
        {
            get
            {
                if (PreferencesRef == null)
                {
                    PreferencesRef = new REX.Preferences.REXPreferences();
                }
                return PreferencesRef;
            }
        }

        public IREXSystem System
        {
            get
            {
                if (SystemRef == null)
                {
                    SystemRef = new REXSystemBase(CreateFactory());
                }
                return SystemRef;
            }
        }

        /// <summary>
        /// The system windows of the presentation technology: part 023's WPF windows for WPF (created by
        /// name, so that a WinForms run never loads the WPF assemblies), the WinForms windows otherwise.
        /// </summary>
        private REXUIFactory CreateFactory()
        {
            if (PresentationTechnologyVal == REXPresentationTechnologyType.WPF)
                return (REXUIFactory)global::System.Activator.CreateInstance(global::System.Type.GetType("REX.UI.WPF.REXUIFactoryWPF, REX.UI.WPF", true));
            return new REXUIFactoryForms();
        }
    }
}
