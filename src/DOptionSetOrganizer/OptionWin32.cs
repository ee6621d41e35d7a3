/*
 * Wraps a raw window handle as an IWin32Window so a native window can be passed as the owner to
 * Form.Show; Handle returns the stored value unchanged.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Autodesk.Common.DOptionSetOrganizer
{
    [ComVisible(false)]
    class OptionWin32 : IWin32Window
    {
        protected IntPtr hwnd = IntPtr.Zero;

        public OptionWin32(IntPtr hwnd)
        {
            this.hwnd = hwnd;
        }

        public IntPtr Handle
        {
            get
            {
                return hwnd;
            }
        }
    }
}
