/*
 * Fills the form with one day's tasks and then hands over to the estimate command's own execution.
 * The day comes from the argument's targetDate, or today when none is given. Each task is stamped
 * with the settings' today before its panel is added. A successful run shows an empty message.
 */
using System.Collections.Generic;
using com.rennebex.kybernetes.command.reference;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;

namespace com.rennebex.kybernetes.command.CRUD
{
    class LongListCommand : EstimateCommand
    {
        // 検索の実行
        protected override bool execute()
        {
            // ロングリスト独自の引数
            EstimateCommandArg myArg = (EstimateCommandArg)this.argument;
           
            data.DateComponent today = SettingDataAccessor.getObject.getToday();

            List<data.DAO.TaskData> taskList;
            // A null targetDate means no date was given, so today's list is used.
            if (myArg.targetDate == null)
            {
                // 本日をデフォルトとする
                taskList = TaskDataAccessor.getObject.getToDayTaskList();
            }
            else
            {
                // 検索条件に則った結果を表示する。
                taskList = TaskDataAccessor.getObject.getDailyTaskList(myArg.targetDate);
            }
            
            // The panel area is cleared first so that panels from an earlier listing do not stay
            // beside these ones.
            form.clearPanel();
            foreach (TaskData task in taskList)
            {
                task.Today = today;
                form.addPanel(task);
            }

            // Success is decided by the estimate command's own execution, which runs after the
            // panels are in place.
            return base.execute();
        }

        protected override string turnMessage()
        {
            // 続行
            return "";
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
