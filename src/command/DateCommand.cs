/*
 * Runs the date command. It takes the date parsed by DateCommandArg and passes it to
 * SettingDataAccessor.setToday. It then reports the new date, or the base class's default messages
 * on failure.
 */
using System;
using com.rennebex.kybernetes.data.accessor;

namespace com.rennebex.kybernetes.command
{
    /// <summary>
    /// DATE コマンドの制御を行うクラス。
    /// </summary>
    class DateCommand : AbCommand
    {
        /// <summary>
        /// time コマンドの引数。
        /// </summary>
        private DateCommandArg param;


        protected override Boolean execute()
        {
            // The cast needs argument to be a DateCommandArg. param is kept so that turnMessage
            // can read the same date after execute.
            param = (DateCommandArg)this.argument;

            // The result of setToday becomes the command's success flag.
            return SettingDataAccessor.getObject.setToday(param.TodayDateComp);
        }

        /// <summary>
        /// 終了メッセージ。
        /// </summary>
        /// <returns></returns>
        protected override String turnMessage()
        {
            return "現在の日付を " + param.TodayDateComp.getDateString() + " に変更しました。";
        }

        /// <summary>
        /// エラー時のメッセージ。
        /// </summary>
        /// <returns></returns>
        protected override String turnErrorMessage()
        {
            return this.DefaultErrorMessage;
        }

        protected override String turnSplitErrorMessage()
        {
            return this.DefaultSplitErrorMessage;
        }
    }
}
