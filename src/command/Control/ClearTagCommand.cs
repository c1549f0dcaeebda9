/*
 * Clears the tags of one task. execute rejects a sort ID whose data does not exist with
 * DataNotFound and otherwise returns the result of the task accessor's clearTagOfTask. The
 * messages are fixed texts, so neither the success nor the failure text depends on the task.
 */
using System;

using com.rennebex.kybernetes.control;
using com.rennebex.kybernetes.data.accessor;

namespace com.rennebex.kybernetes.command.Control
{
    /// <summary>
    /// タグをクリアするコマンドクラスです。
    /// </summary>
    internal class ClearTagCommand : AbCommand
    {
        /// <summary>
        /// コマンドを実行します。
        /// </summary>
        /// <returns>成功したらtrue 失敗したらfalse</returns>
        protected override Boolean execute()
        {
            var param = (ClearTagCommandArg)argument;
            // Checked first, so a missing task gives DataNotFound rather than whatever
            // clearTagOfTask would return for it.
            if (!param.dataExists())
            {
                errorType = ErrorType.DataNotFound;
                return false;
            }

            // A false result here is reported through the default error message, because errorType
            // is left unchanged.
            return TaskDataAccessor.getObject.clearTagOfTask(param.sortID);
        }

        /// <summary>
        /// 完了時の表示メッセージを返します。
        /// </summary>
        /// <returns>メッセージ</returns>
        protected override string turnMessage()
        {
            return "タグをクリアしました。";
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
