/*
 * Clears the recorded start and end of the task named by ClearCommandArg.sortID. It fails with
 * DataNotFound when the argument reports no such task; otherwise its result is whatever
 * clearStartEnd returns.
 */
using com.rennebex.kybernetes.data.accessor;

namespace com.rennebex.kybernetes.command.Control
{
    /// <summary>
    /// クリアコマンドの中核ビジネスロジック
    /// </summary>
    class ClearCommand : AbCommand
    {
        private int sortId;

        protected override bool execute()
        {
            ClearCommandArg l_param = (ClearCommandArg)argument;
            // sortID is stored before the existence check, so turnMessage can name the task.
            sortId = l_param.sortID;
            
            if(!l_param.dataExists())
            {
                errorType = ErrorType.DataNotFound;
                return false;
            }

            return TaskDataAccessor.getObject.clearStartEnd(sortId);
        }

        protected override string turnMessage()
        {
            return "タスク " + sortId + " の実績をクリアしました。";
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
