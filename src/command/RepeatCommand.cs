/*
 * Marks the task given by RepeatCommandArg as a repeat target or removes that mark, depending on
 * isRepeat. A missing task fails with DataNotFound; otherwise the result comes from setRepeatTask.
 */
using com.rennebex.kybernetes.data.accessor;

namespace com.rennebex.kybernetes.command
{
    /// <summary>
    /// リピートコマンドの中核ビジネスロジック
    /// </summary>
    class RepeatCommand : AbCommand
    {
        /// <summary>
        /// Kept as a field because turnMessage reads sortID and isRepeat after execute.
        /// </summary>
        RepeatCommandArg param;

        protected override bool execute()
        {
            param = (RepeatCommandArg)argument;
            
            if (!param.dataExists())
            {
                errorType = ErrorType.DataNotFound;
                return false;
            }

            return TaskDataAccessor.getObject.setRepeatTask(param.sortID, param.isRepeat);
        }

        protected override string turnMessage()
        {
            if(param.isRepeat)
                return "タスク " + param.sortID + " をリピート対象としました。";
            return "タスク " + param.sortID + " をリピート対象から外しました。";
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
