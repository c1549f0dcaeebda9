/*
 * Marks a task as finished by recording a start and end time for it and then registering its next
 * repeat. execute looks the task up by sort ID. In auto mode the time is the one getNextStartTime
 * derives from the task's DoDate; in manual mode it is the argument's reportTime. The message
 * field links execute to the message methods: it is set on the auto-mode failure or by
 * repeatCheck, and left empty otherwise so the default texts apply. execute must run before the
 * message methods, since they read param and message.
 */
using System;

using com.rennebex.kybernetes.control;
using com.rennebex.kybernetes.data;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;

namespace com.rennebex.kybernetes.command.Control
{
    /// <summary>
    /// タスクの終了を担うコマンドクラスです。
    /// </summary>
    internal class CheckCommand : AbCommand
    {
        /// <summary>
        /// Filled by execute; turnMessage reads its sortID, so it is null until execute has run.
        /// </summary>
        private CheckCommandArg param;
        private String message;

        /// <summary>
        /// 終了チェックを実施します。
        /// </summary>
        protected override bool execute()
        {
            var dataAcsr = TaskDataAccessor.getObject;

            param = (CheckCommandArg)argument;

            // Read once here, before the mode is checked, so both modes treat a missing task the
            // same way.
            var bean = dataAcsr.getTask(param.sortID);


            if (param.AutoMode) { 
                // 自動モードの場合
                if (bean != null) {
                    // The time is derived from the task's DoDate, not from the user's input.
                    var nextTime = dataAcsr.getNextStartTime(bean.DoDate);
                    // A null or invalid time means no start time could be derived, so the user is
                    // told to set the first time by hand.
                    if (nextTime != null && nextTime.IsValid) {
                        // The && chain short-circuits: if startTask fails, endTask and repeatCheck
                        // are skipped, and the result is false. Start and end receive the same
                        // time.
                        return dataAcsr.startTask(bean.SortID, nextTime) &&
                            dataAcsr.endTask(bean.SortID, nextTime) && repeatCheck(bean);
                    } else { 
                        message = "終了しているタスクが無いため、自動設定できません。"
                            +"最初は時刻を手動設定してください。";
                        return false;
                    }
                } else {
                    // message stays empty here, so turnErrorMessage falls back to the default
                    // text.
                    errorType = ErrorType.DataNotFound;
                    return false;
                }
            } else {
                // 手動モードの場合。無いタスクは自動モードと同じく DataNotFound とする。
                if (bean == null) {
                    errorType = ErrorType.DataNotFound;
                    return false;
                }
                // Same order as auto mode, using the time the user typed.
                return dataAcsr.startTask(param.sortID, param.reportTime) &&
                       dataAcsr.endTask(param.sortID, param.reportTime) &&
                    repeatCheck(bean);
            }
        }

        /// <summary>
        /// 完了時の表示メッセージを返します。
        /// </summary>
        protected override string turnMessage()
        {
            // A repeat sets its own message with the next date.
            if (string.IsNullOrEmpty(message)) {
                // For example, with sortID 12 this reads "タスク 12 をチェック完了しました。".
                return "タスク "+param.sortID+" をチェック完了しました。";
            } else {
                return message;
            }
        }

        /// <summary>
        /// エラー時の表示メッセージを返します。
        /// </summary>
        protected override string turnErrorMessage()
        {
            if (string.IsNullOrEmpty(message)) {
                return DefaultErrorMessage;
            } else {
                return message;
            }
        }

        /// <summary>
        /// スプリットエラー時の表示メッセージを返します。
        /// </summary>
        protected override string turnSplitErrorMessage()
        {
            return DefaultSplitErrorMessage;
        }

        /// <summary>
        /// 繰り返しタスク処理をします。
        /// </summary>
        /// <param name="_newData">新規開始タスク</param>
        /// <returns>更新成功したらTrue 失敗したらFalse</returns>
        private bool repeatCheck(TaskData _newData)
        {
            // Whatever registerNextTask returns becomes the message, and this method always
            // returns true.
            this.message = registerNextTask(param.sortID, _newData);
            return true;
        }
    }
}
