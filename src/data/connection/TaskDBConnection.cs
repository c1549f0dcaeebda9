/*
 * Supplies user.db as the database file for DBConnection. The class is reached through one
 * instance, created the first time Connection is read, and the private setter ignores any value.
 */
namespace com.rennebex.kybernetes.data.connection
{
    class TaskDBConnection : DBConnection
    {
        private static TaskDBConnection connection;

        //DBファイル名を返す。
        internal override string targetDbFile()
        {
            return "user.db";
        }

        private TaskDBConnection() { }

        /// <summary>
        /// タスク用DBへの接続インスタンス
        /// </summary>
        internal static TaskDBConnection Connection
        {
            get
            {
                if (connection == null)
                {
                    connection = new TaskDBConnection();
                }
                return connection;
            }
            private set { }
        }
    }
}
