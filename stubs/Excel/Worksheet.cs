// Stand-in for Excel automation: a worksheet of an NPOI workbook.
using System;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        internal readonly Workbook Wb;
        internal readonly ISheet Sheet;

        internal Worksheet(Workbook wb, ISheet sheet)
        {
            Wb = wb;
            Sheet = sheet;
        }

        private int Index
        {
            get { return Wb.Book.GetSheetIndex(Sheet); }
        }

        public string Name
        {
            get { return Sheet.SheetName; }
            set { Wb.Book.SetSheetName(Index, value); }
        }

        /// <summary>Every cell of the sheet; [row, column] gives one.</summary>
        public Range Cells
        {
            get { return new Range(this, 1, 1, 65536, 256); }
        }

        public Range get_Range(object Cell1, object Cell2)
        {
            // Cell1 must be a Range here; Excel also takes an address string such as A1:B2.
            Range a = (Range)Cell1;
            Range b = Cell2 is Range ? (Range)Cell2 : a;
            return new Range(this,
                Math.Min(a.Row1, b.Row1), Math.Min(a.Col1, b.Col1),
                Math.Max(a.Row2, b.Row2), Math.Max(a.Col2, b.Col2));
        }

        /// <summary>Copies the sheet before Before or after After, as Excel does.</summary>
        public void Copy(object Before, object After)
        {
            ISheet copy = Wb.Book.CloneSheet(Index);
            // If neither argument is a Worksheet, this throws, whereas Excel copies the sheet into
            // a new workbook.
            int pos = Before is Worksheet
                ? ((Worksheet)Before).Index
                : ((Worksheet)After).Index + 1;
            Wb.Book.SetSheetOrder(copy.SheetName, pos);
        }

        public PageSetup PageSetup
        {
            get { return new PageSetup(Sheet); }
        }

        public XlSheetVisibility Visible
        {
            get { return Wb.Book.IsSheetHidden(Index) ? XlSheetVisibility.xlSheetHidden : XlSheetVisibility.xlSheetVisible; }
            set { Wb.Book.SetSheetHidden(Index, value == XlSheetVisibility.xlSheetHidden ? SheetState.Hidden : SheetState.Visible); }
        }
    }

    public class PageSetup
    {
        private readonly ISheet sheet;

        internal PageSetup(ISheet sheet)
        {
            this.sheet = sheet;
        }

        public XlPaperSize PaperSize
        {
            get { return (XlPaperSize)sheet.PrintSetup.PaperSize; }
            set { sheet.PrintSetup.PaperSize = (short)value; }
        }

        public XlPageOrientation Orientation
        {
            get { return sheet.PrintSetup.Landscape ? XlPageOrientation.xlLandscape : XlPageOrientation.xlPortrait; }
            set { sheet.PrintSetup.Landscape = value == XlPageOrientation.xlLandscape; }
        }
    }
}
