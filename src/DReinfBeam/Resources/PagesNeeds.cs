using Autodesk.REX.Framework;

namespace REX.DReinfBeam
{
    /// <summary>
    /// The members of the module's extension that only its pages call.
    /// </summary>
    internal sealed partial class Extension
    {
        /// <summary>
        /// The module runs in the detailing host (GALRIVO): the preview passes the span chosen on the whole beam and on
        /// the section to the geometry pages.
        /// </summary>
        public bool IsGalrivo
        {
            get { return ThisApplication.Context2.Product.Type == REXInterfaceType.GALRIVO; }
        }
    }
}
