/*
 * Empty extension object; its constructor only forwards the extension to the base class.
 */
namespace REX.DSteelConnTie.Main
{
    public class DataColumn : Common.REXExtensionObject
    {
        public DataColumn(Common.REXExtension Ext) : base(Ext) { }
    }
}
