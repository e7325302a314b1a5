/*
 * Reads and maintains T_RERATION, which maps a SheetName and Name pair to a FldNo, and joins it
 * with W_Reration and M_Reration. Each public read builds SQL and fills a DataSet table named
 * T_RERATION. It then sets a (SheetName, Name) primary key through PostProcess and closes the
 * shared connection in finally. The protected Insert, Update and two Delete overrides run on the
 * caller's transaction and return affected-row counts. Division picks which M_Reration flag
 * filters the master join.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace DataAccess
{
    /// <summary>
    /// EXCELファイル取込用保存定義 Ｔテーブルのクエリ
    /// </summary>
    public class TReration : ExeQuery
    {
        /// <summary>
        /// コンストラクタ
        /// 初期設定後のデータベース接続情報
        /// </summary>
        /// <param name="dbcommon">初期設定後のデータベース接続情報</param>
        public TReration(DbCommon dbcommon) : base(dbcommon) { }

        /// <summary>
        /// 指定された名称で抽出する
        /// </summary>
        /// <param name="SheetName">項目名称</param>
        /// <returns>対象テーブル</returns>
        public DataTable GetSpecificList(string SheetName , string TitleName)
        {
            try
            {
                // Looks up the FldNo mapped to one sheet and one name; a pair with no mapping
                // gives an empty table.
                string strSql =
                    "SELECT " +
                    "  TR.FldNo " +
                    "FROM " +
                    "  T_RERATION AS TR " +
                    "WHERE " +
                    "  TR.SheetName = :SheetName AND " +
                    "  TR.Name      = :Name ";

                DataSet ds = new DataSet();
                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    cmd.CommandText = strSql;

                    // Parameters follow the order of :SheetName and :Name in the WHERE clause.
                    DbParameter parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "SheetName";
                    parm.Value = SheetName;
                    cmd.Parameters.Add(parm);

                    DbParameter parm2 = pdbcmmn.CreateParameter();
                    parm2.ParameterName = "Name";
                    parm2.Value = TitleName;
                    cmd.Parameters.Add(parm2);

                    using (DbDataAdapter adpt = pdbcmmn.CreateDataAdapter())
                    {
                        adpt.SelectCommand = cmd;
                        adpt.Fill(ds, "T_RERATION");
                    }
                }
                PostProcess(ds.Tables["T_RERATION"]);
                return ds.Tables["T_RERATION"];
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
        /// 指定された名称で抽出する
        /// </summary>
        /// <returns>対象テーブル</returns>
        public DataTable GetSpecificJoinList()
        {

            try
            {
                // The LEFT JOIN keeps every W_Reration row: a name with no T_Reration row matching
                // on both Name and SheetName still appears, with FldNo DBNull.
                string strSql =
                    "SELECT " +
                    "  WR.SheetName, " + 
                    "  WR.Name, " +              
                    "  TR.FldNo " +
                    "FROM " +
                    "  W_Reration AS WR " +
                    "  LEFT JOIN " +
                    "  T_Reration AS TR " +
                    "  ON " +
                    "   WR.Name = TR.Name " +
                    "   AND " +
                    "   WR.SheetName = TR.SheetName";

                DataSet ds = new DataSet();
                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    cmd.CommandText = strSql;

                    using (DbDataAdapter adpt = pdbcmmn.CreateDataAdapter())
                    {
                        adpt.SelectCommand = cmd;
                        adpt.Fill(ds, "T_RERATION");
                    }
                }
                PostProcess(ds.Tables["T_RERATION"]);
                return ds.Tables["T_RERATION"];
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
        /// 指定された名称で抽出する
        /// </summary>
        /// <param name="SheetName">項目名称</param>
        /// <returns>対象テーブル</returns>
        public DataTable GetSpecificMasterJoinList(string SheetName, Division Div)
        {

            try
            {
                // The inner joins keep only W_Reration names that have a T_Reration mapping on the
                // same sheet whose FldNo also exists in M_Reration. The WHERE clause drops FldNo
                // values that are NULL or 0. The text ends in AND, so the switch below must append
                // exactly one condition.
                string strSql =
                    "SELECT " +
                    "   WR.NAME, " +
                    "   TR.FldNo, " +
                    "   MR.TableName, " +
                    "  MR.FieldName " +
                    "FROM " +
                    "   W_Reration AS WR INNER JOIN " +
                    "   ( " +
                    "   M_Reration AS MR INNER JOIN " +
                    "   T_Reration AS TR ON " +
                    "   MR.FldNo = TR.FldNo " +
                    "   ) ON ( " +
                    "   WR.Name = TR.Name " +
                    "  ) AND ( " +
                    " WR.SheetName = TR.SheetName " +
                    " )" +
                    "WHERE " +
                    "   TR.FldNo Is Not Null AND " +
                    "   TR.FldNo  <> 0 AND " +
                    "   TR.SheetName = :SheetName AND ";

                // Example: Division.BILONG keeps only fields whose M_Reration row has BilongMaster
                // set to True.
                switch (Div)
                {
                    case Division.GAME:
                        strSql += "   MR.GameMaster   = True " ;
                        break;
                    case Division.BILONG:
                        strSql += "   MR.BilongMaster = True ";
                        break;
                    case Division.MEMBER:
                        strSql += "   MR.MemberMaster = True ";
                        break;
                    default:
                        strSql += "   MR.CompeData    = True ";
                        break;

                }

                DataSet ds = new DataSet();
                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    cmd.CommandText = strSql;

                    // :SheetName is the only placeholder, so exactly one parameter is added.
                    DbParameter parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "SheetName";
                    parm.Value = SheetName;
                    cmd.Parameters.Add(parm);

                    using (DbDataAdapter adpt = pdbcmmn.CreateDataAdapter())
                    {
                        adpt.SelectCommand = cmd;
                        adpt.Fill(ds, "T_RERATION");
                    }
                }
                PostProcess(ds.Tables["T_RERATION"]);
                return ds.Tables["T_RERATION"];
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
                col[0] = dtTarget.Columns["SheetName"];
                col[1] = dtTarget.Columns["Name"];
                // The key lets callers use Rows.Find with a (SheetName, Name) pair and rejects a
                // second row with the same pair.
                dtTarget.PrimaryKey = col;

                // Leaves every filled row Unchanged, so only later edits count as pending changes.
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
                int iRsl = 0;
                string strSql;

                //T_RERATION表のINSERT
                strSql =
                "INSERT INTO T_RERATION (" +
                "   SheetName,         " +
                "   Name,              " +
                "   FldNo          " +
                ") VALUES (" +
                "   :SheetName,         " +
                "   :Name,              " +
                "   :FldNo          " +
                ")";

                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    cmd.CommandText = strSql;
                    cmd.Transaction = trns;

                    // Values are passed as stored in the row without conversion, so a DBNull FldNo
                    // reaches the table as NULL.
                    DbParameter parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "SheetName";
                    parm.Value = drInsData["SheetName"];
                    cmd.Parameters.Add(parm);

                    DbParameter parm2 = pdbcmmn.CreateParameter();
                    parm2.ParameterName = "Name";
                    parm2.Value = drInsData["Name"];
                    cmd.Parameters.Add(parm2);

                    DbParameter parm3 = pdbcmmn.CreateParameter();
                    parm3.ParameterName = "FldNo";
                    parm3.Value = drInsData["FldNo"];
                    cmd.Parameters.Add(parm3);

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
        /// 指定された行データの取込定義を更新する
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

                //T_RERATION表の更新
                strSql =
                "UPDATE" +
                "	T_RERATION SET" +
                "	FldNo       = :FldNo " +
                "WHERE " +
                "	SheetName    = :SheetName AND " +
                "	NAME    = :NAME ";

                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    cmd.CommandText = strSql;
                    cmd.Transaction = trns;

                    // FldNo comes first because its placeholder precedes the two WHERE keys in the
                    // text.
                    DbParameter parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "FldNo";
                    parm.Value = drUpdData["FldNo"];
                    cmd.Parameters.Add(parm);

                    DbParameter parm2 = pdbcmmn.CreateParameter();
                    parm2.ParameterName = "SheetName";
                    parm2.Value = drUpdData["SheetName"];
                    cmd.Parameters.Add(parm2);

                    DbParameter parm3 = pdbcmmn.CreateParameter();
                    parm3.ParameterName = "Name";
                    parm3.Value = drUpdData["Name"];
                    cmd.Parameters.Add(parm3);

                    // Returns 0 when no mapping has that SheetName and Name.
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
        /// 指定された行データの取込定義を削除する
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

                //削除用コマンド
                strSql =
                "DELETE FROM   T_RERATION " +
                "WHERE " +
                "	SheetName    = :SheetName AND " +
                "	NAME    = :NAME ";

                //共通部分設定
                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    // Removes the mapping for one SheetName and Name pair; the two parameters
                    // follow the order of the WHERE clause.
                    cmd.CommandText = strSql;
                    cmd.Transaction = trns;

                    DbParameter parm = pdbcmmn.CreateParameter();
                    parm.ParameterName = "SheetName";
                    parm.Value = drDelData["SheetName"];
                    cmd.Parameters.Add(parm);

                    DbParameter parm2 = pdbcmmn.CreateParameter();
                    parm2.ParameterName = "Name";
                    parm2.Value = drDelData["Name"];
                    cmd.Parameters.Add(parm2);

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

        /// <summary>
        /// 取込定義の全削除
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
                "DELETE FROM T_RERATION ";

                //共通部分設定
                using (DbCommand cmd = pdbconn.CreateCommand())
                {
                    // The statement has no WHERE clause, so it removes the mappings of every sheet
                    // within the caller's transaction.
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

        /// <summary>
        /// Selects which M_Reration flag filters the mapped fields in GetSpecificMasterJoinList;
        /// GAME_MEMBER has no case there and uses CompeData.
        /// </summary>
        public enum Division : int
        {
            GAME = 0,   //種目
            BILONG = 1, //所属
            MEMBER = 2, //選手
            GAME_MEMBER = 3, //種目＆選手
        }

    }
}
