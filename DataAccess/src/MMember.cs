/*
 * Reads and writes member rows in the M_MEMBER table through the connection and helper fields
 * inherited from ExeQuery. The public readers build a SELECT, fill it into a DataTable named
 * M_MEMBER, key that table on M_CODE through PostProcess and close the connection in finally,
 * whether the fill succeeds or throws. The protected Insert, Update and Delete overrides each run
 * one parameterized statement on the transaction they are handed, return the affected row count
 * and leave the connection as it is. Readers expose an age column computed from the stored birth
 * year, and Insert and Update turn that age back into a year.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace DataAccess
{
    /// <summary>
    /// Insert and Update read BIRTH_AGE from the row and ignore its BIRTH_YY, so a row given to
    /// them needs the columns of the GetSpecificList result.
    /// </summary>
    public class MMember : ExeQuery
    {
        #region 初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dbcommon">共通クラス</param>
        public MMember(DbCommon dbcommon) : base(dbcommon) { }
        #endregion

        #region 社員データ取得
        /// <summary>
        /// Returns a one-column table, MAX_CODE, holding the largest M_CODE; as an aggregate over
        /// the whole table it yields one row, whose value is DBNull when M_MEMBER has no rows.
        /// </summary>
        public DataTable GetMaxCode()
        {
            try
            {
                string sqlSelect = 
                            "SELECT " +
                            "	MAX(MM.M_CODE) as MAX_CODE " +
                            "FROM " +
                            "	M_MEMBER MM " +
                            "   ";

                DataSet dsTarget = new DataSet();
                // The command and the adapter are disposed when their blocks end, so neither
                // outlives the fill.
                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    cmd.CommandText = sqlSelect;
                    // pdbcmmn creates the adapter and the parameters, while pdbconn creates the
                    // commands; both are inherited fields.
                    using (DbDataAdapter da = pdbcmmn.CreateDataAdapter())
                    {
                        da.SelectCommand = cmd;
                        // Fill opens the connection itself when it is closed and, in that case,
                        // closes it again afterwards; the table name given here is the one looked
                        // up on the next lines.
                        da.Fill(dsTarget, "M_MEMBER");
                    }
                }

                this.PostProcess(dsTarget.Tables["M_MEMBER"]);

                // The returned table stays inside its DataSet and is named M_MEMBER even though it
                // holds only MAX_CODE.
                return dsTarget.Tables["M_MEMBER"];

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and failure alike, leaving the connection closed even if it was
                // already open before the call.
                pdbconn.Close();
            }
        }
        #endregion

        #region 所属一覧取得
        /// <summary>
        /// Lists every member with the name from the joined M_BILONG row, ordered by B_ORDER and
        /// then M_ORDER; the LEFT JOIN keeps members whose B_CODE matches no M_BILONG row, with
        /// B_NAME null.
        /// </summary>
        public DataTable GetSpecificList()
        {
            try
            {
                // The current year is read once from the local clock and written into the SQL as a
                // literal, so BIRTH_AGE is that year minus BIRTH_YY, for example 2030 minus 1990
                // gives 40, regardless of whether the birthday has passed yet.
                int iYear = DateTime.Now.Year;

                // IIF keeps BIRTH_AGE null for rows that store no birth year.
                string sqlSelect = 
                            "SELECT " +
                            " " +
                            "MM.M_CODE, " +
                            "MM.M_ORDER, " +
                            "MM.NAME, " +
                            "MM.KANA, " +
                            "MM.B_CODE, " +
                            "BG.NAME AS B_NAME, " +
                            "MM.BIRTH_YY, " +
                            "IIF(MM.BIRTH_YY IS NULL,NULL," + iYear.ToString() + " - MM.BIRTH_YY)  AS BIRTH_AGE, " +
                            "MM.SEX, " +
                            "MM.POST, " +
                            "MM.ADDRESS1, " +
                            "MM.ADDRESS2, " +
                            "MM.TEL, " +
                            "MM.MOBILE, " +
                            "MM.REMARKS, " +
                            "MM.CREATE_DATE, " +
                            "MM.LAST_UPDATE_DATE " +
                            "" +
                            "FROM " +
                            "  M_MEMBER AS MM " +
                            "" +
                            "LEFT JOIN   " +
                            "  M_BILONG AS BG " +
                            "ON " +
                            "  MM.B_CODE = BG.B_CODE " +
                            "ORDER BY " +
                            "  BG.B_ORDER , " +
                            "  MM.M_ORDER   ";

                // A new DataSet per call means each returned table is independent of tables
                // returned earlier.
                DataSet dsTarget = new DataSet();
                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    cmd.CommandText = sqlSelect;
                    using (DbDataAdapter da = pdbcmmn.CreateDataAdapter())
                    {
                        da.SelectCommand = cmd;
                        da.Fill(dsTarget, "M_MEMBER");
                    }
                }

                // Keys the table on M_CODE so callers can find rows by code and the table refuses
                // a second row with the same code.
                this.PostProcess(dsTarget.Tables["M_MEMBER"]);

                return dsTarget.Tables["M_MEMBER"];
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closes the connection whether the query succeeded or threw.
                pdbconn.Close();
            }
        }
        #endregion

        #region 班の所属一覧取得
        /// <summary>
        /// Same columns, join and age calculation as the parameterless overload, but restricted to
        /// members whose B_CODE equals the argument and ordered by M_ORDER alone.
        /// </summary>
        public DataTable GetSpecificList(String B_Code)
        {
            try
            {
                int iYear = DateTime.Now.Year;

                string sqlSelect =
                            "SELECT " +
                            " " +
                            "MM.M_CODE, " +
                            "MM.M_ORDER, " +
                            "MM.NAME, " +
                            "MM.KANA, " +
                            "MM.B_CODE, " +
                            "BG.NAME AS B_NAME, " +
                            "MM.BIRTH_YY, " +
                            "IIF(MM.BIRTH_YY IS NULL,NULL," + iYear.ToString() + " - MM.BIRTH_YY)  AS BIRTH_AGE, " +
                            "MM.SEX, " +
                            "MM.POST, " +
                            "MM.ADDRESS1, " +
                            "MM.ADDRESS2, " +
                            "MM.TEL, " +
                            "MM.MOBILE, " +
                            "MM.REMARKS, " +
                            "MM.CREATE_DATE, " +
                            "MM.LAST_UPDATE_DATE " +
                            "" +
                            "FROM " +
                            "  M_MEMBER AS MM " +
                            "" +
                            "LEFT JOIN " +
                            "  M_BILONG AS BG " +
                            "ON " +
                            "  MM.B_CODE = BG.B_CODE " +
                            "WHERE " +
                            "  MM.B_CODE = :B_CODE " +
                            "  " +
                            "ORDER BY " +
                            "	MM.M_ORDER ";

                DataSet dsTarget = new DataSet();
                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    cmd.CommandText = sqlSelect;

                    // Trim needs B_Code to be non-null; a null argument throws here and is
                    // rethrown after the finally block closes the connection.
                    if (B_Code.Trim().Length > 0)
                    {
                        DbParameter Par_B_CODE = pdbcmmn.CreateParameter();
                        Par_B_CODE.ParameterName = "B_CODE";
                        // The argument is bound untrimmed; only the emptiness test uses the
                        // trimmed text.
                        Par_B_CODE.Value = B_Code;
                        cmd.Parameters.Add(Par_B_CODE);
                    }
                    
                    
                    using (DbDataAdapter da = pdbcmmn.CreateDataAdapter())
                    {
                        da.SelectCommand = cmd;
                        da.Fill(dsTarget, "M_MEMBER");
                    }
                }

                this.PostProcess(dsTarget.Tables["M_MEMBER"]);

                return dsTarget.Tables["M_MEMBER"];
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
        #endregion

        /// <summary>
        /// データ取得後の後処理
        /// </summary>
        /// <param name="dtTarget"></param>
        private void PostProcess(DataTable dtTarget)
        {
            try
            {
                //キー項目
                DataColumn[] colPrimaryKey = new DataColumn[1];
                // Looks the key column up by name; setting PrimaryKey fails if two fetched rows
                // share an M_CODE value, and that exception goes back to the reader that called
                // this.
                colPrimaryKey[0] = dtTarget.Columns["M_CODE"];
                dtTarget.PrimaryKey = colPrimaryKey;

                // Marks every row Unchanged, so the row states a caller later sees come only from
                // its own edits after this fetch.
                dtTarget.AcceptChanges();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region データの挿入
        /// <summary>
        /// データの挿入
        /// </summary>
        /// <param name="drInsData"></param>
        /// <param name="trns"></param>
        /// <returns></returns>
        protected override int Insert(DataRow drInsData, DbTransaction trns)
        {
            try
            {
                int iReturnRecord = 0;

                // Inserts one member; the placeholders appear in the same order as the parameters
                // added below, which matters to a provider that binds parameters by position
                // rather than by name.
                string sqlInsert =
                            "INSERT INTO M_MEMBER (" +
                            "  M_CODE," +
                            "  M_ORDER," +
                            "  NAME," +
                            "  KANA," +
                            "  B_CODE," +
                            "  BIRTH_YY," +
                            "  SEX," +
                            "  POST," +
                            "  ADDRESS1," +
                            "  ADDRESS2," +
                            "  TEL," +
                            "  MOBILE," +
                            "  REMARKS," +
                            "  CREATE_DATE," +
                            "  LAST_UPDATE_DATE" +
                            ") VALUES (" +
                            "  :M_CODE," +
                            "  :M_ORDER," +
                            "  :NAME," +
                            "  :KANA," +
                            "  :B_CODE," +
                            "  :BIRTH_YY," +
                            "  :SEX," +
                            "  :POST," +
                            "  :ADDRESS1," +
                            "  :ADDRESS2," +
                            "  :TEL," +
                            "  :MOBILE," +
                            "  :REMARKS," +
                            "  :CREATE_DATE," +
                            "  :LAST_UPDATE_DATE" +
                            ")";

                // This method never opens or closes the inherited connection, so it has to be
                // open, and carry the transaction, before the call.
                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    cmd.CommandText = sqlInsert;
                    // Enlisting the command in the caller's transaction lets the caller commit or
                    // roll back this insert together with its other writes.
                    cmd.Transaction = trns;

                    DbParameter Par_M_CODE = pdbcmmn.CreateParameter();
                    Par_M_CODE.ParameterName = "M_CODE";
                    // Row values are passed as they are, DBNull included, so a null column in the
                    // row becomes NULL in the table.
                    Par_M_CODE.Value = drInsData["M_CODE"];
                    cmd.Parameters.Add(Par_M_CODE);

                    DbParameter Par_M_ORDER = pdbcmmn.CreateParameter();
                    Par_M_ORDER.ParameterName = "M_ORDER";
                    Par_M_ORDER.Value = drInsData["M_ORDER"];
                    cmd.Parameters.Add(Par_M_ORDER);

                    DbParameter Par_NAME = pdbcmmn.CreateParameter();
                    Par_NAME.ParameterName = "NAME";
                    Par_NAME.Value = drInsData["NAME"];
                    cmd.Parameters.Add(Par_NAME);

                    DbParameter Par_KANA = pdbcmmn.CreateParameter();
                    Par_KANA.ParameterName = "KANA";
                    Par_KANA.Value = drInsData["KANA"];
                    cmd.Parameters.Add(Par_KANA);

                    DbParameter Par_B_CODE = pdbcmmn.CreateParameter();
                    Par_B_CODE.ParameterName = "B_CODE";
                    Par_B_CODE.Value = drInsData["B_CODE"];
                    cmd.Parameters.Add(Par_B_CODE);

                    // The stored year always comes from BIRTH_AGE; the row's own BIRTH_YY value is
                    // not read.
                    DbParameter Par_BIRTH_YY = pdbcmmn.CreateParameter();
                    Par_BIRTH_YY.ParameterName = "BIRTH_YY";
                    // An empty or DBNull age stores no birth year (NULL).
                    if (string.IsNullOrEmpty(drInsData["BIRTH_AGE"].ToString()))
                    {
                        Par_BIRTH_YY.Value = DBNull.Value;
                    }
                    else
                    {
                        // The age is negated so AddYears moves the clock back by that many years:
                        // age 40 becomes -40, the stored BIRTH_YY is the current year minus 40,
                        // and the readers turn it back into 40 within the same year. Text that is
                        // not a whole number makes int.Parse throw before the statement runs.
                        int iAge = -int.Parse(drInsData["BIRTH_AGE"].ToString());
                        Par_BIRTH_YY.Value = (DateTime.Now.AddYears(iAge)).Year;
                    }

                    cmd.Parameters.Add(Par_BIRTH_YY);

                    DbParameter Par_SEX = pdbcmmn.CreateParameter();
                    Par_SEX.ParameterName = "SEX";
                    Par_SEX.Value = drInsData["SEX"];
                    cmd.Parameters.Add(Par_SEX);

                    DbParameter Par_POST = pdbcmmn.CreateParameter();
                    Par_POST.ParameterName = "POST";
                    Par_POST.Value = drInsData["POST"];
                    cmd.Parameters.Add(Par_POST);

                    DbParameter Par_ADDRESS1 = pdbcmmn.CreateParameter();
                    Par_ADDRESS1.ParameterName = "ADDRESS1";
                    Par_ADDRESS1.Value = drInsData["ADDRESS1"];
                    cmd.Parameters.Add(Par_ADDRESS1);

                    DbParameter Par_ADDRESS2 = pdbcmmn.CreateParameter();
                    Par_ADDRESS2.ParameterName = "ADDRESS2";
                    Par_ADDRESS2.Value = drInsData["ADDRESS2"];
                    cmd.Parameters.Add(Par_ADDRESS2);

                    DbParameter Par_TEL = pdbcmmn.CreateParameter();
                    Par_TEL.ParameterName = "TEL";
                    Par_TEL.Value = drInsData["TEL"];
                    cmd.Parameters.Add(Par_TEL);

                    DbParameter Par_MOBILE = pdbcmmn.CreateParameter();
                    Par_MOBILE.ParameterName = "MOBILE";
                    Par_MOBILE.Value = drInsData["MOBILE"];
                    cmd.Parameters.Add(Par_MOBILE);

                    DbParameter Par_REMARKS = pdbcmmn.CreateParameter();
                    Par_REMARKS.ParameterName = "REMARKS";
                    Par_REMARKS.Value = drInsData["REMARKS"];
                    cmd.Parameters.Add(Par_REMARKS);

                    DbParameter Par_CREATE_DATE = pdbcmmn.CreateParameter();
                    Par_CREATE_DATE.ParameterName = "CREATE_DATE";
                    // DBNull and empty text both print as an empty string, so either case falls
                    // back to the local clock, passed as text formatted by the current culture
                    // rather than as a DateTime.
                    if (drInsData["CREATE_DATE"].ToString() == "")
                    {
                        Par_CREATE_DATE.Value = DateTime.Now.ToString();
                    }
                    else
                    {
                        // A CREATE_DATE already present in the row is stored unchanged.
                        Par_CREATE_DATE.Value = drInsData["CREATE_DATE"];
                    }
                    cmd.Parameters.Add(Par_CREATE_DATE);

                    DbParameter Par_LAST_UPDATE_DATE = pdbcmmn.CreateParameter();
                    Par_LAST_UPDATE_DATE.ParameterName = "LAST_UPDATE_DATE";
                    // Same fallback for the last-update time; a non-empty value in the row is
                    // stored as given.
                    if (drInsData["LAST_UPDATE_DATE"].ToString() == "")
                    {
                        Par_LAST_UPDATE_DATE.Value = DateTime.Now.ToString();
                    }
                    else
                    {
                        Par_LAST_UPDATE_DATE.Value = drInsData["LAST_UPDATE_DATE"];
                    }
                    cmd.Parameters.Add(Par_LAST_UPDATE_DATE);

                    // ExecuteNonQuery returns the affected row count; a database error propagates
                    // through the catch to the caller, whose transaction then decides the fate of
                    // earlier writes.
                    iReturnRecord = cmd.ExecuteNonQuery();
                }

                return iReturnRecord;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region データの更新
        /// <summary>
        /// データの更新
        /// </summary>
        /// <param name="drUpdData"></param>
        /// <param name="trns"></param>
        /// <returns></returns>
        protected override int Update(DataRow drUpdData, DbTransaction trns)
        {
            try
            {
                int iReturnRecord = 0;

                // Updates the editable columns of the member whose M_CODE matches; M_CODE and
                // CREATE_DATE are not changed, and LAST_UPDATE_DATE comes from Now() evaluated in
                // the SQL, not from the row.
                string sqlUpdate =
                            "UPDATE" +
                            "	M_MEMBER " +
                            "SET" +
                            "	M_ORDER     =   :M_ORDER, " +
                            "	NAME        =   :NAME,  " +
                            "	KANA        =   :KANA,  " +
                            "	B_CODE      =   :B_CODE,  " +
                            "	BIRTH_YY    =   :BIRTH_YY,  " +
                            "	SEX         =   :SEX,  " +
                            "	POST        =   :POST,  " +
                            "	ADDRESS1    =   :ADDRESS1,  " +
                            "	ADDRESS2    =   :ADDRESS2,  " +
                            "	TEL         =   :TEL,  " +
                            "	MOBILE      =   :MOBILE,  " +
                            "	REMARKS     =   :REMARKS,  " +
                            "	LAST_UPDATE_DATE	= Now() " +
                            "WHERE" +
                            "	M_CODE    = :M_CODE ";



                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    cmd.CommandText = sqlUpdate;
                    cmd.Transaction = trns;

                    DbParameter Par_M_ORDER = pdbcmmn.CreateParameter();
                    Par_M_ORDER.ParameterName = "M_ORDER";
                    // Values are read with the row's default version; a DataRow already marked
                    // Deleted throws on such reads, so the row passed here must still hold current
                    // values.
                    Par_M_ORDER.Value = drUpdData["M_ORDER"];
                    cmd.Parameters.Add(Par_M_ORDER);

                    DbParameter Par_NAME = pdbcmmn.CreateParameter();
                    Par_NAME.ParameterName = "NAME";
                    Par_NAME.Value = drUpdData["NAME"];
                    cmd.Parameters.Add(Par_NAME);

                    DbParameter Par_KANA = pdbcmmn.CreateParameter();
                    Par_KANA.ParameterName = "KANA";
                    Par_KANA.Value = drUpdData["KANA"];
                    cmd.Parameters.Add(Par_KANA);

                    DbParameter Par_B_CODE = pdbcmmn.CreateParameter();
                    Par_B_CODE.ParameterName = "B_CODE";
                    Par_B_CODE.Value = drUpdData["B_CODE"];
                    cmd.Parameters.Add(Par_B_CODE);

                    DbParameter Par_BIRTH_YY = pdbcmmn.CreateParameter();
                    Par_BIRTH_YY.ParameterName = "BIRTH_YY";
                    // Same age-to-year conversion as Insert: an empty or DBNull BIRTH_AGE stores
                    // NULL, otherwise the year is the current year minus the age.
                    if (string.IsNullOrEmpty(drUpdData["BIRTH_AGE"].ToString()))
                    {
                        Par_BIRTH_YY.Value = DBNull.Value;
                    }
                    else
                    {
                        int iAge = -int.Parse(drUpdData["BIRTH_AGE"].ToString());
                        Par_BIRTH_YY.Value = (DateTime.Now.AddYears(iAge)).Year;
                    }
                    
                    cmd.Parameters.Add(Par_BIRTH_YY);

                    DbParameter Par_SEX = pdbcmmn.CreateParameter();
                    Par_SEX.ParameterName = "SEX";
                    Par_SEX.Value = drUpdData["SEX"];
                    cmd.Parameters.Add(Par_SEX);

                    DbParameter Par_POST = pdbcmmn.CreateParameter();
                    Par_POST.ParameterName = "POST";
                    Par_POST.Value = drUpdData["POST"];
                    cmd.Parameters.Add(Par_POST);

                    DbParameter Par_ADDRESS1 = pdbcmmn.CreateParameter();
                    Par_ADDRESS1.ParameterName = "ADDRESS1";
                    Par_ADDRESS1.Value = drUpdData["ADDRESS1"];
                    cmd.Parameters.Add(Par_ADDRESS1);

                    DbParameter Par_ADDRESS2 = pdbcmmn.CreateParameter();
                    Par_ADDRESS2.ParameterName = "ADDRESS2";
                    Par_ADDRESS2.Value = drUpdData["ADDRESS2"];
                    cmd.Parameters.Add(Par_ADDRESS2);

                    DbParameter Par_TEL = pdbcmmn.CreateParameter();
                    Par_TEL.ParameterName = "TEL";
                    Par_TEL.Value = drUpdData["TEL"];
                    cmd.Parameters.Add(Par_TEL);

                    DbParameter Par_MOBILE = pdbcmmn.CreateParameter();
                    Par_MOBILE.ParameterName = "MOBILE";
                    Par_MOBILE.Value = drUpdData["MOBILE"];
                    cmd.Parameters.Add(Par_MOBILE);

                    DbParameter Par_REMARKS = pdbcmmn.CreateParameter();
                    Par_REMARKS.ParameterName = "REMARKS";
                    Par_REMARKS.Value = drUpdData["REMARKS"];
                    cmd.Parameters.Add(Par_REMARKS);


                    // M_CODE is added last to match its place in the WHERE clause, after all the
                    // SET placeholders.
                    DbParameter Par_M_CODE = pdbcmmn.CreateParameter();
                    Par_M_CODE.ParameterName = "M_CODE";
                    Par_M_CODE.Value = drUpdData["M_CODE"];
                    cmd.Parameters.Add(Par_M_CODE);
                    
                    // Returns 0 without error when no row has the given M_CODE, so the count is
                    // how a caller can tell that case apart.
                    iReturnRecord = cmd.ExecuteNonQuery();
                }

                return iReturnRecord;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region データの個別削除
        /// <summary>
        /// データの削除
        /// </summary>
        /// <param name="drDelData"></param>
        /// <param name="trns"></param>
        /// <returns></returns>
        protected override int Delete(DataRow drDelData, DbTransaction trns)
        {
            try
            {
                int iReturnRecord = 0;
                // iCol records whether a WHERE has already been written, so the B_CODE test knows
                // to add AND instead.
                int iCol = 0;

                //比較文を作る
                string sqlDelete = "DELETE FROM " +
                                    "M_MEMBER ";
                // Each non-empty key narrows the delete: M_CODE alone gives WHERE M_CODE =
                // :M_CODE, both keys give WHERE M_CODE = :M_CODE AND B_CODE = :B_CODE, and B_CODE
                // alone removes every member with that B_CODE.
                if (!string.IsNullOrEmpty(drDelData["M_CODE"].ToString()))
                {
                    sqlDelete += "WHERE ";
                    iCol++;
                    sqlDelete += "	M_CODE    = :M_CODE ";
                }
                if (!string.IsNullOrEmpty(drDelData["B_CODE"].ToString()))
                {
                    if (iCol == 0)
                    {
                        sqlDelete += "WHERE ";
                    }
                    else
                    {
                        sqlDelete += "AND   ";
                    }
                    sqlDelete += "	B_CODE    = :B_CODE ";
                }


                // When both M_CODE and B_CODE are empty or DBNull no WHERE is added, and the
                // statement removes every row in M_MEMBER.
                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    cmd.CommandText = sqlDelete;
                    cmd.Transaction = trns;

                    // Parameters are bound under the same two tests as the clauses above, so
                    // placeholders and parameters always match in count and order.
                    if (!string.IsNullOrEmpty(drDelData["M_CODE"].ToString()))
                    {
                        DbParameter Par_M_CODE = pdbcmmn.CreateParameter();
                        Par_M_CODE.ParameterName = "M_CODE";
                        Par_M_CODE.Value = drDelData["M_CODE"];
                        cmd.Parameters.Add(Par_M_CODE);
                    }
                    if (!string.IsNullOrEmpty(drDelData["B_CODE"].ToString()))
                    {
                        DbParameter Par_B_CODE = pdbcmmn.CreateParameter();
                        Par_B_CODE.ParameterName = "B_CODE";
                        Par_B_CODE.Value = drDelData["B_CODE"];
                        cmd.Parameters.Add(Par_B_CODE);
                    }

                    // Returns how many rows were removed, which can exceed one when only B_CODE is
                    // set.
                    iReturnRecord = cmd.ExecuteNonQuery();
                }

                return iReturnRecord;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region データの全件削除
        /// <summary>
        /// データの全件削除
        /// </summary>
        /// <param name="trns"></param>
        /// <returns></returns>
        protected override int Delete(DbTransaction trns)
        {
            try
            {
                int iReturnRecord = 0;

                // Clears the whole table inside the caller's transaction and returns the number of
                // rows removed; the removal becomes permanent only when that transaction commits.
                string sqlDelete = "DELETE FROM " +
                                    "M_MEMBER ";

                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    cmd.CommandText = sqlDelete;
                    cmd.Transaction = trns;

                    iReturnRecord = cmd.ExecuteNonQuery();
                }

                return iReturnRecord;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
