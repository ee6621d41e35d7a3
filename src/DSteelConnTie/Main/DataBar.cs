/*
 * Empty extension object; its constructor only passes the extension to the base.
 */
namespace REX.DSteelConnTie.Main
{
    public class DataBar : Common.REXExtensionObject
    {
        public DataBar(Common.REXExtension Ext) : base(Ext) { }
    }
}
