// Stand-in for the analysis host's HTML report library (COM library ROHTMLLib): what one save of a document
// collects: the page's markup, the header numbers, and the images the page shows (the library's own ones are
// drawn here).
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace ROHTMLLib
{
    internal class XHTMLWriter
    {
        internal class Image
        {
            internal string Name;
            internal string MimeType;
            internal byte[] Bytes;
        }

        internal readonly StringBuilder Html = new StringBuilder();
        internal readonly List<Image> Images = new List<Image>();

        // The folder (relative to the page) that the page's images are referred to in.
        internal readonly string Folder;

        private readonly bool numberedHeaders;
        private readonly int[] headerNumbers = new int[7];
        private readonly Dictionary<string, Image> imagesByKey = new Dictionary<string, Image>();

        internal XHTMLWriter(string folder, bool numberedHeaders)
        {
            Folder = folder;
            this.numberedHeaders = numberedHeaders;
        }

        /// <summary>The number written before a header of the given level ("1.2. "), or "" when headers are not numbered.</summary>
        internal string HeaderNumber(int level)
        {
            if (!numberedHeaders || level < 1 || level > 6)
            {
                return "";
            }
            headerNumbers[level]++;
            for (int i = level + 1; i < headerNumbers.Length; i++)
            {
                headerNumbers[i] = 0;
            }
            StringBuilder number = new StringBuilder();
            for (int i = 1; i <= level; i++)
            {
                number.Append(headerNumbers[i]).Append('.');
            }
            return number.Append(' ').ToString();
        }

        /// <summary>The src of an image element; a file shown several times is stored once, read as it is now.</summary>
        internal string ImageSource(XHTMLElementClass element)
        {
            string key = element.PictureFile != null ? Path.GetFullPath(element.PictureFile) : "std:" + element.StdImage;
            Image image;
            if (!imagesByKey.TryGetValue(key, out image))
            {
                string extension = element.PictureFile != null ? Path.GetExtension(element.PictureFile).ToLowerInvariant() : ".png";
                image = new Image
                {
                    Name = "image" + (Images.Count + 1).ToString("000") + extension,
                    MimeType = MimeType(extension),
                    Bytes = element.PictureFile != null ? File.ReadAllBytes(element.PictureFile) : DrawStdImage(element.StdImage),
                };
                imagesByKey.Add(key, image);
                Images.Add(image);
            }
            return System.Uri.EscapeUriString(Folder + "/" + image.Name);
        }

        private static string MimeType(string extension)
        {
            switch (extension)
            {
                case ".png": return "image/png";
                case ".jpg":
                case ".jpeg": return "image/jpeg";
                case ".gif": return "image/gif";
                case ".bmp": return "image/bmp";
                default: return "application/octet-stream";
            }
        }

        /// <summary>Draws one of the library's own images: a green tick or a red cross, 16 by 16 pixels.</summary>
        private static byte[] DrawStdImage(ROHTMLStdImages image)
        {
            using (Bitmap bitmap = new Bitmap(16, 16))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.Clear(Color.Transparent);
                if (image == ROHTMLStdImages.Check)
                {
                    using (Pen pen = new Pen(Color.FromArgb(0, 150, 0), 3))
                    {
                        graphics.DrawLines(pen, new[] { new Point(2, 8), new Point(6, 12), new Point(14, 3) });
                    }
                }
                else
                {
                    using (Pen pen = new Pen(Color.FromArgb(210, 0, 0), 3))
                    {
                        graphics.DrawLine(pen, 3, 3, 13, 13);
                        graphics.DrawLine(pen, 13, 3, 3, 13);
                    }
                }
                using (MemoryStream stream = new MemoryStream())
                {
                    bitmap.Save(stream, ImageFormat.Png);
                    return stream.ToArray();
                }
            }
        }
    }
}
