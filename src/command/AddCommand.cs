/*
 * Adds one task, asking the user through form dialogs for each field the prepared task data leaves
 * unset, in this order: contents, do date, time area, category and forecast minutes. A cancelled
 * or invalid reply stops the command with a message and returns false before anything is inserted.
 * Once every field is filled, the task gets its task ID from TaskDataAccessor, and also a sort ID
 * if it has none, and is then inserted. The message field set along the way is what turnMessage
 * and turnErrorMessage report afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.rennebex.kybernetes.control;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;
using com.rennebex.kybernetes.data;

namespace com.rennebex.kybernetes.command
{
    class AddCommand : AbCommand
    {
        /// <summary>
        /// execute sets this on each of its return paths, and both turnMessage and turnErrorMessage
        /// read it.
        /// </summary>
        private string message;

        /// <summary>
        /// アードコマンドのおこないます。
        /// </summary>
        protected override bool execute()
        {
            // Each prompt below is triggered by one unset field in the prepared data: a null
            // Contents, DoDate, TimeArea or Category, or a ForecastMin or SortID of zero. Fields
            // already set are kept as they are.
            AddCommandArgs commandArg = (AddCommandArgs)argument;

            TaskData newTask = commandArg.PreparedTaskData;

            // Only null triggers the prompt, so an empty Contents passed in is kept. The reply is
            // typed with the IME set to Hiragana, and a null or empty reply aborts.
            if (newTask.Contents == null)
            {
                // 本文がない場合は入力を求める
                newTask.Contents = form.showInputBox("実施事項を入力してください。", ImeMode.Hiragana);
                if ((newTask.Contents == null) ||
                    (newTask.Contents == string.Empty))
                {
                    message = "処理を中断しました。";
                    return false;
                }
            }

            if (newTask.DoDate == null)
            {
                // 実施日が無い場合は入力を求める
                String stringDoDate = form.showInputBox("日付をyyyyMMddかMMddで入力してください。空の場合は今日とします。");

                // A null reply aborts, but an empty reply is accepted and replaced by today's date
                // below.
                if (stringDoDate == null)
                {
                    message = "処理を中断しました。";
                    return false;
                }

                if (stringDoDate == string.Empty)
                {
                    // Today's date comes from the settings accessor, not the system clock. It is
                    // formatted as yyyyMMdd so it takes the same parsing path as typed input.
                    stringDoDate = SettingDataAccessor.getObject.getToday().getDateString("yyyyMMdd");
                }

                // Any exception DateComponent throws on malformed text becomes the retry message
                // instead of propagating.
                try
                {
                    newTask.DoDate = new DateComponent(stringDoDate);
                }
                catch (Exception)
                {
                    message = "日付に不備がありました。お手数ですが最初からやり直してください。";
                    return false;
                }
            }

            if (newTask.TimeArea == null)
            {
                // 時間設定の無い場合は入力を求める。タイムエリア情報からおすすめの枠を表示する。
                TimeComponent now = TimeComponent.justNow();
                // The suggested area is the one the time-area table gives for the current time.
                // When that is null or empty, the default area from settings is used instead.
                // Either way it is only the starting text of the box.
                String fixedTimeArea = TimeAreaDataAccessor.getObject.getDefaultTimeArea(now);
                if (fixedTimeArea == null || (fixedTimeArea == string.Empty))
                {
                    fixedTimeArea = SettingDataAccessor.getObject.getDefaultTimeArea();
                }

                String stringTimeArea = form.showInputBox("タイムエリアを選択してください(A-Z)", fixedTimeArea);
                if ((stringTimeArea == null) || (stringTimeArea == string.Empty))
                {
                    message = "処理を中断しました。";
                    return false;
                }

                // The area is stored in uppercase, so typing b stores B.
                newTask.TimeArea = stringTimeArea.ToUpper();
            }

            if (newTask.Category == null)
            {
                // カテゴリの指定がない場合はドロップダウンで入力を求める。
                CategoryDataAccessor access = CategoryDataAccessor.getObject;

                List<CategoryData> getCategoryDatas = access.getAllCategory();

                List<SimpleDataBean> forCategoryDropDown = new List<SimpleDataBean>();

                foreach(CategoryData catData in getCategoryDatas)
                {
                    forCategoryDropDown.Add(catData.dataForDropDown);
                }

                // The drop-down entries come from each category's dataForDropDown, and only a null
                // reply aborts.
                String stringCategName = form.showDropBoxInputBox(forCategoryDropDown, "カテゴリを入力してください。");

                if (stringCategName == null)
                {
                    message = "処理を中断しました。";
                    return false;
                }

                // A name with no matching category stores CategID 0 instead of failing the
                // command.
                CategoryData categData = access.getCategoryFromName(stringCategName);

                if (categData != null)
                {
                    newTask.CategID = categData.CategId;
                }
                else
                {
                    newTask.CategID = 0;
                }
            }
            else
            {
                // When Category was already set, the ID is taken from the argument's CategoryID,
                // not from a name lookup.
                newTask.CategID = commandArg.CategoryID;
            }

            // Zero counts as unset, so a task prepared with a forecast of 0 is prompted again. The
            // box starts with 0, and an empty reply also means 0.
            if (newTask.ForecastMin == 0)
            {
                // 見積時間が無い場合は入力を求める
                string forecastStr = form.showInputBox("見積時間を分単位で入力してください。", "0");
                if (forecastStr == null)
                {
                    message = "処理を中断しました。";
                    return false;
                }

                if (forecastStr == string.Empty)
                {
                    forecastStr = "0";
                }

                // Text that is not a whole number of minutes, nor hours ending in h, ends the
                // command.
                if (!setForecast(newTask, forecastStr))
                {
                    message = "見積時間に不備がありました。お手数ですが最初からやり直してください。";
                    return false;
                }
            }

            // The value getMaxTaskID returns is stored directly as the new TaskID. getMaxSortID is
            // used only when the prepared SortID is still 0.
            TaskDataAccessor taskAccessor = TaskDataAccessor.getObject;

            // タスク連番は取得して登録する
            newTask.TaskID = taskAccessor.getMaxTaskID();

            if (newTask.SortID == 0)
            {
                newTask.SortID = taskAccessor.getMaxSortID();
            }

            //dbにインサートして、okならば、エラーならfalseを返す
            if (taskAccessor.insertTask(newTask))
            {
                // The success text shows the sort ID, which is the number other commands take,
                // together with the contents.
                message = "タスクNo." + newTask.SortID + "「" + newTask.Contents + "」を追加しました。";
                return true;
            }
            else
            {
                message = "処理途中でエラーが発生しました。";
                return false;
            }
        }

        protected override string turnMessage()
        {
            return this.message;
        }

        protected override string turnErrorMessage()
        {
            // An empty message falls back to the base default error text.
            if (string.IsNullOrEmpty(message))
            {
                return base.DefaultErrorMessage;
            }
            else
            {
                return this.message;
            }
        }

        protected override string turnSplitErrorMessage()
        {
            return DefaultSplitErrorMessage;
        }
    }
}
