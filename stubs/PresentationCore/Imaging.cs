// Stand-in for WPF's PresentationCore (System.Windows.Media, System.Windows.Media.Imaging, System.Windows.Interop) at
// run time under Mono: colours, and bitmaps decoded through System.Drawing (libgdiplus) into 32-bit BGRA pixels.
using System;
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows.Media
{
    /// <summary>
    /// Colours and bitmaps held as unpadded 32-bit BGRA bytes, decoded from files and icons through
    /// System.Drawing.
    /// </summary>
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromRgb(byte r, byte g, byte b)
        {
            return new Color { A = 255, R = r, G = g, B = b };
        }
    }

    public struct PixelFormat
    {
        internal int BitsPerPixel;
    }

    public static class PixelFormats
    {
        public static PixelFormat Bgra32 { get { return new PixelFormat { BitsPerPixel = 32 }; } }
    }

    public abstract class ImageSource : Freezable
    {
    }
}

namespace System.Windows.Media.Imaging
{
    public enum BitmapCacheOption
    {
        Default = 0,
        OnDemand = 0,
        OnLoad = 1,
        None = 2,
    }

    public sealed class BitmapPalette
    {
    }

    public class BitmapSizeOptions
    {
        public static BitmapSizeOptions FromEmptyOptions()
        {
            return new BitmapSizeOptions();
        }
    }

    /// <summary>Pixels as 32-bit BGRA rows.</summary>
    public abstract class BitmapSource : ImageSource
    {
        internal byte[] Pixels = new byte[0];

        public virtual int PixelWidth { get; internal set; }
        public virtual int PixelHeight { get; internal set; }
        /// <summary>
        /// Always 96 here; WPF reports the image's own resolution.
        /// </summary>
        public virtual double DpiX { get { return 96; } }
        public virtual double DpiY { get { return 96; } }

        public virtual void CopyPixels(Array pixels, int stride, int offset)
        {
            for (int Row = 0; Row < PixelHeight; Row++)
            {
                Buffer.BlockCopy(Pixels, Row * PixelWidth * 4, pixels, offset + Row * stride, PixelWidth * 4);
            }
        }

        /// <summary>
        /// Ignores dpiX, dpiY, pixelFormat and palette, copying four bytes per pixel; WPF keeps
        /// them.
        /// </summary>
        public static BitmapSource Create(int pixelWidth, int pixelHeight, double dpiX, double dpiY, PixelFormat pixelFormat, BitmapPalette palette, Array pixels, int stride)
        {
            PixelBitmap Bitmap = new PixelBitmap();
            Bitmap.PixelWidth = pixelWidth;
            Bitmap.PixelHeight = pixelHeight;
            Bitmap.Pixels = new byte[pixelWidth * pixelHeight * 4];
            for (int Row = 0; Row < pixelHeight; Row++)
            {
                Buffer.BlockCopy(pixels, Row * stride, Bitmap.Pixels, Row * pixelWidth * 4, pixelWidth * 4);
            }
            return Bitmap;
        }

        internal void Read(System.Drawing.Bitmap Image)
        {
            PixelWidth = Image.Width;
            PixelHeight = Image.Height;
            Pixels = new byte[PixelWidth * PixelHeight * 4];
            for (int Y = 0; Y < PixelHeight; Y++)
            {
                for (int X = 0; X < PixelWidth; X++)
                {
                    System.Drawing.Color Pixel = Image.GetPixel(X, Y);
                    int Index = (Y * PixelWidth + X) * 4;
                    Pixels[Index] = Pixel.B;
                    Pixels[Index + 1] = Pixel.G;
                    Pixels[Index + 2] = Pixel.R;
                    Pixels[Index + 3] = Pixel.A;
                }
            }
        }

        protected override Freezable CreateInstanceCore()
        {
            return new PixelBitmap();
        }
    }

    internal class PixelBitmap : BitmapSource
    {
    }

    /// <summary>An image file, decoded at EndInit (scaled to the decode size when one is given).</summary>
    public sealed class BitmapImage : BitmapSource
    {
        public Uri UriSource { get; set; }
        public BitmapCacheOption CacheOption { get; set; }
        public int DecodePixelWidth { get; set; }
        public int DecodePixelHeight { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            // With only one decode dimension set, the other stays at the file's size here, whereas
            // WPF scales it to keep the aspect ratio.
            using (System.Drawing.Image File = System.Drawing.Image.FromFile(UriSource.LocalPath))
            using (System.Drawing.Bitmap Image = new System.Drawing.Bitmap(File, DecodePixelWidth > 0 ? DecodePixelWidth : File.Width, DecodePixelHeight > 0 ? DecodePixelHeight : File.Height))
            {
                Read(Image);
            }
        }
    }

    /// <summary>The source's pixels; every format given is taken as 32-bit BGRA, the only one kept.</summary>
    public sealed class FormatConvertedBitmap : BitmapSource
    {
        public FormatConvertedBitmap(BitmapSource source, PixelFormat destinationFormat, BitmapPalette destinationPalette, double alphaThreshold)
        {
            PixelWidth = source.PixelWidth;
            PixelHeight = source.PixelHeight;
            Pixels = (byte[])source.Pixels.Clone();
        }
    }
}

namespace System.Windows.Interop
{
    public static class Imaging
    {
        /// <summary>
        /// Ignores sourceRect and sizeOptions, returning the whole icon; WPF crops and scales by
        /// them.
        /// </summary>
        public static System.Windows.Media.Imaging.BitmapSource CreateBitmapSourceFromHIcon(IntPtr icon, Int32Rect sourceRect, System.Windows.Media.Imaging.BitmapSizeOptions sizeOptions)
        {
            System.Windows.Media.Imaging.PixelBitmap Bitmap = new System.Windows.Media.Imaging.PixelBitmap();
            using (System.Drawing.Icon Icon = System.Drawing.Icon.FromHandle(icon))
            using (System.Drawing.Bitmap Image = Icon.ToBitmap())
            {
                Bitmap.Read(Image);
            }
            return Bitmap;
        }
    }
}
