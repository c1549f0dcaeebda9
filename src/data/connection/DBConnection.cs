/*
 * Runs SQL against a SQLite file whose name the subclass supplies through targetDbFile. Each call
 * opens its own connection and closes it before returning, so calls share no connection.
 * selectData hands the open reader to a TransitData callback and turns a SQLiteException into
 * KybernetesApplicationException. The updateData overloads run inside a transaction and turn a
 * SQLiteException into a logged false. Parameters are added unnamed in list order, so they bind to
 * positional placeholders in the SQL.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using com.rennebex.kybernetes.control;


namespace com.rennebex.kybernetes.data.connection
{
    // SQLiteDataReaderを引数に持つデリゲート
    delegate void TransitData(SQLiteDataReader reader);
    /// <summary>
    /// データベース接続の抽象クラス。
    /// SQLiteを使って接続を行います。
    /// </summary>
    abstract class DBConnection
    {
        /// <summary>
        /// 接続に使うdbファイルを返す抽象メソッド
        /// </summary>
        /// <returns>dbファイル</returns>
        abstract internal string targetDbFile();

        // 検索実行
        internal void selectData(String sql, List<object> parameters, TransitData transition)
        {
            // Each statement is logged at debug level, so it is written only in Debug mode.
            KybernetesLogger.Log.debug("SQL:" + sql);
            // DBへ接続
            try
            {
                // The file name is used as the data source as given, so a bare name such as
                // setting.db is relative to the working directory.
                using (var conn = new SQLiteConnection("Data Source=" + targetDbFile()))
                {
                    conn.Open();    // DBを開く

                    using (var command = conn.CreateCommand()) // SQLiteCommandのインスタンスを生成
                    {
                        // クエリをセットする
                        command.CommandText = sql;
                        SQLiteParameter sqlParameter;
                        foreach (object param in parameters)
                        {
                            sqlParameter = command.CreateParameter();
                            sqlParameter.Value = param;
                            command.Parameters.Add(sqlParameter);
                        }

                        // クエリを実行する
                        using (SQLiteDataReader reader = command.ExecuteReader())
                        {
                            // The reader is disposed right after the callback returns, so rows
                            // must be read inside it.
                            transition(reader);
                        }
                    }

                    conn.Close();   // DBを閉じる
                }
            }
            catch (SQLiteException e)
            {
                // Only SQLiteException is wrapped; other exception types propagate unchanged.
                throw new KybernetesApplicationException(e);
            }
        }

        internal void selectData(string sql , TransitData transition)
        {
            // An empty list means no parameters are bound.
            selectData(sql, new List<object>(), transition);
        }


        // 登録・更新・削除実行
        internal bool updateData(String sql, List<object> parameters)
        {
            KybernetesLogger.Log.debug("SQL:" + sql);
            // DBへ接続
            try
            {
                using (var conn = new SQLiteConnection("Data Source=" + targetDbFile()))
                {
                    conn.Open();    // DBを開く

                    // トランザクション発行
                    using (var trans = conn.BeginTransaction())
                    {

                        using (var command = conn.CreateCommand())
                        {
                            // クエリをセットする
                            command.CommandText = sql;
                            SQLiteParameter sqlParameter;
                            foreach (object param in parameters)
                            {
                                sqlParameter = command.CreateParameter();
                                sqlParameter.Value = param;
                                command.Parameters.Add(sqlParameter);
                            }
                            // クエリを実行する
                            command.ExecuteNonQuery();
                        }

                        // Reached only when ExecuteNonQuery did not throw; a transaction that was
                        // not committed is rolled back when it is disposed.
                        trans.Commit();
                    }
                    conn.Close();   // DBを閉じる

                    // true means no exception was thrown, not that a row changed, because the
                    // affected-row count is ignored.
                    return true;
                }
            }
            catch (SQLiteException e)
            {
                // Only the stack trace is logged, at error level, which is written in every log
                // mode.
                KybernetesLogger.Log.error(e.StackTrace);
                return false;
            }
        }

        internal bool updateData(string sql)
        {
            return updateData(sql, new List<object>());
        }



        /// <summary>
        /// Runs the statements of all beans in one transaction, so an exception in any of them
        /// leaves none committed. An empty list commits nothing and returns true.
        /// </summary>
        internal bool updateData(List<MultiSQLRunnningBean> updateList)
        {
            // DBへ接続
            try
            {
                using (var conn = new SQLiteConnection("Data Source=" + targetDbFile()))
                {
                    conn.Open();    // DBを開く

                    // トランザクション発行
                    using (var trans = conn.BeginTransaction())
                    {
                        foreach (MultiSQLRunnningBean bean in updateList)
                        {
                            // Unlike the single-statement overload, each statement here is logged
                            // inside the transaction.
                            KybernetesLogger.Log.debug("SQL:" + bean.SQL);

                            using (var command = conn.CreateCommand())
                            {
                                // クエリをセットする
                                command.CommandText = bean.SQL;
                                SQLiteParameter sqlParameter;
                                foreach (object param in bean.Parameters)
                                {
                                    sqlParameter = command.CreateParameter();
                                    sqlParameter.Value = param;
                                    command.Parameters.Add(sqlParameter);
                                }
                                // クエリを実行する
                                command.ExecuteNonQuery();
                            }
                        }

                        trans.Commit();
                    }
                    conn.Close();   // DBを閉じる

                    return true;
                }
            }
            catch (SQLiteException e)
            {
                KybernetesLogger.Log.error(e.StackTrace);
                return false;
            }
        }
    }

}
