using REX.Common;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnTie
{
    /// <summary>Base of the tie's pages: the connection page of this module's data and extension.</summary>
    internal class UserControlBaseClass : REX.Common.Steel.Connections.UserControlBaseClass<Data, Extension>
    {
        public UserControlBaseClass(REXExtension Ext)
            : base(Ext)
        {
        }

        /// <summary>The extension's factory of the context it runs in (the joint it reads and writes).</summary>
        protected REXConnectionBaseFactory<Data, Extension> CurrentFactory
        {
            get { return ThisMainExtension.CurrentFactory; }
        }
    }
}
