/*
 * Reads and writes W_RERATION, whose rows pair a SheetName and a Name with a FldNo. Each of the
 * three SELECT methods fills a new DataSet under the fixed table name W_RERATION, passes the table
 * to PostProcess, which keys it on SheetName and Name, and closes pdbconn in finally. The write
 * overrides find a row by that same pair: Insert adds it with FldNo 0, Update sets its FldNo and
 * the row Delete removes it, each on pdbconn inside the caller's transaction and leaving the
 * connection open.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace DataAccess
{
    public class WReration : DataAccess.ExeQuery
    {
        #region コンストラクタ

        public WReration(DbCommon dbcommon)
            : base(dbcommon)
        {
        }

        
        #endregion

        #region SELECTメソッド

        /// <summary>
        /// 項目定義を取得
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetColumnDefine()
        {
            // The condition 1 = 2 is never true, so no rows come back, but Fill still creates the
            // SheetName, Name and FldNo columns; the result is an empty table with that layout.
            try
            {
                //コマンド作成
                string trgSql =
"SELECT " + "\r\n" +
"	WR.SheetName,       " + "\r\n" +
"	WR.Name,            " + "\r\n" +
"	WR.FldNo            " + "\r\n" +
"FROM " + "\r\n" +
"	W_RERATION WR     " + "\r\n" +
"WHERE " + "\r\n" +
"	1 = 2 ";

                DataSet ds = new DataSet();

                using (System.Data.Common.DbCommand drv = pdbconn.CreateCommand())
                {
                    drv.CommandText = trgSql;

                    using (System.Data.Common.DbDataAdapter da = pdbcmmn.CreateDataAdapter())
                    {
                        da.SelectCommand = drv;
                        //データテーブル名を固定でセットしないとバグる
                        da.Fill(ds, "W_RERATION");
                    }
                }

                PostProcess(ds.Tables["W_RERATION"]);
                //戻り値
                return ds.Tables["W_RERATION"];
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
        /// 項目定義一覧取得
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetSpecificList(string SheetName)
        {
            // Returns the Name values stored for one sheet; there is no ORDER BY, so the order is
            // whatever the database returns, and a SheetName with no rows gives an empty table.
            try
            {
                //コマンド作成
                string trgSql =
"SELECT " + "\r\n" +
"   WR.Name " + "\r\n" +
"FROM " + "\r\n" +
"   W_RERATION AS WR "+ "\r\n" +
"WHERE " + "\r\n" +
"   SheetName = :SheetName";

                DataSet ds = new DataSet();

                using (System.Data.Common.DbCommand drv = pdbconn.CreateCommand())
                {
                    drv.CommandText = trgSql;
                    System.Data.Common.DbParameter prm = pdbcmmn.CreateParameter();
                    
                    prm.ParameterName = "SheetName";
                    prm.Value = SheetName;
                    drv.Parameters.Add(prm);

                    using (System.Data.Common.DbDataAdapter da = pdbcmmn.CreateDataAdapter())
                    {
                        da.SelectCommand = drv;
                        //データテーブル名を固定でセットしないとバグる
                        da.Fill(ds, "W_RERATION");
                    }
                }

                // Fill, PostProcess and the return all use the name W_RERATION; with any other
                // name the lookup would return null.
                PostProcess(ds.Tables["W_RERATION"]);


                //戻り値
                return ds.Tables["W_RERATION"];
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
        /// シート名一覧取得
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetSheetNameList()
        {
            // DISTINCT returns each SheetName once, however many Name rows it has; an empty
            // W_RERATION gives an empty table.
            try
            {
                //コマンド作成
                string trgSql =
"SELECT " + "\r\n" +
"   Distinct WR.SheetName " + "\r\n" +
"FROM " + "\r\n" +
"   W_RERATION AS WR " + "\r\n";

                DataSet ds = new DataSet();

                using (System.Data.Common.DbCommand drv = pdbconn.CreateCommand())
                {
                    drv.CommandText = trgSql;

                    using (System.Data.Common.DbDataAdapter da = pdbcmmn.CreateDataAdapter())
                    {
                        da.SelectCommand = drv;
                        //データテーブル名を固定でセットしないとバグる
                        da.Fill(ds, "W_RERATION");
                    }
                }

                PostProcess(ds.Tables["W_RERATION"]);


                //戻り値
                return ds.Tables["W_RERATION"];
            }

            catch (Exception e)
            {
                //キャッチした例外を上位層に渡す
                throw e;
            }
            finally
            {
                // Runs on success and on failure alike, so every SELECT method here ends with
                // pdbconn closed.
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
                DataColumn[] cols = new DataColumn[2];
                // The key is SheetName and Name together, so the same Name may appear under two
                // sheets, but adding a row that repeats both values throws a ConstraintException.
                cols[0] = dtTarget.Columns["SheetName"];
                cols[1] = dtTarget.Columns["Name"];
                dtTarget.PrimaryKey = cols;

                // Marks the loaded rows as unchanged so the table holds no pending changes when
                // returned.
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
            // Writes SheetName and Name from drInsData with FldNo fixed at 0 in the SQL text;
            // within this class FldNo is only changed by Update. Nothing is deleted first, so the
            // pair is not replaced here.
            try
            {
                int rtCnt = 0;

                //コマンド作成
                string trgSql =
"INSERT INTO W_RERATION ( " + "\r\n" +
"                  SheetName,  " + "\r\n" +
"                  Name,       " + "\r\n" +
"                  FldNo       " + "\r\n" +
") VALUES (                    " + "\r\n" +
"                  :SheetName, " + "\r\n" +
"                  :Name,      " + "\r\n" +
"                  0           " + "\r\n" +
")";


                using (System.Data.Common.DbCommand drv = pdbconn.CreateCommand())
                {
                    drv.CommandText = trgSql;
                    // Runs inside trns, so this insert commits or rolls back with the caller's
                    // other statements; pdbconn has to be open and own trns.
                    drv.Transaction = trns;
                    //パラメータ（）名、() 値は 文字列型（）でセット
                    System.Data.Common.DbParameter prmSheetName = pdbcmmn.CreateParameter();
                    prmSheetName.ParameterName = "SheetName";
                    prmSheetName.Value = drInsData["SheetName"];
                    drv.Parameters.Add(prmSheetName);

                    System.Data.Common.DbParameter prmName = pdbcmmn.CreateParameter();
                    prmName.ParameterName = "Name";
                    prmName.Value = drInsData["Name"];
                    drv.Parameters.Add(prmName);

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
            // Changes only FldNo of the row found by SheetName and Name, and returns 0 when no row
            // has that pair.
            try
            {
                int rtCnt = 0;
                //コマンド作成
                string trgSql =
"UPDATE" + "\r\n" +
"   W_RERATION " + "\r\n" +
"SET" + "\r\n" +
"   FldNo       =   :FldNo " + "\r\n" +
"WHERE " + "\r\n" +
"   SheetName   = :SheetName AND " + "\r\n" +
"   NAME        = :NAME ";

                using (System.Data.Common.DbCommand drv = pdbconn.CreateCommand())
                {
                    drv.CommandText = trgSql;
                    drv.Transaction = trns;
                    //パラメータ（）名、() 値は 文字列型（）でセット

                    System.Data.Common.DbParameter prmFldNo = pdbcmmn.CreateParameter();
                    // FldNo is added first because :FldNo comes before the WHERE placeholders; the
                    // order matters for a provider that binds by position.
                    prmFldNo.ParameterName = "FldNo";
                    prmFldNo.Value = drUpdData["FldNo"];
                    drv.Parameters.Add(prmFldNo);

                    System.Data.Common.DbParameter prmSheetName = pdbcmmn.CreateParameter();
                    prmSheetName.ParameterName = "SheetName";
                    prmSheetName.Value = drUpdData["SheetName"];
                    drv.Parameters.Add(prmSheetName);


                    System.Data.Common.DbParameter prmName = pdbcmmn.CreateParameter();
                    prmName.ParameterName = "Name";
                    prmName.Value = drUpdData["Name"];
                    drv.Parameters.Add(prmName);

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
            // Removes the row whose SheetName and Name both match drDelData, the same pair
            // PostProcess uses as the key, and returns the number deleted.
            try
            {
                int rtCnt = 0;

                //コマンド作成
                string trgSql =
"DELETE FROM W_RERATION WHERE" + "\r\n" +
"   SheetName   = :SheetName AND " + "\r\n" +
"   Name        = :Name ";


                using (System.Data.Common.DbCommand drv = pdbconn.CreateCommand())
                {
                    drv.CommandText = trgSql;
                    drv.Transaction = trns;
                    System.Data.Common.DbParameter prmSheetName = pdbcmmn.CreateParameter();
                    prmSheetName.ParameterName = "SheetName";
                    prmSheetName.Value = drDelData["SheetName"];
                    drv.Parameters.Add(prmSheetName);

                    System.Data.Common.DbParameter prmName = pdbcmmn.CreateParameter();
                    prmName.ParameterName = "Name";
                    prmName.Value = drDelData["Name"];
                    drv.Parameters.Add(prmName);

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
        /// No WHERE clause: removes every row of W_RERATION inside trns and returns how many were
        /// deleted.
        /// </summary>
        protected override int Delete(System.Data.Common.DbTransaction trns)
        {
            try
            {
                int rtCnt = 0;

                //コマンド作成
                string trgSql =
"DELETE FROM W_RERATION ";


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
