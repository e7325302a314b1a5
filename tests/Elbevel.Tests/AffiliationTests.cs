/*
 * Runs the affiliation screen ELBEVEL_3010 and the player screen ELBEVEL_3110 against a fresh
 * database. Each step changes a form's bound DataTable or grid, then calls the form's click
 * handlers by name. The results are checked after reopening a screen or by reading MBilong,
 * MMember and TCompe directly. The steps must run in order, since each one uses codes, rows or
 * entries saved by the steps before it. The Ui object checks shown messages through Saw and sets
 * the answer to the closing dialog through Answer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataAccess;
using Xunit;

namespace Elbevel.Tests
{
    public class AffiliationTests
    {
        /// <summary>
        /// Every affiliation screen opens for competition 00000001, the competition that the
        /// entries added later in the test belong to.
        /// </summary>
        private static ELBEVEL_3010 OpenAffiliations()
        {
            ELBEVEL_3010 f = new ELBEVEL_3010();
            f.CompeCode = "00000001";
            f.CompeName = "春季大会";
            f.Show();
            return f;
        }

        /// <summary>Adds a row to the screen's bound table with the next code (under Mono the grid has no new-row line).</summary>
        private static void AddRow(DataTable dt, string keyColumn, string name)
        {
            DataRow dr = dt.NewRow();
            // The code is the new row count padded to eight digits: with one row already in the
            // table, the new row gets 00000002.
            dr[keyColumn] = (dt.Rows.Count + 1).ToString().PadLeft(8, '0');
            dr["NAME"] = name;
            dt.Rows.Add(dr);
        }

        [Fact]
        public void AffiliationsAndPlayersAreAddedOrderedSavedAndDeleted()
        {
            // db is kept for the direct database checks that follow the screen steps.
            DbCommon db = TestDb.Fresh();
            using (Ui ui = new Ui())
            {
                // two affiliations, the second renamed and moved up, then saved
                ELBEVEL_3010 f = OpenAffiliations();
                DataTable dt = Ui.Get<DataTable>(f, "dtMBilong");
                DataGridView dgv = Ui.Get<DataGridView>(f, "dgvTeam");
                AddRow(dt, "B_CODE", "東高");
                AddRow(dt, "B_CODE", "西高");
                // The second row is renamed before the move, so the row moved up is the renamed
                // one.
                dt.Rows[1]["NAME"] = "南高";
                // The current cell's row is the one tsUp_Click moves.
                dgv.CurrentCell = dgv["col_Name", 1];
                Ui.Click(f, "tsUp_Click");
                Ui.Click(f, "tsSave_Click");
                Assert.True(ui.Saw("登録が完了しました。"));
                f.Close();

                // Reopening reloads from the database, so the order and name checked here are the
                // saved ones.
                f = OpenAffiliations();
                dt = Ui.Get<DataTable>(f, "dtMBilong");
                Assert.Equal(new object[] { "南高", "東高" }, new[] { dt.Rows[0]["NAME"], dt.Rows[1]["NAME"] });
                // After the move, the first row holds the code of the renamed affiliation, and
                // every later step uses it.
                string code = dt.Rows[0]["B_CODE"].ToString();
                f.Close();

                // two players with birth years, seen again with their age; one deleted
                ELBEVEL_3110 m = new ELBEVEL_3110 { BilongCode = code, BilongName = "南高" };
                m.Show();
                Assert.Contains("南高", m.Text);
                DataTable dtm = Ui.Get<DataTable>(m, "dtMMember");
                AddRow(dtm, "M_CODE", "山田太郎");
                AddRow(dtm, "M_CODE", "佐藤花子");
                // Each player row gets the affiliation's code by hand.
                foreach (DataRow dr in dtm.Rows) dr["B_CODE"] = code;
                dtm.Rows[0]["BIRTH_YY"] = 2010;
                dtm.Rows[1]["BIRTH_YY"] = 2012;
                Ui.Click(m, "tsSave_Click");
                m.Close();

                m = new ELBEVEL_3110 { BilongCode = code, BilongName = "南高" };
                m.Show();
                dtm = Ui.Get<DataTable>(m, "dtMMember");
                Assert.Equal(2, dtm.Rows.Count);
                // The age is expected to be the current year minus the birth year.
                Assert.Equal((DateTime.Now.Year - 2010).ToString(), dtm.Rows[0]["BIRTH_AGE"].ToString());
                Assert.Equal(code, dtm.Rows[1]["B_CODE"]);
                DataGridView dgvm = Ui.Get<DataGridView>(m, "dgvMember");
                dgvm.ClearSelection();
                // Only the second player is selected, so tsDelete_Click removes that one.
                dgvm.Rows[1].Selected = true;
                Ui.Click(m, "tsDelete_Click");
                // a reading typed into the one player left is saved
                dgvm.CurrentCell = dgvm["col_Kana", 0];
                dgvm.BeginEdit(false);
                dgvm.EditingControl.Text = "やまだ";
                Ui.Click(m, "tsSave_Click");
                m.Close();
                Assert.Equal("やまだ", new MMember(db).GetSpecificList(code).Rows[0]["KANA"]);

                // a player needs a name
                m = new ELBEVEL_3110 { BilongCode = code, BilongName = "南高" };
                m.Show();
                dtm = Ui.Get<DataTable>(m, "dtMMember");
                AddRow(dtm, "M_CODE", "");
                // The nameless row gets code 00000099 in place of the one AddRow gave.
                dtm.Rows[1]["M_CODE"] = "00000099";
                Ui.Click(m, "tsSave_Click");
                Assert.True(ui.Saw("選手名を入力して下さい。"));
                m.Close();
                // After the refused save, only the one earlier player is stored.
                Assert.Equal(1, new MMember(db).GetSpecificList(code).Rows.Count);

                // deleting the affiliation takes its players with it
                f = OpenAffiliations();
                dgv = Ui.Get<DataGridView>(f, "dgvTeam");
                dgv.ClearSelection();
                dgv.Rows[0].Selected = true;
                // The deletion is followed by a save before the database is checked.
                Ui.Click(f, "tsDelete_Click");
                Ui.Click(f, "tsSave_Click");
                f.Close();
                Assert.Equal(0, new MMember(db).GetSpecificList(code).Rows.Count);
                DataTable left = new MBilong(db).GetSpecificList();
                Assert.Equal(1, left.Rows.Count);
                Assert.Equal("東高", left.Rows[0]["NAME"]);

                // renaming an affiliation renames it in the competition's entries
                Entrants.AddGame(db, "00000001", "1", "少年");
                // An entry is stored with B_NAME 東高, so that renaming the affiliation can be seen
                // in the entries.
                Entrants.Add(db, "00000001", "少年", 1);
                DataTable entry = new TCompe(db).GetSpecificList("00000001");
                entry.Rows[0]["B_NAME"] = "東高";
                new TCompe(db).Regist(entry.Rows[0], DbAccessMode.Modified);
                f = OpenAffiliations();
                dgv = Ui.Get<DataGridView>(f, "dgvTeam");
                // Row 0 is 東高, the only affiliation left.
                dgv.CurrentCell = dgv["col_Name", 0];
                dgv.BeginEdit(false);
                dgv.EditingControl.Text = "北高";
                Ui.Click(f, "tsSave_Click");
                f.Close();
                Assert.Equal("北高", new TCompe(db).GetSpecificList("00000001").Rows[0]["B_NAME"]);

                // a team added with a player, then Cancel on closing: the screen and the player stay, and are saved
                f = OpenAffiliations();
                dt = Ui.Get<DataTable>(f, "dtMBilong");
                dgv = Ui.Get<DataGridView>(f, "dgvTeam");
                AddRow(dt, "B_CODE", "");
                // The player screen gets this code before the new affiliation itself is saved.
                string added = dt.Rows[1]["B_CODE"].ToString();
                dgv.CurrentCell = dgv["col_Name", 1];
                dgv.BeginEdit(false);
                dgv.EditingControl.Text = "西高";
                dgv.EndEdit();
                m = new ELBEVEL_3110 { BilongCode = added, BilongName = "西高" };
                m.Show();
                dtm = Ui.Get<DataTable>(m, "dtMMember");
                AddRow(dtm, "M_CODE", "鈴木一郎");
                dtm.Rows[0]["B_CODE"] = added;
                Ui.Click(m, "tsSave_Click");
                m.Close();
                // Cancel answers the closing dialog, so the form stays open; OK is set back for
                // the dialogs that follow.
                ui.Answer = DialogResult.Cancel;
                f.Close();
                ui.Answer = DialogResult.OK;
                Assert.True(f.Visible);
                Ui.Click(f, "tsSave_Click");
                f.Close();
                // The new affiliation is the second row, after the one left from before.
                Assert.Equal("西高", new MBilong(db).GetSpecificList().Rows[1]["NAME"]);
                Assert.Equal("鈴木一郎", new MMember(db).GetSpecificList(added).Rows[0]["NAME"]);
            }
        }
    }
}
