/*
 * Reads and writes game and competition master records through ADO.NET provider factories.
 * DbCommon resolves a provider by name, then hands out connections, data adapters and parameters;
 * it can also compact a Jet database file through JRO. MGame and MCompe extend ExeQuery and run
 * SQL over the inherited pdbconn and pdbcmmn members. Their read methods fill a DataSet, set a
 * primary key on the resulting table and close the connection in a finally block. Their write
 * overrides run inside a transaction the caller supplies, and RegistDel opens the connection
 * itself to delete a record and its dependent rows in one transaction.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Text;
using System.IO;
using JRO;

namespace DataAccess
{
    #region [MGame]
    /// <summary>
    /// Maps M_GAME rows, keyed by C_CODE plus GAME_CODE, to DataTables and back. Its deletes also
    /// clean up related T_Compe rows.
    /// </summary>
    public class MGame : ExeQuery
    {
        /// <summary>
        /// pdbconn and pdbcmmn, used throughout this class, are inherited members and are not
        /// declared here.
        /// </summary>
        public MGame(DbCommon dbcommon) : base(dbcommon)
        { }

        /// <summary>
        /// The SQL MAX with no GROUP BY always gives exactly one row; when no game exists under
        /// C_Code, that row's MAX_CODE is DBNull, so check for DBNull before converting the value
        /// into the next code.
        /// </summary>
        public DataTable GetMaxCode(string C_Code)
        {
            try
            {
                string strSQL
                    = "SELECT " 
                    + "	MAX(GM.GAME_CODE) AS MAX_CODE "
                    + "FROM " 
                    + "	M_GAME AS GM " 
                    + "  WHERE " 
                    + "  	C_CODE = :C_CODE" ; 


                DataSet ds = new DataSet();

                // The connection is not opened here; DbDataAdapter.Fill opens a closed connection
                // for the fill and closes it again, so the read methods need no explicit Open.
                using (DbCommand dbCmd = pdbconn.CreateCommand())
                {
                    dbCmd.CommandText = strSQL;
                    
                    // Values are bound as parameters rather than concatenated into the SQL text,
                    // so C_Code cannot change the statement's structure.
                    DbParameter dbParam0 = pdbcmmn.CreateParameter();
                    dbParam0.ParameterName = "C_CODE";
                    dbParam0.Value = C_Code;
                    dbCmd.Parameters.Add(dbParam0);

                    using (DbDataAdapter dbDa = pdbcmmn.CreateDataAdapter())
                    {
                        dbDa.SelectCommand = dbCmd;
                        // Fill names the created table "M_GAME", and the later lookups
                        // ds.Tables["M_GAME"] rely on that same name.
                        dbDa.Fill(ds, "M_GAME");
                    }

                }

                PostProcess(ds.Tables["M_GAME"]);

                return ds.Tables["M_GAME"];
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, so a connection left open by an earlier call is
                // closed once this read returns.
                pdbconn.Close();
            }
        }

        /// <summary>
        /// The condition 1 = 2 is never true, so Fill returns zero rows but still builds the six
        /// columns from the result schema. The result is an empty M_GAME-shaped table, keyed by
        /// PostProcess, that new rows can be added to.
        /// </summary>
        public DataTable GetColumnDefine()
        {
            try
            {
                string strSQL
                    = "SELECT " 
                    + "	GM.C_CODE," 
                    + "	GM.GAME_CODE," 
                    + "	GM.G_ORDER,"
                    + "	GM.GAME_NAME,"
                    + "	GM.CREATE_DATE," 
                    + "	GM.LAST_UPDATE_DATE " 
                    + "FROM " 
                    + "	M_GAME GM " 
                    + "  WHERE " 
                    + "	1 = 2 "; 

                DataSet ds = new DataSet();

                using (DbCommand dbCmd = pdbconn.CreateCommand())
                {
                    dbCmd.CommandText = strSQL;

                    using (DbDataAdapter dbDa = pdbcmmn.CreateDataAdapter())
                    {
                        dbDa.SelectCommand = dbCmd;
                        dbDa.Fill(ds, "M_GAME");
                    }

                }

                PostProcess(ds.Tables["M_GAME"]);

                return ds.Tables["M_GAME"];
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pdbconn.Close();
            }
        }

        /// <summary>
        /// All games under one C_CODE, ordered ascending by G_ORDER, so row order in the table
        /// follows the stored display order.
        /// </summary>
        public DataTable GetSpecificList(string C_Code)
        {
            try
            {
                string strSQL
                    = "SELECT " 
                    + "	GM.C_CODE," 
                    + "	GM.GAME_CODE," 
                    + "	GM.G_ORDER,"
                    + "	GM.GAME_NAME,"
                    + "	GM.CREATE_DATE," 
                    + "	GM.LAST_UPDATE_DATE " 
                    + "FROM " 
                    + "	M_GAME GM " 
                    + "  WHERE " 
                    + " 	C_CODE = :C_CODE" 
                    + "  ORDER BY " 
                    + "  	G_ORDER " ; 


                DataSet ds = new DataSet();

                using (DbCommand dbCmd = pdbconn.CreateCommand())
                {
                    dbCmd.CommandText = strSQL;
                    
                    DbParameter dbParam0 = pdbcmmn.CreateParameter();
                    dbParam0.ParameterName = "C_CODE";
                    dbParam0.Value = C_Code;
                    dbCmd.Parameters.Add(dbParam0);

                    using (DbDataAdapter dbDa = pdbcmmn.CreateDataAdapter())
                    {
                        dbDa.SelectCommand = dbCmd;
                        dbDa.Fill(ds, "M_GAME");
                    }

                }

                PostProcess(ds.Tables["M_GAME"]);

                return ds.Tables["M_GAME"];
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pdbconn.Close();
            }
        }

        /// <summary>
        /// Narrows to one (C_CODE, GAME_CODE) pair. PostProcess makes that pair the table key, so
        /// if the database ever held two rows with the same pair, setting the key would throw
        /// instead of returning both.
        /// </summary>
        public DataTable GetSpecificData(string C_Code,string GameCode)
        {
            try
            {
                string strSQL
                    = "SELECT " 
                    + "	GM.C_CODE," 
                    + "	GM.GAME_CODE," 
                    + "	GM.G_ORDER,"
                    + "	GM.GAME_NAME,"
                    + "	GM.CREATE_DATE," 
                    + "	GM.LAST_UPDATE_DATE " 
                    + "FROM " 
                    + "	M_GAME GM " 
                    + "  WHERE " 
                    + " 	C_CODE = :C_CODE" 
                    + " AND " 
                    + "  	GAME_CODE = :GAME_CODE" 
                    + "  ORDER BY " 
                    + "  	G_ORDER" ; 


                DataSet ds = new DataSet();

                using (DbCommand dbCmd = pdbconn.CreateCommand())
                {
                    dbCmd.CommandText = strSQL;

                    // Parameters are added in the same order as their placeholders appear in the
                    // SQL; a provider that binds by position rather than by name would otherwise
                    // pair values with the wrong placeholders.
                    DbParameter dbParam0 = pdbcmmn.CreateParameter();
                    dbParam0.ParameterName = "C_CODE";
                    dbParam0.Value = C_Code;
                    dbCmd.Parameters.Add(dbParam0);
                    
                    DbParameter dbParam1 = pdbcmmn.CreateParameter();
                    dbParam1.ParameterName = "GAME_CODE";
                    dbParam1.Value = GameCode;
                    dbCmd.Parameters.Add(dbParam1);
                    

                    using (DbDataAdapter dbDa = pdbcmmn.CreateDataAdapter())
                    {
                        dbDa.SelectCommand = dbCmd;
                        dbDa.Fill(ds, "M_GAME");
                    }

                }

                PostProcess(ds.Tables["M_GAME"]);

                return ds.Tables["M_GAME"];
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pdbconn.Close();
            }
        }
        
        /// <summary>
        /// A composite key lets callers use Rows.Find with a two-element array, for example new
        /// object[] { "C1", "G1" }. AcceptChanges marks every loaded row Unchanged, so RowState
        /// afterwards shows only the caller's own edits.
        /// </summary>
        private void PostProcess(DataTable dtTarget)
        {
            try
            {
                DataColumn[] pks = new DataColumn[2];
                pks[0] = dtTarget.Columns["C_CODE"];
                pks[1] = dtTarget.Columns["GAME_CODE"];
                dtTarget.PrimaryKey = pks;
           
                // Must follow the key assignment; both steps act on the table the caller receives.
                dtTarget.AcceptChanges();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes one game and the T_Compe rows tied to it by C_CODE and GAME_NAME, all in one
        /// transaction. The return value is the sum of affected rows. For example, 1 M_GAME row
        /// plus 3 T_Compe rows returns 4.
        /// </summary>
        public int RegistDel(DataRow dr)
        {
            try
            {
                int ret = 0;

                // The transaction below needs an open connection, and unlike Fill,
                // BeginTransaction does not open one on its own.
                if (pdbconn.State == ConnectionState.Closed)
                {
                    pdbconn.Open();
                }

                using (DbTransaction trns = pdbconn.BeginTransaction())
                {
                    try
                    {
                        // The master row is removed first and the dependent rows second. Both
                        // commands share trns, so either both deletions persist or neither does.
                        ret = ret + Delete(dr, trns);
                        ret = ret + DeleteTCompe(dr,trns);

                        // Commit runs before the return. The outer finally then closes the
                        // connection after the value is handed back.
                        trns.Commit();

                        return ret;
                    }
                    catch (Exception ex)
                    {
                        // Undoes whichever delete already ran before the exception is passed on to
                        // the caller.
                        trns.Rollback();
                        throw ex;
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pdbconn.Close();
            }
        }

        /// <summary>
        /// Matches T_Compe rows by C_CODE and GAME_NAME, not GAME_CODE, so drDelData must have a
        /// GAME_NAME column. A game renamed without updating T_Compe would leave its old-name rows
        /// in place.
        /// </summary>
        private int DeleteTCompe(DataRow drDelData, DbTransaction trns)
        {
            try
            {
                int ret = 0;

                string strSQL
                    = "DELETE ";
                strSQL = strSQL + "FROM T_Compe ";
                strSQL = strSQL + "WHERE ";
                strSQL = strSQL + "	C_CODE    = :C_CODE AND ";
                strSQL = strSQL + "	GAME_NAME = :GAME_NAME ";
                
                using (DbCommand dbCmd = pdbconn.CreateCommand()) 
                {
                    dbCmd.CommandText = strSQL;
                    dbCmd.Transaction = trns;

                    DbParameter dbParam0 = pdbcmmn.CreateParameter();
                    dbParam0.ParameterName = "C_CODE";
                    dbParam0.Value = drDelData["C_CODE"];
                    dbCmd.Parameters.Add(dbParam0);
                    
                    DbParameter dbParam1 = pdbcmmn.CreateParameter();
                    dbParam1.ParameterName = "GAME_NAME";
                    dbParam1.Value = drDelData["GAME_NAME"];
                    dbCmd.Parameters.Add(dbParam1);
                    
                    ret = dbCmd.ExecuteNonQuery();
                    
                }
                
                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes any existing row with the same key inside the same transaction before inserting,
        /// so the insert replaces that row. The returned count is the insert's only: an existing
        /// row gives delete 1, insert 1, and a return of 1.
        /// </summary>
        protected override int Insert(DataRow drInsData, DbTransaction trns)
        {
            try
            {
                Delete(drInsData,trns);

                int ret = 0;

                string strSQL 
                    = "INSERT INTO M_GAME ( ";
                strSQL = strSQL + "	C_CODE,           ";
                strSQL = strSQL + "	GAME_CODE,        ";
                strSQL = strSQL + "	G_ORDER,          ";
                strSQL = strSQL + "	GAME_NAME,        ";
                strSQL = strSQL + "	CREATE_DATE,      ";
                strSQL = strSQL + "	LAST_UPDATE_DATE    ";
                strSQL = strSQL + ") VALUES ( ";
                strSQL = strSQL + "	:C_CODE,           ";
                strSQL = strSQL + "	:GAME_CODE,        ";
                strSQL = strSQL + "	:G_ORDER,          ";
                strSQL = strSQL + "	:GAME_NAME,           ";
                strSQL = strSQL + "	:CREATE_DATE,      ";
                strSQL = strSQL + "	:LAST_UPDATE_DATE     ";
                strSQL = strSQL + ")";

                using (DbCommand dbCmd = pdbconn.CreateCommand())
                {
                    dbCmd.CommandText = strSQL;
                    dbCmd.Transaction = trns;

                    DbParameter dbParam0 = pdbcmmn.CreateParameter();
                    dbParam0.ParameterName = "C_CODE";
                    dbParam0.Value = drInsData["C_CODE"];
                    dbCmd.Parameters.Add(dbParam0);

                    DbParameter dbParam1 = pdbcmmn.CreateParameter();
                    dbParam1.ParameterName = "GAME_CODE";
                    dbParam1.Value = drInsData["GAME_CODE"];
                    dbCmd.Parameters.Add(dbParam1);
                    
                    DbParameter dbParam2 = pdbcmmn.CreateParameter();
                    dbParam2.ParameterName = "G_ORDER";
                    dbParam2.Value = drInsData["G_ORDER"];
                    dbCmd.Parameters.Add(dbParam2);
                    
                    DbParameter dbParam3 = pdbcmmn.CreateParameter();
                    dbParam3.ParameterName = "GAME_NAME";
                    dbParam3.Value = drInsData["GAME_NAME"];
                    dbCmd.Parameters.Add(dbParam3);
                    
                    DbParameter dbParam4 = pdbcmmn.CreateParameter();
                    dbParam4.ParameterName = "CREATE_DATE";
                    // DBNull.ToString() returns an empty string, so a null or empty CREATE_DATE in
                    // the row falls back to the current time.
                    if (drInsData["CREATE_DATE"].ToString() == "") 
                        { 
                            // The time is sent as a string formatted by the current culture; the
                            // database has to convert that text into its date column.
                            dbParam4.Value = System.DateTime.Now.ToString(); 
                        } 
                        else {
                            dbParam4.Value = drInsData["CREATE_DATE"]; 
                        }
                    dbCmd.Parameters.Add(dbParam4);
                    
                    DbParameter dbParam5 = pdbcmmn.CreateParameter();
                    dbParam5.ParameterName = "LAST_UPDATE_DATE";
                    // Same fallback as CREATE_DATE: an empty or null LAST_UPDATE_DATE becomes the
                    // current time as text.
                    if (drInsData["LAST_UPDATE_DATE"].ToString() == "") 
                    { 
                        dbParam5.Value = System.DateTime.Now.ToString(); 
                    } 
                    else {
                        dbParam5.Value = drInsData["LAST_UPDATE_DATE"]; 
                    }
                    dbCmd.Parameters.Add(dbParam5);
                    
                    ret = dbCmd.ExecuteNonQuery();
                }

                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Changes only G_ORDER and GAME_NAME for the row matched by its key. CREATE_DATE is
        /// untouched, and the key columns cannot be changed this way because they only appear in
        /// the WHERE clause.
        /// </summary>
        protected override int Update(DataRow drUpdData, DbTransaction trns)
        {
            try
            {
                int ret = 0;

                string strSQL
                    = "UPDATE ";
                strSQL = strSQL + "	M_GAME ";
                strSQL = strSQL + "SET";
                strSQL = strSQL + "	G_ORDER             = :G_ORDER,     ";
                strSQL = strSQL + "	GAME_NAME           = :GAME_NAME,   ";
                // The timestamp comes from the database's Now() function, not from the row, so any
                // LAST_UPDATE_DATE value in drUpdData is ignored here.
                strSQL = strSQL + "	LAST_UPDATE_DATE	=  Now()        ";
                strSQL = strSQL + "WHERE ";
                strSQL = strSQL + "	C_CODE    = :C_CODE AND ";
                strSQL = strSQL + "	GAME_CODE = :GAME_CODE ";
                

                using (DbCommand dbCmd = pdbconn.CreateCommand()) 
                {
                    dbCmd.CommandText = strSQL;
                    dbCmd.Transaction = trns;

                     
                    // Parameters follow the placeholder order of the SQL (G_ORDER, GAME_NAME,
                    // C_CODE, GAME_CODE); keep that order if the statement is edited.
                    DbParameter dbParam0 = pdbcmmn.CreateParameter();
                    dbParam0.ParameterName = "G_ORDER";
                    dbParam0.Value = drUpdData["G_ORDER"];
                    dbCmd.Parameters.Add(dbParam0);
                    
                    DbParameter dbParam1 = pdbcmmn.CreateParameter();
                    dbParam1.ParameterName = "GAME_NAME";
                    dbParam1.Value = drUpdData["GAME_NAME"];
                    dbCmd.Parameters.Add(dbParam1);

                    DbParameter dbParam7 = pdbcmmn.CreateParameter();
                    dbParam7.ParameterName = "C_CODE";
                    dbParam7.Value = drUpdData["C_CODE"];
                    dbCmd.Parameters.Add(dbParam7);

                    DbParameter dbParam8 = pdbcmmn.CreateParameter();
                    dbParam8.ParameterName = "GAME_CODE";
                    dbParam8.Value = drUpdData["GAME_CODE"];
                    dbCmd.Parameters.Add(dbParam8);
                    
                    ret = dbCmd.ExecuteNonQuery();
             
                }

                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes the single M_GAME row with this key. It returns 0 when no such row exists, which
        /// is what lets Insert call it on new rows.
        /// </summary>
        protected override int Delete(DataRow drDelData, DbTransaction trns)
        {
            try
            {
                int ret = 0;

                string strSQL
                    = "DELETE ";
                strSQL = strSQL + "FROM M_GAME ";
                strSQL = strSQL + "WHERE ";
                strSQL = strSQL + "	C_CODE    = :C_CODE AND ";
                strSQL = strSQL + "	GAME_CODE = :GAME_CODE ";

                using (DbCommand dbCmd = pdbconn.CreateCommand()) 
                {
                    dbCmd.CommandText = strSQL;
                    dbCmd.Transaction = trns;

                    DbParameter dbParam0 = pdbcmmn.CreateParameter();
                    dbParam0.ParameterName = "C_CODE";
                    dbParam0.Value = drDelData["C_CODE"];
                    dbCmd.Parameters.Add(dbParam0);
                    
                    DbParameter dbParam1 = pdbcmmn.CreateParameter();
                    dbParam1.ParameterName = "GAME_CODE";
                    dbParam1.Value = drDelData["GAME_CODE"];
                    dbCmd.Parameters.Add(dbParam1);

                    ret = dbCmd.ExecuteNonQuery();
                }

                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The statement has no WHERE clause, so it empties the whole M_GAME table within trns.
        /// </summary>
        protected override int Delete(DbTransaction trns)
        {
            try
            {
                int ret = 0;

                string strSQL
                    = "DELETE ";
                strSQL = strSQL + "FROM M_GAME ";


                using (DbCommand dbCmd = pdbconn.CreateCommand()) 
                {
                    dbCmd.CommandText = strSQL;
                    dbCmd.Transaction = trns;


                    ret = dbCmd.ExecuteNonQuery();
                }

                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
    #endregion

    #region [DbCommon]
    /// <summary>
    /// Holds the connection string and the provider factory resolved from a provider name. The
    /// factory then creates provider-specific connections, adapters and parameters, so callers can
    /// write SQL without naming concrete ADO.NET types.
    /// </summary>
    public class DbCommon
    {
        #region [Constructor]
        public DbCommon(string strDBConnectString, string strProviderName)
        {

            try
            {
                pstrDbConn = strDBConnectString;
                pstrProvNm = strProviderName;

                // GetFactory looks the invariant name up among the registered providers and throws
                // if it is not found. The constructor passes that exception on, so no half-built
                // instance is returned.
                pdbfact = DbProviderFactories.GetFactory(pstrProvNm);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion




        #region [Method]
        /// <summary>
        /// Each call builds a new, unopened connection from the stored string. The pdbconn field
        /// only keeps the most recent one.
        /// </summary>
        public DbConnection CreateConnection()
        {
            try
            {
                pdbconn = pdbfact.CreateConnection();
                pdbconn.ConnectionString = pstrDbConn;

                return pdbconn;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns a new adapter with no commands; callers set SelectCommand themselves before
        /// Fill.
        /// </summary>
        public DbDataAdapter CreateDataAdapter()
        {
            try
            {
                return pdbfact.CreateDataAdapter();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns a provider-specific parameter whose name and value the caller must still set.
        /// </summary>
        public DbParameter CreateParameter()
        {
            try
            {
                return pdbfact.CreateParameter();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Compacts the Jet file named in the connection string into a _New copy, then replaces the
        /// original with it. Before that, it copies the original to _Old. The file paths assume the
        /// DATA SOURCE value is relative to AppPath.
        /// </summary>
        public void DbCompact(string strDBConnectString, string AppPath)
        {
            try
            {
                //Microsoft Jet and Replication Objects 2.6 Library
                JetEngine dbEngine = new JetEngineClass();

                // Example: "Provider=P;DATA SOURCE=data.mdb;" splits into "Provider=P", "DATA
                // SOURCE=data.mdb" and a trailing empty entry.
                string[] tmpPath = strDBConnectString.Split(';');

                // Starts past the last index so that "not found" can be told apart from any real
                // position.
                int dataSourceNum = tmpPath.Length;
                for (int i = 0; i < tmpPath.Length; i++)
                {
                    // Contains is case-sensitive, so a string written as "Data Source=" is not
                    // found, and the method then returns without compacting.
                    if (tmpPath[i].Contains("DATA SOURCE=")) { dataSourceNum = i; break; }
                }
                if (dataSourceNum >= tmpPath.Length) { return; }

                string tmpB = tmpPath[dataSourceNum].Replace("DATA SOURCE=", "");
                string[] workFile = tmpB.Split('.');
                // The file name needs an extension. For "data.mdb", workFile is ["data", "mdb"]; a
                // name with no dot returns early.
                if (workFile.Length <= 1) { return; }

                StringBuilder workPath = new StringBuilder();
                for (int i = 0; i < tmpPath.Length; i++)
                {
                    if (i != dataSourceNum ) 
                    {
                        // Empty entries, such as the one after a trailing semicolon, and any
                        // Persist Security Info entry are left out of the destination connection
                        // string.
                        if (tmpPath[i] != "" && !tmpPath[i].Contains("Persist Security Info"))
                        {
                            workPath.Append(tmpPath[i] + ";");
                        }
                    }
                    else
                    {
                        // Continuing the example, this gives "DATA SOURCE=data_New.mdb;", so
                        // destinationPath becomes "Provider=P;DATA SOURCE=data_New.mdb;".
                        workPath.Append("DATA SOURCE=" + workFile[0] + "_New." + workFile[1] + ";");
                    }
                }

                string destinationPath = workPath.ToString();

                // The verbatim @"\\" is two backslashes and "\\" is one, so doubled separators
                // collapse. In the example, the three paths are AppPath\data_New.mdb,
                // AppPath\data.mdb and AppPath\data_Old.mdb.
                string dstpath = AppPath + "\\" + workFile[0].Replace(@"\\", "\\") + "_New." + workFile[1].Replace(";", "");
                string mainDb = AppPath + "\\" + workFile[0].Replace(@"\\", "\\") + "." + workFile[1].Replace(";", "");
                string oldDb = AppPath + "\\" + workFile[0].Replace(@"\\", "\\") + "_Old." + workFile[1].Replace(";", "");

                try
                {
                    // Clears a leftover _New file so the compaction writes to a new file. Any
                    // failure here, including a missing file, is ignored on purpose.
                    File.Delete(dstpath);
                }
                catch
                {
                }

                // The source is the original connection string and the target is the rewritten
                // one; only the DATA SOURCE entry differs.
                dbEngine.CompactDatabase(strDBConnectString, destinationPath);

                // Copies the original to _Old before the overwrite, so a copy of the uncompacted
                // file survives if the next copy fails.
                File.Copy(mainDb, oldDb, true);
                // Overwrites the live database with the compacted copy. The file must not be held
                // open by a connection at this point.
                File.Copy(dstpath, mainDb, true);
                File.Delete(dstpath);

                System.Console.WriteLine("Finished Compacting Database");

            }
            catch (Exception ex)
            {
                // Errors are only written to the console and not rethrown, so callers cannot tell
                // from the call itself whether compaction happened.
                System.Console.Write("The following error occurred: " + ex.Message);
            }
        }
        #endregion

        #region [Property]
        public string DbConnectionString
        {
            get { return pstrDbConn; }
            // The private setter means these values are fixed by the constructor for the life of
            // the instance.
            private set { pstrDbConn = value; }

        }

        public string DbProviderName
        {
            get { return pstrProvNm; }
            private set { pstrProvNm = value; }
        }


        #endregion



        #region [Member]
        private string pstrDbConn;
        private string pstrProvNm;

        /// <summary>
        /// Overwritten by every CreateConnection call; this class never opens or closes it.
        /// </summary>
        private DbConnection pdbconn;
        /// <summary>
        /// Set once in the constructor; every Create method depends on it.
        /// </summary>
        private DbProviderFactory pdbfact;
        #endregion

    }
    #endregion

    #region [MCompe]
    /// <summary>
    /// Maps M_COMPE rows, keyed by C_CODE alone, to DataTables and back. Its RegistDel also deletes
    /// that C_CODE's M_GAME and T_COMPE rows.
    /// </summary>
    public class MCompe : ExeQuery
    {
        /// <summary>
        /// As in MGame, pdbconn and pdbcmmn are inherited members, not declared in this class.
        /// </summary>
        public MCompe(DbCommon dbcommon) : base(dbcommon)
        { }

        /// <summary>
        /// Takes no filter and returns the highest C_CODE across the whole table. On an empty
        /// table, the single returned row holds DBNull in MAX_CODE.
        /// </summary>
        public DataTable GetMaxCode()
        {
            try
            {
                string strSQL
                    = "SELECT "
                    + "	MAX(CP.C_CODE) as MAX_CODE "
                    + "FROM "
                    + "	M_COMPE CP "
                     
                    ;


                DataSet ds = new DataSet();

                using (DbCommand dbCmd = pdbconn.CreateCommand())
                {
                    dbCmd.CommandText = strSQL;

                    using (DbDataAdapter dbDa = pdbcmmn.CreateDataAdapter())
                    {
                        dbDa.SelectCommand = dbCmd;
                        dbDa.Fill(ds, "M_COMPE");
                    }

                }

                PostProcess(ds.Tables["M_COMPE"]);

                return ds.Tables["M_COMPE"];
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pdbconn.Close();
            }
        }


        /// <summary>
        /// The condition 1 = 2 yields an empty table with M_COMPE's seven columns and the C_CODE
        /// key, ready for new rows.
        /// </summary>
        public DataTable GetColumnDefine()
        {
            try
            {
                string strSQL
                    = "SELECT " 
                    + "	CP.C_CODE,"
                    + "	CP.NAME,"
                    + "	CP.ST_DATE,"
                    + "	CP.ED_DATE,"
                    + "	CP.REMARKS,"
                    + "	CP.CREATE_DATE," 
                    + "	CP.LAST_UPDATE_DATE " 
                    + "FROM " 
                    + "	M_COMPE CP " 
                    + "  WHERE " 
                    + "	1 = 2 "; 

                DataSet ds = new DataSet();

                using (DbCommand dbCmd = pdbconn.CreateCommand())
                {
                    dbCmd.CommandText = strSQL;

                    using (DbDataAdapter dbDa = pdbcmmn.CreateDataAdapter())
                    {
                        dbDa.SelectCommand = dbCmd;
                        dbDa.Fill(ds, "M_COMPE");
                    }

                }

                PostProcess(ds.Tables["M_COMPE"]);

                return ds.Tables["M_COMPE"];
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pdbconn.Close();
            }
        }

        /// <summary>
        /// Lists every competition, newest ST_DATE first. Rows with equal ST_DATE are ordered by
        /// CREATE_DATE, newest first.
        /// </summary>
        public DataTable GetSpecificList()
        {
            try
            {
                string strSQL
                    = "SELECT " 
                    + "	CP.C_CODE,"
                    + "	CP.NAME,"
                    + "	CP.ST_DATE,"
                    + "	CP.ED_DATE,"
                    + "	CP.REMARKS,"
                    + "	CP.CREATE_DATE," 
                    + "	CP.LAST_UPDATE_DATE " 
                    + "FROM " 
                    + "	M_COMPE CP " 
                    + "ORDER BY " 
                    + "	CP.ST_DATE "
                    + "DESC ,"
                    + "CP.CREATE_DATE DESC "
                    ; 


                DataSet ds = new DataSet();

                using (DbCommand dbCmd = pdbconn.CreateCommand())
                {
                    dbCmd.CommandText = strSQL;
                    
                    using (DbDataAdapter dbDa = pdbcmmn.CreateDataAdapter())
                    {
                        dbDa.SelectCommand = dbCmd;
                        dbDa.Fill(ds, "M_COMPE");
                    }

                }

                PostProcess(ds.Tables["M_COMPE"]);

                return ds.Tables["M_COMPE"];
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pdbconn.Close();
            }
        }
        
        /// <summary>
        /// This overload filters on the key, so it yields at most one row even though it shares the
        /// list method's name.
        /// </summary>
        public DataTable GetSpecificList(string C_Code)
        {
            try
            {
                string strSQL
                    = "SELECT " 
                    + "	CP.C_CODE,"
                    + "	CP.NAME,"
                    + "	CP.ST_DATE,"
                    + "	CP.ED_DATE,"
                    + "	CP.REMARKS,"
                    + "	CP.CREATE_DATE," 
                    + "	CP.LAST_UPDATE_DATE " 
                    + "FROM " 
                    + "	M_COMPE CP " 
                    + "  WHERE " 
                    + "	C_CODE = :C_CODE "
                    ;


                DataSet ds = new DataSet();

                using (DbCommand dbCmd = pdbconn.CreateCommand())
                {
                    dbCmd.CommandText = strSQL;

                    DbParameter dbParam0 = pdbcmmn.CreateParameter();
                    dbParam0.ParameterName = "C_CODE";
                    dbParam0.Value = C_Code;
                    dbCmd.Parameters.Add(dbParam0);


                    using (DbDataAdapter dbDa = pdbcmmn.CreateDataAdapter())
                    {
                        dbDa.SelectCommand = dbCmd;
                        dbDa.Fill(ds, "M_COMPE");
                    }

                }

                PostProcess(ds.Tables["M_COMPE"]);

                return ds.Tables["M_COMPE"];
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pdbconn.Close();
            }
        }
        
        
        /// <summary>
        /// Sets C_CODE as the single key column so Rows.Find(code) works, then marks all loaded
        /// rows Unchanged.
        /// </summary>
        private void PostProcess(DataTable dtTarget)
        {
            try
            {
                DataColumn[] pks = new DataColumn[1];
                pks[0] = dtTarget.Columns["C_CODE"];
                dtTarget.PrimaryKey = pks;
           
                dtTarget.AcceptChanges();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes one competition together with every M_GAME and T_COMPE row sharing its C_CODE.
        /// The return value is the total of all three counts: for example, 1 + 4 games + 10 entries
        /// = 15.
        /// </summary>
        public int RegistDel(DataRow dr)
        {
            try
            {
                int ret = 0;

                // BeginTransaction requires an open connection, and it may have been closed by a
                // previous call's finally block.
                if (pdbconn.State == ConnectionState.Closed)
                {
                    pdbconn.Open();
                }

                using (DbTransaction trns = pdbconn.BeginTransaction())
                {
                    try
                    {
                        // All three deletes use trns. If any of them throws, the rollback below
                        // restores the rows already removed.
                        ret = ret + Delete(dr, trns);
                        ret = ret + DeleteGame(dr,trns);
                        ret = ret + DeleteT_COMPE(dr,trns);

                        trns.Commit();

                        return ret;
                    }
                    catch (Exception ex)
                    {
                        trns.Rollback();
                        throw ex;
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pdbconn.Close();
            }
        }

        /// <summary>
        /// Calls Delete first in the same transaction, so inserting an existing C_CODE replaces
        /// that row. Only the insert's count is returned.
        /// </summary>
        protected override int Insert(DataRow drInsData, DbTransaction trns)
        {
            try
            {
                // The delete's count is discarded; if no row existed, it affected nothing.
                Delete(drInsData,trns);

                int ret = 0;

                string strSQL 
                    = "INSERT INTO M_COMPE ( ";
                    strSQL = strSQL + "	C_CODE,           ";
                    strSQL = strSQL + "	NAME,             ";
                    strSQL = strSQL + "	ST_DATE,          ";
                    strSQL = strSQL + "	ED_DATE,          ";
                    strSQL = strSQL + "	REMARKS,          ";
                    strSQL = strSQL + "	CREATE_DATE,      ";
                    strSQL = strSQL + "	LAST_UPDATE_DATE    ";
                    strSQL = strSQL + ") VALUES ( ";
                    strSQL = strSQL + "	:C_CODE,           ";
                    strSQL = strSQL + "	:NAME,             ";
                    strSQL = strSQL + "	:ST_DATE,          ";
                    strSQL = strSQL + "	:ED_DATE,          ";
                    strSQL = strSQL + "	:REMARKS,          ";
                    strSQL = strSQL + "	:CREATE_DATE,      ";
                    strSQL = strSQL + "	:LAST_UPDATE_DATE     ";
                    strSQL = strSQL + ")";

                using (DbCommand dbCmd = pdbconn.CreateCommand())
                {
                    dbCmd.CommandText = strSQL;
                    dbCmd.Transaction = trns;

                    DbParameter dbParam0 = pdbcmmn.CreateParameter();
                    dbParam0.ParameterName = "C_CODE";
                    dbParam0.Value = drInsData["C_CODE"];
                    dbCmd.Parameters.Add(dbParam0);

                    DbParameter dbParam1 = pdbcmmn.CreateParameter();
                    dbParam1.ParameterName = "NAME";
                    dbParam1.Value = drInsData["NAME"];
                    dbCmd.Parameters.Add(dbParam1);
                    
                    DbParameter dbParam2 = pdbcmmn.CreateParameter();
                    dbParam2.ParameterName = "ST_DATE";
                    dbParam2.Value = drInsData["ST_DATE"];
                    dbCmd.Parameters.Add(dbParam2);
                    
                    DbParameter dbParam3 = pdbcmmn.CreateParameter();
                    dbParam3.ParameterName = "ED_DATE";
                    dbParam3.Value = drInsData["ED_DATE"];
                    dbCmd.Parameters.Add(dbParam3);
                    
                    DbParameter dbParam4 = pdbcmmn.CreateParameter();
                    dbParam4.ParameterName = "REMARKS";
                    dbParam4.Value = drInsData["REMARKS"];
                    dbCmd.Parameters.Add(dbParam4);
                    
                    DbParameter dbParam5 = pdbcmmn.CreateParameter();
                    dbParam5.ParameterName = "CREATE_DATE";
                    // A DBNull CREATE_DATE converts to an empty string, so it is replaced with the
                    // current time as text.
                    if (drInsData["CREATE_DATE"].ToString() == "") 
                        { 
                            dbParam5.Value = System.DateTime.Now.ToString(); 
                        } 
                        else {
                            dbParam5.Value = drInsData["CREATE_DATE"]; 
                        }
                    dbCmd.Parameters.Add(dbParam5);
                    
                    DbParameter dbParam6 = pdbcmmn.CreateParameter();
                    dbParam6.ParameterName = "LAST_UPDATE_DATE";
                    // Same fallback as CREATE_DATE for a missing LAST_UPDATE_DATE.
                    if (drInsData["LAST_UPDATE_DATE"].ToString() == "") 
                    { 
                        dbParam6.Value = System.DateTime.Now.ToString(); 
                    } 
                    else {
                        dbParam6.Value = drInsData["LAST_UPDATE_DATE"]; 
                    }
                    dbCmd.Parameters.Add(dbParam6);
                    
                    ret = dbCmd.ExecuteNonQuery();
                }

                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rewrites NAME, the two dates and REMARKS for the row matched by C_CODE. CREATE_DATE and
        /// C_CODE itself stay unchanged.
        /// </summary>
        protected override int Update(DataRow drUpdData, DbTransaction trns)
        {
            try
            {
                int ret = 0;

                string strSQL
                    = "UPDATE";
                strSQL = strSQL + "	M_COMPE ";
                strSQL = strSQL + "SET";
                strSQL = strSQL + "	NAME        =   :NAME,            ";
                strSQL = strSQL + "	ST_DATE     =   :ST_DATE,         ";
                strSQL = strSQL + "	ED_DATE     =   :ED_DATE,         ";
                strSQL = strSQL + "	REMARKS     =   :REMARKS,         ";
                // LAST_UPDATE_DATE is stamped by the database's Now(), so the row's own value is
                // not used.
                strSQL = strSQL + "	LAST_UPDATE_DATE	= Now()       ";
                strSQL = strSQL + "WHERE";
                strSQL = strSQL + "	C_CODE      = :C_CODE ";

                using (DbCommand dbCmd = pdbconn.CreateCommand()) 
                {
                    dbCmd.CommandText = strSQL;
                    dbCmd.Transaction = trns;

                     
                    // Parameters are added in placeholder order: four SET values, then the WHERE
                    // key.
                    DbParameter dbParam0 = pdbcmmn.CreateParameter();
                    dbParam0.ParameterName = "NAME";
                    dbParam0.Value = drUpdData["NAME"];
                    dbCmd.Parameters.Add(dbParam0);
                    
                    DbParameter dbParam1 = pdbcmmn.CreateParameter();
                    dbParam1.ParameterName = "ST_DATE";
                    dbParam1.Value = drUpdData["ST_DATE"];
                    dbCmd.Parameters.Add(dbParam1);
                    
                    DbParameter dbParam2 = pdbcmmn.CreateParameter();
                    dbParam2.ParameterName = "ED_DATE";
                    dbParam2.Value = drUpdData["ED_DATE"];
                    dbCmd.Parameters.Add(dbParam2);
                    
                    DbParameter dbParam3 = pdbcmmn.CreateParameter();
                    dbParam3.ParameterName = "REMARKS";
                    dbParam3.Value = drUpdData["REMARKS"];
                    dbCmd.Parameters.Add(dbParam3);

                    DbParameter dbParam4 = pdbcmmn.CreateParameter();
                    dbParam4.ParameterName = "C_CODE";
                    dbParam4.Value = drUpdData["C_CODE"];
                    dbCmd.Parameters.Add(dbParam4);
                    
                    ret = dbCmd.ExecuteNonQuery();
             
                }

                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes only the M_COMPE row; games and T_COMPE rows remain unless RegistDel is used.
        /// </summary>
        protected override int Delete(DataRow drDelData, DbTransaction trns)
        {
            try
            {
                int ret = 0;

                string strSQL
                    = "DELETE ";
                strSQL = strSQL + "FROM M_COMPE ";
                strSQL = strSQL + "WHERE";
                strSQL = strSQL + "	C_CODE    = :C_CODE ";

                using (DbCommand dbCmd = pdbconn.CreateCommand()) 
                {
                    dbCmd.CommandText = strSQL;
                    dbCmd.Transaction = trns;

                    DbParameter dbParam0 = pdbcmmn.CreateParameter();
                    dbParam0.ParameterName = "C_CODE";
                    dbParam0.Value = drDelData["C_CODE"];
                    dbCmd.Parameters.Add(dbParam0);

                    ret = dbCmd.ExecuteNonQuery();
                }

                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Removes every game under the competition's C_CODE, not just one; the count can be zero
        /// or more.
        /// </summary>
        private int DeleteGame(DataRow drDelData, DbTransaction trns)
        {
            try
            {
                int ret = 0;

                string strSQL
                    = "DELETE ";
                strSQL = strSQL + "FROM M_GAME ";
                strSQL = strSQL + "WHERE";
                strSQL = strSQL + "	C_CODE    = :C_CODE ";

                using (DbCommand dbCmd = pdbconn.CreateCommand()) 
                {
                    dbCmd.CommandText = strSQL;
                    dbCmd.Transaction = trns;

                    DbParameter dbParam0 = pdbcmmn.CreateParameter();
                    dbParam0.ParameterName = "C_CODE";
                    dbParam0.Value = drDelData["C_CODE"];
                    dbCmd.Parameters.Add(dbParam0);

                    ret = dbCmd.ExecuteNonQuery();
                }

                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Clears all T_COMPE rows for the C_CODE, whatever game they belong to.
        /// </summary>
        private int DeleteT_COMPE(DataRow drDelData, DbTransaction trns)
        {
            try
            {
                int ret = 0;

                string strSQL
                    = "DELETE ";
                strSQL = strSQL + "FROM T_COMPE ";
                strSQL = strSQL + "WHERE";
                strSQL = strSQL + "	C_CODE    = :C_CODE ";

                using (DbCommand dbCmd = pdbconn.CreateCommand()) 
                {
                    dbCmd.CommandText = strSQL;
                    dbCmd.Transaction = trns;

                    DbParameter dbParam0 = pdbcmmn.CreateParameter();
                    dbParam0.ParameterName = "C_CODE";
                    dbParam0.Value = drDelData["C_CODE"];
                    dbCmd.Parameters.Add(dbParam0);

                    ret = dbCmd.ExecuteNonQuery();
                }

                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// With no WHERE clause, this empties the whole M_COMPE table within trns.
        /// </summary>
        protected override int Delete(DbTransaction trns)
        {
            try
            {
                int ret = 0;

                string strSQL
                    = "DELETE ";
                strSQL = strSQL + "FROM M_COMPE ";


                using (DbCommand dbCmd = pdbconn.CreateCommand()) 
                {
                    dbCmd.CommandText = strSQL;
                    dbCmd.Transaction = trns;


                    ret = dbCmd.ExecuteNonQuery();
                }

                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
    #endregion
}
