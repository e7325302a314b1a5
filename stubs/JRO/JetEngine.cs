// Stand-in for JRO (Microsoft Jet and Replication Objects), which can't be had here:
// only the members DbCommon.DbCompact calls. CompactDatabase copies the SQLite database
// named by the source's DATA SOURCE into the destination's, compacted (VACUUM INTO).
using System.Data.Common;
using Mono.Data.Sqlite;

namespace JRO
{
    public interface JetEngine
    {
        void CompactDatabase(string SourceConnection, string Destconnection);
    }

    public class JetEngineClass : JetEngine
    {
        public void CompactDatabase(string SourceConnection, string Destconnection)
        {
            DbConnectionStringBuilder dest = new DbConnectionStringBuilder();
            dest.ConnectionString = Destconnection;

            using (SqliteConnection conn = new SqliteConnection(SourceConnection))
            {
                conn.Open();
                using (SqliteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "VACUUM INTO :DEST";
                    cmd.Parameters.AddWithValue("DEST", dest["DATA SOURCE"]);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
