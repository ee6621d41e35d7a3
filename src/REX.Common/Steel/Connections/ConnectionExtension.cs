using Autodesk.REX.Framework;
using REX.API.Steel;

namespace REX.Common.Steel.Connections
{
    /// <summary>
    /// Base of a steel connection extension. It keeps the connection's data and the factory of the context it was
    /// started in (InitFactory). The module's OnCommand gives the factory the first answer to the host's commands
    /// ("RASS:Refresh", "RASS:UpdateParams", "RASS:CodeChanged", ...) and passes what it leaves (null) to the base.
    /// </summary>
    public abstract class ConnectionExtension<TData, TExtension> : REXExtension
        where TData : REXConnectionData<TData>
        where TExtension : ConnectionExtension<TData, TExtension>
    {
        private REXConnectionBaseFactory<TData, TExtension> m_Factory;

        protected ConnectionExtension(REXApplication App)
            : base(App)
        {
        }

        /// <summary>The connection's data the dialogs show and the factory reads and writes.</summary>
        public TData ThisData { get; set; }

        /// <summary>The data kept aside while another is loaded.</summary>
        public TData ThisDataBufor { get; set; }

        public REXConnectionBaseFactory<TData, TExtension> CurrentFactory
        {
            get { return m_Factory; }
        }

        /// <summary>Translates content names for SetConnectionData / GetConnectionData; null when none is set.</summary>
        public IContentConverter ContentConverter { get; set; }

        /// <summary>The factory of a context; null when the extension does not work in it.</summary>
        public abstract REXConnectionBaseFactory<TData, TExtension> InitFactory(ESteelConnectionContext context);

        /// <summary>New data without defaults.</summary>
        public abstract TData CreateEmptyData();

        /// <summary>The context of the host that started the extension.</summary>
        public ESteelConnectionContext GetCurrentContext()
        {
            if (ThisApplication == null || ThisApplication.Context2 == null || ThisApplication.Context2.Product == null)
            {
                return ESteelConnectionContext.REX_FROM_UNKOWN;
            }

            switch (ThisApplication.Context2.Product.Type)
            {
                case REXInterfaceType.Robot:
                    return ESteelConnectionContext.REX_FROM_ROBOT;
                case REXInterfaceType.ASD:
                    return ESteelConnectionContext.REX_FROM_CAD_WITH_WIRE;
                case REXInterfaceType.Revit:
                    return ESteelConnectionContext.REX_FROM_REVIT;
                default:
                    return ESteelConnectionContext.REX_FROM_UNKOWN;
            }
        }

        public bool IsRobotContext
        {
            get { return GetCurrentContext() == ESteelConnectionContext.REX_FROM_ROBOT; }
        }

        public bool IsRevitContext
        {
            get { return ThisApplication != null && ThisApplication.Context2 != null && ThisApplication.Context2.Product.Type == REXInterfaceType.Revit; }
        }

        /// <summary>The joint code: the factory's, else the one the data holds.</summary>
        public JointCodeNumber CodeNumber
        {
            get { return m_Factory != null ? m_Factory.GetCodeNumber() : ThisData.code; }
        }

        public void LoadDB(EContentType Type, string DBName)
        {
            if (m_Factory != null)
            {
                m_Factory.LoadDB(Type, DBName);
            }
        }

        public override bool Create()
        {
            // The framework asks for the data (GetData) while it creates the extension.
            if (ThisData == null)
            {
                ThisData = CreateEmptyData();
            }

            return base.Create();
        }

        public override void OnCreate()
        {
            base.OnCreate();
            m_Factory = InitFactory(GetCurrentContext());
        }

        public override REXData GetData()
        {
            return ThisData;
        }
    }
}
