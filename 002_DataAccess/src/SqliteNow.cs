using System;
using Mono.Data.Sqlite;

namespace DataAccess
{
    /// <summary>
    /// Jet の Now() を SQLite に与える（UPDATE 文の LAST_UPDATE_DATE = Now() 用）
    /// プロバイダは読み込み済みアセンブリの属性付き関数を最初の接続時に登録する
    /// </summary>
    [SqliteFunction(Name = "Now", Arguments = 0, FuncType = FunctionType.Scalar)]
    public class SqliteNow : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return DateTime.Now;
        }
    }
}
