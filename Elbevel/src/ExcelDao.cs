/*
 * Reads Excel workbooks through the Jet OLE DB provider and builds printable sheets by driving
 * Excel through COM interop. The ADO methods open and close the OleDbConnection passed to them, so
 * it must be closed whenever one of them is called. The COM methods share one Excel.Application
 * that AppOpen creates and that must exist first. They also share the SheetPtn and SheetSiz
 * fields, which the setters fill before tournament sheets are built. The tournament, name-plate
 * and member-list reports copy template sheets inside the workbook and fill each copy cell by
 * cell. Each report then hides its template sheets with the matching DelTemplate method, and
 * ProgressBar lets a ProgressDialog cancel the longer loops.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Reflection;

using System.Data.OleDb;

using Excel = Microsoft.Office.Interop.Excel;

namespace Elbevel
{
    /// <summary>
    /// Excel操作用Impl
    /// </summary>
    class ExcelDao
    {
        /// <summary>
        /// トーナメント印刷用Sheet追加数
        /// </summary>
        private const int DefTempSheetsCount = 3;

        /// <summary>
        /// Excelアプリケーションオブジェクト
        /// </summary>
        private Excel.Application xlApp;
        /// <summary>
        /// トーナメント組合せ印刷時の向きパターン
        /// </summary>
        public enum SheetPattern : int
        {
            /// <summary>
            /// The values also pick the template sheet. PortRait and odd pages of both Mirror
            /// patterns copy the first of the last three sheets, even Mirror pages copy the second,
            /// and Landscape copies the third (see TournamentSheetCopy).
            /// </summary>
            PortRait = 0,
            PortRait_Mirror = 1,
            PortRait_Mirror_Number = 2,
            Landscape = 3
        }
        /// <summary>
        /// Read by every tournament drawing method. It stays PortRait (0) until SetSheetPattern is
        /// assigned, so it must be set before SheetAddTournament.
        /// </summary>
        private SheetPattern SheetPtn;
        /// <summary>
        /// トーナメント印刷時の用紙サイズ
        /// </summary>
        public enum SheetSize : int
        {
            A4 = 0,
            B5 = 1
        }
        /// <summary>
        /// Stays A4 (0) until SetSheetSize is assigned. It selects the paper size and the base
        /// numbers used for row heights and column widths.
        /// </summary>
        private SheetSize SheetSiz;
        /// <summary>
        /// トーナメント組合せ印刷時の向きパターン設定
        /// </summary>
        public SheetPattern SetSheetPattern
        {
            set { SheetPtn = value; }
        }
        /// <summary>
        /// トーナメント印刷時の用紙サイズ設定
        /// </summary>
        public SheetSize SetSheetSize
        {
            set { SheetSiz = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExcelDao()
        {
        }
        #region AdoMethod
        /// <summary>
        /// Excel DB接続情報取得
        /// </summary>
        /// <param name="strFullFileName">ファイル名(フルパス)</param>
        /// <returns>DB接続情報</returns>
        public OleDbConnection getExcelConnection(String strFullFileName)
        {
            // The connection is only built here, not opened; the other ADO methods open and close
            // it themselves. Excel 8.0 selects the .xls format, HDR=Yes takes the first row as
            // column names, and IMEX=1 makes the provider read mixed-type columns as text.
            try
            {
                //ExcelDB<--アクセスドライバー
                OleDbConnection oleConn = new OleDbConnection(
                    "Provider=Microsoft.Jet.OLEDB.4.0;" +
                    "Data Source=" + strFullFileName +
                    ";Extended Properties='Excel 8.0;HDR=Yes;IMEX=1';");
                return oleConn;
            }
            catch (Exception er)
            {
                throw er;
            }
        }
        /// <summary>
        /// SHEET名取得
        /// </summary>
        /// <param name="oleConn">DB接続情報</param>
        /// <returns>SHEET名</returns>
        public List<string> getExcelSheetName(OleDbConnection oleConn)
        {
            try
            {
                // Open throws if the connection is already open, so callers must hand it over
                // closed. The finally block closes it again even when the schema read fails.
                oleConn.Open();
                // The restriction array keeps only schema rows whose TABLE_TYPE is TABLE.
                DataTable dtExcelData = oleConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables,
                                        new object[] { null, null, null, "TABLE" });
                List<string> sheetNameList = new List<string>();
                foreach (DataRow dr in dtExcelData.Rows)
                {
                    // Worksheet names come back with a trailing '$', so 'Sheet1$' becomes
                    // 'Sheet1'. Any text after the first '$' is dropped, and the Contains check
                    // keeps each resulting name only once.
                    string[] sheetNameSplit = dr["TABLE_NAME"].ToString().Split('$');
                    if (sheetNameList.Contains(sheetNameSplit[0]) == false)
                        sheetNameList.Add(sheetNameSplit[0]);
                }
                return sheetNameList;
            }
            catch (Exception er)
            {
                throw er;
            }
            finally
            {
                oleConn.Close();
            }

        }

        /// <summary>
        /// 対象シートの特定文字抽出
        /// </summary>
        /// <param name="oleConn">DB接続情報</param>
        /// <param name="strSheetName">Sheet名</param>
        /// <param name="strFindText">検索文字列</param>
        /// <returns>抽出データビュー</returns>
        public DataView getSearchResult(OleDbConnection oleConn, string strSheetName, string strFindText)
        {
            try
            {
                // A ']' in the sheet name is removed so the bracketed table name cannot end early.
                // The name is used as passed, with no '$' appended, unlike in getExcelData.
                OleDbDataAdapter oleAdpt = new OleDbDataAdapter(
                    "SELECT * FROM [" + strSheetName.Replace("]", "") + "]", oleConn);
                DataSet ds = new DataSet();
                StringBuilder sb = new StringBuilder();
                oleConn.Open();
                // The whole sheet is loaded into memory; the search below is a RowFilter on the
                // filled table, not part of the SELECT.
                oleAdpt.Fill(ds, "Excel Data");
                DataView dv = ds.Tables[0].DefaultView;
                // '1 <> 1' is always false, so each column clause can be appended with a leading
                // OR. If no column is of type String, the filter stays '1 <> 1 ' and the view
                // shows no rows.
                sb.Append("1 <> 1 ");

                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    // Only String columns are searched. Columns the provider reads as numbers or
                    // dates are skipped.
                    if (dc.DataType.Name.Equals("String"))
                    {
                        // Single quotes in the search text are doubled to stay inside the LIKE
                        // literal. The '*' on both sides makes it a contains match.
                        // The column name is bracketed, with '\\' and ']' escaped, so names with
                        // spaces or symbols stay one name.
                        sb.Append("OR [" + dc.ColumnName.Replace("\\", "\\\\").Replace("]", "\\]") + "] LIKE '*" + strFindText.Replace("'", "''") + "*' ");
                    }
                }
                // The filter is set on the table's DefaultView, so the returned view still holds
                // every row of the table and only shows the matches.
                dv.RowFilter = sb.ToString();
                return dv;
            }
            catch (Exception er)
            {
                throw er;
            }
            finally
            {
                oleConn.Close();
            }
        }
        /// <summary>
        /// 対象データ抽出
        /// </summary>
        /// <param name="oleConn">DB接続情報</param>
        /// <param name="strSheetName">Sheet名</param>
        /// <returns>抽出データビュー</returns>
        public DataView getExcelData(OleDbConnection oleConn, string strSheetName)
        {
            try
            {
                // Appending '$' addresses the worksheet by the plain name that getExcelSheetName
                // returns; for example, 'Sheet1' reads [Sheet1$].
                OleDbDataAdapter oleAdpt = new OleDbDataAdapter(
                    "SELECT * FROM [" + strSheetName.Replace("]", "") + "$]", oleConn);
                DataSet ds = new DataSet();
                oleConn.Open();
                oleAdpt.Fill(ds, "Excel Data");
                // The table is returned through its DefaultView and stays usable after finally
                // closes the connection, since Fill has already copied the rows.
                return ds.Tables[0].DefaultView;
            }
            catch (Exception er)
            {
                throw er;
            }
            finally
            {
                oleConn.Close();
            }
        }
        #endregion

        #region Excel COM
//----- Excel App操作 -----
        /// <summary>
        /// Excelオープン
        /// </summary>
        public void AppOpen()
        {
            // Starts a new, hidden Excel instance. Every other COM method uses xlApp, so this must
            // be called before them.
            xlApp = new Excel.Application();
        }
        /// <summary>
        /// Excelアプリケーションのウィンドウ表示
        /// </summary>
        public void AppDisp()
        {
            // Excel starts hidden; this only shows the window and changes nothing in the
            // workbooks.
            xlApp.Visible = true;
        }
        /// <summary>
        /// Excelクローズ
        /// </summary>
        public void AppClose()
        {
            // Quit ends the Excel instance but the field keeps its reference, so AppOpen must run
            // again before any further COM call.
            xlApp.Quit();
        }
        /// <summary>
        /// 指定したテンプレートファイルをもとにしたWorkbookを新規に作成し、取得する。
        /// </summary>
        /// <param name="FileName">テンプレートファイル名</param>
        /// <returns>作成したWorkbook</returns>
        public Excel.Workbook WkbookOpen(string FileName)
        {
            // Workbooks.Add with a file name creates a new unsaved workbook based on that file, so
            // the file itself is not changed by the sheet edits that follow.
            return xlApp.Workbooks.Add(FileName);
        }
        public Excel.Workbook WkbookOpen()
        {
            // Type.Missing makes Excel create a blank workbook with its default sheets.
            return xlApp.Workbooks.Add(Type.Missing);
        }

//----- Excel Sheet操作 -----
        /// <summary>
        /// Excelシートのコピー
        /// </summary>
        /// <param name="xlWbk">印刷対象Workbook</param>
        /// <param name="FromSheetNo">複支対象Sheet</param>
        /// <param name="ToSheetNo">複写先Sheet</param>
        /// <returns>複写SheetNo</returns>
        public int SheetCopy(Excel.Workbook xlWbk, int FromSheetNo, int ToSheetNo)
        {
            try
            {
                // The copy is placed differently depending on direction. When FromSheetNo <
                // ToSheetNo, the copy goes right after the source and the sheet count is returned.
                // That is the copy's index only when the source was the last sheet. Otherwise the
                // copy is placed before ToSheetNo, which then becomes its index. A COM failure is
                // passed on to the caller.
                Excel.Worksheet xlSheet = (Excel.Worksheet)xlWbk.Sheets[FromSheetNo];
                int retSheetNo = ToSheetNo;
                if (FromSheetNo < ToSheetNo)
                {
                    // Copy(Before, After): passing only After places the copy directly behind the
                    // source sheet.
                    xlSheet.Copy(Type.Missing, xlWbk.Sheets[FromSheetNo]);
                    retSheetNo = xlWbk.Sheets.Count;
                }
                else
                {
                    // Passing only Before places the copy at ToSheetNo and shifts that sheet and
                    // every later one one index to the right.
                    xlSheet.Copy(xlWbk.Sheets[ToSheetNo], Type.Missing);
                }
                return retSheetNo;
            }
            catch (Exception er)
            {
                throw er;
            }
        }
        /// <summary>
        /// トーナメント印刷用Sheet追加
        /// </summary>
        /// <param name="xlWbk">印刷対象Workbook</param>
        /// <param name="SheetName">Sheet名</param>
        /// <param name="dtMember">対象会員データ</param>
        /// <param name="Yama">組合せデータ</param>
        /// <param name="SeedIdx">シード位置</param>
        /// <param name="pd">プログレスバー</param>
        /// <param name="pgMax">プログレスバー最大値</param>
        public void SheetAddTournament(Excel.Workbook xlWbk, string SheetName, DataTable dtMember, int[,] Yama, int[] SeedIdx, ProgressDialog pd, int pgMax)
        {
            try
            {
                // Index into srow of the first member on the current page; it grows by each page's
                // entrant count.
                int MemberStIdx = 0;
                int Page = 0;
                // A quarter of the budget, because ProgressBar is called four times per page.
                // Integer division is used throughout: pgMax = 400 with Yama[0, 0] = 7 gives 400 /
                // 4 = 100, then 100 / 4 = 25 per call.
                int pgBarCount = pgMax / 4;     // シート追加ごとのProgressBar計算

                // Yama[0, 0] names the row of Yama that is drawn. For levels 6 to 11 the step is
                // halved once per level above 5, down to 1/64 at 11; any other value keeps pgMax /
                // 4.
                switch (Yama[0, 0])
                {
                    case 11:
                        pgBarCount = pgBarCount / 64;
                        break;
                    case 10:
                        pgBarCount = pgBarCount / 32;
                        break;
                    case 9:
                        pgBarCount = pgBarCount / 16;
                        break;
                    case 8:
                        pgBarCount = pgBarCount / 8;
                        break;
                    case 7:
                        pgBarCount = pgBarCount / 4;
                        break;
                    case 6:
                        pgBarCount = pgBarCount / 2;
                        break;
                }
                // 抽出LIST ソート(4桁)
                DataRow[] srow = dtMember.Select("", "SEQ_NO");

                // Row Yama[0, 0] holds the slot count in column 0 and slot values from column 1
                // on. Each pass of this loop makes one page of up to 16 slots; for example, a
                // count of 32 gives passes with i = 0 and 16, so two pages.
                for (int i = 0; i < Yama[Yama[0, 0], 0]; i += 16)    // i<参加人数
                {
                    int PageMen = 0;        //ページ担当人数
                    int PageMax = 16;       //ページ最大人数

                    // With fewer than 16 slots in total, the single page holds exactly that many;
                    // for example, 8 slots give PageMax = 8.
                    if (Yama[Yama[0, 0], 0] < PageMax)
                    {      // 16F、32F・・・
                        PageMax = Yama[Yama[0, 0], 0];
                    }
                    // PageMen is the number of entrants on this page, the sum of slot values. It
                    // also sets how far the member rows advance (MemberStIdx) for the next page.
                    for (int j = 1; j <= PageMax; j++)
                        PageMen += Yama[Yama[0, 0], i + j];
                    // Page is 1-based; its parity chooses the mirrored layout in the Mirror
                    // patterns.
                    Page++; // 印刷ページ

                    // The new sheet is inserted in front of the three templates and its index is
                    // returned. This has to happen before any cell of the page is written.
                    int xlSheetNo = TournamentSheetCopy(xlWbk, SheetPtn, Page);
                    Excel.Worksheet xlSheet = (Excel.Worksheet)xlWbk.Sheets[xlSheetNo];

                    string strPagePoi = "";
                    // Only brackets with more than 16 slots get a page suffix. 0xFF21 is the
                    // full-width Latin capital A, so pages 1..16 get （Ａ）..（Ｐ）, pages 17..32 get
                    // （ＡＡ）..（ＡＰ）, and so on through the （Ｃ…） range. Pages above 64 get no suffix.
                    if (Yama[Yama[0, 0], 0] > 16)
                    {
                        if (Page <= 16)
                        {
                            strPagePoi = "（" + Char.ConvertFromUtf32(0xFF21 + Page - 1) + "）";
                        }
                        else if (Page <= 32)
                        {
                            strPagePoi = "（Ａ" + Char.ConvertFromUtf32(0xFF21 + Page - 16 - 1) + "）";
                        }
                        else if (Page <= 48)
                        {
                            strPagePoi = "（Ｂ" + Char.ConvertFromUtf32(0xFF21 + Page - 32 - 1) + "）";
                        }
                        else if (Page <= 64)
                        {
                            strPagePoi = "（Ｃ" + Char.ConvertFromUtf32(0xFF21 + Page - 48 - 1) + "）";
                        }
                    }
                    xlSheet.Name = SheetName + strPagePoi;

                    // The new sheet's name is shown in the progress dialog as the current step.
                    pd.Message2 = xlSheet.Name;
                    // Each ProgressBar call can end the loop on cancel, and the sheets made so far
                    // stay in the workbook. The method returns nothing, so pd.Canceled is where a
                    // caller sees the cancel.
                    if (ProgressBar(pd, pgBarCount)) break;

                    // Formats must be replicated first, because TournamentMemberCellSet writes
                    // into these bands and TournamentLineNoSet draws borders over the same rows or
                    // columns.
                    TournamentMemberCellCopy(xlSheet, PageMen);     //Template複写
                    if (ProgressBar(pd, pgBarCount)) break;
                    TournamentMemberCellSet(xlSheet, srow, Page, MemberStIdx, PageMen);  //氏名会員データ記入
                    if (ProgressBar(pd, pgBarCount)) break;
                    // StartPoi is i + 1 because slot values start at column 1 of the Yama row.
                    TournamentLineNoSet(xlSheet, Page, i + 1, PageMax, Yama);   //線&番号記入
                    if (ProgressBar(pd, pgBarCount)) break;
                    TournamentPrintSet(xlSheet);                //印刷設定
                    // Advancing by entrants rather than slots keeps srow aligned, since a slot
                    // value is the number of members it holds.
                    MemberStIdx += PageMen;
                }
            }
            catch (Exception er)
            {
                throw er;
            }
        }

        /// <summary>
        /// プログレスバー表示
        /// </summary>
        /// <param name="pd">プログレスバー</param>
        /// <param name="pgBarCount">プログレスバー加算値</param>
        /// <returns>キャンセルフラグ</returns>
        private bool ProgressBar(ProgressDialog pd, int pgBarCount)
        {
            try
            {
                // Value is added before the cancel check, so the bar also moves on the step that
                // cancels.
                pd.Value += pgBarCount;
                if (pd.Canceled == true)
                {   // プログレスバーのキャンセルボタンが押されたかどうか
                    return true;
                }
                return false;
            }
            catch (Exception er)
            {
                throw er;
            }
        }

        /// <summary>
        /// Excelシートのコピー(トーナメント印刷用)
        /// </summary>
        /// <param name="xlWbk">印刷対象Workbook</param>
        /// <param name="SPTN">印刷パターン</param>
        /// <param name="PageNo">印刷ページ</param>
        /// <returns>印刷SheetNo</returns>
        public int TournamentSheetCopy(Excel.Workbook xlWbk, SheetPattern SPTN, int PageNo)
        {
            try
            {
                // コピー先は必ず最後のページ(追加Sheetはtekp_****Sheetの次ページ)
                int SheetNo = 1;
                // The template block is the last three sheets, and Count - 3 + 1 is its first
                // sheet. With 5 sheets, the templates are 3, 4 and 5: PortRait copies 3, an even
                // Mirror page copies 4 and Landscape copies 5. The switch reads the SheetPtn
                // field.
                switch (SheetPtn)
                {
                    case SheetPattern.PortRait:
                        SheetNo = xlWbk.Sheets.Count - DefTempSheetsCount + 1;
                        break;
                    case SheetPattern.PortRait_Mirror:
                    case SheetPattern.PortRait_Mirror_Number:
                        SheetNo = xlWbk.Sheets.Count - DefTempSheetsCount + 1;
                        if (PageNo % 2 == 0)
                            SheetNo++;
                        break;
                    case SheetPattern.Landscape:
                        SheetNo = xlWbk.Sheets.Count - DefTempSheetsCount + 3;
                        break;
                }
                // The target is always the first template and the source is at or after it, so
                // SheetCopy takes its Before branch. The copy lands just in front of the
                // templates, at the returned index. Any failure returns 0.
                return SheetCopy(xlWbk, SheetNo, xlWbk.Sheets.Count - DefTempSheetsCount + 1);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// 氏名表白紙出力用フォーマットコピー
        /// </summary>
        /// <param name="xlSheet">印刷対象sheet</param>
        /// <param name="Cnt">印刷対象会員数</param>
        private void TournamentMemberCellCopy(Excel.Worksheet xlSheet, int Cnt)
        
        {
            try
            {
                // Portrait layout holds one entrant per 4-row band; rows 4..7 across columns 1..21
                // are the template band.
                int st_row = 4;     // Excel Template No
                int st_col = 1;     // Excel Template No
                // ed_col is the first row of the next band (8) in portrait, and is reset to the
                // first column of the next band (5) in landscape.
                int ed_col = st_row + 4;     // Excel Template No
                int ColEnd = 21;     // Excel Template最大列
                Excel.Range xlRange;

                switch (SheetPtn)
                {
                    case SheetPattern.Landscape:   // 横印刷用
                        ColEnd = 22;
                        ed_col = st_col + 4;
                        // Landscape layout holds one entrant per 4-column band; columns 1..4 over
                        // rows 1..22 are the template band.
                        xlRange = xlSheet.get_Range(xlSheet.Cells[1, st_col], xlSheet.Cells[ColEnd, st_col + 3]);
                        xlRange.Copy();
                        // Cnt - 1 pastes are made, because the template band already serves the
                        // first entrant. For example, Cnt = 3 pastes into columns 5..8 and 9..12.
                        for (int i = 1; i < Cnt; i++)
                        {
                            xlRange = xlSheet.get_Range(xlSheet.Cells[1, ed_col], xlSheet.Cells[ColEnd, ed_col + 3]);
                            // Only formats are pasted, so template values are not duplicated. The
                            // single Copy above fills the clipboard, and every paste reuses it.
                            xlRange.PasteSpecial(Excel.XlPasteType.xlPasteFormats, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false); //フォーマットだけ 
                            ed_col += 4;
                        }
                        break;
                    default:
                        xlRange = xlSheet.get_Range(xlSheet.Cells[st_row, st_col], xlSheet.Cells[st_row + 3, ColEnd]);
                        xlRange.Copy();
                        // For example, Cnt = 3 pastes into rows 8..11 and 12..15, while a Cnt of 0
                        // or 1 pastes nothing.
                        for (int i = 1; i < Cnt; i++)
                        {
                            xlRange = xlSheet.get_Range(xlSheet.Cells[ed_col, 1], xlSheet.Cells[ed_col + 3, ColEnd]);
                            xlRange.PasteSpecial(Excel.XlPasteType.xlPasteFormats, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false); //フォーマットだけ
                            ed_col += 4;
                        }
                        break;
                }
            }
            catch (Exception er)
            {
                throw er;
            }
        }
        /// <summary>
        /// 氏名表白紙出力用データ記入
        /// </summary>
        /// <param name="xlSheet">印刷対象sheet</param>
        /// <param name="dr">対象Data</param>
        /// <param name="PageNo">印刷ページ</param>
        /// <param name="StartNo">抽出データ開始行</param>
        /// <param name="Cnt">印刷対象行</param>
        private void TournamentMemberCellSet(Excel.Worksheet xlSheet, DataRow[] dr, int PageNo, int StartNo, int Cnt)
        {
            try
            {
                // Each entrant's SEQ_NO, name and B_NAME go into the band prepared by
                // TournamentMemberCellCopy. The leading apostrophe stores "(...)" as text, so
                // Excel does not parse it as a negative number.
                int st_row = 4;     // Excel Template No
                int st_col = 1;     // Excel Template No
                int ColMx = 21;     // Excel Template最大列
                int sR = st_row;    // 印刷位置
                int sC = st_col;    // 印刷位置
                // +1 walks srow forward; -1 walks it backward for even Mirror pages.
                int step = 1;
                int SeqStart = StartNo;
                switch (SheetPtn)
                {
                    case SheetPattern.Landscape:   // 横印刷用
                        // Landscape bands start at row 19 and column 2, and SEQ_NO goes one column
                        // to the left of each band.
                        st_row = 19;
                        st_col = 2;
                        sR = st_row;
                        sC = st_col;
                        break;
                    case SheetPattern.PortRait_Mirror:   // 拡張パターン(鏡の表用)
                        if (PageNo % 2 == 0)
                        {  // 偶数ページは左側スタート
                            // Even Mirror pages write from column 18 (21 - 3) and list the page's
                            // members in reverse. For example, StartNo = 16 and Cnt = 16 fill rows
                            // with srow[31] down to srow[16].
                            sC = ColMx - 3;      // 横印刷位置
                            SeqStart = SeqStart + Cnt - 1;
                            step = -1;
                        }
                        break;
                    case SheetPattern.PortRait_Mirror_Number:  // 拡張パターン(鏡の表用)
                        if (PageNo % 2 == 0)
                        {  // 偶数ページは左側スタート
                            // Mirror_Number also moves to column 18 on even pages but keeps
                            // ascending order.
                            sC = ColMx - 3;      // 横印刷位置
                        }
                        break;
                    case SheetPattern.PortRait:    // 標準パターン(右スタート)
                    default:
                        break;
                }
                switch (SheetPtn)
                {
                    case SheetPattern.Landscape:   // 横印刷用
                        // Each landscape entrant takes a 4-column band: SEQ_NO in row 19 one
                        // column left of the band, the name in row 21 and B_NAME in row 22.
                        for (int j = 0; j < Cnt; j++)
                        {
                            xlSheet.Cells[sR, sC - 1] = dr[SeqStart]["SEQ_NO"].ToString();      //SEQ_NO
                            xlSheet.Cells[sR + 2, sC] = dr[SeqStart]["M_NAME"].ToString();      //M_NAME
                            xlSheet.Cells[sR + 3, sC] = "'(" + dr[SeqStart]["B_NAME"].ToString() + ")"; //B_NAME
                            SeqStart += step;
                            sC += 4;
                        }
                        break;
                    default:  // 標準パターン
                        // Each portrait entrant takes a 4-row band, with SEQ_NO in column sC, the
                        // name in sC + 2 and B_NAME in sC + 3. srow must hold at least StartNo +
                        // Cnt rows, or the index throws.
                        for (int j = 0; j < Cnt; j++)
                        {
                            xlSheet.Cells[sR, sC] = dr[SeqStart]["SEQ_NO"].ToString();      //SEQ_NO
                            xlSheet.Cells[sR, sC + 2] = dr[SeqStart]["M_NAME"].ToString();      //M_NAME
                            xlSheet.Cells[sR, sC + 3] = "'(" + dr[SeqStart]["B_NAME"].ToString() + ")"; //B_NAME
                            SeqStart += step;
                            sR += 4;
                        }
                        break;
                }
            }
            catch (Exception er)
            {
                throw er;
            }
        }
        /// <summary>
        /// 組合せ線&番号出力
        /// </summary>
        /// <param name="xlSheet">印刷対象sheet</param>
        /// <param name="PageNo">印刷ページ</param>
        /// <param name="StartPoi">印刷開始位置(Yama配列Pointer)</param>
        /// <param name="Count">印刷対象行</param>
        /// <param name="Yama">組合せ結果格納用配列</param>
        private void TournamentLineNoSet(Excel.Worksheet xlSheet, int PageNo, int StartPoi, int Count, int[,] Yama)
        {
            try
            {
                // Step is changed only for even PortRait_Mirror pages.
                int Step = 1;       // step
                switch (SheetPtn)
                {
                    case SheetPattern.Landscape:   // 横印刷用
                        TournamentLineNo_Landscape(xlSheet, StartPoi, Count, Yama);
                        break;
                    case SheetPattern.PortRait:    // 標準パターン(右スタート)
                        TournamentLineNo_PortRait_Right(xlSheet, StartPoi, Count, Yama);
                        break;
                    case SheetPattern.PortRait_Mirror:   // 拡張パターン(鏡の表用)
                        if (PageNo % 2 == 0)
                        {  // 偶数ページは左側スタート
                            Step = -1;
                            // Even Mirror pages start from the last slot of the page and walk
                            // backwards, matching the reversed names written by
                            // TournamentMemberCellSet.
                            TournamentLineNo_PortRait_Left(xlSheet, StartPoi+Count-1, Count, Yama, Step);
                        }
                        else
                        {     // 奇数ページは右側スタート
                            TournamentLineNo_PortRait_Right(xlSheet, StartPoi, Count, Yama);
                        }
                        break;
                    case SheetPattern.PortRait_Mirror_Number:  // 拡張パターン(鏡の表用)
                        if (PageNo % 2 == 0)
                        {  // 偶数ページは左側スタート
                            // Mirror_Number keeps forward order (Step 1), so the left-side tree
                            // lists slots in the same order as its names.
                            TournamentLineNo_PortRait_Left(xlSheet, StartPoi, Count, Yama, Step);
                        }
                        else
                        {     // 奇数ページは右側スタート
                            TournamentLineNo_PortRait_Right(xlSheet, StartPoi, Count, Yama);
                        }
                        break;
                }
            }
            catch (Exception er)
            {
                throw er;
            }
        }
        /// <summary>
        /// 組合せ線&番号出力 横印刷用
        /// </summary>
        /// <param name="xlSheet">印刷対象Sheet</param>
        /// <param name="StartPoi">印刷開始ポイント</param>
        /// <param name="Count">印刷行カウント</param>
        /// <param name="Yama">組合せ結果格納用配列</param>
        private void TournamentLineNo_Landscape(Excel.Worksheet xlSheet, int StartPoi, int Count, int[,] Yama)
        {
            try
            {
                int ColMax = 21;    //Row最大値
                // The tree grows upward from row 18 toward row 1; column 3 is the line column of
                // the first entrant band.
                int st_row = 18;    // Excel Template No
                int st_col = 2;     // Excel Template No
                int sR = st_row;    // Loop印刷開始位置
                int sC = st_col + 1;    // Loop印刷開始位置
                int PrtSeedCount = 0;   //フリー(シード)カウンタ
                // For each node of the current round, LinePoi holds the column where its line
                // meets the next round. It is rewritten in place as the rounds shrink.
                int[] LinePoi = new int[Count];     //縦線のSheet(Column)出力位置格納用
                Excel.Range xlRange;
                //Loop1回目
                int LPoi = Count;        //Loop印刷行
                // In the first round, a slot value of 1 is one entrant drawn as a single stub. Any
                // other value is drawn as a bracket across two bands and gets the next number in
                // brackets.
                for (int i = 0; i < Count; i++)
                {
                    if (Yama[Yama[0, 0], StartPoi + i] == 1)
                    {   // 下側の線(結合する必要ない)
                        // A left border over rows 16..18 at column sC forms the stub that rises
                        // from this entrant.
                        xlRange = xlSheet.get_Range(xlSheet.Cells[sR, sC], xlSheet.Cells[sR - 2, sC]);
                        xlRange.Borders[Excel.XlBordersIndex.xlEdgeLeft].LineStyle = Excel.XlLineStyle.xlContinuous;
                        LinePoi[i] = sC;
                        sC += 4;
                    }
                    else
                    {   // 上下結合(フリー(シード)位置)
                        // Top, left and right borders over rows 16..18 and columns sC..sC+3 form
                        // the bracket that joins the two bands.
                        xlRange = xlSheet.get_Range(xlSheet.Cells[sR, sC], xlSheet.Cells[sR - 2, sC + 3]);
                        xlRange.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle = Excel.XlLineStyle.xlContinuous;
                        xlRange.Borders[Excel.XlBordersIndex.xlEdgeLeft].LineStyle = Excel.XlLineStyle.xlContinuous;
                        xlRange.Borders[Excel.XlBordersIndex.xlEdgeRight].LineStyle = Excel.XlLineStyle.xlContinuous;
                        PrtSeedCount++;
                        // The top two rows of the bracket are merged to hold the centred number;
                        // the leading apostrophe keeps '(1)' as text.
                        Excel.Range xlRe = xlSheet.get_Range(xlSheet.Cells[sR - 1, sC], xlSheet.Cells[sR - 2, sC + 3]);
                        xlRe.MergeCells = true;
                        xlRe.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        xlRe.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                        xlRe.Cells[1, 1] = "'(" + PrtSeedCount.ToString() + ")";

                        // The bracket meets the next round at its middle column. The slot uses two
                        // bands, so sC moves 8 columns.
                        LinePoi[i] = sC + 2;
                        sC += 8;
                    }
                }
                //Loop2回目以降
                while (LPoi > 1)
                {
                    // Each later round sits 3 rows higher and pairs neighbouring nodes (0,1),
                    // (2,3) and so on. With Count = 4, LPoi goes 4 → 2 → 1 over two rounds, and
                    // the numbering carries on from the first round.
                    sR -= 3;
                    int nscnt = 0;      // 出力配列Pointer
                    for (int j = 0; j < LPoi; j += 2)
                    {
                        // The bracket spans from one node's column to just before its partner's,
                        // so its right edge falls on the partner's line.
                        xlRange = xlSheet.get_Range(xlSheet.Cells[sR, LinePoi[j]], xlSheet.Cells[sR - 2, LinePoi[j + 1] - 1]);
                        xlRange.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle = Excel.XlLineStyle.xlContinuous;
                        xlRange.Borders[Excel.XlBordersIndex.xlEdgeLeft].LineStyle = Excel.XlLineStyle.xlContinuous;
                        xlRange.Borders[Excel.XlBordersIndex.xlEdgeRight].LineStyle = Excel.XlLineStyle.xlContinuous;
                        PrtSeedCount++;
                        Excel.Range xlRe = xlSheet.get_Range(xlSheet.Cells[sR - 1, LinePoi[j]], xlSheet.Cells[sR - 2, LinePoi[j + 1] - 1]);
                        xlRe.MergeCells = true;
                        xlRe.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        xlRe.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                        xlRe.Cells[1, 1] = "'(" + PrtSeedCount.ToString() + ")";

                        // The new node is the integer midpoint of the pair, e.g. columns 3 and 11
                        // give 7. It is written to the front of LinePoi for the next round.
                        LinePoi[nscnt] = (LinePoi[j] + LinePoi[j + 1]) / 2;
                        nscnt++;
                    }
                    LPoi = nscnt;
                }
                // 最後の縦線を入れる
                sR -= 3;
                // After the loop LinePoi[0] is the single remaining node, and a two-row vertical
                // line is drawn above it.
                xlRange = xlSheet.get_Range(xlSheet.Cells[sR, LinePoi[0]], xlSheet.Cells[sR - 1, LinePoi[0]]);
                xlRange.Borders[Excel.XlBordersIndex.xlEdgeLeft].LineStyle = Excel.XlLineStyle.xlContinuous;
                sR--;

                // 列幅設定
                int mCnt = 0;   //印刷対象の参加者(不戦敗除く)
                // mCnt adds slot values, so it counts entrants on the page rather than slots.
                for (int i = 0; i < Count; i++)
                {
                    mCnt += Yama[Yama[0, 0], StartPoi + i];
                }
                if (mCnt > 1)
                {
                    int del_base;
                    switch (SheetSiz)
                    {
                        case SheetSize.B5:
                            del_base = 6900;
                            break;
                        default:
                            del_base = 7900;
                            break;
                    }
                    // The integer division happens before the division by 100. For example, A4
                    // with mCnt = 16 gives (7900 - 3200) / 33 = 142, a width of 1.42.
                    double del_width = (del_base - 200 * mCnt) / (mCnt * 2 + 1);
                    del_width /= 100;
                    // Column 1, then columns 4-5, 8-9 and so on (mCnt - 1 pairs), and one final
                    // column all get this width.
                    xlRange = xlSheet.get_Range(xlSheet.Cells[1, 1], xlSheet.Cells[1, 1]);
                    xlRange.ColumnWidth = del_width;
                    sC = st_col + 2;
                    for (int i = 0; i < mCnt - 1; i++)
                    {
                        xlRange = xlSheet.get_Range(xlSheet.Cells[1, sC], xlSheet.Cells[1, sC + 1]);
                        xlRange.ColumnWidth = del_width;
                        sC += 4;
                    }
                    xlRange = xlSheet.get_Range(xlSheet.Cells[1, sC], xlSheet.Cells[1, sC]);
                    xlRange.ColumnWidth = del_width;
                }
                sC--;

                // 行幅設定
                ColMax = st_row - sR + 1;
                // Rows from 2 up to just above the tree are shrunk to 0.75 points when the tree
                // does not reach them.
                if (sR > (1 + 1))
                {   // 行幅設定(不戦敗行処理)
                    xlRange = xlSheet.get_Range(xlSheet.Cells[2, 1], xlSheet.Cells[sR - 1, 1]);
                    double rs_height = 0.75;    //0.75=1 1.5=2 2.25=3 3=4 3.75=5 4.5=6 5.25=7 6=8 6.75=9 7.5=10 8.25=11 9.75=13
                    xlRange.RowHeight = rs_height;
                }
                switch (SheetSiz)
                {
                    case SheetSize.B5:
                        // The integer division happens before /100. For example, B5 with ColMax =
                        // 12 gives 79800 / 48 = 1662, so 16.62 points for each row from sR to 18.
                        double row_height = 79800 / (ColMax * 4);
                        row_height /= 100;  // Excelの単位に変更 
                        xlRange = xlSheet.get_Range(xlSheet.Cells[sR, 1], xlSheet.Cells[st_row, 1]);
                        xlRange.RowHeight = row_height;
                        break;
                    default:
                        // A4 with ColMax = 12 gives 115200 / 48 = 2400, so 24.00 points per row.
                        row_height = 115200 / (ColMax * 4);
                        row_height /= 100;  // Excelの単位に変更 
                        xlRange = xlSheet.get_Range(xlSheet.Cells[sR, 1], xlSheet.Cells[st_row, 1]);
                        xlRange.RowHeight = row_height;
                        break;
                }

                // シート名を飾る
                xlRange = xlSheet.get_Range(xlSheet.Cells[1, 1], xlSheet.Cells[1, 1]);
                // A1 gets the sheet name as a title.
                xlSheet.Cells[1, 1] = xlSheet.Name;
                try
                { // キャンセル時、Checkインスタンスあれば排除で対処してみる
                    // Any failure of Select here is swallowed, so it never reaches the caller.
                    xlRange.Select();
                }
                catch { ;}
            }
            catch (Exception er)
            {
                throw er;
            }
        }
        /// <summary>
        /// 組合せ線&番号出力(標準パターン)
        /// </summary>
        /// <param name="xlSheet">印刷対象Sheet</param>
        /// <param name="StartPoi">印刷開始ポイント</param>
        /// <param name="Count">印刷行カウント</param>
        /// <param name="Yama">組合せ結果格納用配列</param>
        private void TournamentLineNo_PortRait_Right(Excel.Worksheet xlSheet, int StartPoi, int Count, int[,] Yama)
        {
            try
            {
                int ColMax = 21;    // ColMax
                // The tree grows rightward from column 5, next to the names in columns 1..4, with
                // the first stub on row 5.
                int st_row = 5;     // Excel Template No
                int st_col = 5;     // Excel Template No
                int sR = st_row;    // Loop印刷開始位置
                int sC = st_col;    // Loop印刷開始位置
                int PrtSeedCount = 0;   //フリー(シード)カウンタ
                int[] LinePoi = new int[Count];     //横線のSheet(Row)出力位置格納用
                Excel.Range xlRange;
                //Loop1回目
                int LPoi = Count;        //Loop印刷行
                for (int i = 0; i < Count; i++)
                {
                    // A slot value of 1 gives a single stub across columns 5..7 on the band's row.
                    // Any other value gives a bracket over rows sR..sR+3 with top, bottom and
                    // right borders, numbered in its merged right part.
                    if (Yama[Yama[0, 0], StartPoi+i] == 1)
                    {   // 右側の線(結合する必要ない)
                        xlRange = xlSheet.get_Range(xlSheet.Cells[sR, sC], xlSheet.Cells[sR, sC + 2]);
                        xlRange.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle = Excel.XlLineStyle.xlContinuous;
                        LinePoi[i] = sR;
                        sR += 4;
                    }
                    else
                    {   // 左右結合(フリー(シード)位置)
                        xlRange = xlSheet.get_Range(xlSheet.Cells[sR, sC], xlSheet.Cells[sR + 3, sC + 2]);
                        xlRange.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle = Excel.XlLineStyle.xlContinuous;
                        xlRange.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
                        xlRange.Borders[Excel.XlBordersIndex.xlEdgeRight].LineStyle = Excel.XlLineStyle.xlContinuous;
                        PrtSeedCount++;
                        Excel.Range xlRe = xlSheet.get_Range(xlSheet.Cells[sR, sC + 1], xlSheet.Cells[sR + 3, sC + 2]);
                        xlRe.MergeCells = true;
                        xlRe.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                        xlRe.Cells[1, 1] = "'(" + PrtSeedCount.ToString() + ")";

                        // The bracket meets the next round at its middle row, sR + 2. The pair
                        // uses two bands, so sR moves 8.
                        LinePoi[i] = sR + 2;
                        sR += 8;
                    }
                }
                //Loop2回目以降
                while (LPoi > 1)
                {
                    // Each round moves 3 columns right. Pairing and midpoints work as in the
                    // landscape tree, but on rows; for example, rows 5 and 13 give 9.
                    sC += 3;
                    int nscnt = 0;      // 出力配列Pointer
                    for (int j = 0; j < LPoi; j += 2)
                    {
                        xlRange = xlSheet.get_Range(xlSheet.Cells[LinePoi[j], sC], xlSheet.Cells[LinePoi[j + 1] - 1, sC + 2]);
                        xlRange.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle = Excel.XlLineStyle.xlContinuous;
                        xlRange.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
                        xlRange.Borders[Excel.XlBordersIndex.xlEdgeRight].LineStyle = Excel.XlLineStyle.xlContinuous;
                        PrtSeedCount++;
                        Excel.Range xlRe = xlSheet.get_Range(xlSheet.Cells[LinePoi[j], sC + 1], xlSheet.Cells[LinePoi[j + 1] - 1, sC + 2]);
                        xlRe.MergeCells = true;
                        xlRe.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                        xlRe.Cells[1, 1] = "'(" + PrtSeedCount.ToString() + ")";

                        LinePoi[nscnt] = (LinePoi[j] + LinePoi[j + 1]) / 2;
                        nscnt++;
                    }
                    LPoi = nscnt;
                }
                // 最後の横線を入れる
                sC += 3;
                // A final two-column line leaves the last node, and after sC++ sC is the last
                // column the tree uses.
                xlRange = xlSheet.get_Range(xlSheet.Cells[LinePoi[0], sC], xlSheet.Cells[LinePoi[0], sC+1]);
                xlRange.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle = Excel.XlLineStyle.xlContinuous;
                sC++;

                // 行幅設定
                int mCnt = 0;   //印刷対象の参加者(不戦敗除く)
                for (int i = 0; i < Count; i++)
                {
                    mCnt += Yama[Yama[0, 0], StartPoi+i];
                }
                if (mCnt > 1)
                {
                    int del_base;
                    switch (SheetSiz)
                    {
                        case SheetSize.B5:
                            del_base = 63600;
                            break;
                        default:
                            del_base = 76200;
                            break;
                    }
                    // The integer division happens before /100. For example, A4 with mCnt = 16
                    // gives (76200 - 28800) / 32 = 1481, so 14.81 points. The 0.75 floor applies
                    // for A4 from 39 entrants, where the result drops under 1.
                    double del_height = (del_base - 1800 * mCnt) / (mCnt * 2);    // 参加者数21人の時、15.81を超えると印刷範囲外。
                    del_height /= 100;      // Excelの単位に変更 
                    if (del_height < 1)
                        del_height = 0.75;      // 30人超の時、印刷範囲内に収めるため
                    // Rows 6-7, 10-11 and so on get this height: mCnt - 1 pairs, 4 rows apart.
                    st_row += 1;
                    for (int i = 0; i < mCnt - 1; i++)
                    {
                        xlRange = xlSheet.get_Range(xlSheet.Cells[st_row, 1], xlSheet.Cells[st_row + 1, 1]);
                        xlRange.RowHeight = del_height;
                        st_row += 4;
                    }
                }
                // 列幅設定
                switch (SheetSiz)
                {
                    case SheetSize.B5:
                        // Columns 5..sC share the width. B5 divides integers, while A4 truncates a
                        // double; with 12 columns, B5 gives 2800 / 12 = 233 → 2.33 and A4 gives
                        // 354.17 → 354 → 3.54.
                        double col_width = 2800 / (sC - st_col + 1);
                        col_width /= 100;   // Excelの単位に変更
                        xlRange = xlSheet.get_Range(xlSheet.Cells[1, st_col], xlSheet.Cells[1, sC]);
                        xlRange.ColumnWidth = col_width;
                        break;
                    default:
                        col_width = (int)(4250d / (sC - st_col + 1));
                        col_width /= 100;   // Excelの単位に変更
                        xlRange = xlSheet.get_Range(xlSheet.Cells[1, st_col], xlSheet.Cells[1, sC]);
                        xlRange.ColumnWidth = col_width;
                        break;
                }
                // シート名を飾る
                xlRange = xlSheet.get_Range(xlSheet.Cells[1, 1], xlSheet.Cells[1, 1]);
                xlSheet.Cells[1, 1] = xlSheet.Name;
                try
                { // キャンセル時、Checkインスタンスあれば排除で対処してみる
                    xlRange.Select();
                }
                catch { ;}
            }
            catch (Exception er)
            {
                throw er;
            }
        }
        /// <summary>
        /// 組合せ線&番号出力(拡張パターン)
        /// </summary>
        /// <param name="xlSheet">印刷対象Sheet</param>
        /// <param name="StartPoi">印刷開始ポイント</param>
        /// <param name="Count">印刷行カウント</param>
        /// <param name="Yama">組合せ結果格納用配列</param>
        private void TournamentLineNo_PortRait_Left(Excel.Worksheet xlSheet, int StartPoi, int Count, int[,] Yama, int Step)
        {
            try
            {
                int ColMax = 21;    // ColMax
                int st_row = 5;     // Excel Template No
                // This is the mirror of the right-hand tree: the names sit in columns 18..21, and
                // the tree grows leftward from column 15.
                int st_col = ColMax - 3;     // Excel Template No
                int sR = st_row;    // Loop印刷開始位置
                int sC = st_col - 3;    // Loop印刷開始位置
                int PrtCntNo = 0;   //印刷カウンタ
                int PrtSeedCnt = 0; //フリー(シード)カウンタ
                int[] LinePoi = new int[Count];     //横線のSheet(Row)出力位置格納用
                Excel.Range xlRange;
                // With Step -1 the numbers count down, so this loop counts the slots of value 2 to
                // find the first-round start. For example, 4 slots all of value 2 start at 4.
                if (Step == -1)
                {   // 要印刷数予
                    int Counter = StartPoi;
                    for (int i = 0; i < Count; i++)
                    {
                        if (Yama[Yama[0, 0], Counter] == 2)
                            PrtCntNo++;
                        Counter += Step;    //stepは+-操作で使用
                    }
                }
                else
                {
                    // With Step 1 the numbering simply counts up from 1 across all rounds.
                    PrtCntNo = 1;
                }
                int Counter2 = StartPoi;
                //Loop1回目
                int LPoi = Count;        //Loop印刷行
                for (int i = 0; i < Count; i++)
                {
                    // Counter2 walks the slots in Step order while the drawing goes top-down, so
                    // with Step -1 the page's last slot is drawn at the top.
                    if (Yama[Yama[0, 0], Counter2] == 1)
                    {   // 左側の線(結合する必要ない)
                        xlRange = xlSheet.get_Range(xlSheet.Cells[sR, sC], xlSheet.Cells[sR, sC + 2]);
                        xlRange.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle = Excel.XlLineStyle.xlContinuous;
                        LinePoi[i] = sR;
                        sR += 4;
                    }
                    else
                    {   // 左右結合(フリー(シード)位置)
                        // The bracket has top, bottom and left borders, opening to the left, and
                        // its number sits left-aligned in the merged left two columns.
                        xlRange = xlSheet.get_Range(xlSheet.Cells[sR, sC], xlSheet.Cells[sR + 3, sC + 2]);
                        xlRange.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle = Excel.XlLineStyle.xlContinuous;
                        xlRange.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
                        xlRange.Borders[Excel.XlBordersIndex.xlEdgeLeft].LineStyle = Excel.XlLineStyle.xlContinuous;

                        Excel.Range xlRe = xlSheet.get_Range(xlSheet.Cells[sR, sC], xlSheet.Cells[sR + 3, sC + 1]);
                        xlRe.MergeCells = true;
                        xlRe.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlRe.Cells[1, 1] = "'(" + PrtCntNo.ToString() + ")";
                        PrtCntNo += Step;   // +-するのでstepにした
                        PrtSeedCnt++;

                        LinePoi[i] = sR + 2;
                        sR += 8;
                    }
                    Counter2 += Step;       // stepは+-操作で使用
                }

                //Loop2回目以降
                while (LPoi > 1)
                {
                    if (Step == -1)
                    {   // 要印刷数予
                        // Each round starts at the count already assigned plus the brackets this
                        // round adds, then counts down. Continuing the example: the first round
                        // gives 4, 3, 2, 1, then PrtSeedCnt = 4 with LPoi = 4 gives 6 and 5, and
                        // finally 7.
                        PrtCntNo = PrtSeedCnt + LPoi / 2;
                    }
                    // Each round moves 3 columns left; pairing and midpoints work as in the
                    // right-hand tree.
                    sC -= 3;
                    int nscnt = 0;      // 出力配列Pointer
                    for (int j = 0; j < LPoi; j += 2)
                    {
                        xlRange = xlSheet.get_Range(xlSheet.Cells[LinePoi[j], sC], xlSheet.Cells[LinePoi[j + 1] - 1, sC + 2]);
                        xlRange.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle = Excel.XlLineStyle.xlContinuous;
                        xlRange.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
                        xlRange.Borders[Excel.XlBordersIndex.xlEdgeLeft].LineStyle = Excel.XlLineStyle.xlContinuous;

                        Excel.Range xlRe = xlSheet.get_Range(xlSheet.Cells[LinePoi[j], sC], xlSheet.Cells[LinePoi[j + 1] - 1, sC + 1]);
                        xlRe.MergeCells = true;
                        xlRe.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        xlRe.Cells[1, 1] = "'(" + PrtCntNo.ToString() + ")";
                        PrtCntNo += Step;   // +-するのでstepにした
                        PrtSeedCnt++;

                        LinePoi[nscnt] = (LinePoi[j] + LinePoi[j + 1]) / 2;
                        nscnt++;
                    }
                    LPoi = nscnt;
                }
                // 最後の横線を入れる
                sC -= 2;
                // sC now points two columns left of the last round; it is the tree's leftmost
                // column, where the final line starts.
                xlRange = xlSheet.get_Range(xlSheet.Cells[LinePoi[0], sC], xlSheet.Cells[LinePoi[0], sC + 1]);
                xlRange.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle = Excel.XlLineStyle.xlContinuous;

                // 行幅設定
                int mCnt = 0;   //印刷対象の参加者(不戦敗除く)
                // Counter2 restarts, so mCnt is summed over the same slots in the same direction
                // as the drawing.
                Counter2 = StartPoi;
                for (int i = 0; i < Count; i++)
                {
                    mCnt += Yama[Yama[0, 0], Counter2];
                    Counter2 += Step;
                }
                if (mCnt > 1)
                {
                    int del_base;
                    switch (SheetSiz)
                    {
                        case SheetSize.B5:
                            del_base = 63600;
                            break;
                        default:
                            del_base = 76200;
                            break;
                    }
                    double del_height = (del_base - 1800 * mCnt) / (mCnt * 2);    // 参加者数21人の時、15.81を超えると印刷範囲外。
                    del_height /= 100;      // Excelの単位に変更 
                    if (del_height < 1)
                        del_height = 0.75;      // 30人超の時、印刷範囲内に収めるため
                    st_row += 1;
                    for (int i = 0; i < mCnt - 1; i++)
                    {
                        xlRange = xlSheet.get_Range(xlSheet.Cells[st_row, 1], xlSheet.Cells[st_row + 1, 1]);
                        xlRange.RowHeight = del_height;
                        st_row += 4;
                    }
                }

                // 余白列(A列)を飾る
                if (sC > 2)
                {
                    // When the tree does not reach column 2, row 1's cells from column 1 to sC - 1
                    // are deleted, st_col and ColMax are moved back by sC - 1, and sC becomes 1.
                    // For example, 4 slots give sC 15 → 12 → 9, then 7, so columns 1..6 go and
                    // st_col becomes 12.
                    xlRange = xlSheet.get_Range(xlSheet.Cells[1, 1], xlSheet.Cells[1, sC - 1]);
                    xlRange.Delete(Type.Missing);
                    ColMax -= sC - 1;   // 列を削除したにでColMaxに影響
                    st_col -= sC - 1;
                    sC = 1;
                }
                // 列幅設定
                switch (SheetSiz)
                {
                    case SheetSize.B5:
                        // Columns sC..st_col - 1 share the width. With st_col = 12, B5 gives 2800
                        // / 11 = 254 → 2.54 and A4 gives 386.36 → 386 → 3.86.
                        double col_width = 2800 / (st_col - 1);
                        col_width /= 100;   // Excelの単位に変更
                        xlRange = xlSheet.get_Range(xlSheet.Cells[1, sC], xlSheet.Cells[1, st_col - 1]);
                        xlRange.ColumnWidth = col_width;
                        break;
                    default:
                        col_width = (int)(4250d / (st_col - 1));
                        col_width /= 100;   // Excelの単位に変更
                        xlRange = xlSheet.get_Range(xlSheet.Cells[1, sC], xlSheet.Cells[1, st_col - 1]);
                        xlRange.ColumnWidth = col_width;
                        break;
                }
                // シート名を飾る
                xlRange = xlSheet.get_Range(xlSheet.Cells[1, 1], xlSheet.Cells[1, 1]);
                xlSheet.Cells[1, 1] = xlSheet.Name;
                try
                { // キャンセル時、Checkインスタンスあれば排除で対処してみる
                    xlRange.Select();
                }
                catch { ;}
            }
            catch (Exception er)
            {
                throw er;
            }
        }
        /// <summary>
        /// 印刷設定
        /// </summary>
        /// <param name="xlSheet">印刷対象Sheet</param>
        private void TournamentPrintSet(Excel.Worksheet xlSheet)
        {
            try
            {
                //印刷設定の用紙サイズ指定
                switch (SheetSiz)
                {
                    // Paper size follows SheetSiz and orientation follows SheetPtn; only Landscape
                    // prints landscape.
                    case SheetSize.A4:
                        xlSheet.PageSetup.PaperSize = Excel.XlPaperSize.xlPaperA4;
                        break;
                    case SheetSize.B5:
                        xlSheet.PageSetup.PaperSize = Excel.XlPaperSize.xlPaperB5;
                        break;
                    default:
                        xlSheet.PageSetup.PaperSize = Excel.XlPaperSize.xlPaperA4;
                        break;
                }

                //印刷の向き設定（縦:ORIENT_PORTRAIT 横:ORIENT_LANDSCAPE）
                switch (SheetPtn)
                {
                    case SheetPattern.Landscape:   // 横印刷用
                        xlSheet.PageSetup.Orientation = Excel.XlPageOrientation.xlLandscape;
                        break;
                    default:
                        xlSheet.PageSetup.Orientation = Excel.XlPageOrientation.xlPortrait;
                        break;
                }
            }
            catch (Exception er)
            {
                throw er;
            }
        }

        /// <summary>
        /// トーナメント組合せ一覧の余分Sheetの非表示
        /// </summary>
        /// <param name="xlWbk">印刷対象Workbook</param>
        public void SheetTournamentDelTemplate(Excel.Workbook xlWbk)
        {
            try
            {   //Template行数分後方位置から非表示
                // The last three sheets are the templates, because every tournament page is
                // inserted in front of them. They are hidden, not deleted, so this must run after
                // the last SheetAddTournament.
                int SheetNo = xlWbk.Sheets.Count;
                for (int i = 0; i < DefTempSheetsCount; ++i)
                {
                    Excel.Worksheet xlSheet = (Excel.Worksheet)xlWbk.Sheets[SheetNo];
                    xlSheet.Visible = Excel.XlSheetVisibility.xlSheetHidden;
                    SheetNo--;
                }
            }
            catch (Exception er)
            {
                throw er;
            }
        }
        #endregion

        #region 団体名札用Impl
        /// <summary>
        /// 団体名札印刷用Sheet追加
        /// </summary>
        /// <param name="xlWbk">印刷対象Workbook</param>
        /// <param name="C_Name">大会名</param>
        /// <param name="BilongName">団体名</param>
        /// <param name="OrderNO">オーダーNO</param>
        /// <param name="BilongName2">団体名2(会派ブロック名)</param>
        /// <param name="M_Count">選手数</param>
        /// <param name="strTekiou">部目名</param>
        public void SheetAddBilongNamePlate(Excel.Workbook xlWbk, string C_Name, string BilongName, string OrderNO, string BilongName2, int M_Count, string strTekiou)
        {
            try
            {
                // With source and target both set to the last sheet, SheetCopy inserts the copy
                // before it and returns Count. The template stays last and the copy takes the old
                // last index.
                int xlSheetNo = SheetCopy(xlWbk, xlWbk.Sheets.Count, xlWbk.Sheets.Count);
                Excel.Worksheet xlSheet = (Excel.Worksheet)xlWbk.Sheets[xlSheetNo];

                // Excel rejects a sheet name already used in the workbook, so each BilongName must
                // differ from every other sheet name.
                xlSheet.Name = BilongName;
                // The plate is written twice with the same values, in rows 1..7 and 13..19, while
                // row 10 gets strTekiou only once.
                xlSheet.Cells[1, 1] = C_Name;
                xlSheet.Cells[13, 1] = C_Name;
                xlSheet.Cells[3, 1] = OrderNO + ".  " + BilongName;
                xlSheet.Cells[15, 1] = OrderNO + ".  " + BilongName;
                // Trim() throws on null, so BilongName2 must be a string. A blank value leaves
                // rows 4 and 16 as the template has them.
                if (BilongName2.Trim() != "")
                {
                    xlSheet.Cells[4, 1] = "（" + BilongName2 + "）";
                    xlSheet.Cells[16, 1] = "（" + BilongName2 + "）";
                }
                xlSheet.Cells[7, 1] = M_Count.ToString() + " 名";
                xlSheet.Cells[19, 1] = M_Count.ToString() + " 名";
                xlSheet.Cells[10, 1] = strTekiou;
            }
            catch (Exception er)
            {
                throw er;
            }
        }
        /// <summary>
        /// 団体名札用の余分Sheetの非表示
        /// </summary>
        /// <param name="xlWbk">印刷対象Workbook</param>
        public void SheetBilongNamePlateDelTemplate(Excel.Workbook xlWbk)
        {
            try
            {   //Template行数分後方位置から非表示
                // The last sheet is the name-plate template as long as SheetAddBilongNamePlate has
                // only inserted in front of it.
                int SheetNo = xlWbk.Sheets.Count ;
                    Excel.Worksheet xlSheet = (Excel.Worksheet)xlWbk.Sheets[SheetNo];
                    xlSheet.Visible = Excel.XlSheetVisibility.xlSheetHidden;
            }
            catch (Exception er)
            {
                throw er;
            }
        }
        #endregion

        #region 団体一覧印刷用Impl
        /// <summary>
        /// 団体一覧出力
        /// </summary>
        /// <param name="xlWbk">印刷対象Workbook</param>
        /// <param name="SheetName">Sheet名</param>
        /// <param name="dtListData">団体一覧</param>
        /// <param name="pd">プログレスバー</param>
        /// <param name="Page">印刷sheet番号</param>
        /// <returns>正常終了：true 中止：false</returns>
        public bool BilongList(Excel.Workbook xlWbk, string SheetName, DataTable dtListData, ProgressDialog pd, int Page)
        {
            try
            {
                // Row 3 is the first data row, and the sheet at Page is filled in place without a
                // copy.
                int xlRow = 3;
                Excel.Worksheet xlSheet = (Excel.Worksheet)xlWbk.Sheets[Page];

                Excel.Range xlRange;
                // Row 3's format over columns A..F is pasted into one row for each further record.
                // For example, 5 records paste into rows 4..7 and then fill rows 3..7.
                xlRange = xlSheet.get_Range(xlSheet.Cells[xlRow, 1], xlSheet.Cells[xlRow, 6]);
                xlRange.Copy();
                for (int i = 1; i < dtListData.Rows.Count; i++)
                {
                    xlRange = xlSheet.get_Range(xlSheet.Cells[xlRow + i, 1], xlSheet.Cells[xlRow + i, 6]);
                    xlRange.PasteSpecial(Excel.XlPasteType.xlPasteFormats, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false); //フォーマットだけ 
                }

                // There is one tick after formatting and one per record, so the bar needs
                // Rows.Count + 1 units. A cancel returns false and leaves the sheet partly filled.
                if (ProgressBar(pd, 1)) return false;    // プログレスバーのキャンセルボタン

                foreach (DataRow dr in dtListData.Rows)
                {
                    // Each named column must exist in dtListData; a missing one throws from the
                    // DataRow indexer.
                    xlSheet.Cells[xlRow, 1] = dr["FULLNAME"].ToString();     // 会派正式名称
                    xlSheet.Cells[xlRow, 2] = dr["B_NAME"].ToString();      // 団体名
                    xlSheet.Cells[xlRow, 3] = dr["MASTER_NAME"].ToString();      // 代表者名
                    xlSheet.Cells[xlRow, 4] = dr["POST"].ToString();      // 郵便番号
                    xlSheet.Cells[xlRow, 5] = dr["ADDRESS1"].ToString();      // 住所
                    xlSheet.Cells[xlRow, 6] = dr["TEL"].ToString();      // TEL1
                    xlRow++;
                    if (ProgressBar(pd, 1)) return false;    // プログレスバーのキャンセルボタン
                }
                return true;
            }
            catch (Exception er)
            {
                throw er;
            }
        }

        /// <summary>
        /// 団体一覧用の余分Sheetの非表示
        /// </summary>
        /// <param name="xlWbk">印刷対象Workbook</param>
        /// <param name="DelPage">削除sheet番号</param>
        public void BilongListDelTemplate(Excel.Workbook xlWbk, int DelPage)
        {
            try
            {   // 削除Sheet番号から非表示
                // DelPage is used as given, and any visible sheet at that index is hidden.
                Excel.Worksheet xlSheet = (Excel.Worksheet)xlWbk.Sheets[DelPage];
                xlSheet.Visible = Excel.XlSheetVisibility.xlSheetHidden;
            }
            catch (Exception er)
            {
                throw er;
            }
        }
        #endregion

        #region 会員名簿出力用Impl
        /// <summary>
        /// 会員名簿出力
        /// </summary>
        /// <param name="xlWbk">印刷対象Workbook</param>
        /// <param name="dtListData">会員名簿</param>
        /// <param name="pd">プログレスバー</param>
        /// <param name="Page">印刷sheet番号</param>
        /// <param name="ModeNo">印刷モード</param>
        /// <returns>正常終了：true 中止：false</returns>
        public bool MemberList(Excel.Workbook xlWbk, DataTable dtListData, ProgressDialog pd, int Page, int ModeNo)
        {
            try
            {
                // Number of data rows prepared on the current sheet: the template's 32, growing by
                // 32.
                int AllMx = 32;             // 全ページ用最大数
                int NsRows = 0;             // 行カウンター
                string NsSheetName = "";    // 大会名
                // -1 forces a new group on the first row, unless that row's ORDERNO is itself -1.
                int NsBilong = -1;          // 団体NO
                // NsSheetNo follows the template's index as copies are inserted in front of it,
                // and NsPrtSheetNo is where the next group sheet goes.
                int NsSheetNo = Page;
                int NsPrtSheetNo = 1;
                int NsCopySheetNo = 0;
                double PrtHeight = 21.75;   // 印刷行の行の高さ
                // Row height for the blocks pasted past the template's first 32 rows.
                if (SheetSiz == SheetSize.B5)
                    PrtHeight = 18.75;              
                Excel.Worksheet xlSheet = (Excel.Worksheet)xlWbk.Sheets[NsSheetNo];
                // xlSheetM holds the template worksheet object itself, so it stays on the template
                // while its index shifts.
                Excel.Worksheet xlSheetM = (Excel.Worksheet)xlWbk.Sheets[NsSheetNo];

                foreach (DataRow dr in dtListData.Rows)
                {
                    // Groups are runs of equal consecutive ORDERNO values, so an ORDERNO that
                    // comes back after another starts a new sheet. Int32.Parse throws on a value
                    // that is not a whole number.
                    if (Int32.Parse(dr["ORDERNO"].ToString()) != NsBilong)
                    {   // 団体No変更時の処理
                        // 最終行の次にサマリー出力
                        if (NsRows > 0)
                        {
                            // Closes the previous group by writing its total to E1 and the C3
                            // heading chosen by ModeNo.
                            xlSheet.Cells[1, 5] = "合計 " + NsRows.ToString() + "名";
                            switch (ModeNo)
                            {
                                case 1:   // P表彰式総合出力
                                    xlSheet.Cells[3, 3] = "試  合";
                                    break;
                                case 2:       //全団体名 全日程出力
                                case 3:       //全団体名 候補日程出力
                                case 4:       //全団体名 本戦用紅白分け出力
                                case 5:       //全団体名 金銀銅カップ出力
                                case 6:       //全団体名 学年別出力
                                case 7:       //全団体名 会員名簿出力
                                default:      // デフォルト団体名
                                    xlSheet.Cells[3, 3] = "所  属";
                                    break;
                            }
                        }
                        // 団体変更時の処理
                        NsBilong = Int32.Parse(dr["ORDERNO"].ToString());
                        NsSheetName = dr["TiTLENAME"].ToString();
                        // NsSheetNo - NsPrtSheetNo stays Page - 1, never negative, so SheetCopy
                        // takes its Before branch and the copy lands at NsPrtSheetNo. With Page =
                        // 1, the first copy goes to 1 and the template to 2, then the next copy
                        // goes to 2 and the template to 3.
                        NsCopySheetNo = SheetCopy(xlWbk, NsSheetNo, NsPrtSheetNo); ;   //Sheetを団体数分増やす
                        NsPrtSheetNo++;
                        NsSheetNo++;
                        xlSheet = (Excel.Worksheet)xlWbk.Sheets[NsCopySheetNo];
                        xlSheet.Name = NsSheetName;    // シート名に団体名
                        xlSheet.Cells[1, 1] = NsSheetName;
                        NsRows = 0;
                        AllMx = 32;
                        // The group's title is shown in the progress dialog.
                        pd.Message2 = NsSheetName;
                    }
                    NsRows++;
                    // Past the prepared rows, the template's rows 4..AllMx + 3 are pasted below.
                    // For example, the 33rd member lands on row 36, so rows 4..35 go into 36..67
                    // and AllMx becomes 64.
                    if (NsRows > AllMx)
                    {   // 32行づつ用紙追加・シート追加
                        Excel.Range xlRangeMSt = xlSheetM.get_Range(xlSheetM.Cells[4, 1], xlSheetM.Cells[AllMx + 4 - 1, 5]);
                        xlRangeMSt.Copy();
                        Excel.Range xlRangeDest = xlSheet.get_Range(xlSheet.Cells[NsRows + 3, 1], xlSheet.Cells[NsRows + 3 + AllMx - 1, 5]);
                        xlRangeDest.PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
                        xlRangeDest.RowHeight = PrtHeight;
                        AllMx += 32;
                    }

                    // Member n of the group goes on row n + 3, numbered n in column A.
                    xlSheet.Cells[NsRows + 3, 1] = NsRows;           // 行NO
                    xlSheet.Cells[NsRows + 3, 2] = dr["NAME"].ToString();      // 名前
                    xlSheet.Cells[NsRows + 3, 3] = dr["SUBNAME"].ToString();
                    if (ProgressBar(pd, 1)) return false;    // プログレスバーのキャンセルボタン
                }
                // NsRows is never negative, so this always runs and closes the last group. With an
                // empty table, xlSheet is still the sheet at Page and gets '合計 0名'.
                if (NsRows >= 0)
                {   // P表彰式精書の団体名選手数出力
                    xlSheet.Cells[1, 5] = "合計 " + NsRows.ToString() + "名";
                    switch (ModeNo)
                    {
                        case 1:   // P表彰式総合出力
                            xlSheet.Cells[3, 3] = "試  合";
                            break;
                        case 2:       //全団体名 全日程出力
                        case 3:       //全団体名 候補日程出力
                        case 4:       //全団体名 本戦用紅白分け出力
                        case 5:       //全団体名 金銀銅カップ出力
                        case 6:       //全団体名 学年別出力
                        case 7:       //全団体名 会員名簿出力
                        default:      // デフォルト団体名
                            xlSheet.Cells[3, 3] = "所  属";
                            break;
                    }
                }
                return true;
            }
            catch (Exception er)
            {
                throw er;
            }
        }

        /// <summary>
        /// 会員名簿用の余分Sheetの非表示
        /// </summary>
        /// <param name="xlWbk">印刷対象Workbook</param>
        /// <param name="DelPage">印刷sheet番号</param>
        public void MemberListDelTemplate(Excel.Workbook xlWbk, int DelPage)
        {
            try
            {   // 削除Sheet番号から非表示
                // The caller passes the template's current index, which MemberList has moved right
                // by one for each group sheet it inserted.
                Excel.Worksheet xlSheet = (Excel.Worksheet)xlWbk.Sheets[DelPage];
                xlSheet.Visible = Excel.XlSheetVisibility.xlSheetHidden;
            }
            catch (Exception er)
            {
                throw er;
            }
        }
        #endregion
    }
}
