/*
 * Reads the M_RERATION table and returns it as a DataTable keyed by FldNo. Each public method
 * builds a fixed SELECT sorted by FldNo and runs it through a data adapter on the inherited
 * connection. The rows land in a table named M_RERATION, which PostProcess then gives its key. The
 * connection is closed after every call, whether it succeeds or fails.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;

namespace DataAccess
{
    public class MReration : ExeQuery
    {
        public MReration(DbCommon dbcommon)
            : base(dbcommon)
        {
        }

        /// <summary>
        /// 関連コードのリスト取得
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetSpecificList()
        {
            try
            {
                string strSql = "";

                // Only FldNo and REMARKS are selected, and ascending FldNo fixes the row order
                // callers see.
                strSql = "SELECT " +
                         "  MR.FldNo, " +
                         "  MR.REMARKS " +
                         "  FROM  " +
                         "  M_RERATION AS MR " +
                         " ORDER BY" +
                         "   FldNo";

                DataSet dsTarget = new DataSet();

                using (DbCommand cmmd = pdbconn.CreateCommand())
                {
                    //コマンド設定
                    cmmd.CommandText = strSql;
                    using (var acnt = pdbcmmn.CreateDataAdapter())
                    {
                        acnt.SelectCommand = cmmd;
                        // This table name must match the lookups below, or Tables[...] returns
                        // null and PostProcess fails.
                        acnt.Fill(dsTarget, "M_RERATION");
                    }
                }

                PostProcess(dsTarget.Tables["M_RERATION"]);
                return dsTarget.Tables["M_RERATION"];
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on exceptions, so the shared connection is closed after each
                // query.
                pdbconn.Close();
            }
        }

        /// <summary>
        /// Runs the same query as GetSpecificList but also returns TableName and FieldName for each
        /// row.
        /// </summary>
        public DataTable GetSpecificListAll()
        {
            try
            {
                string strSql = "";

                strSql = "SELECT " +
                         "  MR.FldNo, " +
                         "  MR.TableName, " +
                         "  MR.FieldName, " +
                         "  MR.REMARKS " +
                         "  FROM " +
                         "  M_RERATION AS MR " +
                         " ORDER BY" +
                         "   FldNo";

                DataSet dsTarget = new DataSet();

                using (DbCommand cmmd = pdbconn.CreateCommand())
                {
                    //コマンド設定
                    cmmd.CommandText = strSql;
                    using (var acnt = pdbcmmn.CreateDataAdapter())
                    {
                        acnt.SelectCommand = cmmd;
                        acnt.Fill(dsTarget, "M_RERATION");
                    }
                }

                PostProcess(dsTarget.Tables["M_RERATION"]);
                return dsTarget.Tables["M_RERATION"];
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
                DataColumn[] keyColumns = new DataColumn[1];
                // Only FldNo forms the key, so duplicate FldNo values make the PrimaryKey
                // assignment throw; once it is set, Rows.Find can look up a row by FldNo.
                keyColumns[0] = dtTarget.Columns["FldNo"];
                dtTarget.PrimaryKey = keyColumns;
                // Marks every loaded row Unchanged, so later edits are tracked against the data as
                // read.
                dtTarget.AcceptChanges();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
