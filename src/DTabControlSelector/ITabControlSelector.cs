/*
 * Declares the COM contract for a selector that a caller creates under a parent handle, fills with
 * labeled items and repositions when the master dialog moves.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Common.DTabControlSelector
{
    [
        GuidAttribute("3234D04D-A484-45A4-BEF2-A1C66859B388"),
    ]
    public interface ITabControlSelector
    {
        void MasterDialogMoved(
            [In] int xNew,
            [In] int yNew,
            [In] int cyNew
        );

        /// <summary>
        /// The parent window handle is passed as a 32-bit int.
        /// </summary>
        void CreateSelector(
            [In] int hParentOwner
        );

        bool IsSelectorShown();

        void DestroySelector();

        void AddItem(
            [In] string strLabel
        );

        void DeleteAllItems();

        void SelectItem(
            [In] int nItem
        );

        int GetCurrentSelItem();

        void SetCallbacks(
            [In] ITabControlSelectorCallbacks callbacks
        );
    };
}
