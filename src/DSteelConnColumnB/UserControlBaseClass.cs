using REX.Common;
using REX.DSteelConnColumnB.Data;

namespace REX.DSteelConnColumnB
{
    /// <summary>Base of the column base's pages: the connection page of this module's data and extension.</summary>
    internal class UserControlBaseClass : REX.Common.Steel.Connections.UserControlBaseClass<ColumnBData, Extension>
    {
        /// <summary>For the designer only.</summary>
        public UserControlBaseClass()
        {
        }

        public UserControlBaseClass(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
