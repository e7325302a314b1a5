// Stand-in for Excel automation: the enumerations ExcelDao uses, with Excel's values.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Each enumeration keeps only some of Excel's members; for example, XlBordersIndex has no
    /// inside edges.
    /// </summary>
    public enum XlBordersIndex { xlEdgeLeft = 7, xlEdgeTop = 8, xlEdgeBottom = 9, xlEdgeRight = 10 }
    public enum XlLineStyle { xlContinuous = 1, xlLineStyleNone = -4142 }
    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignLeft = -4131, xlHAlignRight = -4152 }
    public enum XlVAlign { xlVAlignTop = -4160, xlVAlignCenter = -4108, xlVAlignBottom = -4107 }
    public enum XlPaperSize { xlPaperA4 = 9, xlPaperB5 = 13 }
    public enum XlPageOrientation { xlPortrait = 1, xlLandscape = 2 }
    public enum XlPasteType { xlPasteAll = -4104, xlPasteFormats = -4122 }
    public enum XlPasteSpecialOperation { xlPasteSpecialOperationNone = -4142 }
    public enum XlSheetVisibility { xlSheetVisible = -1, xlSheetHidden = 0 }
}
