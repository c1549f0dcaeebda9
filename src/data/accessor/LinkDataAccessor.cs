/*
 * Reads and writes pairs of link commands and base commands in the settings database, using SQL
 * from CommandSqlDictionary. The single instance is created on first access of getObject and holds
 * no state. The add and remove methods return the result of updateData, which is false after a
 * logged SQLiteException. The read methods go through selectData, whose callback fills a local
 * variable captured by the lambda before the method returns.
 */
using System;
using System.Collections.Generic;
using com.rennebex.kybernetes.data.connection;
using com.rennebex.kybernetes.data;
using com.rennebex.kybernetes.data.DAO;


namespace com.rennebex.kybernetes.data.accessor
{
    /// <summary>
    /// リンクコマンドのデータアクセッサ
    /// </summary>
    class LinkDataAccessor
    {
        private static LinkDataAccessor _object;

        private LinkDataAccessor()
        {
            
        }
        internal static LinkDataAccessor getObject
        {
            get
            {
                if (_object == null)
                {
                    _object = new LinkDataAccessor();
                }
                return _object;
            }
        }

        /// <summary>
        /// リンクコマンドの追加を行います。
        /// </summary>
        /// <param name="linkCmd">リンクコマンド</param>
        /// <param name="BaseCmd">実行コマンド</param>
        /// <returns>true：成功/false:失敗</returns>
        internal bool addLink(string linkCmd, string BaseCmd)
        {
            List<Object> param = new List<Object>();
            // The order matters: the link name binds to the first placeholder and the base command
            // to the second.
            param.Add(linkCmd);
            param.Add(BaseCmd);
            return SettingDBConnection.Connection.updateData(
                CommandSqlDictionary.insertLink,
                param);
        }

        /// <summary>
        /// リンクコマンドの削除を行います。
        /// </summary>
        /// <param name="linkCmd">リンクコマンド</param>
        /// <returns>true：成功/false:失敗</returns>
        internal bool removeLink(string linkCmd)
        {
            List<Object> param = new List<Object>();
            param.Add(linkCmd);
            return SettingDBConnection.Connection.updateData(
                CommandSqlDictionary.removeLink,
                param);
        }

        /// <summary>
        /// 指定のリンクコマンドがあるか
        /// </summary>
        /// <param name="linkCmd">リンクコマンド</param>
        /// <returns>true：ある / false：ない</returns>
        internal bool hasLink(string linkCmd)
        {
            List<Object> param = new List<Object>();
            param.Add(linkCmd);

            bool wkRetVal = false;
            // The callback runs inside selectData, so wkRetVal is set before the return below.
            SettingDBConnection.Connection.selectData(CommandSqlDictionary.hasLink,
                param,
                (reader) => {
                    // Any returned row counts as a match; the rows themselves are not read.
                    if (reader.HasRows) wkRetVal = true;
                    else wkRetVal = false;
                });
            return wkRetVal;
        }

        /// <summary>
        /// すべてのリンクコマンド一覧を取得する
        /// </summary>
        /// <returns>すべてのリンクコマンド情報</returns>
        internal List<SimpleDataBean> getAllLink()
        {
            List<SimpleDataBean> result = new List<SimpleDataBean>();

            SettingDBConnection.Connection.selectData(
                CommandSqlDictionary.getAllLink,
                (reader) => {
                    // An empty result gives an empty list, never null.
                    while (reader.Read())
                    {
                        // Column values are turned into text with ToString, and the link is passed
                        // before the base command.
                        result.Add(new SimpleDataBean(
                            reader["LINK_COMMAND"].ToString(),
                            reader["BASE_COMMAND"].ToString()));
                    }
                });

            return result;
        }
    }
}
