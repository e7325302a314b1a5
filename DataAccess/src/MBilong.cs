/*
 * Reads rows of M_BILONG through the inherited pdbconn connection and pdbcmmn helper into
 * DataTables, and PostProcess keys each one on B_CODE and accepts its rows. The write side has two
 * layers. Insert, Update and the two Delete overrides run on a transaction that the caller passes
 * in. RegistDel and RegistMemberDel open the connection themselves, own their transaction, and
 * commit or roll back. The delete paths read DataRowVersion.Original, so they expect rows that
 * carry an original version, such as rows loaded by these reads.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;

namespace DataAccess
{
    /// <summary>
    /// Data access for the M_BILONG group master. Reads close the shared connection when done.
    /// Deleting a group also removes its members and its competition entries in one transaction.
    /// </summary>
    public class MBilong : ExeQuery
    {
        /// <summary>
        /// The constructor only hands dbcommon to ExeQuery. Every method below works through the
        /// inherited pdbconn and pdbcmmn members.
        /// </summary>
        public MBilong(DbCommon dbcommon)
            : base(dbcommon)
        {
        }


        /// <summary>
        /// 最大コード取得
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetMaxCode()
        {
            try
            {
                string strSql = "";

                // An aggregate with no GROUP BY returns exactly one row, even on an empty table.
                // With no groups stored, MAX_CODE is DBNull rather than a missing row. Example:
                // stored codes 1, 4 and 9 give a single row with MAX_CODE 9.
                strSql = "SELECT 	" +
                         "       MAX(BG.B_CODE) as MAX_CODE " +
                         " FROM 	" +
                         "       M_BILONG BG    ";

                DataSet dsTarget = new DataSet();

                // The command has no Transaction set, so it reads only what other work has already
                // committed.
                using (DbCommand cmmd = pdbconn.CreateCommand())
                {
                    //コマンド設定
                    cmmd.CommandText = strSql;
                    using (var acnt = pdbcmmn.CreateDataAdapter())
                    {
                        acnt.SelectCommand = cmmd;
                        // Fill opens a closed connection by itself and closes it again when it is
                        // done, which is why no Open call precedes it. The table name passed here
                        // is the key that the following lines use to look the table up.
                        acnt.Fill(dsTarget, "M_BILONG");
                    }
                }

                // PostProcess looks up B_CODE, which this query does not select. The key column it
                // sets is therefore null here.
                PostProcess(dsTarget.Tables["M_BILONG"]);
                return dsTarget.Tables["M_BILONG"];
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The finally block runs on success and on failure. A caller that had opened
                // pdbconn beforehand therefore finds it closed after this method returns.
                pdbconn.Close();
            }
        }

        /// <summary>
        /// リスト用列定義情報取得
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetColumnDefine()
        {
            try
            {
                string strSql = "";

                // The condition 1 = 2 matches no rows. The result is an empty table that carries
                // only the column layout.
                strSql = "SELECT 	" +
                         "       BG.B_CODE,        " +
                         "       BG.B_ORDER,       " +
                         "       BG.NAME,          " +
                         "       BG.KANA,          " +
                         "       BG.FULLNAME,      " +
                         "       BG.POST,          " +
                         "       BG.ADDRESS1,      " +
                         "       BG.ADDRESS2,      " +
                         "       BG.MASTER_NAME,   " +
                         "       BG.USER_NAME,     " +
                         "       BG.TEL,           " +
                         "       BG.MOBILE,        " +
                         "       BG.FAX,           " +
                         "       BG.REMARKS,       " +
                         "       BG.CREATE_DATE,   " +
                         "       BG.LAST_UPDATE_DATE " +
                         " FROM 	" +
                         "       M_BILONG BG       " +
                         "  WHERE " +
                         "       1 = 2 ";

                // The columns and their names are those of GetSpecificList.
                DataSet dsTarget = new DataSet();

                // The command is built the same way as in the other reads, so the empty result
                // gets the same schema handling.
                using (DbCommand cmmd = pdbconn.CreateCommand())
                {
                    //コマンド設定
                    cmmd.CommandText = strSql;
                    using (var acnt = pdbcmmn.CreateDataAdapter())
                    {
                        acnt.SelectCommand = cmmd;
                        // Even with zero rows, Fill builds the sixteen columns from the result
                        // schema, and that column layout is what callers use.
                        acnt.Fill(dsTarget, "M_BILONG");
                    }
                }

                // Setting the key on this empty table makes B_CODE unique and non-null. A caller
                // that adds two rows with the same code, or a row with no code, gets an exception
                // when it adds the row.
                PostProcess(dsTarget.Tables["M_BILONG"]);
                return dsTarget.Tables["M_BILONG"];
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
        /// 球名マスタのリスト取得（全て）
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetSpecificList()
        {
            try
            {
                string strSql = "";

                // Lists every group ordered by B_ORDER, keyed on B_CODE. The column names here
                // match the ones Insert and Update write.
                strSql = "SELECT " +
                         "       BG.B_CODE,        " +
                         "       BG.B_ORDER,       " +
                         "       BG.NAME,        " +
                         "       BG.KANA,        " +
                         "       BG.FULLNAME,    " +
                         "       BG.POST,        " +
                         "       BG.ADDRESS1,    " +
                         "       BG.ADDRESS2,    " +
                         "       BG.MASTER_NAME, " +
                         "       BG.USER_NAME,   " +
                         "       BG.TEL,         " +
                         "       BG.MOBILE,      " +
                         "       BG.FAX,         " +
                         "       BG.REMARKS,     " +
                         "       BG.CREATE_DATE, " +
                         "       BG.LAST_UPDATE_DATE " +
                         " FROM " +
                         "       M_BILONG BG" +
                         " ORDER BY" +
                         "       B_ORDER";

                DataSet dsTarget = new DataSet();

                // There is no parameter and no WHERE clause, so the whole master is read in one
                // pass.
                using (DbCommand cmmd = pdbconn.CreateCommand())
                {
                    //コマンド設定
                    cmmd.CommandText = strSql;
                    using (var acnt = pdbcmmn.CreateDataAdapter())
                    {
                        acnt.SelectCommand = cmmd;
                        // Rows arrive in B_ORDER order, and that order is the display sequence of
                        // the returned table.
                        acnt.Fill(dsTarget, "M_BILONG");
                    }
                }

                // After this call, the caller can locate a group with Rows.Find(code) instead of
                // scanning the rows.
                PostProcess(dsTarget.Tables["M_BILONG"]);
                return dsTarget.Tables["M_BILONG"];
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
        /// 球名マスタからの指定した球名の情報取得
        /// </summary>
        /// <param name="strItemCode">コード</param>
        /// <returns>DataTable</returns>
        public DataTable GetSpecificData(string strItemCode)
        {
            try
            {
                string strSql = "";

                // Reads the same columns, under the same names, as GetSpecificList.
                strSql = "SELECT 	" +
                         "       BG.B_CODE,        " +
                         "       BG.B_ORDER,       " +
                         "       BG.NAME,          " +
                         "       BG.KANA,          " +
                         "       BG.FULLNAME,      " +
                         "       BG.POST,          " +
                         "       BG.ADDRESS1,      " +
                         "       BG.ADDRESS2,      " +
                         "       BG.MASTER_NAME,   " +
                         "       BG.USER_NAME,     " +
                         "       BG.TEL,           " +
                         "       BG.MOBILE,        " +
                         "       BG.FAX,           " +
                         "       BG.REMARKS,       " +
                         "       BG.CREATE_DATE,   " +
                         "       BG.LAST_UPDATE_DATE " +
                         " FROM 	" +
                         "       M_BILONG BG " +
                         "  WHERE " +
                         "       BG.B_CODE = :ITEM_CODE ";

                DataSet dsTarget = new DataSet();

                using (DbCommand cmmd = pdbconn.CreateCommand())
                {
                    //コマンド設定
                    cmmd.CommandText = strSql;

                    // Binds the code as the named parameter :ITEM_CODE. The value passes through
                    // as given, and an unmatched code returns an empty table.
                    DbParameter dbParam;
                    // The parameter object comes from pdbcmmn rather than from the command, so it
                    // matches the provider that pdbcmmn uses.
                    dbParam = pdbcmmn.CreateParameter();
                    dbParam.ParameterName = "ITEM_CODE";
                    dbParam.Value = strItemCode;
                    cmmd.Parameters.Add(dbParam);

                    using (var acnt = pdbcmmn.CreateDataAdapter())
                    {
                        acnt.SelectCommand = cmmd;
                        // When codes are unique, the table holds one row for a known code and none
                        // otherwise.
                        acnt.Fill(dsTarget, "M_BILONG");
                    }
                }

                // Because the row is accepted here, it carries an Original version. An edited copy
                // of it can still be deleted by its stored code.
                PostProcess(dsTarget.Tables["M_BILONG"]);
                return dsTarget.Tables["M_BILONG"];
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
        /// 団体戦に出場しているMファイルデータ取得
        /// </summary>
        /// <param name="strCompeCode">競技コード</param>
        /// <returns>DataTable</returns>
        public DataTable GetSpecificList(string strCompeCode)
        {
            try
            {
                string strSql = "";

                // Counts the T_Compe rows per group for one competition. The join is on the
                // group's NAME, not its code, so renaming a group breaks the link to its existing
                // entries.
                strSql = "SELECT   " +
                         "   DISTINCT MB.B_CODE, " +
                         "   MB.NAME, " +
                         "   MB.FULLNAME, " +
                         "   Count(TC.B_NAME) AS M_Count, " +
                         "   MB.B_ORDER " +
                         "   FROM  " +
                         "   T_Compe  AS TC INNER JOIN " +
                         "   M_Bilong AS MB ON " +
                         "   TC.B_NAME = MB.NAME " +
                         "GROUP BY  " +
                         "  MB.B_CODE, " +
                         "  MB.NAME, " +
                         "  MB.FULLNAME, " +
                         "  MB.B_ORDER, " +
                         "  TC.C_CODE, " +
                         "  TC.B_NAME, " +
                         "  TC.C_CODE " +
                         "HAVING  " +
                         "  TC.C_CODE = :C_CODE " +
                         "ORDER BY MB.B_ORDER ";

                // The query filled below keeps one row per group that has at least one T_Compe row
                // for the competition, and M_Count holds that group's entry count. Because of the
                // inner join, groups with no entries are absent rather than listed with 0.
                // Example: group A has three rows for competition 01 and two rows for 02. With
                // C_CODE 01, the result is one row for A with M_Count 3.
                DataSet dsTarget = new DataSet();

                using (DbCommand cmmd = pdbconn.CreateCommand())
                {
                    //コマンド設定
                    cmmd.CommandText = strSql;

                    // The competition code is the only value bound. The HAVING clause applies it
                    // after grouping.
                    DbParameter dbParam;
                    dbParam = pdbcmmn.CreateParameter();
                    dbParam.ParameterName = "C_CODE";
                    dbParam.Value = strCompeCode;
                    cmmd.Parameters.Add(dbParam);

                    using (var acnt = pdbcmmn.CreateDataAdapter())
                    {
                        acnt.SelectCommand = cmmd;
                        acnt.Fill(dsTarget, "M_BILONG");
                    }
                }

                // The key is B_CODE, and grouping by B_CODE gives one row per code. The key can
                // therefore be set even though the rows come from a join.
                PostProcess(dsTarget.Tables["M_BILONG"]);
                return dsTarget.Tables["M_BILONG"];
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
        /// 列設定、主キー設定
        /// </summary>
        private void PostProcess(DataTable dtTarget)
        {
            try
            {
                // Declares B_CODE as the single key column. Duplicate codes in a result would make
                // the assignment throw.
                DataColumn[] keyColumns = new DataColumn[1];
                // Columns returns null when the result has no B_CODE column, as happens in
                // GetMaxCode.
                keyColumns[0] = dtTarget.Columns["B_CODE"];
                // Assigning PrimaryKey also marks B_CODE as unique and as not allowing nulls for
                // later rows.
                dtTarget.PrimaryKey = keyColumns;
                // AcceptChanges marks every loaded row Unchanged. This gives each row an Original
                // version that Delete, DeleteMember and DeleteTCompe read later. Rows that callers
                // add afterwards are Added and have no Original version.
                dtTarget.AcceptChanges();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 指定したコードのデータを削除する
        /// </summary>
        /// <param name="dr">DataRow</param>
        /// <param name="CompeCode">競技コード</param>
        /// <returns>int</returns>
        public int RegistDel(DataRow dr,string CompeCode)
        {
            try
            {
                // The total is the number of rows deleted across the three tables. Example: two
                // entries, three members and the group row give 6.
                int iRet = 0;

                // Opens the connection only when it is closed, because BeginTransaction needs an
                // open connection. The finally block closes it again.
                if (pdbconn.State == System.Data.ConnectionState.Closed)
                {
                    pdbconn.Open();
                }

                // The transaction spans all three deletes. Either all of them persist or none of
                // them do.
                using (DbTransaction trns = pdbconn.BeginTransaction())
                {
                    try
                    {
                        // Child rows go first, so entries and members are already gone by the time
                        // the group row is deleted.
                        iRet += DeleteTCompe(dr,CompeCode, trns);
                        // DeleteTCompe has already read the row's Original NAME. If the row had no
                        // Original version, for instance a newly Added row, that read has thrown
                        // and the rollback below has run.
                        iRet += DeleteMember(dr, trns);
                        // By this point the row is known to have an Original version. Delete's
                        // early return of 0 therefore cannot trigger here, and Delete issues its
                        // DELETE.
                        iRet += Delete(dr, trns);
                       
                        // Commit happens before the return. The using block then disposes the
                        // transaction, and the outer finally closes the connection.
                        trns.Commit();
                        return iRet;
                    }
                    catch (Exception ex)
                    {
                        // The rollback restores whichever deletes had already run. Example: if
                        // deleting the group row fails, the removed entries and members come back.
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
                // The connection is closed whether the call commits, rolls back or fails to open.
                pdbconn.Close();
            }
        }

        /// <summary>
        /// 競技データ削除
        /// </summary>
        /// <param name="drDelData">DataRow</param>
        /// <param name="CompeCode">競技コード</param>
        /// <param name="trns">DbTransaction</param>
        /// <returns>削除件数</returns>
        private int DeleteTCompe(DataRow drDelData,string CompeCode, DbTransaction trns)
        {
            try
            {
                int iRet = 0;

                //取得
                string strSql = "DELETE FROM T_COMPE WHERE" +
                                "	B_NAME    = :B_NAME AND " +
                                "   C_CODE    = :C_CODE ";

                // Each delete creates its own command on the shared connection. Only the
                // transaction object ties the commands together.
                using (DbCommand cmmd = pdbconn.CreateCommand())
                {
                    //コマンド設定
                    cmmd.CommandText = strSql;
                    // With OleDb, a command on a connection that has a pending local transaction
                    // must have that transaction assigned, or executing it throws.
                    cmmd.Transaction = trns;
                    DbParameter dbParam;
                    dbParam = pdbcmmn.CreateParameter();
                    dbParam.ParameterName = "B_NAME";
                    // Uses the Original version of the name, so a row whose NAME was edited before
                    // deletion still matches its stored entries.
                    dbParam.Value = drDelData["NAME", DataRowVersion.Original];
                    cmmd.Parameters.Add(dbParam);
                    // Parameters are added in the order B_NAME then C_CODE, the same order as the
                    // placeholders in the WHERE clause.
                    DbParameter dbParam1;
                    dbParam1 = pdbcmmn.CreateParameter();
                    dbParam1.ParameterName = "C_CODE";
                    // Only the entries for the given competition are removed. The group's entries
                    // in other competitions are left in place.
                    dbParam1.Value = CompeCode;
                    cmmd.Parameters.Add(dbParam1);

                    // The count is 0 when the group has no entries in this competition. RegistDel
                    // treats that as success, not as an error.
                    iRet = cmmd.ExecuteNonQuery();
                }

                return iRet;

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// メンバーマスタ削除
        /// </summary>
        /// <param name="drDelData">DataRow</param>
        /// <param name="trns">DbTransaction</param>
        /// <returns>削除件数</returns>
        private int DeleteMember(DataRow drDelData, DbTransaction trns)
        {
            try
            {
                int iRet = 0;

                //取得
                string strSql = "DELETE FROM M_MEMBER WHERE" +
                                "	B_CODE    = :B_CODE ";

                // This command removes every member row of the group, with no filter on
                // competition.
                using (DbCommand cmmd = pdbconn.CreateCommand())
                {
                    //コマンド設定
                    cmmd.CommandText = strSql;
                    // The command joins the caller's transaction, so a later rollback in RegistDel
                    // restores these members.
                    cmmd.Transaction = trns;
                    DbParameter dbParam;
                    dbParam = pdbcmmn.CreateParameter();
                    dbParam.ParameterName = "B_CODE";
                    // Takes the Original code, so the delete matches the stored key even if the
                    // in-memory value has changed.
                    dbParam.Value = drDelData["B_CODE", DataRowVersion.Original];
                    cmmd.Parameters.Add(dbParam);

                    // Example: a group with three members returns 3, and a group with none returns
                    // 0.
                    iRet = cmmd.ExecuteNonQuery();
                }

                return iRet;

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// 指定したコードのデータを削除する
        /// </summary>
        /// <param name="dr">DataRow</param>
        /// <returns>int</returns>
        public int RegistMemberDel(DataRow dr)
        {
            try
            {
                // The return value counts member rows only. The group row in M_BILONG stays in
                // place.
                int iRet = 0;

                // The connection is opened here because BeginTransaction needs an open connection.
                if (pdbconn.State == System.Data.ConnectionState.Closed)
                {
                    pdbconn.Open();
                }

                using (DbTransaction trns = pdbconn.BeginTransaction())
                {
                    try
                    {
                        // DelMember is the only step, but it still runs inside a transaction. A
                        // failure therefore rolls back any member rows already removed by that
                        // statement.
                        iRet += DelMember(dr, trns);

                        trns.Commit();
                        return iRet;
                    }
                    catch (Exception ex)
                    {
                        // Rollback runs before the exception propagates. The finally block then
                        // closes the connection.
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
                // As in RegistDel, the connection is closed after the call even if the caller
                // opened it.
                pdbconn.Close();
            }
        }

        /// <summary>
        /// メンバーマスタ削除
        /// </summary>
        /// <param name="drDelData">DataRow</param>
        /// <param name="trns">DbTransaction</param>
        /// <returns>削除件数</returns>
        private int DelMember(DataRow drDelData, DbTransaction trns)
        {
            try
            {
                int iRet = 0;

                //取得
                string strSql = "DELETE FROM M_MEMBER WHERE" +
                                "	B_CODE    = :B_CODE ";

                using (DbCommand cmmd = pdbconn.CreateCommand())
                {
                    //コマンド設定
                    cmmd.CommandText = strSql;
                    // The caller's transaction is attached, so the commit in RegistMemberDel
                    // decides whether the member deletions persist.
                    cmmd.Transaction = trns;
                    DbParameter dbParam;
                    dbParam = pdbcmmn.CreateParameter();
                    dbParam.ParameterName = "B_CODE";
                    // Reads the Current version of B_CODE, unlike DeleteMember. On a row marked
                    // Deleted this throws.
                    dbParam.Value = drDelData["B_CODE"];
                    cmmd.Parameters.Add(dbParam);

                    // When the group has no members, the statement affects 0 rows and completes
                    // normally.
                    iRet = cmmd.ExecuteNonQuery();
                }

                return iRet;

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// データ追加
        /// </summary>
        /// <param name="drInsData">DataRow</param>
        /// <returns>int</returns>
        protected override int Insert(DataRow drInsData, DbTransaction trns)
        {
            // Insert first deletes any row with the same original code, so saving an existing code
            // replaces it rather than failing on a duplicate key. For a brand-new row, Delete
            // returns 0.
            try
            {
                //戻り値の初期化
                int iRet = 0;

                //既存データの削除

                Delete(drInsData, trns);

                //データの挿入
                string strSql = "INSERT INTO M_BILONG (" +
                                "	B_CODE,          " +
                                "	B_ORDER,         " +
                                "	NAME,            " +
                                "	KANA,            " +
                                "	FULLNAME,        " +
                                "	POST,            " +
                                "	ADDRESS1,        " +
                                "	ADDRESS2,        " +
                                "	MASTER_NAME,     " +
                                "	USER_NAME,       " +
                                "	TEL,             " +
                                "	MOBILE,          " +
                                "	FAX,             " +
                                "	REMARKS,         " +
                                "	CREATE_DATE,     " +
                                "	LAST_UPDATE_DATE   ) VALUES (" +
                                "	:B_CODE,          " +
                                "	:B_ORDER,         " +
                                "	:NAME,            " +
                                "	:KANA,            " +
                                "	:FULLNAME,        " +
                                "	:POST,            " +
                                "	:ADDRESS1,        " +
                                "	:ADDRESS2,        " +
                                "	:MASTER_NAME,     " +
                                "	:USER_NAME,       " +
                                "	:TEL,             " +
                                "	:MOBILE,          " +
                                "	:FAX,             " +
                                "	:REMARKS,         " +
                                "	:CREATE_DATE,     " +
                                "	:LAST_UPDATE_DATE    )";


                // Parameters are added in the same order as the column list and placeholders. A
                // new column must be added at the same position in all three places.
                using (DbCommand cmmd = pdbconn.CreateCommand())
                {
                    //コマンド設定
                    cmmd.CommandText = strSql;
                    cmmd.Transaction = trns;

                    DbParameter param;
                    param = pdbcmmn.CreateParameter();
                    param.ParameterName = "B_CODE";
                    // B_CODE is read from the Current version. The Delete above used the Original
                    // version. Example: a row loaded with code 5 and edited to 7 deletes row 5 and
                    // inserts row 7, so the stored key changes.
                    param.Value = drInsData["B_CODE"];
                    cmmd.Parameters.Add(param);

                    DbParameter param1;
                    param1 = pdbcmmn.CreateParameter();
                    param1.ParameterName = "B_ORDER";
                    param1.Value = drInsData["B_ORDER"];
                    cmmd.Parameters.Add(param1);

                    DbParameter param2;
                    param2 = pdbcmmn.CreateParameter();
                    param2.ParameterName = "NAME";
                    param2.Value = drInsData["NAME"];
                    cmmd.Parameters.Add(param2);

                    DbParameter param3;
                    param3 = pdbcmmn.CreateParameter();
                    param3.ParameterName = "KANA";
                    param3.Value = drInsData["KANA"];
                    cmmd.Parameters.Add(param3);

                    DbParameter param4;
                    param4 = pdbcmmn.CreateParameter();
                    param4.ParameterName = "FULLNAME";
                    param4.Value = drInsData["FULLNAME"];
                    cmmd.Parameters.Add(param4);

                    DbParameter param5;
                    param5 = pdbcmmn.CreateParameter();
                    param5.ParameterName = "POST";
                    param5.Value = drInsData["POST"];
                    cmmd.Parameters.Add(param5);

                    DbParameter param6;
                    param6 = pdbcmmn.CreateParameter();
                    param6.ParameterName = "ADDRESS1";
                    param6.Value = drInsData["ADDRESS1"];
                    cmmd.Parameters.Add(param6);

                    DbParameter param7;
                    param7 = pdbcmmn.CreateParameter();
                    param7.ParameterName = "ADDRESS2";
                    param7.Value = drInsData["ADDRESS2"];
                    cmmd.Parameters.Add(param7);

                    DbParameter param8;
                    param8 = pdbcmmn.CreateParameter();
                    param8.ParameterName = "MASTER_NAME";
                    param8.Value = drInsData["MASTER_NAME"];
                    cmmd.Parameters.Add(param8);

                    DbParameter param9;
                    param9 = pdbcmmn.CreateParameter();
                    param9.ParameterName = "USER_NAME";
                    param9.Value = drInsData["USER_NAME"];
                    cmmd.Parameters.Add(param9);

                    DbParameter param10;
                    param10 = pdbcmmn.CreateParameter();
                    param10.ParameterName = "TEL";
                    param10.Value = drInsData["TEL"];
                    cmmd.Parameters.Add(param10);

                    DbParameter param11;
                    param11 = pdbcmmn.CreateParameter();
                    param11.ParameterName = "MOBILE";
                    param11.Value = drInsData["MOBILE"];
                    cmmd.Parameters.Add(param11);

                    DbParameter param12;
                    param12 = pdbcmmn.CreateParameter();
                    param12.ParameterName = "FAX";
                    param12.Value = drInsData["FAX"];
                    cmmd.Parameters.Add(param12);

                    DbParameter param13;
                    param13 = pdbcmmn.CreateParameter();
                    param13.ParameterName = "REMARKS";
                    param13.Value = drInsData["REMARKS"];
                    cmmd.Parameters.Add(param13);

                    DbParameter param14;
                    param14 = pdbcmmn.CreateParameter();
                    param14.ParameterName = "CREATE_DATE";
                    // An empty or DBNull creation date falls back to the current time, passed as a
                    // text string.
                    if (drInsData["CREATE_DATE"].ToString() == "")
                    {
                        // DateTime.Now.ToString() formats the time with the current culture. The
                        // text stored is therefore whatever that format produces.
                        param14.Value = DateTime.Now.ToString();
                    }
                    else
                    {
                        // A creation date already present in the row passes through unchanged. A
                        // row re-saved through the delete-then-insert path keeps its original
                        // creation date.
                        param14.Value = drInsData["CREATE_DATE"];
                    }
                    cmmd.Parameters.Add(param14);

                    DbParameter param15;
                    param15 = pdbcmmn.CreateParameter();
                    param15.ParameterName = "LAST_UPDATE_DATE";
                    // The last-update date follows the same rule: if it is blank, the current time
                    // is used.
                    if (drInsData["LAST_UPDATE_DATE"].ToString() == "")
                    {
                        // A blank last-update date is filled with the current time. A non-blank
                        // value is taken from the row as it stands, which differs from Update,
                        // where the database's Now() always overwrites it.
                        param15.Value = DateTime.Now.ToString();
                    }
                    else
                    {
                        param15.Value = drInsData["LAST_UPDATE_DATE"];
                    }
                    cmmd.Parameters.Add(param15);

                    // The result counts the inserted row alone. Any row removed by the preceding
                    // Delete is not added to iRet.
                    iRet = cmmd.ExecuteNonQuery();
                }

                return iRet;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 情報の更新
        /// </summary>
        /// <param name="drUpdData">DataRow</param>
        /// <returns>int</returns>
        protected override int Update(DataRow drUpdData, DbTransaction trns)
        {
            try
            {
                //戻り値の初期化
                int iRet = 0;

                //データの更新
                string strSql = "UPDATE" +
                                "	M_BILONG SET" +
                                "	B_ORDER     =   :B_ORDER,         " +
                                "	NAME        =   :NAME,            " +
                                "	KANA        =   :KANA,            " +
                                "	FULLNAME    =   :FULLNAME,        " +
                                "	POST        =   :POST,            " +
                                "	ADDRESS1    =   :ADDRESS1,        " +
                                "	ADDRESS2    =   :ADDRESS2,        " +
                                "	MASTER_NAME =   :MASTER_NAME,     " +
                                "	USER_NAME   =   :USER_NAME,       " +
                                "	TEL         =   :TEL,             " +
                                "	MOBILE      =   :MOBILE,          " +
                                "	FAX         =   :FAX,             " +
                                "	REMARKS     =   :REMARKS,         " +
                                "	LAST_UPDATE_DATE" +
                                "	= Now()" +
                                "	WHERE" +
                                "	B_CODE    = :B_CODE ";

                // CREATE_DATE is not in the SET list, so updates keep it. LAST_UPDATE_DATE comes
                // from the database's Now(), whatever the row holds.
                using (DbCommand cmmd = pdbconn.CreateCommand())
                {
                    //コマンド設定
                    cmmd.CommandText = strSql;
                    // The command runs on the caller's transaction, so the caller commits or rolls
                    // back this update together with its other changes.
                    cmmd.Transaction = trns;

                    // These parameters are named, but in OleDb binding follows the order they are
                    // added. They must stay in the same order as the placeholders, with B_CODE
                    // last.
                    DbParameter param;
                    param = pdbcmmn.CreateParameter();
                    param.ParameterName = "B_ORDER";
                    param.Value = drUpdData["B_ORDER"];
                    cmmd.Parameters.Add(param);

                    DbParameter param1;
                    param1 = pdbcmmn.CreateParameter();
                    param1.ParameterName = "NAME";
                    param1.Value = drUpdData["NAME"];
                    cmmd.Parameters.Add(param1);

                    DbParameter param2;
                    param2 = pdbcmmn.CreateParameter();
                    param2.ParameterName = "KANA";
                    param2.Value = drUpdData["KANA"];
                    cmmd.Parameters.Add(param2);

                    DbParameter param3;
                    param3 = pdbcmmn.CreateParameter();
                    param3.ParameterName = "FULLNAME";
                    param3.Value = drUpdData["FULLNAME"];
                    cmmd.Parameters.Add(param3);

                    DbParameter param4;
                    param4 = pdbcmmn.CreateParameter();
                    param4.ParameterName = "POST";
                    param4.Value = drUpdData["POST"];
                    cmmd.Parameters.Add(param4);

                    DbParameter param5;
                    param5 = pdbcmmn.CreateParameter();
                    param5.ParameterName = "ADDRESS1";
                    param5.Value = drUpdData["ADDRESS1"];
                    cmmd.Parameters.Add(param5);

                    DbParameter param6;
                    param6 = pdbcmmn.CreateParameter();
                    param6.ParameterName = "ADDRESS2";
                    param6.Value = drUpdData["ADDRESS2"];
                    cmmd.Parameters.Add(param6);

                    DbParameter param7;
                    param7 = pdbcmmn.CreateParameter();
                    param7.ParameterName = "MASTER_NAME";
                    param7.Value = drUpdData["MASTER_NAME"];
                    cmmd.Parameters.Add(param7);

                    DbParameter param8;
                    param8 = pdbcmmn.CreateParameter();
                    param8.ParameterName = "USER_NAME";
                    param8.Value = drUpdData["USER_NAME"];
                    cmmd.Parameters.Add(param8);

                    DbParameter param9;
                    param9 = pdbcmmn.CreateParameter();
                    param9.ParameterName = "TEL";
                    param9.Value = drUpdData["TEL"];
                    cmmd.Parameters.Add(param9);

                     DbParameter param10;
                    param10 = pdbcmmn.CreateParameter();
                    param10.ParameterName = "MOBILE";
                    param10.Value = drUpdData["MOBILE"];
                    cmmd.Parameters.Add(param10);

                    DbParameter param11;
                    param11 = pdbcmmn.CreateParameter();
                    param11.ParameterName = "FAX";
                    param11.Value = drUpdData["FAX"];
                    cmmd.Parameters.Add(param11);

                    DbParameter param12;
                    param12 = pdbcmmn.CreateParameter();
                    param12.ParameterName = "REMARKS";
                    param12.Value = drUpdData["REMARKS"];
                    cmmd.Parameters.Add(param12);

                    DbParameter param13;
                    param13 = pdbcmmn.CreateParameter();
                    param13.ParameterName = "B_CODE";
                    // The WHERE clause uses the Current B_CODE, so this statement cannot change a
                    // row's key. Example: a row loaded as 5 and edited to 7 targets row 7. Row 5
                    // is left unchanged, and the result is 0 if no row 7 exists.
                    param13.Value = drUpdData["B_CODE"];
                    cmmd.Parameters.Add(param13);

                    // The result is 0 when no stored row has the code. That case does not raise an
                    // exception, so a caller must check the count to detect it.
                    iRet = cmmd.ExecuteNonQuery();
                }

                return iRet;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 指定したコードのデータを削除する
        /// </summary>
        /// <param name="drDelData">DataRow</param>
        /// <returns>int</returns>
        protected override int Delete(DataRow drDelData, DbTransaction trns)
        {
            try
            {
                // A freshly added row has no Original version, so this read throws. The method
                // then returns 0 without touching the database, which is what makes the delete in
                // Insert harmless for new rows.
                drDelData["B_CODE", DataRowVersion.Original].ToString();
            }
            catch
            {
                // The catch block swallows any exception from the read above and reports 0 deleted
                // rows, so no DELETE is sent for such a row.
                return 0;
            }

            try
            {
                int iRet = 0;

                //取得
                string strSql = "DELETE FROM M_BILONG WHERE" +
                                "	B_CODE    = :B_CODE ";


                // This command deletes the group row alone, not its members or competition
                // entries.
                using (DbCommand cmmd = pdbconn.CreateCommand())
                {
                    //コマンド設定
                    cmmd.CommandText = strSql;
                    cmmd.Transaction = trns;

                    DbParameter dbParam;
                    dbParam = pdbcmmn.CreateParameter();
                    dbParam.ParameterName = "B_CODE";
                    // The Original code is used for the same reason as in the version check above.
                    // The delete matches the key as it was loaded, not as it was edited.
                    dbParam.Value = drDelData["B_CODE", DataRowVersion.Original];
                    cmmd.Parameters.Add(dbParam);

                    // The count is 1 when the stored code exists, or 0 if another action has
                    // already removed it.
                    iRet = cmmd.ExecuteNonQuery();
                }

                return iRet;

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// ファイル内のデータを削除する
        /// </summary>
        /// <returns>int</returns>
        protected override int Delete(DbTransaction trns)
        {
            try
            {
                int iRet = 0;

                //取得
                string strSql = "DELETE FROM M_BILONG ";

                // The statement has no WHERE clause and no parameters, so it clears the whole
                // M_BILONG table.
                using (DbCommand cmmd = pdbconn.CreateCommand())
                {
                    cmmd.CommandText = strSql;
                    cmmd.Transaction = trns;

                    // This statement removes every group row but leaves the M_MEMBER and T_COMPE
                    // rows in place, unlike RegistDel. Example: twelve stored groups return 12.
                    iRet = cmmd.ExecuteNonQuery();
                }

                // The count comes from ExecuteNonQuery. An empty table gives 0 and does not raise
                // an exception.
                return iRet;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
