/*
 * Copies an existing task. It loads the task by sort number, rewrites its identifiers and
 * forecast, and inserts it as a new record. On success the message names the copied contents and
 * the new sort number.
 */
using com.rennebex.kybernetes.data.accessor;

namespace com.rennebex.kybernetes.command.Control
{
    /// <summary>
    /// 複製コマンドの中核ビジネスロジック
    /// </summary>
    class DuplicateCommand : AbCommand
    {
        private string message;

        protected override bool execute()
        {
            DuplicateCommandArg l_param = (DuplicateCommandArg)argument;
            TaskDataAccessor accessor = TaskDataAccessor.getObject;
            // 複製したいタスクを抽出
            com.rennebex.kybernetes.data.DAO.TaskData original = accessor.getTask(l_param.sortID);
            // A missing task fails with DataNotFound and sets no message.
            if (original == null)
            {
                // 見つからなかったなら終了（理由は説明不要）
                errorType = ErrorType.DataNotFound;
                return false;
            }
            // ID、番号等を新規登録時の用に書き換えて登録
            original.TaskID = accessor.getMaxTaskID();
            original.SortID = accessor.getMaxSortID();
            original.ForecastMin = 0;
            if (accessor.insertTask(original))
            {
                message = "タスク「" + original.Contents + "」を番号" + original.SortID + "で複製しました。";
                return true;
            }
            else
            {
                return false;
            }
        }

        protected override string turnMessage()
        {
            // message is set only after a successful insert.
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
