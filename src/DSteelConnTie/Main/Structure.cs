/*
 * Empty extension object whose constructor only forwards the extension to the base.
 */
namespace REX.DSteelConnTie.Main
{
    public class Structure : Common.REXExtensionObject
    {
        public Structure(Common.REXExtension Ext) : base(Ext) { }
    }
}
