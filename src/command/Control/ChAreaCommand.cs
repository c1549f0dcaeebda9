/*
 * Moves one task to another area. The parsed argument is first checked for an existing task, and
 * then the accessor changes the stored area by sort ID. The argument is kept in a field because
 * the success message reads its sort ID and new area after execute returns.
 */
using com.rennebex.kybernetes.command.template;
using com.rennebex.kybernetes.data.accessor;


namespace com.rennebex.kybernetes.command.Control
{
    /// <summary>
    /// エリア変更コマンドに対応した処理
    /// </summary>
    class ChAreaCommand : AbCommand
    {
        private ChAreaCommandArg param;

        /// <summary>
        /// 指定されたタスクのエリアをDB上で変更する。
        /// </summary>
        /// <returns>処理の成否</returns>
        protected override bool  execute()
        {
            param = (ChAreaCommandArg)this.argument;
            
            // A missing task is reported as DataNotFound, and no change is attempted.
            if (!param.dataExists())
            {
                this.errorType = ErrorType.DataNotFound;
                return false;
            }

            return TaskDataAccessor.getObject.changeArea(param.sortID, param.nextTimeArea);
        }

        protected override string turnMessage()
        {
            // For example, sort ID 3 and area 2 give "タスク3 をエリア2に変更しました。".
            return "タスク"+param.sortID+" をエリア"+param.nextTimeArea+"に変更しました。";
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
