using Autodesk.Common.AResourcesControl;

namespace REX.Foundation.Forms
{
    /// <summary>
    /// The resource form of one culture: a holder, without a window, of the resources the culture
    /// manager loaded for that culture (CultureManager.ResForm gives it).
    /// It lives in Autodesk.Common, beside the culture manager that returns it, because REX.Common
    /// references Autodesk.Common.
    /// </summary>
    public class REXResourceForm
    {
        /// <summary>
        /// The form of the culture whose resources Manager holds.
        /// </summary>
        public REXResourceForm(CultureManager Manager)
        {
            Resources = Manager;
        }

        /// <summary>
        /// The culture manager holding the culture's resources.
        /// </summary>
        public CultureManager Resources { get; }
    }
}
