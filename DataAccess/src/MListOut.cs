/*
 * Reads the M_ListOut table and builds listing queries over T_Compe, M_Bilong, M_Game and M_Member
 * for one C_CODE; it also inserts, updates and deletes M_ListOut rows. Each SELECT method builds
 * its SQL text, binds its parameter through pdbcmmn, fills a new DataSet under the fixed table
 * name M_ListOut, passes that table to PostProcess and closes pdbconn in finally. The Insert,
 * Update and Delete overrides each run one statement on pdbconn inside the transaction passed in
 * and return the affected row count, leaving the connection open. Insert calls the row Delete
 * first, so a row with the incoming ID is removed before the new row is written, both under the
 * same transaction.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace DataAccess
{
    /// <summary>
    /// Every method takes its commands from pdbconn and its parameters and data adapters from
    /// pdbcmmn, both held by ExeQuery; the constructor only hands dbcommon on to the base.
    /// </summary>
    public class MListOut : DataAccess.ExeQuery
    {
        #region コンストラクタ

        public MListOut(DbCommon dbcommon)
            : base(dbcommon)
        {
        }


        #endregion

        #region SELECTメソッド

        /// <summary>
        /// 出力順データテーブル取得
        /// </summary>
        /// <param name="TableName">テーブル名</param>
        /// <returns>DataTable</returns>
        public DataTable GetSpecificTableList(string TableName)
        {
            // Returns the output rows for one table name, keeping only rows whose SelectYN is
            // true, ordered by [ORDER] with ID breaking ties. ORDER is bracketed because it is a
            // reserved SQL word. For three matching rows with [ORDER] 2, 1, 1 and ID 5, 7, 3, the
            // rows come back as IDs 3, 7, 5.
            try
            {
                //コマンド作成
                string trgSql =
"SELECT " +
"	LO.ID,  " + "\r\n" +
"	LO.Table_Name,  " + "\r\n" +
"	LO.Field_Name,  " + "\r\n" +
"	LO.Text_Name,   " + "\r\n" +
"	LO.[ORDER],       " + "\r\n" +
"	LO.SelectYN,    " + "\r\n" +
"	LO.SortNo       " + "\r\n" +
"FROM " + "\r\n" +
"	M_ListOut LO    " + "\r\n" +
"WHERE " + "\r\n" +
"   LO.Table_Name = :TableName AND" + "\r\n" +
"   LO.SelectYN = True" + "\r\n" +
"ORDER BY " + "\r\n" +
"   LO.[ORDER],      " + "\r\n" +
"   LO.ID       ";

                DataSet ds = new DataSet();

                using (System.Data.Common.DbCommand drv = pdbconn.CreateCommand())
                {
                    drv.CommandText = trgSql;
                    System.Data.Common.DbParameter prm = pdbcmmn.CreateParameter();

                    // The parameter name is written without the colon used in the SQL text, and
                    // the value is bound as a parameter rather than joined into the string.
                    prm.ParameterName = "TableName";
                    prm.Value = TableName;
                    drv.Parameters.Add(prm);


                    using (System.Data.Common.DbDataAdapter da = pdbcmmn.CreateDataAdapter())
                    {
                        da.SelectCommand = drv;
                        //データテーブル名を固定でセットしないとバグる
                        da.Fill(ds, "M_ListOut");
                    }
                }

                // PostProcess and the return both look the table up by the same name given to
                // Fill; with any other name the lookup would return null.
                PostProcess(ds.Tables["M_ListOut"]);

                //戻り値
                return ds.Tables["M_ListOut"];
            }

            catch (Exception e)
            {
                //キャッチした例外を上位層に渡す
                throw e;
            }
            finally
            {
                // Runs whether the query succeeded or threw, so each SELECT method leaves pdbconn
                // closed; the write methods below do not close it.
                pdbconn.Close();
            }
        }


        /// <summary>
        /// 出力順データテーブル取得
        /// </summary>
        /// <param name="CompeCode">大会ｺｰﾄﾞ</param>
        /// <param name="strOrder">出力順文字列</param>
        /// <returns>DataTable</returns>
        public DataTable GetSpecificData_Bilong(string CompeCode, string strOrder)
        {
            // Lists each distinct group name used in T_Compe for one C_CODE with its M_Bilong
            // details. The LEFT JOIN keeps a T_Compe row whose B_NAME has no M_Bilong match, with
            // the MB columns null, and DISTINCT folds the identical rows that several T_Compe rows
            // with the same B_NAME produce into one. TC.B_NAME <> '' drops empty names, and null
            // names too, since a comparison with null is not true.
            try
            {
                //コマンド作成
                string trgSql =
"SELECT " + "\r\n" +
"	DISTINCT  MB.B_ORDER,     " + "\r\n" +
"	MB.FULLNAME,          " + "\r\n" +
"	TC.B_NAME,         " + "\r\n" +
"	MB.MASTER_NAME,       " + "\r\n" +
"	MB.POST,              " + "\r\n" +
"	MB.ADDRESS1,          " + "\r\n" +
"	MB.TEL,               " + "\r\n" +
"	MB.KANA,              " + "\r\n" +
"	MB.ADDRESS2,          " + "\r\n" +
"	MB.USER_NAME,         " + "\r\n" +
"	MB.MOBILE,            " + "\r\n" +
"	MB.FAX,               " + "\r\n" +
"	MB.REMARKS         " + "\r\n" +
"FROM " + "\r\n" +
"	T_Compe  AS TC  " + "\r\n" +
"LEFT JOIN " + "\r\n" +
"	M_Bilong AS MB  " + "\r\n" +
"ON " + "\r\n" +
"	TC.B_NAME = MB.NAME " + "\r\n" +
"WHERE " + "\r\n" +
"	(TC.C_CODE = :C_CODE) " + "\r\n" +
"AND " + "\r\n" +
"	(TC.B_NAME <> '')       " + "\r\n";

                // 出力順文字列がNullでなければ、
                if (!string.IsNullOrEmpty(strOrder))
                {
                    // 出力順文字列
                    trgSql = trgSql + "ORDER BY " + strOrder;
                }
                // When strOrder is non-empty it is appended after ORDER BY as plain SQL text, so
                // it has to name columns this query can sort on, such as "MB.B_ORDER, MB.KANA";
                // when it is null or empty no ORDER BY is added and the row order is left to the
                // database.
                DataSet ds = new DataSet();

                using (System.Data.Common.DbCommand drv = pdbconn.CreateCommand())
                {
                    drv.CommandText = trgSql;
                    System.Data.Common.DbParameter prm = pdbcmmn.CreateParameter();

                    prm.ParameterName = "C_CODE";
                    prm.Value = CompeCode;
                    drv.Parameters.Add(prm);

                    using (System.Data.Common.DbDataAdapter da = pdbcmmn.CreateDataAdapter())
                    {
                        da.SelectCommand = drv;
                        //データテーブル名を固定でセットしないとバグる
                        da.Fill(ds, "M_ListOut");
                    }
                }

                PostProcess(ds.Tables["M_ListOut"]);

                //戻り値
                return ds.Tables["M_ListOut"];
            }

            catch (Exception e)
            {
                //キャッチした例外を上位層に渡す
                throw e;
            }
            finally
            {
                pdbconn.Close();
            }
        }

        
        /// <summary>
        /// 出力順データテーブル取得
        /// </summary>
        /// <param name="CompeCode">大会ｺｰﾄﾞ</param>
        /// <param name="strOrder">出力順文字列</param>
        /// <returns>DataTable</returns>
        public DataTable GetSpecificList_MemberB(string CompeCode, string strOrder)
        {
            // Builds one row per group, entrant and game for a C_CODE, with the group order as
            // ORDERNO. IIf uses TC.B_NAME as TiTLENAME when MB.FULLNAME is null, and the same IIf
            // expression is repeated in GROUP BY so the grouped and selected values match. M_Game
            // has to match on both C_CODE and GAME_NAME, the M_Member LEFT JOIN adds no selected
            // column, and the INNER JOIN to M_Bilong drops rows whose B_NAME has no match.
            try
            {
                //コマンド作成
                string trgSql =
"SELECT " + "\r\n" +
"   MB.B_ORDER      AS ORDERNO,        " + "\r\n" +
"   iif(MB.FULLNAME Is Null,TC.B_NAME,MB.FULLNAME) AS TiTLENAME,      " + "\r\n" +
"   TC.M_NAME       AS NAME,           " + "\r\n" +
"   TC.GAME_NAME    AS SUBNAME      " + "\r\n" +
"FROM " + "\r\n" +
"   ((T_Compe AS TC  " + "\r\n" +
"       INNER JOIN M_Game AS MG " + "\r\n" +
"               ON (MG.C_CODE = TC.C_CODE) " + "\r\n" +
"               AND (TC.GAME_NAME = MG.GAME_NAME)) " + "\r\n" +
"       LEFT JOIN M_Member AS MM " + "\r\n" +
"              ON TC.M_NAME = MM.NAME) " + "\r\n" +
"   INNER JOIN M_Bilong AS MB " + "\r\n" +
"           ON TC.B_NAME = MB.NAME " + "\r\n" +
"GROUP BY " + "\r\n" +
"   MB.B_ORDER, " + "\r\n" +
"   IIf(MB.FULLNAME Is Null,TC.B_NAME,MB.FULLNAME), " + "\r\n" +
"   TC.M_NAME, " + "\r\n" +
"   TC.GAME_NAME, " + "\r\n";


                // 出力順文字列がNullでなければ、
                if (!string.IsNullOrEmpty(strOrder))
                {
                    // 出力順文字列（GROUP BY には並び方向を付けない）
                    trgSql = trgSql + strOrder.Replace(" DESC ", " ") + ", ";
                }
                // TC.C_CODE is added to GROUP BY last so HAVING can filter on it. When strOrder is
                // given it goes into both clauses, because a grouped query can only sort on
                // grouped columns: in GROUP BY with " DESC " replaced by a space, since GROUP BY
                // takes no direction, and unchanged after MB.B_ORDER in ORDER BY. For "TC.M_NAME
                // DESC , TC.GAME_NAME" the text reads "..., TC.M_NAME , TC.GAME_NAME, TC.C_CODE
                // HAVING ... ORDER BY MB.B_ORDER , TC.M_NAME DESC , TC.GAME_NAME". Only " DESC "
                // with a space on each side is replaced.
                trgSql +=
"   TC.C_CODE HAVING " + "\r\n" +
"    (TC.C_CODE = :C_CODE) " + "\r\n" +
"ORDER BY " + "\r\n" +
"   MB.B_ORDER " + "\r\n" +
"";


                // 出力順文字列がNullでなければ、
                if (!string.IsNullOrEmpty(strOrder))
                {
                    // 出力順文字列
                    trgSql = trgSql + ", " + strOrder;
                }
                

                DataSet ds = new DataSet();

                using (System.Data.Common.DbCommand drv = pdbconn.CreateCommand())
                {
                    drv.CommandText = trgSql;
                    System.Data.Common.DbParameter prm = pdbcmmn.CreateParameter();

                    prm.ParameterName = "C_CODE";
                    prm.Value = CompeCode;
                    drv.Parameters.Add(prm);

                    using (System.Data.Common.DbDataAdapter da = pdbcmmn.CreateDataAdapter())
                    {
                        da.SelectCommand = drv;
                        //データテーブル名を固定でセットしないとバグる
                        da.Fill(ds, "M_ListOut");
                    }
                }

                PostProcess(ds.Tables["M_ListOut"]);

                //戻り値
                return ds.Tables["M_ListOut"];
            }

            catch (Exception e)
            {
                //キャッチした例外を上位層に渡す
                throw e;
            }
            finally
            {
                pdbconn.Close();
            }
        }
        public DataTable GetSpecificList_MemberG(string CompeCode, string strOrder)
        {
            // Builds one row per entrant and game for a C_CODE, titled by game name with the group
            // name as SUBNAME and sorted first by MG.G_ORDER. Every join is INNER, and M_Member
            // has to match on both the group's B_CODE and the entrant name, so a T_Compe row
            // without such a member under its group is left out. There is no GROUP BY or DISTINCT,
            // so identical rows are not merged.
            try
            {
                //コマンド作成
                string trgSql =
"SELECT " + "\r\n" +
"   MG.G_ORDER      AS ORDERNO,        " + "\r\n" +
"   TC.GAME_NAME    AS TiTLENAME,      " + "\r\n" +
"   TC.M_NAME       AS NAME,           " + "\r\n" +
"   TC.B_NAME       AS SUBNAME      " + "\r\n" +
"FROM " + "\r\n" +
"   (M_Bilong AS MB INNER JOIN " + "\r\n" +
"   (T_Compe AS TC "+"\r\n"+
"   INNER JOIN " + "\r\n" +
"   M_Game AS MG " + "\r\n" +
"   ON "+"\r\n"+
"   (TC.C_CODE = MG.C_CODE) " + "\r\n" +
"   AND(TC.GAME_NAME = MG.GAME_NAME)) " + "\r\n" +
"   ON MB.NAME = TC.B_NAME) " + "\r\n" +
"   INNER JOIN " + "\r\n" +
"   M_Member AS MM " + "\r\n" +
"   ON " + "\r\n" +
"   (MM.B_CODE = MB.B_CODE) "+ "\r\n" +
"   AND(TC.M_NAME = MM.NAME) " + "\r\n" +
"   WHERE " + "\r\n" +
"   (TC.C_CODE = :C_CODE) " + "\r\n" +
"   ORDER BY " + "\r\n" +
"   MG.G_ORDER " + "\r\n" +
"";


                // 出力順文字列がNullでなければ、
                if (!string.IsNullOrEmpty(strOrder))
                {
                    // 出力順文字列
                    trgSql = trgSql + ", " + strOrder;
                }


                // strOrder only adds sort keys after MG.G_ORDER here; for "TC.M_NAME" the text
                // ends "ORDER BY MG.G_ORDER , TC.M_NAME".
                DataSet ds = new DataSet();

                using (System.Data.Common.DbCommand drv = pdbconn.CreateCommand())
                {
                    drv.CommandText = trgSql;
                    System.Data.Common.DbParameter prm = pdbcmmn.CreateParameter();

                    prm.ParameterName = "C_CODE";
                    prm.Value = CompeCode;
                    drv.Parameters.Add(prm);

                    using (System.Data.Common.DbDataAdapter da = pdbcmmn.CreateDataAdapter())
                    {
                        da.SelectCommand = drv;
                        //データテーブル名を固定でセットしないとバグる
                        da.Fill(ds, "M_ListOut");
                    }
                }

                PostProcess(ds.Tables["M_ListOut"]);

                //戻り値
                return ds.Tables["M_ListOut"];
            }

            catch (Exception e)
            {
                //キャッチした例外を上位層に渡す
                throw e;
            }
            finally
            {
                pdbconn.Close();
            }
        }
        

        /// <summary>
        /// データテーブル後処理
        /// </summary>
        /// <param name="dtTarget"></param>
        private void PostProcess(DataTable dtTarget)
        {
            try
            {
                //取得したデータテーブルの定義を変更する。
                //主キーを登録
                DataColumn[] cols = new DataColumn[1];
                // Setting ID as the primary key lets callers find rows with Rows.Find and makes
                // the table refuse a second row with the same ID.
                cols[0] = dtTarget.Columns["ID"];
                dtTarget.PrimaryKey = cols;

                // Marks every loaded row as unchanged, so the returned table starts with no
                // pending changes.
                dtTarget.AcceptChanges();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        
        #endregion

        #region INSERT

        /// <summary>
        /// INSERT実行
        /// </summary>
        /// <param name="drInsData">追加データ列</param>
        /// <param name="trns">トランザクション情報</param>
        /// <returns>挿入行数</returns>
        protected override int Insert(DataRow drInsData, System.Data.Common.DbTransaction trns)
        {
            // Replaces the stored row: the Delete call first removes any row whose ID equals
            // drInsData["ID"], then the INSERT writes six columns from drInsData. ID is not in the
            // column list, so the stored ID is whatever the table gives a new row. If
            // drInsData["ID"] is DBNull, "ID = NULL" matches nothing and only the insert takes
            // effect.
            try
            {
                int rtCnt = 0;

                //主キーに重複するデータがあるので削除
                Delete(drInsData, trns);

                //コマンド作成
                string trgSql =
"INSERT INTO M_ListOut (" + "\r\n" +
"	Table_Name,     " + "\r\n" +
"	Field_Name,     " + "\r\n" +
"	Text_Name,      " + "\r\n" +
"	[ORDER],        " + "\r\n" +
"	SelectYN,       " + "\r\n" +
"	SortNo            " + "\r\n" +
") VALUES (" + "\r\n" +
"	:Table_Name,    " + "\r\n" +
"	:Field_Name,    " + "\r\n" +
"	:Text_Name,     " + "\r\n" +
"	:ORDER,         " + "\r\n" +
"	:SelectYN,      " + "\r\n" +
"	:SortNo            " + "\r\n" +
") ";

                using (System.Data.Common.DbCommand drv = pdbconn.CreateCommand())
                {
                    drv.CommandText = trgSql;
                    // Setting Transaction puts this insert in trns together with the preceding
                    // delete, so both are committed or rolled back together; pdbconn has to be
                    // open and own trns.
                    drv.Transaction = trns;
                    //パラメータ（）名、() 値は 文字列型（）でセット
                    System.Data.Common.DbParameter prmTable_Name = pdbcmmn.CreateParameter();
                    // Parameters are added in the order their placeholders appear in the SQL,
                    // which keeps them lined up for a provider that binds by position rather than
                    // by name.
                    prmTable_Name.ParameterName = "Table_Name";
                    prmTable_Name.Value = drInsData["Table_Name"];
                    drv.Parameters.Add(prmTable_Name);

                    System.Data.Common.DbParameter prmField_Name = pdbcmmn.CreateParameter();
                    prmField_Name.ParameterName = "Field_Name";
                    prmField_Name.Value = drInsData["Field_Name"];
                    drv.Parameters.Add(prmField_Name);

                    System.Data.Common.DbParameter prmText_Name = pdbcmmn.CreateParameter();
                    prmText_Name.ParameterName = "Text_Name";
                    prmText_Name.Value = drInsData["Text_Name"];
                    drv.Parameters.Add(prmText_Name);

                    System.Data.Common.DbParameter prmORDER = pdbcmmn.CreateParameter();
                    prmORDER.ParameterName = "ORDER";
                    prmORDER.Value = drInsData["ORDER"];
                    drv.Parameters.Add(prmORDER);

                    System.Data.Common.DbParameter prmSelectYN = pdbcmmn.CreateParameter();
                    prmSelectYN.ParameterName = "SelectYN";
                    prmSelectYN.Value = drInsData["SelectYN"];
                    drv.Parameters.Add(prmSelectYN);

                    System.Data.Common.DbParameter prmSortNo = pdbcmmn.CreateParameter();
                    prmSortNo.ParameterName = "SortNo";
                    prmSortNo.Value = drInsData["SortNo"];
                    drv.Parameters.Add(prmSortNo);

                    // Returns 1 for the inserted row; the count from the preceding Delete call is
                    // not added in.
                    rtCnt = drv.ExecuteNonQuery();
                }
                return rtCnt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region UPDATE

        /// <summary>
        /// UPDATE実行
        /// </summary>
        /// <param name="drUpdData">更新データ列</param>
        /// <param name="trns">トランザクション情報</param>
        /// <returns>更新行数</returns>
        protected override int Update(DataRow drUpdData, System.Data.Common.DbTransaction trns)
        {
            // Changes only [ORDER], SelectYN and SortNo of the row with drUpdData["ID"];
            // Table_Name, Field_Name and Text_Name stay as stored, and 0 is returned when no row
            // has that ID.
            try
            {
                int rtCnt = 0;
                //コマンド作成
                string trgSql =
"UPDATE" + "\r\n" +
"	M_ListOut AS LO " + "\r\n" +
"SET" + "\r\n" +
"	[ORDER]        = :ORDER,          " + "\r\n" +
"	SelectYN       = :SelectYN,       " + "\r\n" +
"	SortNo         = :SortNo          " + "\r\n" +
"WHERE" + "\r\n" +
"	ID = :ID  ";
                using (System.Data.Common.DbCommand drv = pdbconn.CreateCommand())
                {
                    drv.CommandText = trgSql;
                    drv.Transaction = trns;
                    //パラメータ（）名、() 値は 文字列型（）でセット

                    System.Data.Common.DbParameter prmORDER = pdbcmmn.CreateParameter();
                    prmORDER.ParameterName = "ORDER";
                    prmORDER.Value = drUpdData["ORDER"];
                    drv.Parameters.Add(prmORDER);

                    System.Data.Common.DbParameter prmSelectYN = pdbcmmn.CreateParameter();
                    prmSelectYN.ParameterName = "SelectYN";
                    prmSelectYN.Value = drUpdData["SelectYN"];
                    drv.Parameters.Add(prmSelectYN);

                    System.Data.Common.DbParameter prmSortNo = pdbcmmn.CreateParameter();
                    prmSortNo.ParameterName = "SortNo";
                    prmSortNo.Value = drUpdData["SortNo"];
                    drv.Parameters.Add(prmSortNo);


                    // ID is added last because :ID comes last in the SQL text, after the three SET
                    // placeholders.
                    System.Data.Common.DbParameter prmID = pdbcmmn.CreateParameter();
                    prmID.ParameterName = "ID";
                    prmID.Value = drUpdData["ID"];
                    drv.Parameters.Add(prmID);

                    rtCnt = drv.ExecuteNonQuery();
                }
                return rtCnt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region DELETE

        /// <summary>
        /// DELETE実行
        /// </summary>
        /// <param name="drDelData">削除データ列</param>
        /// <param name="trns">トランザクション情報</param>
        /// <returns>削除行数</returns>
        protected override int Delete(DataRow drDelData, System.Data.Common.DbTransaction trns)
        {
            // Removes the rows whose ID equals drDelData["ID"] and returns how many went; Insert
            // also calls this before writing.
            try
            {
                int rtCnt = 0;


                //コマンド作成
                string trgSql =
"DELETE FROM M_ListOut WHERE" + "\r\n" +
"	ID    = :ID ";

           using (System.Data.Common.DbCommand drv = pdbconn.CreateCommand())
                {
                    drv.CommandText = trgSql;
                    drv.Transaction = trns;
                    //パラメータ（）名、() 値は 文字列型（）でセット
                    System.Data.Common.DbParameter prmTableName = pdbcmmn.CreateParameter();
                    prmTableName.ParameterName = "ID";
                    prmTableName.Value = drDelData["ID"];
                    drv.Parameters.Add(prmTableName);
                
                    rtCnt = drv.ExecuteNonQuery();
                }
                return rtCnt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// No WHERE clause: removes every row of M_ListOut inside trns and returns the number
        /// deleted, 0 for an empty table.
        /// </summary>
        protected override int Delete(System.Data.Common.DbTransaction trns)
        {
            try
            {
                int rtCnt = 0;


                //コマンド作成
                string trgSql =
"DELETE FROM M_ListOut ";

                using (System.Data.Common.DbCommand drv = pdbconn.CreateCommand())
                {
                    drv.CommandText = trgSql;
                    drv.Transaction = trns;
                    rtCnt = drv.ExecuteNonQuery();
                }
                return rtCnt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
