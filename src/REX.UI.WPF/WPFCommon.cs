/*
 * Helpers shared by the WPF windows: one turns a native bitmap handle into an ImageSource, and one
 * makes a window owned by a parent given as a raw handle or an IWin32Window.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace REX.UI.WPF
{
    internal class WPFCommon
    {
        public static ImageSource GetImage(nint img)
        {
            // No palette, an empty rectangle for the whole bitmap and default sizing are passed.
            return System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                        img,
                        IntPtr.Zero,
                        Int32Rect.Empty,
                        System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
        }

        /// <summary>
        /// A Window owner is returned unchanged and is not assigned as owner. A nonzero handle, or
        /// an IWin32Window's handle, becomes the window's native owner, and null is then returned.
        /// A zero handle is skipped.
        /// </summary>
        public static object SetOwner(object owner, Window window)
        {
            if (owner is Window)
                return owner;
            if (owner is nint)
            {
                nint handle = (nint)owner;
                if (((IntPtr)handle).ToInt32() != 0)
                    new WindowInteropHelper(window).Owner = handle;
            }

            if (owner is System.Windows.Interop.IWin32Window)
            {
                var win32Window = owner as System.Windows.Interop.IWin32Window;
                new WindowInteropHelper(window).Owner = win32Window.Handle;
            }
            return null;
        }
    }
}
