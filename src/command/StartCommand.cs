/*
 * Starts a task either at a time given in the argument or, in auto mode, at a time derived from
 * the task's DoDate. In auto mode the task is loaded by sort number and getNextStartTime supplies
 * the start. A null or invalid time fails with a message asking for a manual start the first time.
 * Manual mode checks dataExists and passes StartTime straight to startTask. param is kept as a
 * field for turnMessage.
 */
using com.rennebex.kybernetes.data;
using com.rennebex.kybernetes.data.accessor;

namespace com.rennebex.kybernetes.command
{
    /// <summary>
    /// スタートコマンドの中核ビジネスロジック
    /// </summary>
    class StartCommand : AbCommand
    {
        StartCommandArg param;
        private string message;

        protected override bool execute()
        {
            TaskDataAccessor accessor = TaskDataAccessor.getObject;
            param = (StartCommandArg)argument;

            if (param.AutoMode)
            {
                com.rennebex.kybernetes.data.DAO.TaskData task = accessor.getTask(param.sortID);
                if (task != null)
                {
                    // 最後が終了している前提でこれを開始時刻とする
                    TimeComponent latestEndTime = accessor.getNextStartTime(task.DoDate);
                    // Both null and IsValid false mean there is no usable time to start from.
                    if (latestEndTime != null && latestEndTime.IsValid)
                    {
                        // Uses the loaded record's SortID rather than the argument's.
                        return accessor.startTask(task.SortID, latestEndTime);
                    }
                    message = "終了しているタスクが無いため、自動設定できません。最初は手動設定してください。";
                    return false;
                }
                else
                {
                    errorType = ErrorType.DataNotFound;
                    return false;
                }
                
            }
            else
            {
                // Manual mode uses the time given in the argument. A missing task reports
                // DataNotFound, as auto mode does.
                if (!param.dataExists())
                {
                    errorType = ErrorType.DataNotFound;
                    return false;
                }
                return accessor.startTask(param.sortID, param.StartTime);
            }
        }

        protected override string turnMessage()
        {
            // Reads the param that execute stored.
            return "タスク " + param.sortID + " をスタートします。";
        }

        protected override string turnErrorMessage()
        {
            if (string.IsNullOrEmpty(message)) return DefaultErrorMessage;
            return message;
        }

        protected override string turnSplitErrorMessage()
        {
            return DefaultSplitErrorMessage;
        }
    }
}
