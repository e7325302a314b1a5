/*
 * Reads and writes rows of the T_COMPE table, keyed by C_CODE and T_NO, through the connection and
 * factory objects inherited from ExeQuery. Each public read builds parameterised SQL and fills a
 * DataSet table named T_COMPE through a data adapter. It then passes that table to PostProcess to
 * set a (C_CODE, T_NO) primary key and clear its change state, and closes the shared connection in
 * finally. The protected Insert, Update and two Delete overrides run on the transaction the caller
 * passes in and return the affected-row count. BIRTH_YY is stored as a year, but the list reads
 * expose it as BIRTH_AGE measured against the current year, and Insert and Update turn BIRTH_AGE
 * back into a year.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace DataAccess
{
    /// <summary>
    /// 対戦相手を管理するテーブルのクエリ
    /// </summary>
    public class TCompe : ExeQuery
    {
        /// <summary>
        /// コンストラクタ
        /// 初期設定後のデータベース接続情報
        /// </summary>
        /// <param name="dbcommon">初期設定後のデータベース接続情報</param>
        public TCompe(DbCommon dbcommon) : base(dbcommon) { }

        /// <summary>
        /// 指定されたコードの最大値を抽出する
        /// </summary>
        /// <param name="C_Code">団体コード</param>
        /// <returns>対象テーブル</returns>
        public DataTable GetMaxCode(string C_Code)
        {
            try
            {
                // MAX with no GROUP BY still yields exactly one row, so a C_CODE with no entries
                // returns a row whose MAX_CODE is DBNull rather than an empty table; callers must
                // handle that value.
                string strSql =
                    "SELECT " +
                    "\tMAX(TC.T_NO) AS MAX_CODE " +
                    "FROM " +
                    "\tT_COMPE AS TC    " +
                    "WHERE    " +
                    "C_CODE = :C_CODE";

                DataSet ds = new DataSet();
                // The command comes from the connection, while the parameters and the adapter come
                // from pdbcmmn. Both command and adapter are disposed by their using blocks, and
                // Fill opens the connection itself if it is closed.
                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    cmd.CommandText = strSql;
                    DbParameter parm = pdbcmmn.CreateParameter();

                    parm.ParameterName = "C_CODE";
                    parm.Value = C_Code;
                    cmd.Parameters.Add(parm);

                    using (DbDataAdapter adpt = pdbcmmn.CreateDataAdapter())
                    {
                        adpt.SelectCommand = cmd;
                        adpt.Fill(ds, "T_COMPE");
                    }
                }
                // The name "T_COMPE" given to Fill is the key used here to find the filled table
                // in the DataSet.
                PostProcess(ds.Tables["T_COMPE"]);
                return ds.Tables["T_COMPE"];
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Runs on success and on error, so every read call leaves the shared connection
                // closed afterwards.
                pdbconn.Close();
            }
        }

        /// <summary>
        /// 指定されたコードでシードありの最大値を抽出する
        /// </summary>
        /// <param name="C_Code">団体コード</param>
        /// <param name="GameName">種目名称</param>
        /// <returns>対象テーブル</returns>
        public DataTable GetSeedMaxCode(string C_Code, string GameName)
        {
            try
            {
                // Rows whose SEED is 99999 are left out of the maximum, so seeds 1, 2 and 99999
                // give MAX_CODE 2. If only 99999 rows, or no rows, match the code and game,
                // MAX_CODE is DBNull.
                string strSql =
                    "SELECT " +
                    "\tMAX(TC.SEED) AS MAX_CODE " +
                    "FROM " +
                    "\tT_COMPE AS TC     " +
                    "WHERE    " +
                    "C_CODE = :C_CODE  " + 
                    "AND      GAME_NAME = :GAME_NAME  " +
                    "AND      SEED <>99999      ";

                DataSet ds = new DataSet();
                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    cmd.CommandText = strSql;
                    DbParameter parm = pdbcmmn.CreateParameter();

                    parm.ParameterName = "C_CODE";
                    parm.Value = C_Code;
                    cmd.Parameters.Add(parm);
                    // Parameters are added in the order :C_CODE and :GAME_NAME appear in the SQL
                    // text.
                    DbParameter parm2 = pdbcmmn.CreateParameter();

                    parm2.ParameterName = "GAME_NAME";
                    parm2.Value = GameName;
                    cmd.Parameters.Add(parm2);

                    using (DbDataAdapter adpt = pdbcmmn.CreateDataAdapter())
                    {
                        adpt.SelectCommand = cmd;
                        adpt.Fill(ds, "T_COMPE");
                    }
                }
                PostProcess(ds.Tables["T_COMPE"]);
                return ds.Tables["T_COMPE"];
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                pdbconn.Close();
            }
        }

        /// <summary>
        /// 対戦相手チェック用の内容の取得
        /// </summary>
        /// <returns>対応列定義テーブル</returns>
        public DataTable GetColumnDefine()
        {
            try
            {
                // The year is taken on the client and written into the SQL as a literal. BIRTH_AGE
                // is therefore the current year minus BIRTH_YY: a BIRTH_YY forty years before the
                // current year gives 40, and a NULL BIRTH_YY stays NULL.
                int intYear = System.DateTime.Now.Year;

                // WHERE 1 = 2 never matches, so Fill returns an empty table whose columns have the
                // same names and order as the list queries. The result serves as a column
                // definition without reading any data.
                string strSql =
                    "SELECT " +
                    "\tTC.C_CODE,          " +
                    "\tTC.T_NO,            " +
                    "\tTC.M_NAME,          " +
                    "\tTC.B_NAME,          " +
                    "\tTC.GAME_NAME,          " + 
                    "TC.BIRTH_YY, " +
                    "IIF(TC.BIRTH_YY IS NULL,NULL," + intYear.ToString() + " - TC.BIRTH_YY)  AS BIRTH_AGE, " +
                    "\tTC.SEED,            " +
                    "\tTC.INDEX_NO,        " +
                    "\tTC.SERIAL_NO,       " +
                    "\tTC.SEQ_NO,          " +
                    "\tTC.CREATE_DATE,     " +
                    "\tTC.LAST_UPDATE_DATE " +
                    "FROM " +
                    "\tT_COMPE AS TC    " +
                    "WHERE " +
                    "\t1 = 2 ";

                DataSet ds = new DataSet();
                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    cmd.CommandText = strSql;

                    using (DbDataAdapter adpt = pdbcmmn.CreateDataAdapter())
                    {
                        adpt.SelectCommand = cmd;
                        adpt.Fill(ds, "T_COMPE");
                    }
                }

                PostProcess(ds.Tables["T_COMPE"]);
                return ds.Tables["T_COMPE"];
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                pdbconn.Close();
            }
        }

        /// <summary>
        /// 指定の団体コードの対戦相手の取得
        /// </summary>
        /// <returns>対戦相手所属一覧</returns>
        public DataTable GetSpecificList(string C_Code)
        {
            try
            {
                int intYear = System.DateTime.Now.Year;
                
                // The column list is the same as in GetColumnDefine, restricted to one C_CODE and
                // sorted by T_NO ascending.
                string strSql =
                    "SELECT " +
                    "\tTC.C_CODE,          " +
                    "\tTC.T_NO,            " +
                    "\tTC.M_NAME,          " +
                    "\tTC.B_NAME,          " +
                    "\tTC.GAME_NAME,          " +
                    "TC.BIRTH_YY, " +
                    "IIF(TC.BIRTH_YY IS NULL,NULL," + intYear.ToString() + " - TC.BIRTH_YY)  AS BIRTH_AGE, " +
                    "\tTC.SEED,            " +
                    "\tTC.INDEX_NO,        " +
                    "\tTC.SERIAL_NO,       " +
                    "\tTC.SEQ_NO,          " +
                    "\tTC.CREATE_DATE,     " +
                    "\tTC.LAST_UPDATE_DATE " +
                    "FROM " +
                    "\tT_COMPE AS TC    " +
                    "WHERE " +
                    "\tC_CODE    = :C_CODE " +
                    "ORDER BY " +
                    "\tT_NO  ";

                DataSet ds = new DataSet();
                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    cmd.CommandText = strSql;

                    DbParameter parm = pdbcmmn.CreateParameter();

                    parm.ParameterName = "C_CODE";
                    // C_CODE is the only placeholder, so exactly one parameter is added.
                    parm.Value = C_Code;
                    cmd.Parameters.Add(parm);

                    using (DbDataAdapter adpt = pdbcmmn.CreateDataAdapter())
                    {
                        adpt.SelectCommand = cmd;
                        adpt.Fill(ds, "T_COMPE");
                    }
                }

                PostProcess(ds.Tables["T_COMPE"]);
                return ds.Tables["T_COMPE"];
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                pdbconn.Close();
            }
        }

        /// <summary>
        /// 指定の団体コードの対戦相手の取得
        /// </summary>
        /// <returns>対戦相手所属一覧</returns>
        public DataTable GetSpecificData(string C_Code,string GameName,string BilongName,string MemberName)
        {
            try
            {
                int intYear = System.DateTime.Now.Year;

                string strSql =
                    "SELECT " +
                    "\tTC.C_CODE,          " +
                    "\tTC.T_NO,            " +
                    "\tTC.M_NAME,          " +
                    "\tTC.B_NAME,          " +
                    "\tTC.GAME_NAME,          " +
                    "TC.BIRTH_YY, " +
                    "IIF(TC.BIRTH_YY IS NULL,NULL," + intYear.ToString() + " - TC.BIRTH_YY)  AS BIRTH_AGE, " +
                    "\tTC.SEED,            " +
                    "\tTC.INDEX_NO,        " +
                    "\tTC.SERIAL_NO,       " +
                    "\tTC.SEQ_NO,          " +
                    "\tTC.CREATE_DATE,     " +
                    "\tTC.LAST_UPDATE_DATE " +
                    "FROM " +
                    "\tT_COMPE AS TC    " +
                    "WHERE " +
                    "\tC_CODE    = :C_CODE " +
                    "";
                // The literal "ALL" switches a filter off. For example, GameName "ALL", BilongName
                // "X" and MemberName "ALL" give WHERE C_CODE = :C_CODE AND B_NAME = :B_NAME, with
                // parameters C_CODE then B_NAME.
                if (GameName!="ALL")
                {
                     strSql += "AND      GAME_NAME = :GAME_NAME  " ;                   
                }
                if (BilongName != "ALL")
                {
                    strSql += "AND      B_NAME = :B_NAME  ";
                }
                if (MemberName != "ALL")
                {
                    strSql += "AND      M_NAME = :M_NAME  ";
                }
                // ORDER BY is appended after all optional conditions so that the clause order
                // stays valid whichever filters are on.
                strSql += "ORDER BY " +
                    "\tT_NO";

                DataSet ds = new DataSet();
                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    cmd.CommandText = strSql;

                    DbParameter parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "C_CODE";
                    parm.Value = C_Code;
                    cmd.Parameters.Add(parm);

                    // These tests repeat the SQL tests above in the same order, so each
                    // placeholder in the text gets one parameter in matching order. Change the two
                    // sets together.
                    if (GameName != "ALL") 
                    {
                        DbParameter parm2 = pdbcmmn.CreateParameter();
                        parm2.ParameterName = "GAME_NAME";
                        parm2.Value = GameName;
                        cmd.Parameters.Add(parm2);
                    }

                    if (BilongName != "ALL")
                    {
                        DbParameter parm2 = pdbcmmn.CreateParameter();
                        parm2.ParameterName = "B_NAME";
                        parm2.Value = BilongName;
                        cmd.Parameters.Add(parm2);
                    }

                    if (MemberName != "ALL")
                    {
                        DbParameter parm2 = pdbcmmn.CreateParameter();
                        parm2.ParameterName = "M_NAME";
                        parm2.Value = MemberName;
                        cmd.Parameters.Add(parm2);
                    }
                    
                    using (DbDataAdapter adpt = pdbcmmn.CreateDataAdapter())
                    {
                        adpt.SelectCommand = cmd;
                        adpt.Fill(ds, "T_COMPE");
                    }
                }

                PostProcess(ds.Tables["T_COMPE"]);
                return ds.Tables["T_COMPE"];
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                pdbconn.Close();
            }
        }

        /// <summary>
        /// 指定の団体コードの対戦相手の取得
        /// </summary>
        /// <returns>対戦相手所属一覧</returns>
        public DataTable GetSeedList(string C_Code,string GameName)
        {
            try
            {
                int intYear = System.DateTime.Now.Year;

                // SEED1 is an empty string where SEED is 99999 and the seed value otherwise. ORDER
                // BY SEED ascending puts the 99999 rows after the numbered ones, so numeric seeds
                // 3, 99999 and 1 come back as 1, 3, 99999.
                string strSql =
                    "SELECT " +
                    "   TC.C_CODE,    " +
                    "   TC.T_NO,      " +
                    "   TC.M_NAME,    " +
                    "   TC.B_NAME,    " +
                    "   TC.GAME_NAME,    " +
                    "TC.BIRTH_YY, " +
                    "IIF(TC.BIRTH_YY IS NULL,NULL," + intYear.ToString() + " - TC.BIRTH_YY)  AS BIRTH_AGE, " +
                    "   TC.SEED,    " +
                    "   IIF(TC.SEED = 99999,'',TC.SEED) AS SEED1,    " +
                    "   TC.INDEX_NO,  " +
                    "   TC.SERIAL_NO, " +
                    "   TC.SEQ_NO,    " +
                    "   TC.CREATE_DATE, " +
                    "   TC.LAST_UPDATE_DATE " +
                    "FROM " +
                    "   T_COMPE AS TC " +
                    "WHERE " +
                    "   C_CODE = :C_CODE " +
                    "   AND GAME_NAME = :GAME_NAME " +
                    "ORDER BY " +
                    "   SEED";

                DataSet ds = new DataSet();
                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    cmd.CommandText = strSql;

                    DbParameter parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "C_CODE";
                    parm.Value = C_Code;
                    cmd.Parameters.Add(parm);

                    // Added after C_CODE to follow the order of the placeholders in the WHERE
                    // clause.
                    DbParameter parm2 = pdbcmmn.CreateParameter();
                    parm2.ParameterName = "GAME_NAME";
                    parm2.Value = GameName;
                    cmd.Parameters.Add(parm2);

                    using (DbDataAdapter adpt = pdbcmmn.CreateDataAdapter())
                    {
                        adpt.SelectCommand = cmd;
                        adpt.Fill(ds, "T_COMPE");
                    }
                }

                PostProcess(ds.Tables["T_COMPE"]);
                return ds.Tables["T_COMPE"];
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                pdbconn.Close();
            }
        }

        /// <summary>
        /// 指定の団体コードの対戦相手の取得
        /// </summary>
        /// <returns>対戦相手所属一覧</returns>
        public DataTable GetSpecificSortList(string C_Code,string GameName,bool SeedFlg)
        {
            try
            {
                int intYear = System.DateTime.Now.Year;

                // The SUB query counts the rows for each B_NAME within the same C_CODE and
                // GAME_NAME. The inner join attaches that count as B_NAME_CNT to every row of the
                // main query.
                string strSql = 
                        "SELECT " +
                        "   TC.C_CODE,    " +
                        "   TC.T_NO,      " +
                        "   TC.M_NAME,    " +
                        "   TC.B_NAME,    " +
                        "   TC.GAME_NAME,    " +
                        "TC.BIRTH_YY, " +
                        "IIF(TC.BIRTH_YY IS NULL,NULL," + intYear.ToString() + " - TC.BIRTH_YY)  AS BIRTH_AGE, " +
                        "   TC.SEED,    " +
                        "   IIF(TC.SEED = 99999,'',TC.SEED) AS SEED1,    " +
                        "   TC.INDEX_NO,  " +
                        "   TC.SERIAL_NO, " +
                        "   TC.SEQ_NO,    " +
                        "   TC.CREATE_DATE, " +
                        "   TC.LAST_UPDATE_DATE " +
                        "FROM " +
                        "   T_COMPE AS TC " +
                        "   INNER JOIN " +
                        "    (SELECT " +
                        "        T_Compe.B_NAME, " +
                        "                           Count(T_Compe.B_NAME) AS B_NAME_CNT " +
                        "   FROM T_Compe " +
                        "   WHERE " +
                        "       T_Compe.C_CODE = :C_CODE " +
                        "           AND         T_Compe.GAME_NAME = :GAME_NAME " +
                        "     GROUP BY T_Compe.B_NAME " +
                        "       ) AS SUB ON TC.B_NAME = SUB.B_NAME " +
                        "   WHERE " +
                        "   TC.C_CODE = :C_CODE " +
                        "        AND      TC.GAME_NAME = :GAME_NAME " +
                        "  ORDER BY " ;
                        // With SeedFlg, SEED is the first sort key. The remaining keys then group
                        // rows by how many entries share their B_NAME (larger groups first), then
                        // by B_NAME, then by CREATE_DATE. Example without SeedFlg: B_NAME A with 3
                        // rows and B with 1 row returns the three A rows first, oldest first, then
                        // the B row.
                        if (SeedFlg==true)
                        {
                           strSql += "TC.SEED ,  ";
                        }
                        // The trailing comma in the optional SEED key lets these keys follow it
                        // directly.
                        strSql += "SUB.B_NAME_CNT DESC, SUB.B_NAME," + 
                        "         TC.CREATE_DATE " ;

                DataSet ds = new DataSet();
                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    cmd.CommandText = strSql;

                    DbParameter parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "C_CODE";
                    parm.Value = C_Code;
                    cmd.Parameters.Add(parm);

                    DbParameter parm2 = pdbcmmn.CreateParameter();
                    parm2.ParameterName = "GAME_NAME";
                    parm2.Value = GameName;
                    cmd.Parameters.Add(parm2);

                    using (DbDataAdapter adpt = pdbcmmn.CreateDataAdapter())
                    {
                        adpt.SelectCommand = cmd;
                        adpt.Fill(ds, "T_COMPE");
                    }
                }

                PostProcess(ds.Tables["T_COMPE"]);
                return ds.Tables["T_COMPE"];
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                pdbconn.Close();
            }
        }
        
        /// <summary>
        /// 取得したテーブルをポストプロセス
        /// </summary>
        /// <param name="dtTarget">対象テーブル</param>
        private void PostProcess(DataTable dtTarget)
        {
            try
            {
                //プライマリキー設定
                DataColumn[] col = new DataColumn[2];
                col[0] = dtTarget.Columns["C_CODE"];
                col[1] = dtTarget.Columns["T_NO"];
                // The key lets callers use Rows.Find with a (C_CODE, T_NO) pair and makes the
                // table reject a second row with the same pair.
                dtTarget.PrimaryKey = col;

                // Leaves every filled row Unchanged, so only edits made later by callers show up
                // as pending changes.
                dtTarget.AcceptChanges();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 指定された行データのINSERTを実施
        /// </summary>
        /// <param name="drInsData">追加対象の行データ</param>
        /// <param name="trns">トランザクション</param>
        /// <returns>ステータス</returns>
        protected override int Insert(DataRow drInsData, DbTransaction trns)
        {
            try
            {
                // Runs in the same transaction before the INSERT. With T_NO set, it removes any
                // existing row with the same C_CODE and T_NO, so the insert acts as a replace.
                // With T_NO empty, Delete narrows by GAME_NAME and B_NAME instead and can remove
                // several rows.
                Delete(drInsData, trns);

                int iRsl = 0;
                string strSql;
                DbParameter parm;

                // Only these eight columns are written here; SEED, INDEX_NO, SERIAL_NO and SEQ_NO
                // get values through Update.
                strSql =
                "INSERT INTO T_Compe (" +
                "   C_CODE,             " +
                "   T_NO,               " +
                "   M_NAME,             " +
                "   B_NAME,             " +
                "   GAME_NAME,          " +
                "   BIRTH_YY,           " +
                "   CREATE_DATE,        " +
                "   LAST_UPDATE_DATE    " +
                ") VALUES (" +
                "   :C_CODE,             " +
                "   :T_NO,               " +
                "   :M_NAME,             " +
                "   :B_NAME,             " +
                "   :GAME_NAME,          " +
                "   :BIRTH_YY,           " +
                "   :CREATE_DATE,        " +
                "   :LAST_UPDATE_DATE    " +
                ")";

                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    cmd.CommandText = strSql;
                    cmd.Transaction = trns;

                    parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "C_CODE";
                    // ToString turns a DBNull field into an empty string, so a missing name or
                    // code is sent as "" rather than NULL.
                    parm.Value = drInsData["C_CODE"].ToString();
                    cmd.Parameters.Add(parm);

                    parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "T_NO";
                    parm.Value = drInsData["T_NO"].ToString();
                    cmd.Parameters.Add(parm);

                    parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "M_NAME";
                    parm.Value = drInsData["M_NAME"].ToString();
                    cmd.Parameters.Add(parm);

                    parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "B_NAME";
                    parm.Value = drInsData["B_NAME"].ToString();
                    cmd.Parameters.Add(parm);

                    parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "GAME_NAME";
                    parm.Value = drInsData["GAME_NAME"].ToString();
                    cmd.Parameters.Add(parm);

                    parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "BIRTH_YY";
                    // The row carries age, not birth year. An empty age stores no birth year (NULL).
                    if (string.IsNullOrEmpty(drInsData["BIRTH_AGE"].ToString()))
                    {
                        // DBNull, not an empty string, so the read queries see BIRTH_YY IS NULL
                        // and return a NULL BIRTH_AGE.
                        parm.Value = System.DBNull.Value;
                    }
                    else
                    {
                        // Negating the age lets AddYears count back. BIRTH_AGE "30" gives -30 and
                        // a birth year 30 below the current one, which the reads turn back into 30
                        // within the same year. A value that is not an integer makes int.Parse
                        // throw, and the insert is not executed.
                        int age = -int.Parse(drInsData["BIRTH_AGE"].ToString());
                        parm.Value = System.DateTime.Now.AddYears(age).Year;
                    }
                    cmd.Parameters.Add(parm);

                    parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "CREATE_DATE";
                    if (drInsData["CREATE_DATE"].ToString() == "")
                    {
                        // An empty CREATE_DATE is filled with the current time as a string in the
                        // current culture's format; a value present in the row is passed on as its
                        // original object.
                        parm.Value = System.DateTime.Now.ToString();
                    }
                    else
                    {
                        parm.Value = drInsData["CREATE_DATE"];
                    }
                    cmd.Parameters.Add(parm);

                    parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "LAST_UPDATE_DATE";
                    if (drInsData["LAST_UPDATE_DATE"].ToString() == "")
                    {
                        // Same rule as CREATE_DATE: an empty value becomes the current time as a
                        // string.
                        parm.Value = System.DateTime.Now.ToString();
                    }
                    else
                    {
                        parm.Value = drInsData["LAST_UPDATE_DATE"];
                    }
                    cmd.Parameters.Add(parm);
                     
                    // Returns the number of rows inserted.
                    iRsl = cmd.ExecuteNonQuery();
                }
                return iRsl;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        
        /// <summary>
        /// 指定された行データの対戦相手を更新する
        /// </summary>
        /// <param name="drUpdData">更新対象の行データ</param>
        /// <param name="trns">トランザクション</param>
        /// <returns>ステータス</returns>
        protected override int Update(DataRow drUpdData, DbTransaction trns)
        {
            try
            {
                int iRsl = 0;
                string strSql;
                DbParameter parm;

                //T_COMPE表の更新
                strSql =
                "UPDATE " +
                "   T_COMPE  " +
                "SET " +
                "   M_NAME           = :M_NAME,        " +
                "   B_NAME           = :B_NAME,        " +
                "   GAME_NAME        = :GAME_NAME,     " +
                "   BIRTH_YY         = :BIRTH_YY,      " +
                "   SEED             = :SEED,          " +
                "   INDEX_NO         = :INDEX_NO,      " +
                "   SERIAL_NO        = :SERIAL_NO,     " +
                "   SEQ_NO           = :SEQ_NO,        " +
                "   LAST_UPDATE_DATE =  Now()       " +
                "WHERE " +
                "   C_CODE    = :C_CODE AND " +
                "   T_NO      = :T_NO   ";

                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    cmd.CommandText = strSql;
                    cmd.Transaction = trns;

                    // Parameters are added in the order of their placeholders, SET columns first
                    // and WHERE keys last. A new SET column needs its parameter at the matching
                    // position. Unlike Insert, the values are passed as raw objects, so DBNull
                    // reaches the table as NULL.
                    parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "M_NAME";
                    parm.Value = drUpdData["M_NAME"];
                    cmd.Parameters.Add(parm);

                    parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "B_NAME";
                    parm.Value = drUpdData["B_NAME"];
                    cmd.Parameters.Add(parm);

                    parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "GAME_NAME";
                    parm.Value = drUpdData["GAME_NAME"];
                    cmd.Parameters.Add(parm);

                    parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "BIRTH_YY";
                    // Same rule as Insert: the age in the row is turned back into a birth year,
                    // and an empty age stores no birth year (NULL).
                    if (string.IsNullOrEmpty(drUpdData["BIRTH_AGE"].ToString()))
                    {
                        parm.Value = System.DBNull.Value;
                    }
                    else
                    {
                        int age = -int.Parse(drUpdData["BIRTH_AGE"].ToString());
                        // Same conversion as in Insert: an age of 25 stores the year 25 below the
                        // current one.
                        parm.Value = System.DateTime.Now.AddYears(age).Year;
                    }
                    cmd.Parameters.Add(parm);

                    parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "SEED";
                    parm.Value = drUpdData["SEED"];
                    cmd.Parameters.Add(parm);

                    parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "INDEX_NO";
                    parm.Value = drUpdData["INDEX_NO"];
                    cmd.Parameters.Add(parm);

                    parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "SERIAL_NO";
                    parm.Value = drUpdData["SERIAL_NO"];
                    cmd.Parameters.Add(parm);

                    parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "SEQ_NO";
                    // SEQ_NO must hold an integer. An empty or DBNull value becomes "" through
                    // ToString, int.Parse throws, and the update is not executed.
                    parm.Value =  int.Parse(drUpdData["SEQ_NO"].ToString());
                    cmd.Parameters.Add(parm);

                    parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "C_CODE";
                    parm.Value = drUpdData["C_CODE"];
                    cmd.Parameters.Add(parm);

                    parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "T_NO";
                    parm.Value = drUpdData["T_NO"];
                    cmd.Parameters.Add(parm);

                    // Returns 0 when no row has that C_CODE and T_NO.
                    iRsl = cmd.ExecuteNonQuery();
                }
                return iRsl;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 指定された行データの対戦相手を削除する
        /// </summary>
        /// <param name="drDelData">削除対象の行データ</param>
        /// <param name="trns">トランザクション</param>
        /// <returns>ステータス</returns>
        protected override int Delete(DataRow drDelData, DbTransaction trns)
        {
            try
            {
                int iRsl = 0;
                string strSql;

                // An empty string here means no filter on that column; a DBNull field also becomes
                // "" through ToString.
                string strT_NO = "";
                string strGAME_NAME = "";
                string strB_NAME = "";

                //指定がある場合
                if (!string.IsNullOrEmpty(drDelData["T_NO"].ToString()))
                {
                    strT_NO = drDelData["T_NO"].ToString();
                }

                //指定がある場合
                if (!string.IsNullOrEmpty(drDelData["GAME_NAME"].ToString()))
                {
                    strGAME_NAME = drDelData["GAME_NAME"].ToString();
                }

                //指定がある場合
                if (!string.IsNullOrEmpty(drDelData["B_NAME"].ToString()))
                {
                    strB_NAME = drDelData["B_NAME"].ToString();
                }

                //削除用コマンド
                strSql =
                "DELETE FROM T_COMPE " +
                "WHERE " +
                "	C_CODE    = :C_CODE ";
                //対象対戦相手をセット
                if (strT_NO != "")
                {
                    // T_NO takes precedence: when it is set, only that one entry of the C_CODE is
                    // deleted, and GAME_NAME and B_NAME are ignored.
                    strSql += "AND      T_NO = :T_NO  ";
                }
                else
                {
                    // Without T_NO, each non-empty name narrows the delete, and with both empty
                    // every row of the C_CODE is removed. Example: GAME_NAME "G" and B_NAME empty
                    // deletes all rows of that C_CODE whose GAME_NAME is "G".
                    if (strGAME_NAME != "")
                    {
                        strSql += "AND      GAME_NAME = :GAME_NAME  ";
                    }

                    if (strB_NAME != "")
                    {
                        strSql += "AND      B_NAME = :B_NAME  ";
                    }

                }
                //共通部分設定
                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    cmd.CommandText = strSql;
                    cmd.Transaction = trns;
                    DbParameter parm;

                    parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "C_CODE";
                    parm.Value = (drDelData["C_CODE"]);
                    cmd.Parameters.Add(parm);

                    // These branches repeat the SQL branches, so the parameters match the
                    // placeholders in number and order.
                    if (strT_NO != "")
                    {
                        parm = pdbcmmn.CreateParameter();
                        parm.ParameterName = "T_NO";
                        parm.Value = strT_NO;
                        cmd.Parameters.Add(parm);
                    }
                    else
                    {
                        if (strGAME_NAME != "")
                        {
                            parm = pdbcmmn.CreateParameter();
                            parm.ParameterName = "GAME_NAME";
                            parm.Value = strGAME_NAME;
                            cmd.Parameters.Add(parm);
                        }

                        if (strB_NAME != "")
                        {
                            parm = pdbcmmn.CreateParameter();
                            parm.ParameterName = "B_NAME";
                            parm.Value = strB_NAME;
                            cmd.Parameters.Add(parm);
                        }
                    }

                    //処理の実施
                    iRsl = cmd.ExecuteNonQuery();
                }

                // The count can be above one when the delete is not narrowed to a single T_NO.
                return iRsl;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 対戦相手情報の全削除
        /// </summary>
        /// <param name="trns">トランザクション</param>
        /// <returns>ステータス</returns>
        protected override int Delete(DbTransaction trns)
        {
            try
            {
                int iRsl = 0;
                string strSql;

                //削除用コマンド
                strSql =
                "DELETE FROM T_COMPE ";

                //共通部分設定
                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    // The statement has no WHERE clause, so it removes every row of T_COMPE for
                    // all C_CODE values within the caller's transaction.
                    cmd.CommandText = strSql;
                    cmd.Transaction = trns;

                    //処理の実施
                    iRsl = cmd.ExecuteNonQuery();
                }

                return iRsl;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
