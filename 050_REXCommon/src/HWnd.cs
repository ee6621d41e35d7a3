/*
 * Wraps a raw window handle in a value type that implements IWin32Window, converts back to IntPtr
 * implicitly, and asks user32 for the window's class name.
 */
using System;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Text;

namespace REX.Common
{
    public struct HWnd : IWin32Window
    {
        private IntPtr m_Handle;

        [DllImport("user32.dll")]
        private static extern int GetClassName(IntPtr hWnd, [Out] StringBuilder lpClassName, int nMaxCount);

#region IWin32Window Members

        public HWnd(IntPtr handle)
        {
            m_Handle = handle;
        }

        public string GetClassName()
        {
            StringBuilder data = new StringBuilder(256);
            int count = GetClassName(m_Handle, data, 256);
            // The call returns how many characters it copied, so the buffer is cut to that length;
            // a failed call returns 0 and gives an empty string.
            return data.ToString(0, count);
        }

        public IntPtr Handle
        {
            get { return m_Handle; }
        }

        public static implicit operator IntPtr(HWnd hwnd)
        {
            return hwnd.Handle;
        }
        #endregion
    }
}
