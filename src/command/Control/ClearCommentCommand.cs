/*
 * Deletes comments for either one date or one task. A non-null delDate on ClearCommentCommandArg
 * takes precedence over SortID, and SortID 0 means no task was given. For a task, the SortID is
 * first resolved to its TaskID, because deletion is keyed by TaskID. execute writes the success
 * text to this class's own message field, and turnMessage returns that field.
 */
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;

namespace com.rennebex.kybernetes.command.Control
{
    /// <summary>
    /// コメント削除コマンド
    /// </summary>
    class ClearCommentCommand : AbCommand
    {
        /// <summary>
        /// メッセージです。
        /// </summary>
        private string message;

        /// <summary>
        /// コマンドを実行します。
        /// </summary>
        /// <returns>実行結果</returns>
        protected override bool execute()
        {
            ClearCommentCommandArg param = (ClearCommentCommandArg)argument;

            //コメント日の設定がある
            if (param.delDate != null)
            {
                //指定日をクリア
                if (CommentDataAccessor.getObject.deleteDailyComment(param.delDate))
                {
                    this.message = param.delDate.getDateString() + "のコメントを削除しました。";
                    return true;
                }
            }
            //ソートIDの設定がある
            else if(param.SortID != 0)
            {
                //表示対象取得
                TaskData data = TaskDataAccessor.getObject.getTask(param.SortID);

                // An unknown SortID sets DataNotFound. When deleteTaskComment returns false,
                // control falls through to the final return false without setting errorType.
                if(data != null)
                {
                    if (CommentDataAccessor.getObject.deleteTaskComment(data.TaskID))
                    {
                        this.message = "タスクNo." + param.SortID + " のコメントを削除しました";
                        return true;
                    }
                }
                else
                {
                    this.errorType = ErrorType.DataNotFound;
                    return false;
                }
            }

            // This line is reached when neither a date nor a non-zero SortID was given, or when
            // either deletion reported false.
            return false;
        }

        /// <summary>
        /// 成功時メッセージを返します。
        /// </summary>
        /// <returns>メッセージ文字列</returns>
        protected override string turnMessage()
        {
            return this.message;
        }

        /// <summary>
        /// 失敗時メッセージを返します。
        /// </summary>
        /// <returns>メッセージ文字列</returns>
        protected override string turnErrorMessage()
        {
            return base.DefaultErrorMessage;
        }

        /// <summary>
        /// 分割失敗時メッセージを返します。
        /// </summary>
        /// <returns>メッセージ文字列</returns>
        protected override string turnSplitErrorMessage()
        {
            return base.DefaultSplitErrorMessage;
        }
    }
}
