using System;
using System.Windows.Forms;
using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// Entry object of an extension module (REX.&lt;Name&gt;.Application): the host loads it, creates it
    /// with a context and shows it or sends it commands; each call goes to the module's extension
    /// (GetExtension).
    /// </summary>
    public class REXApplication : IREXApplication4
    {
        private REXContext ContextRef = new REXContext();
        private bool Closing;

        public REXApplication()
        {
        }

        /// <summary>
        /// The culture the user interface runs in: the current thread's UI culture (the culture
        /// managers set it when they load a culture's resources).
        /// </summary>
        public static System.Globalization.CultureInfo UICulture
        {
            get { return System.Globalization.CultureInfo.CurrentUICulture; }
        }

        /// <summary>
        /// The context the application was created with.
        /// </summary>
        public REXContext Context2
        {
            get { return ContextRef; }
        }

        /// <summary>
        /// The product part of the context (its objects: the host's root objects and flags).
        /// </summary>
        public REXContextProduct ContextProduct2
        {
            get { return ContextRef.Product; }
        }

        public REXExtension ThisExtension
        {
            get { return GetExtension(); }
        }

        #region module overrides

        /// <summary>
        /// Called at creation, before the extension is created; false stops the creation.
        /// </summary>
        public virtual bool OnCreate()
        {
            return true;
        }

        public virtual REXExtension GetExtension()
        {
            return null;
        }

        public virtual string GetVersion(REXVersionType Version)
        {
            return "";
        }

        public virtual string GetText(string Name)
        {
            REXExtension Ext = GetExtension();
            return Ext != null ? Ext.OnGetText(Name) : "";
        }

        /// <summary>
        /// Identifies the module; the default is the identifier of the module's application class.
        /// </summary>
        public virtual Guid GetUniqueId()
        {
            return GetType().GUID;
        }

        /// <summary>
        /// The module's programming interface, the same object the "APIInterface" request returns.
        /// </summary>
        public virtual object GetService()
        {
            REXExtension Ext = GetExtension();
            return Ext != null ? Ext.GetAPI() : null;
        }

        #endregion

        /// <summary>
        /// Reads the run context of the extension from the context's extension references:
        /// REX_RunContext (the run context given to the loader; OperationClear, OperationUpdate and
        /// OperationEditTemplate select the standard runs), REX_NoUI (run without any window or
        /// message; also read from the product references, where the RC design transfer puts it) and REX_Parent.
        /// </summary>
        public void SetStandardContext()
        {
            REXExtension Ext = GetExtension();
            if (Ext == null)
            {
                return;
            }
            REXExtensionContext.REXControl Control = Ext.ExtensionContext.Control;
            object Value;

            if (ContextRef.Extension.References.TryGetValue("REX_RunContext", out Value) && Value is string)
            {
                Control.RunContext = (string)Value;
            }
            Control.StandardRunContext = REXExtensionContext.ParseStandardRunContext(Control.RunContext);
            Control.APIContext = ContextRef.Control.ControlMode == REXControlMode.APIVisible;

            if ((ContextRef.Extension.References.TryGetValue("REX_NoUI", out Value) || ContextRef.Product.References.TryGetValue("REX_NoUI", out Value)) && Value != null)
            {
                Control.NoUI = (Value is bool) ? (bool)Value : Value.ToString().ToLower() == "true";
                if (Control.NoUI)
                {
                    Control.UserInterface = false;
                    Control.ShowErrorsDialog = false;
                }
            }

            if (ContextRef.Extension.References.TryGetValue("REX_Parent", out Value) && Value != null)
            {
                Control.Parent = Value;
            }
        }

        #region IREXApplication

        public bool Modal(ref REXApplicationContext AppContext)
        {
            REXContext Context = new REXContext(AppContext);
            bool Result = Modal(Context);
            REXContext.Set(ref AppContext, ref Context);
            return Result;
        }

        public bool Create(ref REXApplicationContext AppContext)
        {
            REXContext Context = new REXContext(AppContext);
            bool Result = Create(Context);
            REXContext.Set(ref AppContext, ref Context);
            return Result;
        }

        public bool Modal(ref REXContext AppContext)
        {
            return Modal(AppContext);
        }

        public bool Create(ref REXContext AppContext)
        {
            return Create(AppContext);
        }

        /// <summary>
        /// Creates the extension and shows it as a modal window.
        /// </summary>
        public bool Modal(REXContext AppContext)
        {
            AppContext.Control.ControlMode = REXControlMode.ModalDialog;
            if (!Create(AppContext))
            {
                return false;
            }
            return Show();
        }

        /// <summary>
        /// Keeps the context, reads the standard run context and the extension's settings, then
        /// creates the extension (its data, results and dialogs). False when the module refuses
        /// (OnCreate) or the extension reports errors.
        /// </summary>
        public bool Create(REXContext AppContext)
        {
            ContextRef = AppContext;
            ContextRef.Extension.Result = REXResultType.None;
            // A module a host command creates itself (not loaded by name) is named after its assembly, as the loader
            // names the modules it loads.
            if (string.IsNullOrEmpty(ContextRef.Extension.Name))
            {
                ContextRef.Extension.Name = GetType().Assembly.GetName().Name;
            }

            if (!OnCreate())
            {
                ContextRef.Extension.Result = REXResultType.Failed;
                return false;
            }

            REXExtension Ext = GetExtension();
            if (Ext == null)
            {
                ContextRef.Extension.Result = REXResultType.Failed;
                return false;
            }

            SetStandardContext();
            LoadSettings(Ext);
            Ext.SetContext();
            Ext.Initialize();

            if (!Ext.Create())
            {
                ContextRef.Extension.Result = REXResultType.Failed;
                return false;
            }
            return true;
        }

        /// <summary>
        /// The module's settings.xml files may switch the user interface and the language support
        /// off; a run without any window (REX_NoUI) stays without one.
        /// </summary>
        private void LoadSettings(REXExtension Ext)
        {
            REXExtensionSettings Settings = Ext.GetSettings();
            if (Settings == null || !Settings.LoadSettings())
            {
                return;
            }
            REXExtensionContext.REXControl Control = Ext.ExtensionContext.Control;
            if (Settings.UserInterface.Valid && !Control.NoUI)
            {
                Control.UserInterface = Settings.UserInterface.Supported;
            }
            if (Settings.Languages.Valid)
            {
                Control.LanguagesSupport = Settings.Languages.Supported;
            }
        }

        /// <summary>
        /// Sets the extension's window up and shows it: modal in the modal dialog mode (the result
        /// is Succeeded when it closes with OK, else Cancelled), modeless in the dialog modes; in
        /// the control modes the host shows the control (Control). Without a user interface the
        /// extension runs at once instead.
        /// </summary>
        public bool Show()
        {
            REXExtension Ext = GetExtension();
            if (Ext == null)
            {
                return false;
            }

            if (!Ext.ExtensionContext.Control.UserInterface)
            {
                bool Ran = Ext.Run();
                ContextRef.Extension.Result = Ran ? REXResultType.Succeeded : REXResultType.Failed;
                return Ran;
            }

            Ext.Setup();

            Form Window = Ext.GetForm();
            switch (ContextRef.Control.ControlMode)
            {
                case REXControlMode.ModalDialog:
                    if (Window == null)
                    {
                        return false;
                    }
                    IWin32Window Owner = REXLibrary.GetMainWindowForParent(ContextRef);
                    DialogResult Result = Owner != null ? Window.ShowDialog(Owner) : Window.ShowDialog();
                    ContextRef.Extension.Result = Result == DialogResult.OK ? REXResultType.Succeeded : REXResultType.Cancelled;
                    return true;
                case REXControlMode.Dialog:
                case REXControlMode.APIVisible:
                    if (Window == null)
                    {
                        return false;
                    }
                    IWin32Window Parent = REXLibrary.GetMainWindowForParent(ContextRef);
                    if (Parent != null)
                    {
                        Window.Show(Parent);
                    }
                    else
                    {
                        Window.Show();
                    }
                    return true;
            }
            return true;
        }

        /// <summary>
        /// Ends the application: its window, while shown, is closed (a modal one ends its dialog).
        /// The extension's own closing (OnClose) runs before this; a close asked again while the
        /// window closes changes nothing.
        /// </summary>
        public void Close()
        {
            REXExtension Ext = GetExtension();
            if (Ext == null || Closing)
            {
                return;
            }
            Form Window = Ext.GetForm();
            if (Window != null && Window.Visible)
            {
                Closing = true;
                try
                {
                    Window.Close();
                }
                finally
                {
                    Closing = false;
                }
            }
        }

        /// <summary>
        /// The extension's main control, for a host that shows it in its own window.
        /// </summary>
        public object Control()
        {
            REXExtension Ext = GetExtension();
            return Ext != null ? Ext.GetControl() : null;
        }

        public object Event(ref REXEvent EventStruct)
        {
            REXExtension Ext = GetExtension();
            return Ext != null ? Ext.Event(ref EventStruct) : null;
        }

        /// <summary>
        /// The "UserInterface" query tells the host whether the extension shows a window; every
        /// other command goes to the extension.
        /// </summary>
        public object Command(ref REXCommand CommandStruct)
        {
            REXExtension Ext = GetExtension();
            if (Ext == null)
            {
                return null;
            }
            if (CommandStruct.Command == REXCommandType.Query && CommandStruct.CommandObject as string == "UserInterface")
            {
                return Ext.ExtensionContext.Control.UserInterface;
            }
            return Ext.Command(ref CommandStruct);
        }

        #endregion
    }

    /// <summary>
    /// Entry object of a module whose application is made apart from its entry class: the module
    /// creates it in OnCreateApplication (ApplicationRef) and every call goes to it.
    /// </summary>
    public class REXFoundationApplication : IREXApplication4
    {
        protected REXApplication ApplicationRef;

        public REXFoundationApplication()
        {
            OnCreateApplication();
        }

        protected virtual void OnCreateApplication()
        {
        }

        public REXApplication Application
        {
            get { return ApplicationRef; }
        }

        public bool Modal(ref REXApplicationContext AppContext) { return ApplicationRef.Modal(ref AppContext); }

        public bool Create(ref REXApplicationContext AppContext) { return ApplicationRef.Create(ref AppContext); }

        public bool Modal(ref REXContext AppContext) { return ApplicationRef.Modal(ref AppContext); }

        public bool Create(ref REXContext AppContext) { return ApplicationRef.Create(ref AppContext); }

        public bool Modal(REXContext AppContext) { return ApplicationRef.Modal(AppContext); }

        public bool Create(REXContext AppContext) { return ApplicationRef.Create(AppContext); }

        public bool Show() { return ApplicationRef.Show(); }

        public void Close() { ApplicationRef.Close(); }

        public object Control() { return ApplicationRef.Control(); }

        public object Event(ref REXEvent EventStruct) { return ApplicationRef.Event(ref EventStruct); }

        public object Command(ref REXCommand CommandStruct) { return ApplicationRef.Command(ref CommandStruct); }

        public object GetService() { return ApplicationRef.GetService(); }

        public Guid GetUniqueId() { return ApplicationRef.GetUniqueId(); }
    }
}
