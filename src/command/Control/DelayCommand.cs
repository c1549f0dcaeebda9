/*
 * Moves a task's do date and stores the new date through TaskDataAccessor.delayTask. When the
 * argument holds an explicit date, that date is used. Otherwise the date starts from the task's
 * current do date and is shifted by a day count, taken from the argument or, if none is given,
 * from a dialog. sortID and retDate are kept in fields so turnMessage can report the new date.
 */
using System;
using com.rennebex.kybernetes.data;
using com.rennebex.kybernetes.data.DAO;
using com.rennebex.kybernetes.data.accessor;

namespace com.rennebex.kybernetes.command.Control
{
    class DelayCommand : AbCommand
    {
        private int sortID;
        private DateComponent retDate;
        /// <summary>
        /// This is set only for a non-numeric day count; otherwise turnErrorMessage falls back to
        /// the default text.
        /// </summary>
        private string message;

        protected override bool execute()
        {
            DelayCommandArg commandArg = (DelayCommandArg)argument;

            sortID = commandArg.sortID;

            // 日付の指定が無い場合はデータを取得して進める
            if (commandArg.nextDate == null)
            {
                TaskData task = TaskDataAccessor.getObject.getTask(commandArg.sortID);

                // データの取得ができなかった場合
                if (task == null)
                {
                    this.errorType = ErrorType.DataNotFound;
                    return false;
                }

                retDate = task.DoDate;

                // int.MinValue is what the argument holds when no day count was given. Any other
                // value, including 0 or a negative such as -2, is applied directly.
                if (commandArg.DateToSkip != int.MinValue)
                {
                    // 引数がある場合は直ちに処理を行う
                    retDate.addDate(commandArg.DateToSkip);
                }
                else
                {
                    // 引数がない場合は日数を入力させる
                    String daysStr = form.showInputBox("何日先に延ばしますか？");
                    // A null or empty reply means a shift of 0 days.
                    if (String.IsNullOrEmpty(daysStr))
                    {
                        daysStr = "0";
                    }

                    // Text that is not a whole number ends the command.
                    int days;
                    if (!int.TryParse(daysStr, out days))
                    {
                        message = "日数に不備がありました。お手数ですが最初からやり直してください。";
                        return false;
                    }
                    retDate.addDate(days);
                }
            }
            else
            {
                // 日付の指定がある場合はその値で実施。無いタスクは DataNotFound とする。
                if (!commandArg.dataExists())
                {
                    this.errorType = ErrorType.DataNotFound;
                    return false;
                }
                // The explicit date is used as given, not counted from the task's current date.
                retDate = commandArg.nextDate;
            }


            // 最終的に得られた日付でアップデート処理をして終了
            return TaskDataAccessor.getObject.delayTask(commandArg.sortID, retDate);
        }

        /// <summary>
        /// Reads sortID and retDate, which are set only by execute.
        /// </summary>
        protected override string turnMessage()
        {
            return "タスク" + sortID + "を" + retDate.getDateString() + "に延期しました。";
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
