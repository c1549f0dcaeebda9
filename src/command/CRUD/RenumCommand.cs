/*
 * Renumbers every stored task by loading the full task list and passing it to the accessor's
 * renumbering. The accessor's result decides which of the two fixed messages is shown.
 */
using System.Collections.Generic;
using com.rennebex.kybernetes.data.accessor;

namespace com.rennebex.kybernetes.command.CRUD
{
    /// <summary>
    /// renumコマンドの実装
    /// </summary>
    class RenumCommand : AbCommand
    {
        protected override bool execute()
        {
            // 全件取得する
            List<data.DAO.TaskData> taskList = TaskDataAccessor.getObject.getAllTaskList();
            // The unfiltered list is passed, so renumbering sees all tasks at once.
            return TaskDataAccessor.getObject.renumAllTasks(taskList);
        }

        protected override string turnMessage()
        {
            return "番号の再設定を行いました。";
        }

        protected override string turnErrorMessage()
        {
            return "番号の再設定中にエラーが発生しました。";

        }

        protected override string turnSplitErrorMessage()
        {
            return string.Empty;
        }
    }
}
