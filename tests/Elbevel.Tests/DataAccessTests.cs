/*
 * Exercises the data-access classes against a fresh database copy from TestDb.Fresh. The tests
 * cover a round trip of a competition and its game through Regist and the list queries, a
 * table-wide rollback when one row of a batch fails, and compaction of the database file. Each
 * test starts from its own copy, so rows written in one test never reach another.
 */
using System;
using System.Data;
using System.IO;
using DataAccess;
using Xunit;

namespace Elbevel.Tests
{
    public class DataAccessTests
    {
        [Fact]
        public void CompetitionAndGameWrittenThroughRegistComeBack()
        {
            DbCommon db = TestDb.Fresh();
            MCompe compe = new MCompe(db);
            // GetColumnDefine returns an empty table shaped like the master, so NewRow gets every
            // column the insert needs.
            DataTable dtCompe = compe.GetColumnDefine();
            DataRow dr = dtCompe.NewRow();
            dr["C_CODE"] = "00000001";
            dr["NAME"] = "春季大会";
            dr["ST_DATE"] = new DateTime(2026, 4, 1);
            dtCompe.Rows.Add(dr);
            // The whole-table Regist writes the row added above, whose row state is Added.
            compe.Regist(dtCompe);

            MGame game = new MGame(db);
            DataTable dtGame = game.GetColumnDefine();
            DataRow g = dtGame.NewRow();
            g["C_CODE"] = "00000001";
            g["GAME_CODE"] = "00000001";
            g["G_ORDER"] = 0;
            g["GAME_NAME"] = "男子個人";
            dtGame.Rows.Add(g);
            game.Regist(dtGame);

            DataTable back = compe.GetSpecificList();
            Assert.Equal("春季大会", back.Rows[0]["NAME"]);
            Assert.Equal(new DateTime(2026, 4, 1), back.Rows[0]["ST_DATE"]);
            DataTable games = game.GetSpecificList("00000001");
            Assert.Equal("男子個人", games.Rows[0]["GAME_NAME"]);
            // There is only one game, coded "00000001", so the highest code in the competition is
            // that same string, returned as stored.
            Assert.Equal("00000001", game.GetMaxCode("00000001").Rows[0]["MAX_CODE"]);

            // an edit goes through Update, which stamps LAST_UPDATE_DATE with Now()
            games.Rows[0]["GAME_NAME"] = "女子個人";
            // Clearing LAST_UPDATE_DATE first makes the NotEqual check below meaningful: a value
            // there afterwards can only have been written by the update.
            games.Rows[0]["LAST_UPDATE_DATE"] = DBNull.Value;
            game.Regist(games.Rows[0], DbAccessMode.Modified);
            DataTable edited = game.GetSpecificList("00000001");
            Assert.Equal("女子個人", edited.Rows[0]["GAME_NAME"]);
            Assert.NotEqual(DBNull.Value, edited.Rows[0]["LAST_UPDATE_DATE"]);

            // deleting the competition takes its games with it
            DataTable list = compe.GetSpecificList();
            // RegistDel removes the competition row. The two zero counts that follow check both
            // the competition and the games filed under its C_CODE.
            compe.RegistDel(list.Rows[0]);
            Assert.Equal(0, compe.GetSpecificList().Rows.Count);
            Assert.Equal(0, game.GetSpecificList("00000001").Rows.Count);
        }

        [Fact]
        public void RegistRollsBackTheWholeTableWhenOneRowFails()
        {
            DbCommon db = TestDb.Fresh();
            TReration rel = new TReration(db);
            DataTable dt = new DataTable();
            dt.Columns.Add("SheetName");
            dt.Columns.Add("Name");
            dt.Columns.Add("FldNo", typeof(int));
            // Both rows carry the same SheetName and Name, so the second insert collides with the
            // first.
            dt.Rows.Add("Sheet1", "氏名", 12);
            dt.Rows.Add("Sheet1", "氏名", 13);   // same key: the insert fails

            Assert.ThrowsAny<Exception>(() => rel.Regist(dt));
            // The count is zero, not one, so the first row's insert was undone along with the
            // failing one.
            Assert.Equal(0, rel.GetSpecificList("Sheet1", "氏名").Rows.Count);
        }

        [Fact]
        public void DbCompactLeavesTheCompactedFileAndTheOldOne()
        {
            DbCommon db = TestDb.Fresh();
            string dir = Environment.CurrentDirectory;
            new MCompe(db).GetSpecificList();

            // dir is the current folder, which TestDb.Fresh set to this test's own directory, so
            // the files checked below sit beside the working database.
            db.DbCompact(db.DbConnectionString, dir);

            Assert.True(File.Exists(Path.Combine(dir, "Elbevel_Old.db")));
            Assert.False(File.Exists(Path.Combine(dir, "Elbevel_New.db")));
            // The 16 MReration rows are not written by this test, so they come with the copied
            // database. Reading them after compaction shows the compacted file kept its contents.
            Assert.Equal(16, new MReration(db).GetSpecificListAll().Rows.Count);
        }
    }
}
