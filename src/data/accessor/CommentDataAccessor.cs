/*
 * Reads and writes comments through the shared TaskDBConnection, with one lazily created instance
 * serving all callers. Both read methods go through getCommentInner. It hands a reader callback to
 * selectData and turns each row into a CommentData, so each query's result must carry ID, TASKID,
 * CREATETIME and COMMENT columns, which are read by name. The write methods build positional
 * parameter lists and return updateData's result.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using com.rennebex.kybernetes.data.connection;
using com.rennebex.kybernetes.data.DAO;

namespace com.rennebex.kybernetes.data.accessor
{
    /// <summary>
    /// コメント情報テーブル操作用のアクセサです。
    /// </summary>
    class CommentDataAccessor
    {
        /// <summary>
        /// CommentDataAccessorです。
        /// </summary>
        private static CommentDataAccessor accessor;

        /// <summary>
        /// CommentDataAccessorクラスのプライベートコンストラクタです。
        /// </summary>
        private CommentDataAccessor()
        {

        }

        /// <summary>
        /// アクセサのインスタンスを取得します。
        /// </summary>
        /// <returns>アクセサのインスタンス</returns>
        internal static CommentDataAccessor getObject
        {
            get 
            {
                // The instance is created on the first read of getObject and returned on every
                // later read.
                if (accessor == null)
                {
                    accessor = new CommentDataAccessor();
                }
                return accessor;
            }
        }

        /// <summary>
        /// コメントを取得します。
        /// </summary>
        /// <param name="sql">発行するSQL</param>
        /// <param name="paramList">パラメータリスト</param>
        /// <returns>コメントデータのリスト</returns>
        private List<CommentData> getCommentInner(string sql, List<object> paramList)
        {
            List<CommentData> result = new List<CommentData>();

            // The callback runs while the reader is open, so rows are copied into result inside
            // it. An empty result set gives an empty list, not null.
            TaskDBConnection.Connection.selectData(sql, paramList, (SQLiteDataReader reader) =>
            {
                while (reader.Read())
                {
                    CommentData data = new CommentData();
                    // Convert.ToInt32 on the text throws FormatException if ID is not numeric.
                    data.CommentID = Convert.ToInt32(reader["ID"].ToString());
                    // A NULL column reads back as DBNull, whose text is empty, so a comment
                    // without a task maps to TaskID 0 instead of failing the conversion.
                    if (String.IsNullOrEmpty(reader["TASKID"].ToString()))
                    {
                        data.TaskID = 0;
                    }
                    else
                    {
                        data.TaskID = Convert.ToInt32(reader["TASKID"].ToString());
                    }
                    // Convert.ToDateTime parses the text using the current culture's date rules.
                    data.CreateDate = Convert.ToDateTime(reader["CREATETIME"].ToString());
                    data.Comment = reader["COMMENT"].ToString();

                    result.Add(data);
                }

            });

            return result;
        }

        /// <summary>
        /// コメントを取得します。
        /// </summary>
        /// <param name="id">タスクID</param>
        /// <returns>コメントデータのリスト</returns>
        internal List<CommentData> getComment(int id)
        {
            List<object> paramList = new List<object>() { id };
            return this.getCommentInner(SqlDictionary.getComments,paramList);
        }

        /// <summary>
        /// 汎用コメントを取得します。
        /// </summary>
        /// <returns>汎用コメントデータのリスト</returns>
        internal List<CommentData> getComment()
        {
            // An empty parameter list is passed, so getMetaComment runs with no bound values.
            return this.getCommentInner(SqlDictionary.getMetaComment, new List<object>());
        }

        /// <summary>
        /// コメントを挿入します。
        /// </summary>
        /// <param name="data">挿入するデータ</param>
        /// <returns>処理結果</returns>
        internal bool insertComment(CommentData data)
        {
            List<object> paramList = new List<object>();
            // Parameters go in list order: task ID first, then the comment text. No creation time
            // is passed from here.
            paramList.Add(data.TaskID);
            paramList.Add(data.Comment);

            return TaskDBConnection.Connection.updateData(
                    SqlDictionary.insertComment,
                    paramList
                );
        }

        /// <summary>
        /// コメントを挿入します。
        /// </summary>
        /// <param name="comment">挿入するコメントデータ</param>
        /// <returns>処理結果</returns>
        internal bool insertMetaComment(string comment)
        {
            List<object> paramList = new List<object>() { comment };

            return TaskDBConnection.Connection.updateData(
                    SqlDictionary.insertMetaComment,
                    paramList
                );
        }

        /// <summary>
        /// 参照されていないコメントを削除します。
        /// </summary>
        /// <returns>処理結果</returns>
        internal bool deleteCommentWithTask()
        {
            // No parameters are passed. Which rows count as unreferenced is decided entirely by
            // the clearZombieComment statement.
            return TaskDBConnection.Connection.updateData(
                SqlDictionary.clearZombieComment
                );
        }

        /// <summary>
        /// 指定日のコメントを削除します。
        /// </summary>
        /// <param name="date">日付</param>
        /// <returns>処理結果</returns>
        internal bool deleteDailyComment(DateComponent date)
        {
            // The date is bound as yyyy-MM-dd text: a four-digit year, then a zero-padded month
            // and day joined by hyphens.
            List<object> paramList = new List<object>() { date.getDateString("yyyy-MM-dd") };

            return TaskDBConnection.Connection.updateData(
                SqlDictionary.clearMetaComment,
                paramList
                );
        }

        /// <summary>
        /// 指定タスクIDのコメントを削除します。
        /// </summary>
        /// <param name="taskID">タスクID</param>
        /// <returns>処理結果</returns>
        internal bool deleteTaskComment(int taskID)
        {
            // This deletes by TaskID, not SortID. ClearCommentCommand resolves the SortID to a
            // TaskID before calling.
            List<object> paramList = new List<object>() { taskID };

            return TaskDBConnection.Connection.updateData(
                SqlDictionary.clearTaskComment,
                paramList
                );
        }


    }
}
