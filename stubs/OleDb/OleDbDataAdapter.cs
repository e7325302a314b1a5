// Stand-in for the Jet 4.0 Excel driver under OleDb (see OleDbConnection.cs): fills a table from
// "SELECT * FROM [Name$]", the sheet's used rows, every cell as text and an empty cell as DBNull.
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter
    {
        private readonly string selectCommandText;
        private readonly OleDbConnection connection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            this.selectCommandText = selectCommandText;
            connection = selectConnection;
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            int from = selectCommandText.IndexOf('[') + 1;
            // Only the bracketed sheet name is used, so a WHERE clause or a column list has no
            // effect here, unlike with the driver.
            string name = selectCommandText.Substring(from, selectCommandText.LastIndexOf(']') - from).TrimEnd('$');
            ISheet sheet = connection.Workbook.GetSheet(name);
            if (sheet == null)
            {
                throw new InvalidOperationException("'" + name + "$' is not a sheet of the workbook.");
            }

            DataFormatter format = new DataFormatter();
            DataTable dt = new DataTable(srcTable);
            int width = 0;
            for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row != null) width = Math.Max(width, (int)row.LastCellNum);
            }
            IRow head = connection.Header ? sheet.GetRow(sheet.FirstRowNum) : null;
            for (int c = 0; c < width; c++)
            {
                string title = head == null ? "" : format.FormatCellValue(head.GetCell(c)).Trim();
                if (title == "" || dt.Columns.Contains(title)) title = "F" + (c + 1);
                dt.Columns.Add(title, typeof(string));
            }
            for (int r = sheet.FirstRowNum + (head == null ? 0 : 1); r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                DataRow dr = dt.NewRow();
                for (int c = 0; c < width; c++)
                {
                    string text = row == null ? "" : format.FormatCellValue(row.GetCell(c));
                    dr[c] = text == "" ? (object)DBNull.Value : text;
                }
                dt.Rows.Add(dr);
            }
            // An existing table of that name is replaced here, whereas OleDbDataAdapter.Fill adds
            // the rows to it.
            if (dataSet.Tables.Contains(srcTable)) dataSet.Tables.Remove(srcTable);
            dataSet.Tables.Add(dt);
            return dt.Rows.Count;
        }
    }
}
