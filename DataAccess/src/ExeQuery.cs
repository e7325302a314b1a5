/*
 * Base class for table classes that write rows through one connection taken from DbCommon. Each
 * Regist overload wraps its work in a delegate and passes it to Execute. Execute opens the
 * connection if it is closed, runs the work inside one transaction, then commits, or rolls back
 * and rethrows, and closes the connection in every case. Subclasses supply the SQL by overriding
 * Insert, Update and the two Delete methods. Each Regist returns the sum of the counts those
 * overrides report.
 */
using System;
using System.Data;
using System.Data.Common;

namespace DataAccess
{
    /// <summary>
    /// 各テーブルクラスの基底クラス
    /// 接続を持ち、行の状態または指定モードに従って Insert/Update/Delete を１トランザクションで実行する
    /// </summary>
    public abstract class ExeQuery
    {
        protected DbCommon pdbcmmn;         //DB共通
        protected DbConnection pdbconn;     //接続

        public ExeQuery(DbCommon dbcommon)
        {
            pdbcmmn = dbcommon;
            // The connection is created once per instance and reused by every Regist; Execute
            // reopens it each time because it closes it at the end.
            pdbconn = dbcommon.CreateConnection();
        }

        /// <summary>
        /// The default does nothing and returns 0, so an action a subclass does not override adds
        /// zero to Regist's count.
        /// </summary>
        protected virtual int Insert(DataRow drInsData, DbTransaction trns) { return 0; }

        protected virtual int Update(DataRow drUpdData, DbTransaction trns) { return 0; }

        protected virtual int Delete(DataRow drDelData, DbTransaction trns) { return 0; }

        /// <summary>
        /// Table-wide delete used by Regist(DataTable); its count is never added to a result.
        /// </summary>
        protected virtual int Delete(DbTransaction trns) { return 0; }

        /// <summary>
        /// 表の内容をテーブルの内容で置き換える（全件削除の後、削除行以外を追加）
        /// </summary>
        public int Regist(DataTable dtRegist)
        {
            return Execute(delegate(DbTransaction trns)
            {
                // The count from the delete is dropped, so the result is only the inserted rows:
                // deleting 5 and inserting 3 returns 3.
                Delete(trns);
                return InsertAll(dtRegist, trns);
            });
        }

        /// <summary>
        /// 指定行を指定モードで登録する
        /// </summary>
        public int Regist(DataRow drRegist, DbAccessMode mode)
        {
            return Execute(delegate(DbTransaction trns)
            {
                switch (mode)
                {
                    case DbAccessMode.Added:
                        return Insert(drRegist, trns);
                    case DbAccessMode.Modified:
                        return Update(drRegist, trns);
                    case DbAccessMode.Deleted:
                        return Delete(drRegist, trns);
                    default:
                        // Any other mode still commits an empty transaction and returns 0.
                        return 0;
                }
            });
        }

        /// <summary>
        /// 削除テーブルの行を削除した後、登録テーブルの行（削除行を除く）を追加する
        /// </summary>
        public int Regist(DataTable dtRegist, DataTable dtDelete)
        {
            return Execute(delegate(DbTransaction trns)
            {
                int ret = 0;
                foreach (DataRow dr in dtDelete.Rows)
                {
                    // Rows are passed as they are, whatever their RowState; with 2 deletes and 4
                    // inserts the result is 6.
                    ret += Delete(dr, trns);
                }
                return ret + InsertAll(dtRegist, trns);
            });
        }

        /// <summary>
        /// 削除行以外の行を追加する
        /// </summary>
        private int InsertAll(DataTable dtRegist, DbTransaction trns)
        {
            int ret = 0;
            foreach (DataRow dr in dtRegist.Rows)
            {
                // Reading a Deleted row's current values throws, so such rows are skipped;
                // Unchanged and Modified rows are inserted as well as Added ones.
                if (dr.RowState != DataRowState.Deleted)
                {
                    ret += Insert(dr, trns);
                }
            }
            return ret;
        }

        /// <summary>
        /// 接続を開いて（閉じている場合）１トランザクションで実行し、最後に接続を閉じる
        /// </summary>
        private int Execute(Func<DbTransaction, int> work)
        {
            try
            {
                // Only a Closed connection is opened; in any other state it is used as it is.
                if (pdbconn.State == ConnectionState.Closed)
                {
                    pdbconn.Open();
                }

                using (DbTransaction trns = pdbconn.BeginTransaction())
                {
                    try
                    {
                        int ret = work(trns);
                        trns.Commit();
                        return ret;
                    }
                    catch
                    {
                        // Rolls back before rethrowing, so none of the work's statements stay and
                        // the caller receives the original exception.
                        trns.Rollback();
                        throw;
                    }
                }
            }
            finally
            {
                // Runs on success and on failure, so the connection ends closed even if it was
                // already open when Execute began.
                pdbconn.Close();
            }
        }
    }
}
