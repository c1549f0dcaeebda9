/*
 * Shows or changes the log mode stored in the settings table. When showMode is set, execute reads
 * the mode through SettingDataAccessor and builds a message that names it. Otherwise it sets the
 * matching change message and writes the new mode, returning the accessor's result. turnMessage
 * returns whatever execute stored, so it is meaningful only after execute has run.
 */
using System;

using com.rennebex.kybernetes.control;

using com.rennebex.kybernetes.data.accessor;

namespace com.rennebex.kybernetes.command.SYSTEM
{
    /// <summary>
    /// ログモードコマンドのコマンドクラスです。
    /// </summary>
    class LogModeCommand : AbCommand
    {
        private LogModeCommandArg param;
        /// <summary>
        /// Set by execute in every branch except the default case; turnMessage returns it as is.
        /// </summary>
        private String message;

        /// <summary>
        /// コマンドを実行します。
        /// </summary>
        /// <returns>成功したらtrue 失敗したらfalse</returns>
        protected override bool execute()
        {
            param = (LogModeCommandArg)argument;

            var dataAcc = SettingDataAccessor.getObject;

            if (param.showMode)
            {
                // The accessor returns Error when the table has no row or holds an unknown value,
                // so this branch can report Error even when nothing is stored.
                var mode = dataAcc.getLogMode();

                message = "現在のログモードは " + mode.ToString() + " です。";

                return true;
            }
            else
            {
                switch (param.LogModeToChange)
                {
                    case LogMode.Debug:
                        // The text is set before the write. A false result uses the default error
                        // text instead, so this text appears only when the write succeeds.
                        message = "ログモードをDebugに変更します。変更は再起動後に有効になります。";
                        return dataAcc.changeLogModeToDebug();
                    case LogMode.Trace:
                        message = "ログモードをTraceに変更します。変更は再起動後に有効になります。";
                        return dataAcc.changeLogModeToTrace();
                    case LogMode.Error:
                        message = "ログモードをErrorに変更します。変更は再起動後に有効になります。";
                        return dataAcc.changeLogModeToError();
                    // Any other LogMode value fails without writing anything, and message stays
                    // unset.
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// 完了時の表示メッセージを返します。
        /// </summary>
        /// <returns>メッセージ</returns>
        protected override string turnMessage()
        {
            return message;
        }

        /// <summary>
        /// エラー時の表示メッセージを返します。
        /// </summary>
        /// <returns>表示メッセージ</returns>
        protected override string turnErrorMessage()
        {
            return DefaultErrorMessage;
        }

        /// <summary>
        /// スプリットエラー時の表示メッセージを返します。
        /// </summary>
        /// <returns>表示メッセージ</returns>
        protected override string turnSplitErrorMessage()
        {
            return DefaultSplitErrorMessage;
        }
    }
}
