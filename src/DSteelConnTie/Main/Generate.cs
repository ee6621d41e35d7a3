/*
 * Empty extension object whose only member hands the extension to the base.
 */
namespace REX.DSteelConnTie.Main
{
    public class Generate : Common.REXExtensionObject
    {
        public Generate(Common.REXExtension Ext) : base(Ext) { }
    }
}
