// Stand-in for Excel automation: a block of cells of an NPOI sheet, 1-based and inclusive.
using System;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        private static Range clipboard;     // the range of the last Copy

        internal readonly Worksheet Ws;
        internal readonly int Row1, Col1, Row2, Col2;

        internal Range(Worksheet ws, int row1, int col1, int row2, int col2)
        {
            Ws = ws;
            Row1 = row1; Col1 = col1; Row2 = row2; Col2 = col2;
        }

        /// <summary>The cell at [row, column] counted from this range's top left; setting writes its value.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int r = Row1 + Convert.ToInt32(RowIndex) - 1;
                int c = Col1 + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(Ws, r, c, r, c);
            }
            set
            {
                ICell cell = GetCell(Row1 + Convert.ToInt32(RowIndex) - 1, Col1 + Convert.ToInt32(ColumnIndex) - 1);
                if (value == null)
                    cell.SetBlank();
                else if (value is string)
                {
                    // a leading apostrophe only marks the entry as text
                    string s = (string)value;
                    // Every other string is also stored as text, even one that reads as a number
                    // or date, whereas Excel parses such a value when it is assigned.
                    cell.SetCellValue(s.StartsWith("'") ? s.Substring(1) : s);
                }
                else if (value is int || value is long || value is short || value is double || value is float || value is decimal)
                    cell.SetCellValue(Convert.ToDouble(value));
                else
                    cell.SetCellValue(value.ToString());
            }
        }

        public Range Cells
        {
            get { return this; }
        }

        public Borders Borders
        {
            get { return new Borders(this); }
        }

        /// <summary>
        /// This property and the format properties below can only be set here; in Excel they can
        /// also be read.
        /// </summary>
        public object ColumnWidth
        {
            set
            {
                for (int c = Col1; c <= Col2; c++)
                    Ws.Sheet.SetColumnWidth(c - 1, (int)(Convert.ToDouble(value) * 256));
            }
        }

        public object RowHeight
        {
            set
            {
                for (int r = Row1; r <= Row2; r++)
                    GetRow(r).HeightInPoints = (float)Convert.ToDouble(value);
            }
        }

        public object MergeCells
        {
            set
            {
                // Setting false does nothing here, whereas Excel unmerges the cells.
                if (Convert.ToBoolean(value) && (Row1 != Row2 || Col1 != Col2))
                    Ws.Sheet.AddMergedRegion(new CellRangeAddress(Row1 - 1, Row2 - 1, Col1 - 1, Col2 - 1));
            }
        }

        public object HorizontalAlignment
        {
            set
            {
                XlHAlign a = (XlHAlign)value;
                NPOI.SS.UserModel.HorizontalAlignment h = a == XlHAlign.xlHAlignCenter ? NPOI.SS.UserModel.HorizontalAlignment.Center
                    : a == XlHAlign.xlHAlignRight ? NPOI.SS.UserModel.HorizontalAlignment.Right : NPOI.SS.UserModel.HorizontalAlignment.Left;
                ForEach((r, c) => Restyle(r, c, "h" + h, st => st.Alignment = h));
            }
        }

        public object VerticalAlignment
        {
            set
            {
                XlVAlign a = (XlVAlign)value;
                NPOI.SS.UserModel.VerticalAlignment v = a == XlVAlign.xlVAlignTop ? NPOI.SS.UserModel.VerticalAlignment.Top
                    : a == XlVAlign.xlVAlignBottom ? NPOI.SS.UserModel.VerticalAlignment.Bottom : NPOI.SS.UserModel.VerticalAlignment.Center;
                ForEach((r, c) => Restyle(r, c, "v" + v, st => st.VerticalAlignment = v));
            }
        }

        /// <summary>
        /// Destination is ignored here: the range is only remembered for PasteSpecial, whereas
        /// Excel copies straight to a given destination.
        /// </summary>
        public object Copy(object Destination = null)
        {
            clipboard = this;
            return true;
        }

        /// <summary>Pastes the last copied range over this one, repeated to fill it: formats, or formats and values.</summary>
        public object PasteSpecial(XlPasteType Paste, XlPasteSpecialOperation Operation, object SkipBlanks, object Transpose)
        {
            // Operation, SkipBlanks and Transpose are ignored here, unlike in Excel.
            Range src = clipboard;
            int h = src.Row2 - src.Row1 + 1, w = src.Col2 - src.Col1 + 1;
            ForEach((r, c) =>
            {
                ICell from = src.Ws.Sheet.GetRow(src.Row1 - 1 + (r - Row1) % h)?.GetCell(src.Col1 - 1 + (c - Col1) % w);
                if (from == null) return;
                ICell to = GetCell(r, c);
                to.CellStyle = from.CellStyle;
                if (Paste == XlPasteType.xlPasteAll) CopyValue(from, to);
            });
            return true;
        }

        /// <summary>Deletes the cells; as Excel does without a direction, a wide range shifts the cells below up, a tall one the cells right of it left.</summary>
        public object Delete(object Shift)
        {
            // Shift is ignored here, and moved formulas keep their text, whereas Excel adjusts
            // references to moved cells.
            int h = Row2 - Row1 + 1, w = Col2 - Col1 + 1;
            int lastRow = Ws.Sheet.LastRowNum + 1;
            if (w >= h)
            {
                for (int c = Col1; c <= Col2; c++)
                    for (int r = Row1; r <= lastRow; r++)
                        Move(r + h, c, r, c);
            }
            else
            {
                for (int r = Row1; r <= Row2; r++)
                {
                    IRow row = Ws.Sheet.GetRow(r - 1);
                    int lastCol = row == null ? 0 : row.LastCellNum;
                    for (int c = Col1; c <= lastCol; c++)
                        Move(r, c + w, r, c);
                }
            }
            return true;
        }

        public object Select()
        {
            // Only the top left cell becomes active here, whereas Excel selects the whole range.
            GetCell(Row1, Col1).SetAsActiveCell();
            return true;
        }

        internal void ForEach(Action<int, int> action)
        {
            for (int r = Row1; r <= Row2; r++)
                for (int c = Col1; c <= Col2; c++)
                    action(r, c);
        }

        /// <summary>Gives the cell a style like its own with one change; equal results share one style.</summary>
        internal void Restyle(int r, int c, string change, Action<ICellStyle> apply)
        {
            ICell cell = GetCell(r, c);
            string key = cell.CellStyle.Index + "|" + change;
            ICellStyle st;
            if (!Ws.Wb.Styles.TryGetValue(key, out st))
            {
                st = Ws.Wb.Book.CreateCellStyle();
                st.CloneStyleFrom(cell.CellStyle);
                apply(st);
                Ws.Wb.Styles[key] = st;
            }
            cell.CellStyle = st;
        }

        private void Move(int fromRow, int fromCol, int toRow, int toCol)
        {
            ICell from = Ws.Sheet.GetRow(fromRow - 1)?.GetCell(fromCol - 1);
            ICell to = Ws.Sheet.GetRow(toRow - 1)?.GetCell(toCol - 1);
            if (from == null)
            {
                if (to != null) to.Row.RemoveCell(to);
                return;
            }
            to = GetCell(toRow, toCol);
            to.CellStyle = from.CellStyle;
            CopyValue(from, to);
            from.Row.RemoveCell(from);
        }

        private static void CopyValue(ICell from, ICell to)
        {
            switch (from.CellType)
            {
                case CellType.Numeric: to.SetCellValue(from.NumericCellValue); break;
                case CellType.String: to.SetCellValue(from.StringCellValue); break;
                case CellType.Boolean: to.SetCellValue(from.BooleanCellValue); break;
                case CellType.Formula: to.SetCellFormula(from.CellFormula); break;
                default: to.SetBlank(); break;
            }
        }

        private IRow GetRow(int r)
        {
            return Ws.Sheet.GetRow(r - 1) ?? Ws.Sheet.CreateRow(r - 1);
        }

        internal ICell GetCell(int r, int c)
        {
            IRow row = GetRow(r);
            return row.GetCell(c - 1) ?? row.CreateCell(c - 1);
        }
    }

    public class Borders
    {
        private readonly Range range;

        internal Borders(Range range)
        {
            this.range = range;
        }

        public Border this[XlBordersIndex Index]
        {
            get { return new Border(range, Index); }
        }
    }

    /// <summary>One edge of a range: setting LineStyle draws it on the cells along that edge.</summary>
    public class Border
    {
        private readonly Range range;
        private readonly XlBordersIndex edge;

        internal Border(Range range, XlBordersIndex edge)
        {
            this.range = range;
            this.edge = edge;
        }

        public object LineStyle
        {
            set
            {
                BorderStyle b = (XlLineStyle)value == XlLineStyle.xlContinuous ? BorderStyle.Thin : BorderStyle.None;
                string key = edge + "=" + b;
                range.ForEach((r, c) =>
                {
                    switch (edge)
                    {
                        case XlBordersIndex.xlEdgeTop:
                            if (r == range.Row1) range.Restyle(r, c, key, st => st.BorderTop = b);
                            break;
                        case XlBordersIndex.xlEdgeBottom:
                            if (r == range.Row2) range.Restyle(r, c, key, st => st.BorderBottom = b);
                            break;
                        case XlBordersIndex.xlEdgeLeft:
                            if (c == range.Col1) range.Restyle(r, c, key, st => st.BorderLeft = b);
                            break;
                        case XlBordersIndex.xlEdgeRight:
                            if (c == range.Col2) range.Restyle(r, c, key, st => st.BorderRight = b);
                            break;
                    }
                });
            }
        }
    }
}
