using Autodesk.REX.Framework;
using REX.UI;

namespace REX.Engine
{
    /// <summary>
    /// The engine's system: the context it serves (set by the framework once the engine is
    /// loaded), the module services, the progress windows, the engine's resources and the error
    /// list. The windows come from the factory of the presentation technology and are created on
    /// first use.
    /// </summary>
    public class REXSystemBase : IREXSystem
    {
        private readonly REXUIFactory Factory;
        private REXContext ContextRef;
        private REXSystemModules ModulesRef;
        private REXSystemTools ToolsRef;
        private REXSystemResources ResourcesRef;
        private REXSystemErrors ErrorsRef;

        public REXSystemBase(REXUIFactory Factory)
        {
            this.Factory = Factory;
        }

        public REXContext Context
        {
            get { return ContextRef; }
            set { ContextRef = value; }
        }

        public IREXSystemModules Modules
        {
            get
            {
                if (ModulesRef == null)
                {
                    ModulesRef = new REXSystemModules(this, Factory);
                }
                return ModulesRef;
            }
        }

        public IREXSystemTools Tools
        {
            get
            {
                if (ToolsRef == null)
                {
                    ToolsRef = new REXSystemTools(Factory);
                }
                return ToolsRef;
            }
        }

        public IREXSystemResources Resources
        {
            get
            {
                if (ResourcesRef == null)
                {
                    ResourcesRef = new REXSystemResources();
                }
                return ResourcesRef;
            }
        }

        public IREXSystemErrors Errors
        {
            get
            {
                if (ErrorsRef == null)
                {
                    ErrorsRef = new REXSystemErrors(Factory);
                }
                return ErrorsRef;
            }
        }
    }
}
