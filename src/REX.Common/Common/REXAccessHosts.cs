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
