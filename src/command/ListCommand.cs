/*
 * Chooses a task list from the parsed list argument and shows each task as a panel on the form.
 * The argument's flags are checked in a fixed order: SearchAll wins over SearchRemain, which wins
 * over SearchGoing. Only when all three are false does the date decide between today's list and
 * the list for a given day. A list of more than 500 tasks needs the user's confirmation before the
 * form is changed.
 */
using System.Collections.Generic;
using com.rennebex.kybernetes.data;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.view;

namespace com.rennebex.kybernetes.command
{
    /// <summary>
    /// リストコマンドに対応した処理
    /// </summary>
    class ListCommand : AbCommand
    {
        // メッセージ内容
        private string message;

        /// <summary>
        /// 指定された引数に合わせてDBからデータを抜き出し、出力エリアにPanelを表示する。
        /// </summary>
        /// <returns>クエリの実行可否</returns>
        protected override bool execute()
        {
            ListCommandArg myArg = (ListCommandArg)this.argument;
           
            DateComponent targetDate = myArg.SearchDate;
            DateComponent today = SettingDataAccessor.getObject.getToday();
            TaskDataAccessor TDA = TaskDataAccessor.getObject;

            // 指定された検索条件に則って検索を実行する
            List<data.DAO.TaskData> taskList;

            // For example, an argument with both SearchRemain and SearchGoing set gets the
            // remaining list, because that branch is checked first.
            if (myArg.SearchAll)
            {
                taskList = TDA.getAllTaskList();
            } 
            else if (myArg.SearchRemain)
            {
                taskList = TDA.getRemainTaskList();
            }
            else if (myArg.SearchGoing)
            {
                taskList = TDA.getGoingTaskList();
            }
            else if (targetDate == null)
            {
                // 指定なしは本日のタスク
                taskList = TDA.getToDayTaskList();
            }
            else
            {
                // 検索条件に則った結果を表示する。
                taskList = TDA.getDailyTaskList(targetDate);
            }

            // 件数が500件を超えている場合、確認する
            if (taskList.Count > 500)
            {
                // With 501 or more tasks the dialog appears. Declining leaves the current panels
                // untouched and still returns true, so the note is shown as a normal message.
                if (!YesNoDialog.show("件数が500件を超えています。表示に時間がかかりますがよろしいでしょうか？"))
                {
                    this.message = "表示を中止しました。なお大量タスク表示の際はexpの使用をおすすめします。";
                    return true;
                }
            }

            form.clearPanel();
            foreach (data.DAO.TaskData task in taskList)
            {
                // Every task receives the same today value, read once from settings before the
                // query.
                task.Today = today;
                form.addPanel(task);
            }

            // An empty message means a successful listing shows no text.
            this.message = string.Empty;

            return true;
        }

        protected override string turnMessage()
        {
            return this.message;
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
