/*
 * Loads bitmap resources from a native module, given either a module handle or a file name. GetBmp
 * finds a bitmap by numeric ordinal or by name, scales it to the screen DPI, and caches the scaled
 * copy under its ID string. OK is false when no module handle was obtained, and GetBmp then
 * returns null. Dispose disposes every cached bitmap.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace Autodesk.Common.DOptionSetOrganizer
{
    [ComVisible(false)]
    class ImageMenager : IDisposable
    {
        private IntPtr hInst = IntPtr.Zero;
        Dictionary<string, Bitmap> strBmp = new Dictionary<string, Bitmap>();
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern IntPtr GetModuleHandle(string lpModuleName);
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern IntPtr LoadLibrary(string lpFileName);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr LoadBitmap(IntPtr hInstance, Int32 lpBitmapName);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]        
        static extern IntPtr LoadBitmap(IntPtr hInstance, string lpBitmapName);

        public bool OK { get { return hInst != IntPtr.Zero; } }

        public ImageMenager(string dllFileName)
        {
            Init(dllFileName);
        }

        public ImageMenager(IntPtr hInst)
        {
            this.hInst = hInst;
        }

        /// <summary>
        /// A missing file shows a message and leaves hInst zero. GetModuleHandle reuses a module
        /// that is already loaded; LoadLibrary is used only when it returns zero.
        /// </summary>
        private void Init(string dllFileName)
        {
            FileInfo file = new FileInfo(dllFileName);
            if (!(file.Exists))
            {
                MessageBox.Show(dllFileName + " don't exist!!!");
                return;
            }
            hInst = GetModuleHandle(dllFileName);
            if (hInst == IntPtr.Zero)
            {
                hInst = LoadLibrary(dllFileName);
            }
        }

        /// <summary>
        /// Draws the whole source image stretched into a new bitmap of the requested size, using
        /// high-quality interpolation; the source bitmap is left as it was.
        /// </summary>
        public static Bitmap ResizeBitmap(Bitmap orginalBitmap, int newWidth, int newHeight)
        {
            Bitmap resizedBitmap = new Bitmap(newWidth, newHeight);
            Graphics graphics = Graphics.FromImage(resizedBitmap);
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            graphics.CompositingQuality = CompositingQuality.HighQuality;
            graphics.DrawImage(orginalBitmap, new Rectangle(0, 0, newWidth, newHeight));
            return resizedBitmap;
        }

        /// <summary>
        /// Example: "205" parses to 205 and loads by ordinal, while "IDB_X" makes Convert throw, so
        /// ord stays 0 and the bitmap loads by name. "0" also loads by name. Failed loads are not
        /// cached and are retried on every call. Cached bitmaps are shared with callers and are
        /// disposed by Dispose.
        /// </summary>
        public System.Drawing.Bitmap GetBmp(String ID)
        {
            if (hInst == IntPtr.Zero || ID == null || ID.Length == 0)
                return null;

            if (strBmp.ContainsKey(ID))
                return strBmp[ID];
            Int32 ord = 0;
            try
            {
                ord = Convert.ToInt32(ID);
            }
            catch (Exception) { ord = 0; }

            IntPtr intPtr;
            Bitmap Img;
            if (ord == 0)
                intPtr = LoadBitmap(hInst, ID);
            else
                intPtr = LoadBitmap(hInst, ord);

            if (intPtr == IntPtr.Zero)
                return null;
            Img = System.Drawing.Image.FromHbitmap(intPtr);
            // The scaled size is truncated, not rounded. Example at 120 DPI (factor 1.25): 16
            // becomes 20, and 15 becomes 18.
            int width = (int)(Img.Width * ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_X));
            int height = (int)(Img.Height * ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_Y));
            Bitmap scaledImg = ResizeBitmap(Img, width, height);
            strBmp[ID] = scaledImg;
            return scaledImg;
        }

        public void Dispose()
        {
            foreach (Bitmap img in strBmp.Values)
                img.Dispose();
        }
    }
}
