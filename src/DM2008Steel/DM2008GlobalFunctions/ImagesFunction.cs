/*
 * Writes images as PNG files into the system temp folder and attaches them to an HTML report
 * element by file path. AddImage first draws the image onto a white bitmap of the same size, so
 * transparent areas come out white. AddImageVerified saves one of two stock bitmaps, chosen by the
 * verified flag.
 */
using System;
using System.Drawing;
using ROHTMLLib;

namespace DM2008Steel.DM2008GlobalFunctions
{
    public static class ImagesFunction
    {
        public static void AddImage(IXHTMLElement element, Image image, string imageName)
        {
            // The image is saved with WHITE background
            Bitmap BitmapImage = new Bitmap(image.Width, image.Height);
            Graphics g = Graphics.FromImage(BitmapImage);
            g.FillRectangle(Brushes.White, new Rectangle(new Point(0, 0), BitmapImage.Size));
            g.DrawImage(image, new Point(0, 0));
            // The file name is imageName plus ".png", so a later call with the same name
            // overwrites the earlier file in the temp folder.
            String path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), imageName) + ".png";
            BitmapImage.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            element.AddPicture(path);
        }

        public static void AddImageVerified(IXHTMLElement element, bool verified)
        {
            Bitmap BitmapImage;
            string imageName;

            if (verified)
            {
                BitmapImage = Resources.Other.Images.Verified;
                imageName = "Verified";
            }
            else
            {
                BitmapImage = Resources.Other.Images.NotVerified;
                imageName = "NotVerified";
            }

            String path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), imageName) + ".png";
            BitmapImage.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            element.AddPicture(path);
        }
    }
}
