using com.rennebex.kybernetes.control;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;
using com.rennebex.kybernetes.view;

namespace com.rennebex.kybernetes.command
{
    /// <summary>
    /// コマンド抽象クラスです。
    /// </summary>
    abstract class AbCommand
    {
        /// <summary>
        /// 実行中のフォームです。
        /// </summary>
        protected BaseForm form;

        /// <summary>
        /// 引数オブジェクトです。
        /// </summary>
        protected CommandArg argument;

        /// <summary>
        /// メッセージ文字列です。
        /// </summary>
        private string message;

        /// <summary>
        /// コマンド実行時処理です。
        /// </summary>
        /// <returns>実行の結果</returns>
        protected abstract bool execute();

        /// <summary>
        /// 成功時のメッセージを返します。
        /// </summary>
        /// <returns>成功時メッセージ</returns>
        protected abstract string turnMessage();

        /// <summary>
        /// 失敗時のメッセージを返します。
        /// </summary>
        /// <returns>失敗時メッセージ</returns>
        protected abstract string turnErrorMessage();

        /// <summary>
        /// 引数分割失敗時のメッセージを返します。
        /// </summary>
        /// <returns>失敗時メッセージ</returns>
        protected abstract string turnSplitErrorMessage();

        /// <summary>
        /// 抽象コマンドの実行処理です。
        /// </summary>
        /// <param name="_args">コマンド引数</param>
        /// <param name="_form">フォーム</param>
        /// <returns>実行結果</returns>
        internal bool run(CommandArg _args, BaseForm _form)
        {
            //変換前文字列を表示
            KybernetesLogger.Log.debug("run start on " + this.GetType());

            //分割チェック
            if (!_args.getSplitResult())
            {
                //分割失敗
                KybernetesLogger.Log.debug("split failed at " + _args.GetType().ToString());
                // When splitting fails, execute is never run and form and argument keep values
                // from any earlier run.
                message = this.turnSplitErrorMessage();

                return false;
            }

            //フィールドに代入
            argument = _args;
            form = _form;

            // The message is always set on both paths, so getMessage reflects the result of the
            // latest run.
            if (this.execute())
            {
                //成功
                message = this.turnMessage();

                //変換後文字列を表示
                KybernetesLogger.Log.debug("run success on " + this.GetType());
                KybernetesLogger.Log.debug("message:" + message);

                return true;
            }
            else
            {
                //失敗
                message = this.turnErrorMessage();

                //変換後文字列を表示
                KybernetesLogger.Log.debug("run failure on " + this.GetType());
                KybernetesLogger.Log.debug("message:" + message);

                return false;
            }

        }

        /// <summary>
        /// メッセージを取得します。
        /// </summary>
        /// <returns>メッセージ</returns>
        internal string getMessage()
        {
            return this.message;
        }

        /// <summary>
        /// 見積時間の入力を分に直してタスクに設定します。末尾に h があれば時間として読みます。
        /// </summary>
        /// <param name="task">設定先のタスク</param>
        /// <param name="answer">見積時間の入力</param>
        /// <returns>分の入力が整数でない場合はfalse</returns>
        protected bool setForecast(TaskData task, string answer)
        {
            // A trailing h means hours: 1.5h becomes 90 minutes. decimal.ToInt32 truncates, so
            // 0.01h gives 0. An hour number that does not parse leaves ForecastMin as it was.
            if (answer.ToLower().EndsWith("h"))
            {
                decimal hour;
                if (decimal.TryParse(answer.Substring(0, answer.Length - 1), out hour))
                {
                    task.ForecastMin = decimal.ToInt32(hour * 60);
                }
                return true;
            }

            // Input without h must be a whole number of minutes.
            int minute;
            if (!int.TryParse(answer, out minute))
            {
                return false;
            }
            task.ForecastMin = minute;
            return true;
        }

        /// <summary>
        /// 繰り返しタスクであれば次回が何日後かを尋ね、次回のタスクを登録します。
        /// </summary>
        /// <param name="sortID">終了したタスクの番号</param>
        /// <param name="task">終了したタスク。日付を進めて次回のタスクとして登録します。</param>
        /// <returns>次回についてのメッセージ。繰り返さない場合はnull</returns>
        protected string registerNextTask(int sortID, TaskData task)
        {
            TaskDataAccessor accessor = TaskDataAccessor.getObject;
            if (!accessor.isRepeatTask(sortID))
            {
                return null;
            }

            string answer = form.showInputBox("次回は何日後ですか？0の場合は繰り返しません。", "1");

            // Only the exact text "0" skips the repeat. A cancel or an answer that is not a whole
            // number adds no next task and says so.
            if (answer == "0")
            {
                return null;
            }
            int days;
            if (!int.TryParse(answer, out days))
            {
                return "タスク " + sortID + " を終了します。次回は登録しませんでした。";
            }

            // Shifts the fetched task's date in place and inserts it under new IDs. With DoDate
            // 03/10 and input 3, the copy is dated 03/13.
            task.DoDate.addDate(days);
            task.TaskID = accessor.getMaxTaskID();
            task.SortID = accessor.getMaxSortID();
            accessor.insertTask(task);
            // The copy is flagged as repeating, so ending it prompts again.
            accessor.setRepeatTask(task.SortID, true);

            return "タスク " + sortID + " を終了します。次回は" + task.DoDate.getDateString() + "です。";
        }

        /// <summary>
        /// エラー発生時の種別を設定します。
        /// </summary>
        protected ErrorType errorType { private get; set; }

        /// <summary>
        /// エラー発生時のメッセージを取得します。
        /// </summary>
        protected string DefaultErrorMessage
        {
            get
            {
                string retStr;
                // Anything other than DataNotFound, including an unset errorType, falls through to
                // the unexpected error text.
                switch (this.errorType)
                {
                    case ErrorType.DataNotFound:

                        retStr = "対象データが見つかりません。";

                        break;

                    case ErrorType.Unexpected:
                    default:

                        retStr = "予期せぬエラーが発生いたしました。";

                        break;
                }

                return retStr;
            }
        }

        /// <summary>
        /// 引数分割不正時のメッセージを取得します。
        /// </summary>
        protected string DefaultSplitErrorMessage
        {
            get
            {
                return "無効なパラメータです。";
            }
        }

        /// <summary>
        /// 通常メッセージを取得します。
        /// </summary>
        protected string DefaultNormalMessage
        {
            get
            {
                // A prompt string, not a status sentence.
                return "> ";
            }
        }
    }
}
