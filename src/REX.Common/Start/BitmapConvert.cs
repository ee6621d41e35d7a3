/*
 * Turns image files and icons into frozen WPF bitmap sources for the host's ribbon, and makes one
 * colour of an image transparent. The three file readers all go through one private loader, which
 * reads a size of 0 as the file's own pixel size and any positive size as a square decode size.
 * Each method returns null for null or missing input instead of throwing.
 */
using System;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace REX.Common.Tools.Drawing
{
    /// <summary>
    /// Images for the host's ribbon: files read at a given size, icons converted, a colour made
    /// transparent. A missing file or icon gives null.
    /// </summary>
    public static class BitmapConvert
    {
        public static BitmapSource CreateImageSource(string Path)
        {
            // A size of 0 leaves the decode size unset, so the image keeps the file's own width
            // and height.
            return CreateImageSource(Path, 0);
        }

        public static BitmapSource CreateImageSource16x16(string Path)
        {
            return CreateImageSource(Path, 16);
        }

        public static BitmapSource CreateImageSource32x32(string Path)
        {
            return CreateImageSource(Path, 32);
        }

        static BitmapSource CreateImageSource(string Path, int Size)
        {
            // An empty path or a file that is not there gives null, so callers test the result
            // instead of catching.
            if (string.IsNullOrEmpty(Path) || !File.Exists(Path))
            {
                return null;
            }
            BitmapImage Image = new BitmapImage();
            Image.BeginInit();
            // The Uri constructor needs an absolute path, so GetFullPath resolves a relative one
            // against the current directory first.
            Image.UriSource = new Uri(System.IO.Path.GetFullPath(Path));
            // OnLoad reads the whole file during EndInit, so the image does not keep the file open
            // afterwards.
            Image.CacheOption = BitmapCacheOption.OnLoad;
            if (Size > 0)
            {
                // Setting both sides makes the decode square, so a 48x32 file comes out 16x16 and
                // its aspect ratio is lost.
                Image.DecodePixelWidth = Size;
                Image.DecodePixelHeight = Size;
            }
            Image.EndInit();
            // Freezing makes the image read-only, so other threads can use it.
            Image.Freeze();
            return Image;
        }

        public static BitmapSource IconToImageSource(System.Drawing.Icon Icon)
        {
            if (Icon == null)
            {
                return null;
            }
            return System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(Icon.Handle, System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        }

        /// <summary>
        /// The image with the pixels of the colour made transparent.
        /// </summary>
        public static BitmapSource MakeTransparentBitmap(BitmapSource Source, Color Transparent)
        {
            if (Source == null)
            {
                return null;
            }
            // Bgra32 stores 4 bytes per pixel in the order blue, green, red, alpha, and the loop's
            // offsets rely on that order. Rows have no padding, so a 16-pixel-wide image has a
            // stride of 64.
            FormatConvertedBitmap Converted = new FormatConvertedBitmap(Source, PixelFormats.Bgra32, null, 0);
            int Stride = Converted.PixelWidth * 4;
            byte[] Pixels = new byte[Stride * Converted.PixelHeight];
            Converted.CopyPixels(Pixels, Stride, 0);
            for (int Index = 0; Index < Pixels.Length; Index += 4)
            {
                // Only the three colour bytes are compared, and they must match exactly, so a near
                // colour stays opaque and the alpha of the given colour plays no part.
                if (Pixels[Index] == Transparent.B && Pixels[Index + 1] == Transparent.G && Pixels[Index + 2] == Transparent.R)
                {
                    Pixels[Index + 3] = 0;
                }
            }
            BitmapSource Result = BitmapSource.Create(Converted.PixelWidth, Converted.PixelHeight, Converted.DpiX, Converted.DpiY, PixelFormats.Bgra32, null, Pixels, Stride);
            Result.Freeze();
            return Result;
        }
    }
}
