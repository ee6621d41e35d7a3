// Stand-in for the analysis host's HTML report library (COM library ROHTMLLib): an element of a report
// (body, header, blockquote, line, table cell, image) and the text pieces added to it, written out as HTML.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace ROHTMLLib
{
    [Guid("6F0C1A41-5B7E-4C1D-9E8A-3B2C4D5E6F11")]
    [ClassInterface(ClassInterfaceType.None)]
    public class XHTMLElementClass : IXHTMLElement, IXHTMLImage, IXHTMLTableCell
    {
        // Latin letters of the Symbol font and the Greek letters they show.
        private const string SymbolLatin = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private const string SymbolGreek = "αβχδεφγηιϕκλμνοπθρστυϖωξψζΑΒΧΔΕΦΓΗΙϑΚΛΜΝΟΠΘΡΣΤΥςΩΞΨΖ";

        // The tag, "h1" to "h6" for a header, "img" for an image; null for a piece of markup.
        internal string Tag;

        // The markup of a piece (already encoded).
        internal string Markup;

        // An image: the file it shows, or one of the library's own images.
        internal string PictureFile;
        internal ROHTMLStdImages StdImage;

        internal readonly List<KeyValuePair<string, string>> Attributes = new List<KeyValuePair<string, string>>();
        internal readonly List<XHTMLElementClass> Children = new List<XHTMLElementClass>();

        public XHTMLElementClass()
            : this("div")
        {
        }

        internal XHTMLElementClass(string tag)
        {
            Tag = tag;
        }

        private static XHTMLElementClass Piece(string markup)
        {
            return new XHTMLElementClass(null) { Markup = markup };
        }

        internal static string Escape(string text)
        {
            return (text ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        internal static string Encode(string text)
        {
            return Escape(text).Replace("\r\n", "<br/>").Replace("\n", "<br/>").Replace("\r", "<br/>");
        }

        private T Append<T>(T child) where T : XHTMLElementClass
        {
            Children.Add(child);
            return child;
        }

        public void AddAttribute(string Name, string Value)
        {
            Attributes.Add(new KeyValuePair<string, string>(Name, Value));
        }

        public void AddText(string Text)
        {
            Append(Piece(Encode(Text)));
        }

        public void AddTextBold(string Text)
        {
            Append(Piece("<b>" + Encode(Text) + "</b>"));
        }

        public void AddValue(object Value)
        {
            Append(Piece(System.Convert.ToString(Value)));
        }

        public void AddLine(string Text)
        {
            Append(new XHTMLElementClass("div")).AddText(Text);
        }

        public void AddLineBreak()
        {
            Append(Piece("<br/>"));
        }

        public void AddSubscript(string Text)
        {
            Append(Piece("<sub>" + Encode(Text) + "</sub>"));
        }

        public void AddSuperscript(string Text)
        {
            Append(Piece("<sup>" + Encode(Text) + "</sup>"));
        }

        public void AddSymbol(string Text)
        {
            StringBuilder greek = new StringBuilder();
            foreach (char c in Text ?? "")
            {
                int index = SymbolLatin.IndexOf(c);
                greek.Append(index < 0 ? c : SymbolGreek[index]);
            }
            Append(Piece(Encode(greek.ToString())));
        }

        public IXHTMLElement AddHeader(short Level, string Text)
        {
            XHTMLElementClass header = Append(new XHTMLElementClass("h" + Level));
            header.AddText(Text);
            return header;
        }

        public IXHTMLElement AddBlockquote(string Text = "")
        {
            XHTMLElementClass blockquote = Append(new XHTMLElementClass("blockquote"));
            if (!string.IsNullOrEmpty(Text))
            {
                blockquote.AddText(Text);
            }
            return blockquote;
        }

        public XHTMLTable AddTable()
        {
            return Append(new XHTMLTableClass());
        }

        public IXHTMLImage AddImageStd(ROHTMLStdImages Image)
        {
            return Append(new XHTMLElementClass("img") { StdImage = Image });
        }

        public IXHTMLImage AddPicture(string FileName)
        {
            return Append(new XHTMLElementClass("img") { PictureFile = FileName });
        }

        /// <summary>Writes the element, its attributes and its children.</summary>
        internal virtual void Write(XHTMLWriter writer)
        {
            if (Tag == null)
            {
                writer.Html.Append(Markup);
                return;
            }

            writer.Html.Append('<').Append(Tag);
            if (Tag == "img")
            {
                writer.Html.Append(" src=\"").Append(writer.ImageSource(this)).Append('"');
            }
            WriteAttributes(writer, null);
            if (Tag == "img")
            {
                writer.Html.Append("/>");
                return;
            }
            writer.Html.Append('>');

            if (Tag.Length == 2 && Tag[0] == 'h' && char.IsDigit(Tag[1]))
            {
                writer.Html.Append(writer.HeaderNumber(Tag[1] - '0'));
            }
            WriteChildren(writer);
            writer.Html.Append("</").Append(Tag).Append(">\r\n");
        }

        internal void WriteAttributes(XHTMLWriter writer, string style)
        {
            foreach (KeyValuePair<string, string> attribute in Attributes)
            {
                writer.Html.Append(' ').Append(attribute.Key).Append("=\"")
                    .Append(Escape(attribute.Value)).Append('"');
            }
            if (!string.IsNullOrEmpty(style))
            {
                writer.Html.Append(" style=\"").Append(style).Append('"');
            }
        }

        internal void WriteChildren(XHTMLWriter writer)
        {
            foreach (XHTMLElementClass child in Children)
            {
                child.Write(writer);
            }
        }
    }
}
