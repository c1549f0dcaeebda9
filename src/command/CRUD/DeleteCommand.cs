/*
 * Deletes the tasks whose IDs fall in the range held by DeleteCommandArg, but only after the user
 * confirms in a Yes/No dialog. execute counts the range first and stops with its own message when
 * the range is empty. A Yes deletes the tasks and then runs the comment cleanup. The count and any
 * stop message are kept in fields, so turnMessage and turnErrorMessage can build their text after
 * execute.
 */
using com.rennebex.kybernetes.data.DAO;
using com.rennebex.kybernetes.view;
using com.rennebex.kybernetes.data.accessor;



using com.rennebex.kybernetes.control;

namespace com.rennebex.kybernetes.command.CRUD
{
    /// <summary>
    /// 削除コマンドの中核ビジネスロジック
    /// </summary>
    class DeleteCommand : AbCommand
    {
        private string message = string.Empty;
        private int targetCount;

        protected override bool execute()
        {
            DeleteCommandArg l_param = (DeleteCommandArg)argument;
            TaskDataAccessor accessor = TaskDataAccessor.getObject;

            targetCount = accessor.countDeleteTargetTask(l_param.targetIDFrom, l_param.targetIDTo);
            // A zero count never opens the dialog, so the user is asked only when something would
            // be deleted.
            if (targetCount == 0)
            {
                message = "削除対象がありません。";
                return false;
            }
            if (YesNoDialog.show(targetCount + "件のタスクを削除します。よろしいですか？"))
            {
                accessor.deleteTask(l_param.targetIDFrom, l_param.targetIDTo);
                // This runs only on the confirmed path, and only after deleteTask.
                CommentDataAccessor.getObject.deleteCommentWithTask();
                return true;
            }
            else {
                message = "削除処理を中断しました。";
                return false;
            }
        }

        protected override string turnMessage()
        {
            return targetCount + "件のタスクを削除しました。";
        }

        protected override string turnErrorMessage()
        {
            // Falls back to the default error text when execute set no message.
            if (string.IsNullOrEmpty(message)) return DefaultErrorMessage;
            return message;
        }

        protected override string turnSplitErrorMessage()
        {
            return DefaultSplitErrorMessage;
        }
    }
}
