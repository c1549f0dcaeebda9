/*
 * Records an end time for one task, found by sort ID, and builds the message shown to the user. A
 * missing task is the one case reported as an error before any update. A task that was never
 * started, or an already ended one whose update the user declines, returns success with an
 * explanatory message instead. After a successful update, text from registerNextTask replaces the
 * default end message when that text is not null.
 */
using com.rennebex.kybernetes.data;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.view;

namespace com.rennebex.kybernetes.command
{
    /// <summary>
    /// 終了コマンドに対応した処理
    /// </summary>
    class EndCommand : AbCommand
    {
        private EndCommandArg arg;

        private string message;

        /// <summary>
        /// DBに対する終了時刻の登録
        /// </summary>
        /// <returns>処理の成否</returns>
        protected override bool execute()
        {
            arg = (EndCommandArg)this.argument;

            data.DAO.TaskData taskData = TaskDataAccessor.getObject.getTask(arg.sortID);

            // タスクが見つからなかった場合
            if (taskData == null)
            {
                this.errorType = ErrorType.DataNotFound;
                return false;
            }
                
            // タスクが見つかった場合
            // 開始時間が登録されていない場合
            if (taskData.StartTime == null || !taskData.StartTime.IsValid)
            {
                // A null StartTime and an invalid StartTime both count as not started. Returning
                // true shows this note as a normal message rather than an error.
                this.message = "このタスクは開始されていません。startコマンドで開始してから終了してください。";
                return true;
            }
            
            // 既に終了している場合は更新してもよいか確認する
            if (taskData.EndTime != null
                && taskData.EndTime.IsValid
                && !YesNoDialog.show("本タスクは既に終了しています。終了時間を更新しますか？"))
            {
                // Reached only when the end time is already valid and the user answers no. Because
                // of the && short circuit, the dialog appears only in that case.
                this.message = "処理を中断しました。";
                return true;
            }

            // 終了時刻を登録する
            if (TaskDataAccessor.getObject.endTask(arg.sortID, arg.EndTime))
            {
                // 繰り返しタスクであれば次回を登録する。
                this.message = registerNextTask(arg.sortID, taskData)
                    ?? "タスク " + arg.sortID + " を終了します。";
                return true;
            }

            // A failed endTask returns false, so the default error message applies.
            return false;
        }

        protected override string turnMessage()
        {
            // message is set only inside execute, so it has a value only after execute has run.
            return message;
        }

        protected override string turnErrorMessage()
        {
            return DefaultErrorMessage;
        }

        protected override string turnSplitErrorMessage()
        {
            return DefaultSplitErrorMessage;
        }
    }

}
