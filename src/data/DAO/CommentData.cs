/*
 * Carries one comment row between CommentDataAccessor and its callers: the comment ID, the owning
 * task, the creation time and the text. Each value is a plain field behind an internal property,
 * with no checks on set.
 */
using System;

namespace com.rennebex.kybernetes.data.DAO
{
    /// <summary>
    /// コメント情報を格納するクラスです。
    /// </summary>
   partial class CommentData
    {
        /// <summary>
        /// コメントIDを格納するフィールドです。
        /// </summary>
        private int _CommentID;

        /// <summary>
        /// コメントIDを取得または設定します。
        /// </summary>
        internal int CommentID
       {
           get
           {
               return this._CommentID;
           }
           set
           {
               this._CommentID = value;
           }
       }

        /// <summary>
        /// 対象タスクIDを格納するフィールドです。
        /// </summary>
       private int _TaskID;

        /// <summary>
        /// 対象タスクIDを取得または設定します。
        /// </summary>
       internal int TaskID
       {
           // CommentDataAccessor stores 0 here when the row's TASKID is empty, which is how
           // comments not tied to a task come back.
           get
           {
               return this._TaskID;
           }
           set
           {
               this._TaskID = value;
           }
       }

       /// <summary>
       /// コメント作成日時を格納するフィールドです。
       /// </summary>
       private DateTime _CreateDate;

        /// <summary>
        /// コメント作成日時を取得または設定します。
        /// </summary>
       internal DateTime CreateDate
       {
           // CommentDataAccessor fills this by parsing the CREATETIME column text.
           get
           {
               return this._CreateDate;
           }
           set
           {
               this._CreateDate = value;
           }
       }

        /// <summary>
        /// コメント本体を格納するフィールドです。
        /// </summary>
        private string _Comment;

        /// <summary>
        /// コメントを取得または設定します。
        /// </summary>
        internal string Comment
       {
           get
           {
               return this._Comment;
           }
           set
           {
               this._Comment = value;
           }
       }
    }
}
