/*
 * Adds two Jet-style scalar functions to SQLite so that Jet SQL runs unchanged. Now returns the
 * local current time. IIF returns its second or third argument depending on whether the first is
 * true.
 */
using System;
using Mono.Data.Sqlite;

namespace DataAccess
{
    // Jet の関数を SQLite に与える。プロバイダは読み込み済みアセンブリの属性付き関数を最初の接続時に登録する

    /// <summary>
    /// Now()：現在日時（UPDATE 文の LAST_UPDATE_DATE = Now() 用）
    /// </summary>
    [SqliteFunction(Name = "Now", Arguments = 0, FuncType = FunctionType.Scalar)]
    public class SqliteNow : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return DateTime.Now;
        }
    }

    /// <summary>
    /// IIF(条件, 真, 偽)：Jet と同じく、文字と数値の混ざる式は文字として返す
    /// （例 IIF(SEED = 99999, '', SEED) の列が行ごとに型を変えないように）
    /// </summary>
    [SqliteFunction(Name = "IIF", Arguments = 3, FuncType = FunctionType.Scalar)]
    public class SqliteIif : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            bool cond = args[0] != null && args[0] != DBNull.Value && Convert.ToDouble(args[0]) != 0;
            object value = cond ? args[1] : args[2];
            object other = cond ? args[2] : args[1];
            // A string result, a null or DBNull on either side, or a non-string other branch
            // leaves the value unchanged: IIF(1, '', 5) returns the empty string.
            if (value is string || value == null || value == DBNull.Value || other == null || other == DBNull.Value || other is string == false)
            {
                return value;
            }
            // Reached only when the chosen value is non-null and not a string while the other
            // branch is a string: IIF(0, '', 5) returns "5".
            return Convert.ToString(value);
        }
    }
}
