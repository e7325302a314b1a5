/*
 * Tests the tournament output screen ELBEVEL_5010 and the entrants screen ELBEVEL_2220 on two
 * games from TwoGames: 少年 with 5 entrants and 一般 with 40. The re-sort must give each game the
 * place numbers 1..n, each used once, with seeds on the places CommFunc.GetSeedTable gives for
 * CommFunc.YamaSet(n). Excel output must hold every entrant's name, bracketed affiliation and
 * place number, with border lines, in each layout. Seeds and order set on the entrants screen are
 * saved, then read back by reopening the screen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataAccess;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Utility;
using Xunit;

namespace Elbevel.Tests
{
    public class TournamentTests
    {
        private const string Compe = "00000001";

        private static DbCommon TwoGames()
        {
            DbCommon db = TestDb.Fresh();
            Entrants.AddGame(db, Compe, "1", "少年");
            Entrants.AddGame(db, Compe, "2", "一般");
            // T_NO continues across games, so 少年 takes 00000001–00000005 and 一般 takes
            // 00000006–00000045.
            Entrants.Add(db, Compe, "少年", 5);
            Entrants.Add(db, Compe, "一般", 40, 1, 2);   // the first two entrants are seeds 1 and 2; 40 entrants take 32 slots, two pages of 16
            return db;
        }

        private static ELBEVEL_5010 Open(bool excel)
        {
            // excel becomes ExcelOutStatus, so tests can check both a written workbook and the
            // refusal.
            ELBEVEL_5010 f = new ELBEVEL_5010 { CompeCode = Compe, CompeName = "春季大会", ExcelOutStatus = excel };
            f.Show();
            return f;
        }

        /// <summary>The entrants screen of 少年, opened as the output screen's 見る opens it (not modally here).</summary>
        private static ELBEVEL_2220 OpenEntrants(ELBEVEL_5010 f)
        {
            // GameName picks the game, and SetCompeData passes the competition from the output
            // screen.
            ELBEVEL_2220 d = new ELBEVEL_2220 { GameName = "少年" };
            d.SetCompeData(f);
            d.Show();
            return d;
        }

        private static void SelectAll(ELBEVEL_5010 f)
        {
            // btnAllSelectSet_Click ticks every game in the grid.
            Ui.Click(f, "btnAllSelectSet_Click");
        }

        private static List<string> Texts(ISheet sheet)
        {
            List<string> texts = new List<string>();
            // Rows 0 through LastRowNum are read, both included, and missing rows are skipped.
            // Numeric cells go through double ToString, so place 7 reads "7".
            for (int r = 0; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null) continue;
                foreach (ICell c in row.Cells)
                    texts.Add(c.CellType == CellType.Numeric ? c.NumericCellValue.ToString() : c.ToString());
            }
            return texts;
        }

        private static bool HasLines(ISheet sheet)
        {
            for (int r = 0; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                // One cell with a top or left border anywhere is enough for the sheet to pass.
                if (row != null && row.Cells.Any(c => c.CellStyle.BorderTop != NPOI.SS.UserModel.BorderStyle.None || c.CellStyle.BorderLeft != NPOI.SS.UserModel.BorderStyle.None))
                    return true;
            }
            return false;
        }

        [Fact]
        public void ReSortGivesDistinctNumbersWithSeedsWhereTheSeedTablePutsThem()
        {
            DbCommon db = TwoGames();
            using (Ui ui = new Ui())
            {
                ELBEVEL_5010 f = Open(false);
                SelectAll(f);
                Ui.Click(f, "btnReSort_Click");
                f.Close();
            }
            TCompe tc = new TCompe(db);
            foreach (var game in new[] { new { Name = "少年", Count = 5 }, new { Name = "一般", Count = 40 } })
            {
                DataTable dt = tc.GetSpecificData(Compe, game.Name, "ALL", "ALL");
                List<int> seq = dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["SEQ_NO"])).ToList();
                // Sorting the stored numbers must give exactly 1..Count, so none repeats or is
                // skipped: 5 entrants give 1, 2, 3, 4, 5.
                Assert.Equal(Enumerable.Range(1, game.Count), seq.OrderBy(x => x));
            }
            // Expected places come from the same CommFunc calls: table[seed - 1] is the place of
            // that seed.
            int[] table = CommFunc.GetSeedTable(CommFunc.YamaSet(40));
            DataTable big = tc.GetSpecificData(Compe, "一般", "ALL", "ALL");
            Assert.Equal(table[0], Convert.ToInt32(big.Select("SEED = 1")[0]["SEQ_NO"]));
            Assert.Equal(table[1], Convert.ToInt32(big.Select("SEED = 2")[0]["SEQ_NO"]));
        }

        [Theory]
        [InlineData("rbtnPortrait")]
        [InlineData("rbtnPortraitMirror")]
        [InlineData("rbtnPortraitMirrorNo")]
        [InlineData("rbtnLandscape")]
        public void ExcelOutputWritesEveryEntrantAndTheBracketLines(string pattern)
        {
            DbCommon db = TwoGames();
            using (Ui ui = new Ui())
            {
                ELBEVEL_5010 f = Open(true);
                Ui.Get<RadioButton>(f, pattern).Checked = true;
                SelectAll(f);
                HSSFWorkbook wb = Ui.Output(f);
                f.Close();

                List<ISheet> pages = Ui.Pages(wb);
                // 一般 spreads over two sheets, Ａ and Ｂ, while 少年 fits on one.
                Assert.Equal(new[] { "少年", "一般（Ａ）", "一般（Ｂ）" }, pages.Select(p => p.SheetName));
                // The workbook also holds three hidden sheets.
                Assert.Equal(3, Enumerable.Range(0, wb.NumberOfSheets).Count(i => wb.IsSheetHidden(i)));
                TCompe tc = new TCompe(db);
                foreach (string game in new[] { "少年", "一般" })
                {
                    // Text from every sheet whose name starts with the game is pooled, so an
                    // entrant on either 一般 sheet counts.
                    List<string> texts = pages.Where(p => p.SheetName.StartsWith(game)).SelectMany(Texts).ToList();
                    foreach (DataRow r in tc.GetSpecificData(Compe, game, "ALL", "ALL").Rows)
                    {
                        Assert.Contains(r["M_NAME"].ToString(), texts);
                        // Affiliations are written in parentheses, e.g. "(所属1)".
                        Assert.Contains("(" + r["B_NAME"] + ")", texts);
                        Assert.Contains(r["SEQ_NO"].ToString(), texts);
                    }
                }
                Assert.All(pages, p => Assert.True(HasLines(p)));
                // Only rbtnLandscape prints landscape; the three portrait patterns stay upright.
                Assert.Equal(pattern == "rbtnLandscape", pages[0].PrintSetup.Landscape);
            }
        }

        [Fact]
        public void OutputAndReSortNeedAGameOutputWritesTheChosenOnesAndNeedsTheLicence()
        {
            TwoGames();
            using (Ui ui = new Ui())
            {
                ELBEVEL_5010 f = Open(true);
                Ui.Click(f, "tsSave_Click");
                Assert.True(ui.Saw("出力する試合を選択してください。"));
                ui.Messages.Clear();
                Ui.Click(f, "btnReSort_Click");
                // The re-sort stops with the same message as the output when no game is ticked.
                Assert.True(ui.Saw("出力する試合を選択してください。"));

                // one game's box, as a click stores it under Mono: only that game is written
                Ui.Get<DataGridView>(f, "dgvGame")["col_Select", 0].Value = true;
                // Ticking row 0 writes only 少年's sheet.
                Assert.Equal(new[] { "少年" }, Ui.Pages(Ui.Output(f)).Select(p => p.SheetName));
                f.Close();

                // Opened again with excel false, output is refused even with every game ticked.
                f = Open(false);
                SelectAll(f);
                Ui.Click(f, "tsSave_Click");
                Assert.True(ui.Saw("Ｅｘｃｅｌに出力できません。"));
                f.Close();
            }
        }

        [Fact]
        public void EntrantsScreenMovesAnEntrantUpAndSavesTheOrder()
        {
            DbCommon db = TwoGames();
            using (Ui ui = new Ui())
            {
                ELBEVEL_5010 f = Open(false);
                SelectAll(f);
                Ui.Click(f, "btnReSort_Click");
                f.Close();

                // f is already closed here; the entrants screen only takes its competition through
                // SetCompeData.
                ELBEVEL_2220 d = OpenEntrants(f);
                Assert.Contains("少年", d.Text);
                DataGridView dgv = Ui.Get<DataGridView>(d, "dgvMember");
                // The name in row 1 is kept, moved up and saved; on reopening it must be in row 0.
                string second = dgv["col_Name", 1].Value.ToString();
                dgv.CurrentCell = dgv["col_Name", 1];
                Ui.Click(d, "tsUp_Click");
                Ui.Click(d, "tsSave_Click");
                d.Close();

                d = OpenEntrants(f);
                dgv = Ui.Get<DataGridView>(d, "dgvMember");
                Assert.Equal(second, dgv["col_Name", 0].Value);
                d.Close();
            }
        }

        [Fact]
        public void EntrantsScreenSeedsEntrantsAndTheReSortPutsThemOnTheSeedPlaces()
        {
            DbCommon db = TwoGames();
            using (Ui ui = new Ui())
            {
                ELBEVEL_5010 f = Open(true);
                ELBEVEL_2220 d = OpenEntrants(f);
                DataGridView dgv = Ui.Get<DataGridView>(d, "dgvMember");
                // Cell arguments for the seed column in rows 0–2, passed to the double-click
                // handler as the grid would pass them.
                DataGridViewCellEventArgs[] seedCells = Enumerable.Range(0, 3).Select(r => new DataGridViewCellEventArgs(dgv.Columns["col_Seed"].Index, r)).ToArray();
                // Double-clicks give seeds in turn, 1, 2 and 3. The extra double-click on row 2
                // clears its seed, leaving 1, 2 and an empty cell.
                foreach (DataGridViewCellEventArgs c in seedCells)
                    Ui.Call(d, "dgvMember_CellDoubleClick", d, c);
                Ui.Call(d, "dgvMember_CellDoubleClick", d, seedCells[2]);   // the third taken away again
                Ui.Click(d, "tsSave_Click");
                d.Close();

                d = OpenEntrants(f);
                dgv = Ui.Get<DataGridView>(d, "dgvMember");
                Assert.Equal(new[] { "1", "2", "" }, Enumerable.Range(0, 3).Select(r => dgv["col_Seed", r].Value.ToString()));
                d.Close();

                // This time the tick is the string "true", not a Boolean, and the re-sort must
                // still take the game as selected.
                Ui.Get<DataGridView>(f, "dgvGame")["col_Select", 0].Value = "true";
                Ui.Click(f, "btnReSort_Click");
                DataTable dt = new TCompe(db).GetSpecificData(Compe, "少年", "ALL", "ALL");
                // After the re-sort, the three unseeded 少年 entrants are stored with SEED 99999.
                Assert.Equal(3, dt.Select("SEED = 99999").Length);
                // With 5 entrants, seeds 1 and 2 must land on table[0] and table[1].
                int[] table = CommFunc.GetSeedTable(CommFunc.YamaSet(5));
                ISheet page = Ui.Pages(Ui.Output(f))[0];
                for (int seed = 1; seed <= 2; seed++)
                {
                    DataRow x = dt.Select("SEED = " + seed)[0];
                    Assert.Equal(table[seed - 1], Convert.ToInt32(x["SEQ_NO"]));
                    // the output writes the place number in the first column, the name in the third
                    IRow row = Enumerable.Range(0, page.LastRowNum + 1).Select(page.GetRow).First(r => r?.GetCell(0)?.ToString() == x["SEQ_NO"].ToString());
                    Assert.Equal(x["M_NAME"], row.GetCell(2).StringCellValue);
                }
                f.Close();
            }
        }
    }
}
