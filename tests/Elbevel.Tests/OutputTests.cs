/*
 * Checks the three Excel outputs against a fixed data set from ThreeAffiliations. Each test opens
 * a screen with ExcelOutStatus set and sets sort keys, grouping or selections on its controls. It
 * then reads the workbook from Ui.Output sheet by sheet, through 1-based Cell lookups. The
 * affiliation-list test also answers yes on closing and checks that the chosen sort key comes back
 * when the screen is reopened.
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
using Xunit;

namespace Elbevel.Tests
{
    /// <summary>Roster (5110), name plates (5210) and affiliation list (5310).</summary>
    public class OutputTests
    {
        private const string Compe = "00000001";

        /// <summary>3 affiliations, 7 players, 2 games: affiliations and players in the masters, entries in T_COMPE.</summary>
        private static DbCommon ThreeAffiliations()
        {
            DbCommon db = TestDb.Fresh();
            MBilong mb = new MBilong(db);
            DataTable dtb = mb.GetSpecificList();
            string[] names = { "東高", "西高", "南高" };
            for (int i = 0; i < 3; i++)
                dtb.Rows.Add("0000000" + (i + 1), i + 1, names[i], "かな" + (3 - i), names[i] + "高等学校", "100-000" + i, "住所" + i);
            mb.Regist(dtb);
            MMember mm = new MMember(db);
            DataTable dtm = mm.GetSpecificList();
            for (int i = 0; i < 7; i++)
            {
                DataRow r = dtm.NewRow();
                r["M_CODE"] = (i + 1).ToString().PadLeft(8, '0');
                r["M_ORDER"] = i;
                r["NAME"] = "選手" + (i + 1);
                r["KANA"] = "せんしゅ" + (7 - i);
                // i % 3 assigns players 1, 4 and 7 to code 00000001 (東高), 2 and 5 to 西高, and 3 and
                // 6 to 南高.
                r["B_CODE"] = "0000000" + (i % 3 + 1);
                dtm.Rows.Add(r);
                mm.Regist(r, DbAccessMode.Added);
            }
            Entrants.AddGame(db, Compe, "1", "少年");
            Entrants.AddGame(db, Compe, "2", "一般");
            TCompe tc = new TCompe(db);
            DataTable dtc = tc.GetColumnDefine();
            for (int i = 0; i < 7; i++)
            {
                DataRow r = dtc.NewRow();
                r["C_CODE"] = Compe;
                r["T_NO"] = (i + 1).ToString().PadLeft(8, '0');
                r["M_NAME"] = "選手" + (i + 1);
                r["B_NAME"] = names[i % 3];
                // Players 1–4 enter 少年 and 5–7 enter 一般. B_NAME follows the same i % 3 cycle as
                // the masters.
                r["GAME_NAME"] = i < 4 ? "少年" : "一般";
                dtc.Rows.Add(r);
                tc.Regist(r, DbAccessMode.Added);
            }
            return db;
        }

        private static T Open<T>() where T : ElbevelBaseForm.BaseForm, new()
        {
            // ExcelOutStatus is set to true, so output does not depend on a licence key.
            // StartTests checks the refusal when it is false.
            T f = new T { CompeCode = Compe, CompeName = "春季大会", ExcelOutStatus = true };
            f.Show();
            return f;
        }

        private static string Cell(ISheet sheet, int row, int col)
        {
            // row and col are 1-based as in Excel; a missing row or cell gives "". Numeric cells
            // go through double ToString, so 14 reads "14".
            ICell c = sheet.GetRow(row - 1)?.GetCell(col - 1);
            return c == null ? "" : c.CellType == CellType.Numeric ? c.NumericCellValue.ToString() : c.StringCellValue;
        }

        private static void Sort(Form f, int no, string field, bool desc)
        {
            // Controls are found by suffixing the sort level: no = 1 addresses cbxSort1 and
            // rbtnASC1 or rbtnDESC1.
            ComboBox cbx = Ui.Get<ComboBox>(f, "cbxSort" + no);
            cbx.SelectedValue = field;
            Ui.Get<RadioButton>(f, (desc ? "rbtnDESC" : "rbtnASC") + no).Checked = true;
        }

        [Fact]
        public void RosterHoldsEveryPlayerGroupedAndOrderedAsChosen()
        {
            ThreeAffiliations();
            using (Ui ui = new Ui())
            {
                ELBEVEL_5110 f = Open<ELBEVEL_5110>();
                Sort(f, 1, "TC.M_NAME", true);
                List<ISheet> pages = Ui.Pages(Ui.Output(f));
                Assert.Equal(new[] { "東高高等学校", "西高高等学校", "南高高等学校" }, pages.Select(p => p.SheetName));
                // 東高 holds 選手1, 選手4 and 選手7. Sorted descending by name from row 4, they read 7, 4,
                // 1.
                Assert.Equal(new[] { "選手7", "選手4", "選手1" }, Enumerable.Range(4, 3).Select(r => Cell(pages[0], r, 2)));
                // Three players in the first group give the total written in row 1, column 5.
                Assert.Equal("合計 3名", Cell(pages[0], 1, 5));

                // by game, players ascending
                Ui.Get<RadioButton>(f, "rbtnGame").Checked = true;
                Sort(f, 1, "TC.M_NAME", false);
                pages = Ui.Pages(Ui.Output(f));
                // Grouping by game gives one sheet per game, 少年 first, holding players 1 to 4 in
                // ascending order.
                Assert.Equal(new[] { "少年", "一般" }, pages.Select(p => p.SheetName));
                Assert.Equal(new[] { "選手1", "選手2", "選手3", "選手4" }, Enumerable.Range(4, 4).Select(r => Cell(pages[0], r, 2)));
                f.Close();
            }
        }

        [Fact]
        public void NamePlatesForEachSelectedAffiliationWithTheCompetitionName()
        {
            ThreeAffiliations();
            using (Ui ui = new Ui())
            {
                ELBEVEL_5210 f = Open<ELBEVEL_5210>();
                Ui.Click(f, "tsSave_Click");
                // With no affiliation ticked, output stops with this message.
                Assert.True(ui.Saw("出力する所属を選択してください。"));

                DataGridView dgv = Ui.Get<DataGridView>(f, "dgvBilong");
                dgv["col_Select", 0].Value = true;   // a click stores Boolean True under Mono
                dgv["col_Select", 2].Value = true;
                List<ISheet> pages = Ui.Pages(Ui.Output(f));
                // Sheets follow the ticked rows 0 and 2 in grid order, named by their affiliation.
                // Names are compared as objects because grid cell values are objects.
                Assert.Equal(new[] { dgv["col_BilongName", 0].Value, dgv["col_BilongName", 2].Value }, pages.Select(p => (object)p.SheetName));
                // Every plate sheet carries the competition name given in Open, in cell A1.
                Assert.All(pages, p => Assert.Equal("春季大会", Cell(p, 1, 1)));
                f.Close();
            }
        }

        [Fact]
        public void AffiliationListInTheChosenOrderAndTheSortKeysComeBack()
        {
            ThreeAffiliations();
            using (Ui ui = new Ui())
            {
                ELBEVEL_5310 f = Open<ELBEVEL_5310>();
                Sort(f, 1, "MB.KANA", false);
                Ui.Get<RadioButton>(f, "rbtnWide").Checked = true;
                List<ISheet> pages = Ui.Pages(Ui.Output(f));
                // rbtnWide gives a single sheet named 横A4.
                Assert.Single(pages);
                Assert.Equal("横A4", pages[0].SheetName);
                // Rows 3–5, column 2 hold the affiliations in ascending MB.KANA order.
                Assert.Equal(new[] { "南高", "西高", "東高" }, Enumerable.Range(3, 3).Select(r => Cell(pages[0], r, 2)));
                // ui.Answer supplies the reply to the question raised on closing. It is set back
                // to OK right after, so later dialogs get a plain acknowledgement.
                ui.Answer = DialogResult.Yes;
                f.Close();   // asked whether to keep the order: yes
                ui.Answer = DialogResult.OK;

                f = Open<ELBEVEL_5310>();
                // The reopened screen restores MB.KANA as the first sort key.
                Assert.Equal("MB.KANA", Ui.Get<ComboBox>(f, "cbxSort1").SelectedValue);
                f.Close();
            }
        }
    }
}
