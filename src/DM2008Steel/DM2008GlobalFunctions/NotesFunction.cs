/*
 * Appends a framed stamp to a report. After two line breaks it adds a blockquote holding a
 * one-by-one table in a built-in table style. The table's cell holds the Robot project's file name
 * and, on the next line, the current local date and time in the current culture's short date and
 * long time formats.
 */
using System;
using ROHTMLLib;
using RobotOM;

namespace DM2008Steel.DM2008GlobalFunctions
{
    public static class NotesFunction
    {
        public static void AddFileNameDate(RobotOM.RobotApplication robotApp, IXHTMLDocument Doc)
        {
            IXHTMLElement Body = Doc.Body;

            String line = "\r\n";
            String toolResults = DM2008Steel.Resources.Strings.Texts.Filename + robotApp.Project.FileName + line;
            toolResults = toolResults + DM2008Steel.Resources.Strings.Texts.Date + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();

            Body.AddLineBreak();
            Body.AddLineBreak();

            XHTMLTable tableFileData;
            IXHTMLElement blockquote = Body.AddBlockquote();
            tableFileData = blockquote.AddTable();
            tableFileData.Columns = 1;
            tableFileData.Rows = 1;
            tableFileData.AutoFormat(ROHTMLTableFormats.roTableFormatWebHeader6);

            // First row
            IXHTMLTableCell tableCell = tableFileData.get_Cell(1, 1);
            tableCell.AddText(toolResults);
        }
    }
}
