/*
 * Empty extension object; its constructor only passes the extension to the base class.
 */
namespace REX.DSteelConnTie.Main
{
    public class Presentation : Common.REXExtensionObject
    {
        public Presentation(Common.REXExtension Ext) : base(Ext) { }
    }
}
