/*
 * Points DBConnection at setting.db through one lazily created instance. The private constructor
 * and the empty setter leave the Connection getter as the only way to obtain it, and all query
 * behaviour comes from DBConnection.
 */
using System.Data.SQLite;
using com.rennebex.kybernetes.control;

namespace com.rennebex.kybernetes.data.connection
{
    /// <summary>
    /// kybernetesの設定用DBへの接続を行うクラス
    /// </summary>
    class SettingDBConnection : DBConnection
    {
        private static SettingDBConnection connection;

        private SettingDBConnection(){}
        
        /// <summary>
        /// 設定用DBへの接続インスタンス
        /// </summary>
        internal static SettingDBConnection Connection
        {
            get
            {
                if (connection == null)
                {
                    connection = new SettingDBConnection();
                }
                return connection;
            }
            private set { }
        }

        //DBファイル名を返す。
        internal override string targetDbFile()
        {
            return "setting.db";
        }
    }
}
