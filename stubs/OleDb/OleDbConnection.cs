// Stand-in for the Jet 4.0 Excel driver under OleDb, which this machine lacks: the members that
// ExcelDao and ELBEVEL_3210 use, compiled into the program in the namespace System.Data.OleDb.
// The workbook named by Data Source is read through NPOI; with HDR=Yes the first row gives the
// column names, and every cell is read as text, as IMEX=1 asks.
using System.Data.Common;
using System.IO;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection
    {
        private readonly string fileName;
        private readonly bool header = true;

        internal IWorkbook Workbook { get; private set; }
        internal bool Header { get { return header; } }

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder cs = new DbConnectionStringBuilder();
            cs.ConnectionString = connectionString;
            fileName = cs["Data Source"].ToString();
            if (cs.ContainsKey("Extended Properties"))
            {
                DbConnectionStringBuilder ext = new DbConnectionStringBuilder();
                ext.ConnectionString = cs["Extended Properties"].ToString();
                header = !ext.ContainsKey("HDR") || string.Compare(ext["HDR"].ToString(), "Yes", StringComparison.OrdinalIgnoreCase) == 0;
            }
        }

        /// <summary>Opens the workbook; a file that is not one fails here, as with the driver.</summary>
        public void Open()
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                Workbook = WorkbookFactory.Create(fs);
            }
        }

        public void Close()
        {
            Workbook = null;
        }

        /// <summary>Tables: one row a sheet, TABLE_NAME "Name$" (restrictions are not needed here).</summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable dt = new DataTable("Tables");
            dt.Columns.Add("TABLE_NAME", typeof(string));
            dt.Columns.Add("TABLE_TYPE", typeof(string));
            for (int i = 0; i < Workbook.NumberOfSheets; i++)
            {
                dt.Rows.Add(Workbook.GetSheetName(i) + "$", "TABLE");
            }
            return dt;
        }
    }

    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }
}
