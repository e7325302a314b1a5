// Stand-in for Excel automation (no Excel and no COM here). Workbooks live in memory as NPOI
// HSSF workbooks; making the application visible, which on Windows shows Excel to the user,
// writes each open workbook to an .xls file in the system temp folder and prints its path.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        private readonly Workbooks workbooks = new Workbooks();
        private bool visible;

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (!value) return;
                foreach (Workbook wb in workbooks.Items)
                {
                    string path = Path.Combine(Path.GetTempPath(),
                        "Elbevel_" + DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".xls");
                    wb.SaveAs(path);
                    Console.WriteLine(path);
                }
            }
        }

        public void Quit()
        {
            workbooks.Items.Clear();
        }
    }

    public class Workbooks
    {
        internal readonly List<Workbook> Items = new List<Workbook>();

        /// <summary>A new workbook: a copy of the template file, or one blank sheet.</summary>
        public Workbook Add(object Template)
        {
            HSSFWorkbook book;
            if (Template is string)
            {
                using (FileStream fs = new FileStream((string)Template, FileMode.Open, FileAccess.Read))
                {
                    book = new HSSFWorkbook(fs);
                }
            }
            else
            {
                book = new HSSFWorkbook();
                book.CreateSheet("Sheet1");
            }
            Workbook wb = new Workbook(book);
            Items.Add(wb);
            return wb;
        }
    }

    public class Workbook
    {
        internal readonly HSSFWorkbook Book;
        internal readonly Dictionary<string, ICellStyle> Styles = new Dictionary<string, ICellStyle>();

        internal Workbook(HSSFWorkbook book)
        {
            Book = book;
        }

        public Sheets Sheets
        {
            get { return new Sheets(this); }
        }

        internal void SaveAs(string path)
        {
            // the first visible sheet is the one shown on opening
            for (int i = 0; i < Book.NumberOfSheets; i++)
            {
                if (!Book.IsSheetHidden(i))
                {
                    Book.SetActiveSheet(i);
                    Book.SetSelectedTab(i);
                    break;
                }
            }
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                Book.Write(fs);
            }
        }
    }

    public class Sheets
    {
        private readonly Workbook wb;

        internal Sheets(Workbook wb)
        {
            this.wb = wb;
        }

        public int Count
        {
            get { return wb.Book.NumberOfSheets; }
        }

        /// <summary>A sheet by its 1-based position or its name.</summary>
        public object this[object Index]
        {
            get
            {
                ISheet sheet = Index is string ? wb.Book.GetSheet((string)Index) : wb.Book.GetSheetAt(Convert.ToInt32(Index) - 1);
                return new Worksheet(wb, sheet);
            }
        }
    }
}
