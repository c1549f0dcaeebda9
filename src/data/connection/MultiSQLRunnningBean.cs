using System.Collections.Generic;


namespace com.rennebex.kybernetes.data.connection
{
    /// <summary>
    /// 1トランザクション内で複数のパラメータを持つSQLを実行するためのビーン
    /// </summary>
    class MultiSQLRunnningBean
    {
        private string sql;
        private List<object> parameters;

        /// <summary>
        /// SQL
        /// </summary>
        internal string SQL { get { return sql; } }
        /// <summary>
        /// パラメータ
        /// </summary>
        internal List<object> Parameters { get { return parameters; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_sql">SQL</param>
        /// <param name="_parameters">パラメータ</param>
        internal MultiSQLRunnningBean(string _sql , List<object> _parameters)
        {
            sql = _sql;
            // The list is kept by reference, so changes made before execution are picked up.
            parameters = _parameters;
        }
    }
}
