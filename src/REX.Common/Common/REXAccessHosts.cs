using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// Base of the access to one host program: it belongs to the application and reads the host's
    /// objects from the application's context.
    /// </summary>
    public class REXHostAccess : IREXExtensionAccess3
    {
        private REXApplication ApplicationRef;

        public REXHostAccess(REXApplication App)
        {
            ApplicationRef = App;
        }

        public REXApplication ThisApplication
        {
            get { return ApplicationRef; }
        }

        public virtual void Initialize()
        {
        }

        public virtual bool Create()
        {
            return true;
        }

        public virtual void Update()
        {
        }

        public virtual bool Destroy()
        {
            return true;
        }

        public virtual void Detach()
        {
        }

        public virtual bool Event(REXAccess.REXAccessEvent Ev)
        {
            return true;
        }

        /// <summary>
        /// A host object the loader put into the context's product objects, null when missing.
        /// </summary>
        protected object GetProductObject(string Name)
        {
            if (ApplicationRef == null || ApplicationRef.Context2 == null)
            {
                return null;
            }
            return REXContext.GetObject(Name, ApplicationRef.Context2.Product.Objects);
        }
    }

    /// <summary>
    /// Access to the analysis host: its root object, which the host passed to the loader's Init
    /// (the context's product object "RobotApplication").
    /// </summary>
    public class REXRobotAccess : REXHostAccess
    {
        private RobotOM.RobotApplication RobotApplicationRef;

        public REXRobotAccess(REXApplication App)
            : base(App)
        {
        }

        /// <summary>
        /// The analysis host's root object, null when the extension does not run in that host.
        /// </summary>
        public RobotOM.RobotApplication RobotApplication
        {
            get
            {
                if (RobotApplicationRef == null)
                {
                    RobotApplicationRef = GetProductObject("RobotApplication") as RobotOM.RobotApplication;
                }
                return RobotApplicationRef;
            }
        }

        public override bool Create()
        {
            RobotApplicationRef = GetProductObject("RobotApplication") as RobotOM.RobotApplication;
            return true;
        }

        /// <summary>
        /// Connects to the analysis host: the root object the host passed in, else (from another host) the
        /// running analysis host's application (registered as "Robot.Application"). False when none runs.
        /// </summary>
        public bool Connect()
        {
            if (RobotApplication == null)
            {
                RobotApplicationRef = RunningObjects.RunningObjectTable.Find("Robot.Application") as RobotOM.RobotApplication;
            }
            return RobotApplicationRef != null;
        }

        /// <summary>
        /// The extension's data kept on the analysis host's objects.
        /// </summary>
        public REXRobotParameters Parameters
        {
            get { return ParametersRef ?? (ParametersRef = new REXRobotParameters(this)); }
        }

        private REXRobotParameters ParametersRef;

        /// <summary>
        /// Closing for good lets the host's object go.
        /// </summary>
        public override bool Destroy()
        {
            RobotApplicationRef = null;
            return true;
        }
    }

    /// <summary>
    /// Access to the BIM host.
    /// </summary>
    public class REXRevitAccess : REXHostAccess
    {
        public REXRevitAccess(REXApplication App)
            : base(App)
        {
        }

        /// <summary>
        /// The command data the BIM host gave the command that started the extension (REXRevitContext), null outside it.
        /// </summary>
        public Autodesk.Revit.UI.ExternalCommandData CommandData()
        {
            return GetProductObject(REXRevitContext.CommandDataKey) as Autodesk.Revit.UI.ExternalCommandData;
        }

        /// <summary>
        /// The changes the host's dynamic update handed the extension's update run (REXDynamicUpdater), null otherwise.
        /// </summary>
        public Autodesk.Revit.DB.UpdaterData UpdaterData()
        {
            return GetProductObject(REX.Common.Revit.REXDynamicUpdater.UpdaterDataKey) as Autodesk.Revit.DB.UpdaterData;
        }

        /// <summary>
        /// The BIM host's application, null outside it.
        /// </summary>
        public Autodesk.Revit.ApplicationServices.Application Application()
        {
            Autodesk.Revit.UI.ExternalCommandData Data = CommandData();
            return Data != null ? Data.Application.Application : null;
        }

        /// <summary>
        /// The document active in the BIM host, null outside it.
        /// </summary>
        public Autodesk.Revit.DB.Document ActiveDocument
        {
            get
            {
                Autodesk.Revit.UI.ExternalCommandData Data = CommandData();
                return Data != null && Data.Application.ActiveUIDocument != null ? Data.Application.ActiveUIDocument.Document : null;
            }
        }

        /// <summary>
        /// The extension's data kept on the BIM host's elements.
        /// </summary>
        public REXRevitParameters Parameters
        {
            get { return ParametersRef ?? (ParametersRef = new REXRevitParameters(this)); }
        }

        private REXRevitParameters ParametersRef;

        /// <summary>
        /// Set by an extension whose work changes the host's selection and wants it given back when it ends.
        /// </summary>
        public bool AutoSelectionRestore { get; set; }
    }

    /// <summary>
    /// Access to the mechanical design host.
    /// </summary>
    public class REXInventorAccess : REXHostAccess
    {
        public REXInventorAccess(REXApplication App)
            : base(App)
        {
        }
    }
}
