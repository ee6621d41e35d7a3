// Stand-in for the analysis host's HTML report library (COM library ROHTMLLib): its enumerations.
// A table format is a look (family * 16 + number, in the low byte) combined with option flags; the callers
// name the same looks and options in several spellings, each one a member here.
using System;

namespace ROHTMLLib
{
    /// <summary>Looks and options of IXHTMLTable.AutoFormat.</summary>
    [Flags]
    public enum ROHTMLTableFormats
    {
        // Looks: family * 16 + number.
        Simple1 = 0x11,
        Classic1 = 0x21,
        Classic3 = 0x23,
        Colorful2 = 0x32,
        Columns1 = 0x41,
        Grid3 = 0x53,
        List1 = 0x61,
        Web6 = 0x86,
        Table8 = 0x98,
        Nice1 = 0xA1,
        Nice4 = 0xA4,
        Blue1 = 0xB1,
        Double1 = 0xC1,

        // Options.
        Borders = 0x100,
        HeadingRow = 0x200,
        FirstColumn = 0x400,
        DataCentered = 0x1000,
        BorderTop = 0x2000,
        BorderBottom = 0x4000,
        BorderBox = 0x8000,
        AutoFitContent = 0x10000,
        TextColumns = 0x20000,
        LastColumn = 0x800,
        FontSmall = 0x40000,

        // The callers' names.
        RH_TABLE_PLAIN1 = Simple1,
        ROTABLEFORMAT_CLASSIC_1 = Classic1,
        RH_TABLE_HJL_CLASSIC3 = Classic3,
        ROHTMLFmtColorful2 = Colorful2,
        ROHTMLTableFormatColumns1 = Columns1,
        rohtf_Grid3 = Grid3,
        ROTABLEFORMAT_LIST_1 = List1,
        FixedList = List1,
        roTableFormatWebHeader6 = Web6 | HeadingRow,
        RohtmlTblFmtTable8 = Table8,
        ROHTML_TABLE_FORMAT_NICE_1 = Nice1,
        ROHTML_TABLE_FORMAT_NICE_4 = Nice4,
        PAvrBlue1 = Blue1,
        TopShadowDbl = Double1 | BorderTop,
        Header = HeadingRow,
        RXTABLE_FMT_HEADERSTYLE = HeadingRow,
        RXTABLE_FMT_HEADERCOLSTYLE = FirstColumn,
        RXTABLE_FMT_TEXTCOLSTYLE = TextColumns,
        RXTABLE_FMT_BORDERS = Borders,
        ROHTML_TABLE_FORMAT_DATA_CENTERED = DataCentered,
        rohFormatCenterCellC1 = DataCentered | Classic1,
        ROHTMLTableFormatBorderTop = BorderTop,
        ROHTMLTableFormatBorderBottom = BorderBottom,
        ROHTML_TABLE_AUTOFORMAT_BOX = BorderBox,
        rohtmlTableAutofitContent = AutoFitContent,
        ROHTMLStyle8 = Table8,
        RHTMLTableBorders = Borders,
        ROHTMLHeadingBold = HeadingRow,
        ROTableFormats_Classic_4 = 0x24,
        ROHTMLTableFormat_List8 = 0x68,
        ROHTMLTABLEFORMAT_GRID_5 = 0x55,
        XHTMLTF_LIST_2 = List1,
        ROHTML_TABLE_FORMAT_CLASSIC_1 = Classic1,
        ROHTML_TABLE_FORMAT_SHORTENED_LINE = BorderBottom,
        ROHTML_TABLE_FORMAT_3DEFFECTS2 = Web6,
        rhtNumeric = DataCentered,
        rhtFrameBox = BorderBox,
        rtfTable4Grid5 = Grid3,
        XHTML_TABLE_BORDER_THIN = Simple1 | Borders,
        F_RF6SO_Grid8_Accent = 0x58,
        PFRT_DOUBLE_BLUE = Double1,
        ROHTMLTABLEFORMAT_TABLE3 = 0x93,
        rohtmlTableFormatList9 = List1,
        COOL3 = Blue1,
        rohtmlTableRawGrid3 = Grid3,
        AF_ReversedBorderGrid = Grid3,
        roTable3DEffects3 = Web6,
        FMT_PAP = Simple1,
        ROHTML_FORMAT_3DEFFECT1 = 0x81, ROHTML_FORMAT_FONT_SMALL = FontSmall, ROHTML_FORMAT_LAST_COLUMN = LastColumn, ROHTMLTableFormatSimple = Simple1,
    }

    /// <summary>The library's own images.</summary>
    public enum ROHTMLStdImages
    {
        /// <summary>A green tick: verified.</summary>
        Check = 1,

        /// <summary>A red cross: not verified.</summary>
        Cross = 2,

        // The callers' names.
        ROHTML_STD_IMAGE_CHECK = Check,
        ROHTML_STD_IMAGE_OK = Check,
        ROHTMLStdImageCheckMark = Check,
        RH_STD_IMG_VERIFIED = Check,
        IMAGE_YES = Check,
        OK = Check,
        ROHTMLStdImageCheckOk = Check,
        ROHTML_STD_IMAGE_CROSS = Cross,
        ROHTML_STD_IMAGE_ERROR = Cross,
        ROHTMLStdImageRedX = Cross,
        RH_STD_IMG_UNVERIFIED = Cross,
        IMAGE_NO = Cross,
        NotOK = Cross,
        ROHTMLStdImageCheckBad = Cross,
        ROIMG_WRONG = Cross,
        ROIMG_CORRECT = Check,
    }
}
