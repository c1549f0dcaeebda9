/*
 * Reports the date held in settings as the current date. execute always succeeds and stores the
 * formatted text for turnMessage.
 */
using com.rennebex.kybernetes.data;
using com.rennebex.kybernetes.data.accessor;

namespace com.rennebex.kybernetes.command
{
    /// <summary>
    /// 今日コマンド
    /// </summary>
    class TodayCommand : AbCommand
    {
        /// <summary>
        /// メッセージです。
        /// </summary>
        private string todaystr;

        /// <summary>
        /// コマンドを実行します。
        /// </summary>
        /// <returns>実行結果</returns>
        protected override bool execute()
        {
            DateComponent today = SettingDataAccessor.getObject.getToday();
            // The pattern gives a four-digit year and two-digit month and day separated by " / ".
            // The weekday text from getDowStr follows in parentheses.
            todaystr = today.getDateString("yyyy / MM / dd") + "(" + today.getDowStr() + ")";
            
            // Because execute returns true unconditionally, turnErrorMessage is never reached
            // through run for this command.
            return true;
        }

        /// <summary>
        /// 成功時メッセージを返します。
        /// </summary>
        /// <returns>メッセージ文字列</returns>
        protected override string turnMessage()
        {
            return "現在の設定日時は " + todaystr + " です。";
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
