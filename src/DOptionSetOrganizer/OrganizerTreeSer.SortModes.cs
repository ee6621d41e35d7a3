using System.Runtime.InteropServices;

namespace Autodesk.Common.DOptionSetOrganizer.Resources.Dialogs
{
    internal partial class OrganizerTreeSer
    {
        /// <summary>
        /// Values for SortState; doNotSort keeps the rows in the order they were set.
        /// </summary>
        [ComVisible(false)]
        public enum SortModes
        {
            doNotSort = 0
        }
    }
}
