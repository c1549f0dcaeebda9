/*
 * Renumbers a task. execute reads the old and new SortID from ChnumCommandArg, looks the task up
 * by the old SortID, then asks TaskDataAccessor to change its number using the task's TaskID. The
 * two numbers are kept in fields so turnMessage can show them after a successful run.
 */
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;

namespace com.rennebex.kybernetes.command.Control
{
    /// <summary>
    /// タスク番号再設定コマンド
    /// </summary>
    class ChnumCommand : AbCommand
    {
        /// <summary>
        /// 変更前番号です。
        /// </summary>
        private int before;

        /// <summary>
        /// 変更後番号です。
        /// </summary>
        private int next;

        /// <summary>
        /// コマンドを実行します。
        /// </summary>
        /// <returns>実行結果</returns>
        protected override bool execute()
        {
            //変換
            ChnumCommandArg param = (ChnumCommandArg)argument;

            before = param.sortID;
            next = param.nextSortID;

            //表示対象取得
            TaskData data = TaskDataAccessor.getObject.getTask(before);

            // An unknown SortID sets DataNotFound, so turnErrorMessage yields the not-found text
            // instead of the generic one.
            if (data == null)
            {
                this.errorType = ErrorType.DataNotFound;
                return false;
            }

            // changeNumber's result is passed straight back. A false result here does not set
            // errorType, so only the missing-task path is sure to show the not-found text.
            return TaskDataAccessor.getObject.changeNumber(data.TaskID, next);
        }

        /// <summary>
        /// 成功時メッセージを返します。
        /// </summary>
        /// <returns>メッセージ文字列</returns>
        protected override string turnMessage()
        {
            return "タスク番号 " + before + " を " + next + " に変更しました。";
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
