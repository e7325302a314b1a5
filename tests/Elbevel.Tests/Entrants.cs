/*
 * Writes games and entrants for a competition straight through MGame and TCompe, so tests can
 * build a draw without the import screen. AddGame registers one game row. Add appends entrants
 * whose numbers follow those already in the competition, reads the game's rows back, and writes
 * seeds onto the first of them.
 */
using System.Data;
using DataAccess;

namespace Elbevel.Tests
{
    /// <summary>Games and entrants of a competition, written through the data layer.</summary>
    public static class Entrants
    {
        public static void AddGame(DbCommon db, string compe, string code, string name)
        {
            MGame game = new MGame(db);
            DataTable dt = game.GetColumnDefine();
            DataRow g = dt.NewRow();
            g["C_CODE"] = compe;
            g["GAME_CODE"] = code;
            // G_ORDER is the parsed code, so codes must be digits: "2" gives order 2, and a
            // non-numeric code makes int.Parse throw.
            g["G_ORDER"] = int.Parse(code);
            g["GAME_NAME"] = name;
            dt.Rows.Add(g);
            game.Regist(g, DbAccessMode.Added);
        }

        /// <summary>Adds count entrants to the game, spread over three affiliations; seeds maps entrant index to seed.</summary>
        public static void Add(DbCommon db, string compe, string game, int count, params int[] seeds)
        {
            TCompe tc = new TCompe(db);
            // Numbering continues from the competition's count across all games: with 5 entrants
            // already saved, the next T_NO is "00000006".
            int start = tc.GetSpecificList(compe).Rows.Count;
            DataTable dt = tc.GetColumnDefine();
            for (int i = 0; i < count; i++)
            {
                DataRow r = dt.NewRow();
                r["C_CODE"] = compe;
                r["T_NO"] = (start + i + 1).ToString().PadLeft(8, '0');
                r["M_NAME"] = game + "選手" + (i + 1);
                // i % 3 cycles the affiliations 所属1, 所属2, 所属3, 所属1, and so on.
                r["B_NAME"] = "所属" + (i % 3 + 1);
                r["GAME_NAME"] = game;
                r["BIRTH_AGE"] = 10 + i;
                dt.Rows.Add(r);
                tc.Regist(r, DbAccessMode.Added);
            }
            // Seeds go onto rows in the order GetSpecificData returns them, with seeds[0] on the
            // first row. More seeds than entrants would run Rows[i] out of range.
            DataTable saved = tc.GetSpecificData(compe, game, "ALL", "ALL");
            for (int i = 0; i < seeds.Length; i++)
            {
                saved.Rows[i]["SEED"] = seeds[i];
                tc.Regist(saved.Rows[i], DbAccessMode.Modified);
            }
        }
    }
}
