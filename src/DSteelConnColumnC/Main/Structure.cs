/*
 * Passes the given extension to its base class and adds no members.
 */
using REX.Common;

namespace REX.DSteelConnColumnC.Main
{
    public class Structure : REXExtensionObject
    {
        public Structure(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
