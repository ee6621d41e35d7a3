/*
 * Defines the IUnknown-based COM callbacks that a selector host implements: notice of a changed
 * selection, and a test of whether a desktop point lies over the dialog.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Common.DTabControlSelector
{
    [
        GuidAttribute("A869A913-8DD0-4C68-94C3-59061B9F1734"),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    ]
    public interface ITabControlSelectorCallbacks
    {
        [DispId(1)]
        void OnSelectionChange(
            [In] int nItem
        );

        [DispId(2)]
        bool IsPointOverDialog(
            [In] int nDesktopX,
            [In] int nDesktopY
        );
    };
}
