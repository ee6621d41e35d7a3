/*
 * Passes the given extension to its base class and adds no members.
 */
using REX.Common;

namespace REX.DSteelConnColumnC.Main
{
    public class DataColumn : REXExtensionObject
    {
        public DataColumn(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
