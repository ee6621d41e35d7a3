using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// Access to the steel-detailing host: its CAD application object and its detailing engine object, which the
    /// host puts into the context's product objects ("AutoCAD", "GalriVo") when it starts an extension.
    /// </summary>
    public class REXGalrivoAccess : REXHostAccess
    {
        public REXGalrivoAccess(REXApplication App)
            : base(App)
        {
        }

        public object AutoCAD
        {
            get { return GetProductObject("AutoCAD"); }
        }

        public object GalriVo
        {
            get { return GetProductObject("GalriVo"); }
        }
    }
}
