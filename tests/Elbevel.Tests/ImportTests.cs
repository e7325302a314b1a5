/*
 * Drives the import screen ELBEVEL_3210 on a generated .xls workbook and checks what it writes to
 * the masters and entries. MakeWorkbook builds two entry sheets under the Titles header plus a
 * note sheet. Import reads the file, deletes the note tab and saves, and ui.OnScreen is given the
 * screen that appears while saving: Map on the first run, and a plain back on later runs so the
 * stored mapping is reused. An age written with text, or a file that is not a workbook, must stop
 * the process with a message.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataAccess;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Elbevel.Tests
{
    public class ImportTests
    {
        /// <summary>
        /// These are the headers in row 0 of each entry sheet. Map also looks up each title's index
        /// here to pick its field number, so this array and Map's fields array line up index by
        /// index.
        /// </summary>
        private static readonly string[] Titles = { "種目", "所属", "氏名", "ふりがな", "年齢", "シード" };

        /// <summary>A workbook of two entry sheets and a note sheet.</summary>
        private static string MakeWorkbook()
        {
            HSSFWorkbook wb = new HSSFWorkbook();
            string[][][] sheets =
            {
                new[] { new[] { "少年", "東高", "山田太郎", "やまだたろう", "14", "1" }, new[] { "少年", "西高", "佐藤花子", "さとうはなこ", "13", "" } },
                new[] { new[] { "一般", "東高", "鈴木一郎", "すずきいちろう", "30", "" }, new[] { "一般", "南高", "田中次郎", "たなかじろう", "", "" }, new[] { "少年", "東高", "高橋三郎", "たかはしさぶろう", "12", "" } },
            };
            // Each sheet gets the header row, then one row per entrant starting at row 1, all as
            // text cells. Empty strings create no cell, so 田中次郎 on 申込2 has no age cell at all.
            for (int s = 0; s < sheets.Length; s++)
            {
                ISheet sheet = wb.CreateSheet("申込" + (s + 1));
                IRow head = sheet.CreateRow(0);
                for (int c = 0; c < Titles.Length; c++) head.CreateCell(c).SetCellValue(Titles[c]);
                for (int r = 0; r < sheets[s].Length; r++)
                {
                    IRow row = sheet.CreateRow(r + 1);
                    for (int c = 0; c < Titles.Length; c++)
                        if (sheets[s][r][c] != "") row.CreateCell(c).SetCellValue(sheets[s][r][c]);
                }
            }
            // The note sheet has no Titles header; it is the tab Import deletes before saving.
            ISheet note = wb.CreateSheet("メモ");
            note.CreateRow(0).CreateCell(0).SetCellValue("連絡事項");
            note.CreateRow(1).CreateCell(0).SetCellValue("締切は月末");
            string path = Path.Combine(Environment.CurrentDirectory, "申込.xls");
            // The file is written to the current folder, the test's own directory, and later runs
            // overwrite it under the same name.
            using (FileStream fs = File.Create(path)) wb.Write(fs);
            return path;
        }

        /// <summary>Reads the file on the import screen, drops the note tab and registers it.</summary>
        private static void Import(Ui ui, string compe, string path)
        {
            ELBEVEL_3210 f = new ELBEVEL_3210 { CompeCode = compe, CompeName = "大会" + compe };
            f.Show();
            // DataRead is called by name with the path. Tabs are then checked to carry the sheet
            // names in workbook order.
            Ui.Call(f, "DataRead", path);
            TabControl tabs = Ui.Get<TabControl>(f, "tcSheet");
            Assert.Equal(new[] { "申込1", "申込2", "メモ" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Name));
            // Index 2 is the note tab, so deleting the selected tab leaves the two entry sheets.
            tabs.SelectedIndex = 2;
            Ui.Click(f, "tsDelete_Click");
            Assert.Equal(2, tabs.TabCount);
            Ui.Click(f, "tsSave_Click");
        }

        /// <summary>On the mapping screen, maps each title to its field and saves.</summary>
        private static void Map(Form f)
        {
            DataTable dt = Ui.Get<DataTable>(f, "pdtTReration");
            int[] fields = { 1, 2, 12, 13, 14, 0 };   // 試合名, 所属略称, 選手名, 選手カナ, 年齢, none
            DataGridView dgv = Ui.Get<DataGridView>(f, "dgvData");
            DataRow first = ((DataRowView)dgv.Rows[0].DataBoundItem).Row;
            foreach (DataRow dr in dt.Rows)
                if (dr != first) dr["FldNo"] = fields[Array.IndexOf(Titles, dr["Name"].ToString())];
            // the first title's field is picked from its combo, as a user does
            dgv.CurrentCell = dgv["col_DataName", 0];
            dgv.BeginEdit(false);
            ((ComboBox)dgv.EditingControl).SelectedValue = fields[Array.IndexOf(Titles, first["Name"].ToString())];
            Ui.Click(f, "tsSave_Click");
        }

        [Fact]
        public void ImportWritesGamesAffiliationsPlayersAndEntriesOfTheCompetition()
        {
            DbCommon db = TestDb.Fresh();
            string path = MakeWorkbook();
            using (Ui ui = new Ui())
            {
                ui.OnScreen = Map;
                Import(ui, "00000001", path);
                Assert.True(ui.Saw("登録が完了しました。"));

                // The expected games follow first appearance: 少年 on 申込1, then 一般 on 申込2. The third
                // row of 申込2 reuses 少年 and adds no game.
                Assert.Equal(new[] { "少年", "一般" }, new MGame(db).GetSpecificList("00000001").Rows.Cast<DataRow>().Select(r => r["GAME_NAME"]));
                Assert.Equal(new[] { "東高", "西高", "南高" }, new MBilong(db).GetSpecificList().Rows.Cast<DataRow>().Select(r => r["NAME"]));
                DataTable members = new MMember(db).GetSpecificList();
                // Five distinct names across the two sheets give five players, one per row.
                Assert.Equal(5, members.Rows.Count);
                DataRow yamada = members.Select("NAME = '山田太郎'")[0];
                Assert.Equal("やまだたろう", yamada["KANA"]);
                Assert.Equal("東高", yamada["B_NAME"]);
                Assert.Equal("14", yamada["BIRTH_AGE"].ToString());
                // The missing age cell leaves BIRTH_AGE null, and ToString turns that into "".
                Assert.Equal("", members.Select("NAME = '田中次郎'")[0]["BIRTH_AGE"].ToString());   // no age given
                DataTable entries = new TCompe(db).GetSpecificList("00000001");
                Assert.Equal(5, entries.Rows.Count);
                // Three 少年 entries: two from 申込1 plus 高橋三郎 from 申込2.
                Assert.Equal(3, entries.Select("GAME_NAME = '少年'").Length);
                Assert.Equal("14", entries.Select("M_NAME = '山田太郎'")[0]["BIRTH_AGE"].ToString());

                // the mapping is kept: a second competition imports the same file as it is
                ui.OnScreen = m => Ui.Click(m, "tsBack_Click");
                Import(ui, "00000002", path);
                // The second competition gets its own five entries. The first competition keeps
                // its five entries and two games, and the masters stay at 5 players and 3
                // affiliations, so the repeat import adds no duplicates.
                Assert.Equal(5, new TCompe(db).GetSpecificList("00000002").Rows.Count);
                Assert.Equal(5, new TCompe(db).GetSpecificList("00000001").Rows.Count);
                Assert.Equal(2, new MGame(db).GetSpecificList("00000001").Rows.Count);
                Assert.Equal(5, new MMember(db).GetSpecificList().Rows.Count);
                Assert.Equal(3, new MBilong(db).GetSpecificList().Rows.Count);

                // an age written "13歳" stops the registration: no success message, and closing asks
                HSSFWorkbook wb;
                using (FileStream fs = File.OpenRead(path)) wb = new HSSFWorkbook(fs);
                // Row 2 of 申込1 is 佐藤花子, since the header is row 0; column 4 is her age cell.
                wb.GetSheet("申込1").GetRow(2).GetCell(4).SetCellValue("13歳");
                using (FileStream fs = File.Create(path)) wb.Write(fs);
                // Clearing the log makes Saw look only at the messages of the third import.
                ui.Messages.Clear();
                Import(ui, "00000003", path);
                Assert.False(ui.Saw("登録が完了しました。"));
                Assert.True(ui.Saw("内容が変更されています。"));
            }
        }

        [Fact]
        public void AFileThatIsNotAWorkbookGetsAMessageAndNoData()
        {
            TestDb.Fresh();
            string path = Path.Combine(Environment.CurrentDirectory, "申込.xls");
            // This is comma-separated text under an .xls name, so the reader must reject it rather
            // than read its lines as rows.
            File.WriteAllText(path, "種目,所属,氏名\n少年,東高,山田太郎\n");
            using (Ui ui = new Ui())
            {
                ELBEVEL_3210 f = new ELBEVEL_3210 { CompeCode = "00000001" };
                f.Show();
                Ui.Call(f, "DataRead", path);
                Assert.NotEmpty(ui.Messages);
                Assert.Equal(0, Ui.Get<TabControl>(f, "tcSheet").TabCount);
                // With no sheet read, the save button stays hidden, so nothing can be registered.
                Assert.False(Ui.Get<ToolStripButton>(f, "tsSave").Visible);
                f.Close();
            }
        }
    }
}
