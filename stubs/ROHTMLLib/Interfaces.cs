// Stand-in for the analysis host's HTML report library (COM library ROHTMLLib): its interfaces, laid out as
// COM interop exposes them (IX... interfaces, XClass classes, and the coclass interface XHTMLTable that the
// callers also name).
using System.Runtime.InteropServices;

namespace ROHTMLLib
{
    /// <summary>An element of a report: the body, a header, a blockquote, a cell, an image.</summary>
    [Guid("6F0C1A41-5B7E-4C1D-9E8A-3B2C4D5E6F01")]
    public interface IXHTMLElement
    {
        /// <summary>Adds an attribute to the element's tag, for example align="center".</summary>
        void AddAttribute(string Name, string Value);

        /// <summary>Adds plain text (HTML special characters are escaped).</summary>
        void AddText(string Text);

        /// <summary>Adds bold text.</summary>
        void AddTextBold(string Text);

        /// <summary>Adds a value: markup as it is given (not escaped), for example a paragraph tag, or a number.</summary>
        void AddValue(object Value);

        /// <summary>Adds a line of text as a block of its own.</summary>
        void AddLine(string Text);

        /// <summary>Adds a line break.</summary>
        void AddLineBreak();

        /// <summary>Adds subscript text.</summary>
        void AddSubscript(string Text);

        /// <summary>Adds superscript text.</summary>
        void AddSuperscript(string Text);

        /// <summary>Adds text in the Symbol font: Latin letters stand for Greek ones ("g" is gamma, "W" is Omega).</summary>
        void AddSymbol(string Text);

        /// <summary>Adds a header of the given level (1 to 6) and returns it.</summary>
        IXHTMLElement AddHeader(short Level, string Text);

        /// <summary>Adds an indented block, holding the given text, and returns it.</summary>
        IXHTMLElement AddBlockquote(string Text = "");

        /// <summary>Adds an empty table and returns it.</summary>
        XHTMLTable AddTable();

        /// <summary>Adds one of the library's own images and returns it.</summary>
        IXHTMLImage AddImageStd(ROHTMLStdImages Image);

        /// <summary>Adds the picture held in the given file and returns it.</summary>
        IXHTMLImage AddPicture(string FileName);
    }

    /// <summary>An image of a report.</summary>
    [Guid("6F0C1A41-5B7E-4C1D-9E8A-3B2C4D5E6F02")]
    public interface IXHTMLImage : IXHTMLElement
    {
    }

    /// <summary>A cell of a table.</summary>
    [Guid("6F0C1A41-5B7E-4C1D-9E8A-3B2C4D5E6F03")]
    public interface IXHTMLTableCell : IXHTMLElement
    {
    }

    /// <summary>A table: rows of cells, indexed from 1.</summary>
    [Guid("6F0C1A41-5B7E-4C1D-9E8A-3B2C4D5E6F04")]
    public interface IXHTMLTable : IXHTMLElement
    {
        /// <summary>Number of columns; setting it widens or narrows every row.</summary>
        int Columns { get; set; }

        /// <summary>Number of rows; setting it adds or removes rows at the end.</summary>
        int Rows { get; set; }

        /// <summary>Adds a row at the end.</summary>
        void AddRow();

        /// <summary>Number of heading rows at the top (bold).</summary>
        int HeaderRows { get; set; }

        /// <summary>Width in pixels of the grid lines round every cell; 0 draws none.</summary>
        int Border { get; set; }

        /// <summary>The cell at the given row and column, both from 1.</summary>
        IXHTMLTableCell get_Cell(int Row, int Column);

        /// <summary>The cells, as table.Cell[row, column].</summary>
        XHTMLTableCells Cell { get; }

        /// <summary>The cell at the given row and column, both from 1, as table[row, column].</summary>
        IXHTMLTableCell this[int Row, int Column] { get; }

        /// <summary>Gives the table one of the library's looks.</summary>
        void AutoFormat(ROHTMLTableFormats Format);
    }

    /// <summary>A report document.</summary>
    [Guid("6F0C1A41-5B7E-4C1D-9E8A-3B2C4D5E6F05")]
    public interface IXHTMLDocument
    {
        /// <summary>The document's body, where everything is added.</summary>
        IXHTMLElement Body { get; }

        /// <summary>Language of the document; setting it starts the document anew.</summary>
        short Language { get; set; }

        /// <summary>Whether headers are numbered (1, 1.1, ...).</summary>
        bool NumberedHeaders { get; set; }

        /// <summary>Saves the document as an .html file, with its images in a folder beside it.</summary>
        void Save(string FileName);

        /// <summary>Saves the document as one .mht file (MHTML) holding its images.</summary>
        void SaveAsSingleFile(string FileName);
    }

    /// <summary>The coclass interface of XHTMLTableClass.</summary>
    [Guid("6F0C1A41-5B7E-4C1D-9E8A-3B2C4D5E6F07")]
    public interface XHTMLTable : IXHTMLTable
    {
    }
}
