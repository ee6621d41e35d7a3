using Autodesk.REX.Framework;
using System;
using System.Windows.Forms;

namespace REX.Preferences
{
    /// <summary>
    /// Root preferences object: holds the units and regional settings and passes the host system on
    /// to them.
    /// </summary>
    public class REXPreferences : IREXPreferences, IREXPreferences2
    {
        private REX.Preferences.Units.REXUnits UnitsRef;
        private RegionalSettings RegionalSettingsRef;
        private IREXSystem SystemRef;

        public REXPreferences()
        {
            // Every instance adds another handler, so building several instances logs each crash
            // once per instance.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            UnitsRef = new REX.Preferences.Units.REXUnits();

            RegionalSettingsRef = new RegionalSettings();
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception; the cast then gives null and null is
            // logged.
            Exception exception = e.ExceptionObject as Exception;

            REX.Common.REXLogger.Set("Engine");
            REX.Common.REXLogger.Log(REX.Common.REXLogger.Level.CRITICAL, "Unhandled exception!", exception, true);
        }

        public IREXUnits Units()
        {
            // Initialize runs on every call, and the same units instance is always returned.
            UnitsRef.Initialize(this);

            return UnitsRef;
        }

        public IREXSystem System 
        { 
            get 
            { 
                return SystemRef;
            }

            // The setter needs a non-null value, since SystemRef.Context is read without a check.
            set 
            {
                // System del antiguo
                SystemRef = value;

                // Propaga el nuevo System a regional Settings
                RegionalSettingsRef.System = value;


                // Unidades
                if (SystemRef.Context != null)
                {
                    // The units system is copied only when a context exists; without one the
                    // previous units are kept.
                    UnitsRef.UnitsSystem = SystemRef.Context.Control.UnitsSystem;
                }
            }
        }


        public IREXRegionalSettings RegionalSettings
        {
            get
            {
                return RegionalSettingsRef;
            }
        }
    }


    public class RegionalSettingsForm : IREXRegionalSettingsForm
    {
        RegionalSettings RegionalSettingsRef;
        IREXSystem SystemRef;

        internal IREXSystem System
        {
            get { return SystemRef; }
            set { SystemRef = value; }
        }


        internal RegionalSettings RegionalSettings
        {
            get { return RegionalSettingsRef; }
            set { RegionalSettingsRef = value; }
        }




        /// <summary>
        /// A parent that is not an IWin32Window gives an unowned dialog. System and its Context
        /// must be set first.
        /// </summary>
        public REXDialogResult ShowDialog(Object ParentWindow)
        {
            /* Si hay llamadas a una funcion de asociar ventana a Revit hay que desasociarla aqui 
             * porque si no Revit creerá que lo ha dejado de hacer. Por ejemplo cuando se sale del UserControl sin pulsar Aceptar o Cancelar.*/

            // Convierto el ParentWindow en un IWin32Window
            IWin32Window ParentWindowIWin32Window = null;

            if (ParentWindow is IWin32Window ) { ParentWindowIWin32Window = ParentWindow as IWin32Window; }

            // Aplica la configuración regional porque el ejecutable no se ha abierto desde CloudAPI y por tanto no han llegado estos datos.
            REXContext Context = this.System.Context;
            // The culture is taken from the host product version so the dialog appears in the
            // host's language.
            Autodesk.REX.Framework.REXEnvironment Environment = new Autodesk.REX.Framework.REXEnvironment(Common.REXController.GetProductVersionName(ref Context));
            Autodesk.Common.AResourcesControlCultureManager.Get( Environment.GetCultureInfo() );



            
            // Creo la ventana de Configuración Regional
            REX.Preferences.Resources.Dialogs.Preferences PreferencesWindow = new Resources.Dialogs.Preferences(this.RegionalSettings);

            // Busco los diálogos que necesitará
            PreferencesWindow.SetDialogs();

            // Muestro el diálogo modalmente
            REXDialogResult Result = (REXDialogResult)PreferencesWindow.ShowDialog(ParentWindowIWin32Window);

            // Settings are written only on OK; any other result leaves them unchanged.
            if(Result == REXDialogResult.OK) 
            {
                // Pongo los datos de la clase RegionalSettings.
                PreferencesWindow.SetData(false);
            }


            // Evento para el adn.
            RaiseEvent("", null, Result);


            return Result;
        }


        public REXDialogResult ShowDialog()
        {
            return ShowDialog(Common.REXLibrary.GetMainWindowForParent(this.System.Context));
        }




        public event REXRegionalSettingsFormEventHandler Event;


        internal void RaiseEvent(String Name, Object Object, REXDialogResult Result)
        {
            // Listeners get the result whatever the outcome, with an empty name and a null object.
            if (Event == null) { return; }


            // Argumentos
            REXRegionalSettingsFormEventArgs Args = new REXRegionalSettingsFormEventArgs();
            Args.Name = Name;
            Args.Object = Object;
            Args.DialogResult = Result;

            Event(this, Args);
        }

    }
}
