/*
 * Drives the menu screen ELBEVEL_1010 through its own buttons: adding, saving, deleting and
 * compacting competitions, opening each sub-screen for the chosen one, refusing Excel output for
 * bad licence keys, and moving focus with Enter. Results are checked both on the screen and
 * through MCompe and MGame, so the tests see what reaches the database as well as the grid's
 * table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataAccess;
using Xunit;

namespace Elbevel.Tests
{
    public class StartTests
    {
        private static void AddCompetition(ELBEVEL_1010 menu, string name)
        {
            // tsAdd_Click appends a row to dtMCompe, so the name goes on the last row, the one
            // just added.
            Ui.Click(menu, "tsAdd_Click");
            DataTable dt = Ui.Get<DataTable>(menu, "dtMCompe");
            dt.Rows[dt.Rows.Count - 1]["NAME"] = name;
        }

        [Fact]
        public void MenuKeepsCompetitionsAndOpensEveryScreenForTheChosenOne()
        {
            DbCommon db = TestDb.Fresh();
            using (Ui ui = new Ui())
            {
                ELBEVEL_1010 menu = new ELBEVEL_1010();
                menu.Show();
                Assert.False(menu.ExcelOutStatus);   // WorkKey ships empty
                AddCompetition(menu, "春季大会");
                AddCompetition(menu, "秋季大会");
                Ui.Click(menu, "tsSave_Click");
                DataTable list = new MCompe(db).GetSpecificList();
                Assert.Equal(2, list.Rows.Count);
                // Codes follow the order of adding: 春季大会 gets 00000001 and 秋季大会 gets 00000002.
                Assert.Equal(new object[] { "00000001", "00000002" }, new[] { list.Select("NAME = '春季大会'")[0]["C_CODE"], list.Select("NAME = '秋季大会'")[0]["C_CODE"] });

                DataGridView dgv = Ui.Get<DataGridView>(menu, "dgvCompe");
                // The test does not fix the grid's row order, so the autumn row is found by its
                // name.
                int autumn = dgv.Rows[0].Cells["col_Name"].Value.ToString() == "秋季大会" ? 0 : 1;
                dgv.CurrentCell = dgv["col_Name", autumn];
                Entrants.AddGame(db, "00000002", "1", "一般");
                foreach (string button in new[] { "btn3010_Click", "btn3210_Click", "btn5010_Click", "btn5110_Click", "btn5210_Click", "btn5310_Click" })
                {
                    Ui.Click(menu, button);
                }
                // The six buttons leave six screen titles. The five from index 1 on must name the
                // chosen competition.
                Assert.Equal(6, ui.Screens.Count);
                Assert.All(ui.Screens.GetRange(1, 5), title => Assert.Contains("秋季大会", title));
                // Making the autumn row current sets the menu's CompeCode to that competition's
                // code.
                Assert.Equal("00000002", menu.CompeCode);

                // deleting the competition takes its games
                dgv.CurrentCell = dgv["col_Name", autumn];
                Ui.Click(menu, "tsDelete_Click");
                Assert.Equal(1, new MCompe(db).GetSpecificList().Rows.Count);
                Assert.Equal(0, new MGame(db).GetSpecificList("00000002").Rows.Count);

                // compacting leaves the database working (the files it leaves: DataAccessTests)
                Ui.Click(menu, "tsCompact_Click");
                // The spring competition is still readable after compaction.
                Assert.Equal(1, new MCompe(db).GetSpecificList().Rows.Count);
                menu.Close();
            }
        }

        [Theory]
        [InlineData("")]
        [InlineData("ab")]
        [InlineData("ABCELBEVEL2099123199914")]
        public void WithoutAValidKeyEveryExcelOutputIsRefused(string key)
        {
            TestDb.Fresh();
            using (Ui ui = new Ui())
            {
                ELBEVEL_1010 menu = new ELBEVEL_1010 { CompeCode = "00000001", CompeName = "春季大会" };
                menu.Show();
                // LicenceCheck is called by name with each key, from empty to a long string; none
                // may turn ExcelOutStatus on.
                Ui.Call(menu, "LicenceCheck", key);
                Assert.False(menu.ExcelOutStatus);
                foreach (ElbevelBaseForm.BaseForm screen in new ElbevelBaseForm.BaseForm[] { new ELBEVEL_5010(), new ELBEVEL_5110(), new ELBEVEL_5210(), new ELBEVEL_5310() })
                {
                    // Each output screen takes the competition from the menu before it is shown.
                    screen.SetCompeData(menu);
                    screen.Show();
                    // Messages are cleared per screen, so the refusal is checked screen by screen,
                    // and screen.Name labels any failure.
                    ui.Messages.Clear();
                    Ui.Click(screen, "tsSave_Click");
                    Assert.True(ui.Saw("Ｅｘｃｅｌに出力できません。"), screen.Name);
                    screen.Close();
                }
                menu.Close();
            }
        }

        [Fact]
        public void EnterMovesFocusForwardAndShiftEnterBack()
        {
            TestDb.Fresh();
            using (new Ui())
            {
                ELBEVEL_1010 menu = new ELBEVEL_1010();
                menu.Show();
                // KeyPreview must be on, so the form sees keys meant for its focused control.
                Assert.True(menu.KeyPreview);
                Button first = Ui.Get<Button>(menu, "btn3010");
                first.Focus();
                // raised as the form raises a previewed key: through its KeyDown event
                Ui.Call(menu, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                // Enter moves focus away from btn3010, and Shift+Enter brings it back, so a
                // backward step undoes a forward one.
                Assert.NotSame(first, menu.ActiveControl);
                Ui.Call(menu, "OnKeyDown", new KeyEventArgs(Keys.Enter | Keys.Shift));
                Assert.Same(first, menu.ActiveControl);
                menu.Close();
            }
        }
    }
}
