using System;
using System.Runtime.InteropServices;

namespace Win32
{
    /// <summary>
    /// Window functions of the system's user32 library.
    /// </summary>
    public static class User32
    {
        [DllImport("user32.dll")]
        public static extern bool BringWindowToTop(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
    }
}
