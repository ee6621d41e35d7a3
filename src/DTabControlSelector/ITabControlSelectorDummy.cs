/*
 * Declares a COM interface whose single method takes an integer language code.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Common.DTabControlSelector
{
    [
        GuidAttribute("2E6530B9-B2EC-4EED-881C-8987E752602B"),
    ]
    public interface ITabControlSelectorDummy
    {
        void InitLang(
            [In] int langCode
        );
    };
}
