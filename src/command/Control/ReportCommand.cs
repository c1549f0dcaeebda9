/*
 * Ends a task chosen by SortID. If the task has no valid start time, execute first records one. It
 * asks before overwriting an existing end time, then stores the end time from the argument.
 * Finally it lets registerNextTask offer a repeat. execute builds the text that turnMessage later
 * shows.
 */
using com.rennebex.kybernetes.control;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;
using com.rennebex.kybernetes.view;

namespace com.rennebex.kybernetes.command.Control
{
    /// <summary>
    /// 終了コマンドです
    /// </summary>
    class ReportCommand : AbCommand
    {
        /// <summary>
        /// メッセージです。
        /// </summary>
        private string message;

        /// <summary>
        /// コマンド引数です。
        /// </summary>
        private ReportCommandArg param;

        /// <summary>
        /// コマンドを実行します。
        /// </summary>
        /// <returns>実行結果</returns>
        protected override bool execute()
        {
            //変換
            param = (ReportCommandArg)argument;

            //表示対象取得
            TaskData data = TaskDataAccessor.getObject.getTask(param.sortID);
            // A missing task sets DataNotFound, so the failure message reads as not found.
            if(data == null)
            {
                this.errorType = ErrorType.DataNotFound;
                return false;
            }

            //前提：開始日時が登録されていなければ、開始日時を現在時刻にする
            if(data.StartTime == null || !data.StartTime.IsValid)
            {
                // Only the stored row is started here. The local data object keeps the StartTime
                // it was fetched with.
                TaskDataAccessor.getObject.startTask(data.SortID,TaskDataAccessor.getObject.getNextStartTime(data.DoDate));
            }

            //前提：終了日時を上書きする場合は確認する
            if (data.EndTime!=null && data.EndTime.IsValid && !YesNoDialog.show("本タスクは既に終了しています。終了時間を更新しますか？"))
            {
                // Declining the prompt still returns true, so run reports success and shows this
                // text rather than an error.
                this.message = "処理を中断しました。";

                //とりあえず処理はしない感じで
                return true;
            }

            //終了処理
            if(TaskDataAccessor.getObject.endTask(param.sortID,param.reportTime))
            {
                //繰り返し処理
                this.message = registerNextTask(param.sortID, data)
                    ?? "タスク " + param.sortID + " を終了します。";

                // registerNextTask returns null for a non-repeating task or for an answer of
                // exactly 0, and then the plain end message is used.
                return true;
            }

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
