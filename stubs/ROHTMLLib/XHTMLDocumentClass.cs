// Stand-in for the analysis host's HTML report library (COM library ROHTMLLib): a report document, saved as an
// .html file (its images in a "<name>_files" folder beside it) or as one .mht file (MHTML, images inside).
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ROHTMLLib
{
    [Guid("6F0C1A41-5B7E-4C1D-9E8A-3B2C4D5E6F10")]
    [ClassInterface(ClassInterfaceType.None)]
    public class XHTMLDocumentClass : IXHTMLDocument
    {
        private readonly XHTMLElementClass body = new XHTMLElementClass("body");
        private readonly Random random = new Random();

        public XHTMLDocumentClass()
        {
            NumberedHeaders = true;
        }

        public IXHTMLElement Body
        {
            get { return body; }
        }

        private short language;

        /// <summary>Setting the language starts the document anew in it: the body is emptied.</summary>
        public short Language
        {
            get { return language; }
            set
            {
                language = value;
                body.Children.Clear();
                body.Attributes.Clear();
            }
        }

        public bool NumberedHeaders { get; set; }

        /// <summary>The access code the document last received through SetAccessCode.</summary>
        public string AccessCode { get; private set; }

        /// <summary>First half of the access handshake: hands out a key and a text.</summary>
        public void GetAccessCode(ref int Key, ref string Text)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < 16; i++)
            {
                text.Append((char)('A' + random.Next(26)));
            }
            Key = random.Next(1, int.MaxValue);
            Text = text.ToString();
        }

        /// <summary>Second half of the access handshake: the code the caller made from the key and the text.</summary>
        public void SetAccessCode(string Code)
        {
            AccessCode = Code;
        }

        public void Save(string FileName)
        {
            XHTMLWriter writer = Write(FileName);
            File.WriteAllText(FileName, writer.Html.ToString(), new UTF8Encoding(false));
            if (writer.Images.Count > 0)
            {
                Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(FileName)), writer.Folder));
                foreach (XHTMLWriter.Image image in writer.Images)
                {
                    File.WriteAllBytes(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(FileName)), writer.Folder, image.Name), image.Bytes);
                }
            }
        }

        public void SaveAsSingleFile(string FileName)
        {
            XHTMLWriter writer = Write(FileName);
            Uri location = new Uri(Path.GetFullPath(FileName));
            string boundary = "----=_NextPart_" + Guid.NewGuid().ToString("N");

            StringBuilder mht = new StringBuilder();
            mht.Append("From: <Saved by ROHTMLLib>\r\n");
            mht.Append("Subject: ").Append(Path.GetFileNameWithoutExtension(FileName)).Append("\r\n");
            mht.Append("Date: ").Append(DateTime.UtcNow.ToString("r")).Append("\r\n");
            mht.Append("MIME-Version: 1.0\r\n");
            mht.Append("Content-Type: multipart/related;\r\n\ttype=\"text/html\";\r\n\tboundary=\"").Append(boundary).Append("\"\r\n\r\n");
            mht.Append("This is a multi-part message in MIME format.\r\n\r\n");

            mht.Append("--").Append(boundary).Append("\r\n");
            mht.Append("Content-Type: text/html; charset=\"utf-8\"\r\n");
            mht.Append("Content-Transfer-Encoding: 8bit\r\n");
            mht.Append("Content-Location: ").Append(location.AbsoluteUri).Append("\r\n\r\n");
            mht.Append(writer.Html).Append("\r\n");

            foreach (XHTMLWriter.Image image in writer.Images)
            {
                mht.Append("--").Append(boundary).Append("\r\n");
                mht.Append("Content-Type: ").Append(image.MimeType).Append("\r\n");
                mht.Append("Content-Transfer-Encoding: base64\r\n");
                mht.Append("Content-Location: ").Append(new Uri(location, writer.Folder + "/" + image.Name).AbsoluteUri).Append("\r\n\r\n");
                mht.Append(Convert.ToBase64String(image.Bytes, Base64FormattingOptions.InsertLineBreaks)).Append("\r\n");
            }
            mht.Append("--").Append(boundary).Append("--\r\n");

            File.WriteAllText(FileName, mht.ToString(), new UTF8Encoding(false));
        }

        /// <summary>Writes the whole page; images are referred to in the "<name>_files" folder.</summary>
        private XHTMLWriter Write(string FileName)
        {
            string title = Path.GetFileNameWithoutExtension(FileName);
            XHTMLWriter writer = new XHTMLWriter(title + "_files", NumberedHeaders);
            writer.Html.Append("<!DOCTYPE html>\r\n<html>\r\n<head>\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"/>\r\n");
            writer.Html.Append("<title>").Append(XHTMLElementClass.Encode(title)).Append("</title>\r\n");
            writer.Html.Append("<style>body{font-family:Arial,Helvetica,sans-serif;font-size:10pt;}table{font-size:10pt;}</style>\r\n");
            writer.Html.Append("</head>\r\n");
            body.Write(writer);
            writer.Html.Append("</html>\r\n");
            return writer;
        }
    }
}
