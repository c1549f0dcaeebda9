/*
 * Updates a task from the TaskData prepared by its argument. When changeDialog is set, it first
 * walks the user through a fixed chain of dialogs (contents, date, time area, category, forecast),
 * each overwriting a field of that same object before the next is shown. Any cancel or bad input
 * ends execute with false and a message, and the prepared object may already hold the fields
 * changed before that point. The final write goes through TaskDataAccessor.updateTask.
 * turnErrorMessage returns message, switching to DefaultErrorMessage only when it is the empty
 * string.
 */
using System;
using System.Collections.Generic;
using com.rennebex.kybernetes.data;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;

namespace com.rennebex.kybernetes.command
{
    /// <summary>
    /// タスクの更新を行います
    /// </summary>
    class UpdateCommand : AbCommand
    {
        /// <summary>
        /// Set on every false return from the dialogs and on both outcomes of the update; the
        /// turn*Message methods read it afterwards.
        /// </summary>
        private string message = null;

        protected override bool execute()
        {
            UpdateCommandArg arg = (UpdateCommandArg)this.argument;
            TaskData reqData = arg.PreparedTaskData;
            if (reqData == null)
            {
                this.errorType = ErrorType.DataNotFound;
                return false;
            }

            string Date;
            string timearea;
            string categName;
            string timeString;

            if (arg.changeDialog)
            {
                //プロンプトでの変更
                reqData.Contents = this.form.showInputBox("実施事項を入力してください。", reqData.Contents);
                // Blank contents are treated the same as pressing cancel.
                if (reqData.Contents == null || reqData.Contents == string.Empty)
                {
                    this.message = "処理を中断しました。";
                    return false;
                }

                // The box opens with the task's current date as yyyyMMdd; null means cancel, while
                // an empty answer becomes today's date below.
                Date = this.form.showInputBox("日付をyyyyMMddかMMddで入力してください。空の場合は今日とします。", reqData.DoDate.getDateString("yyyyMMdd"));
                if (Date == null)
                {
                    this.message = "処理を中断しました。";
                    return false;
                }
                if (Date == string.Empty)
                {
                    Date = DateTime.Today.ToString("yyyyMMdd");
                }
                try
                {
                    // Any exception from parsing the date text is caught and ends the update with
                    // a retry notice.
                    reqData.DoDate = new DateComponent(Date);
                }
                catch (Exception)
                {
                    this.message = "日付に不備がありました。お手数ですが最初からやり直してください。";
                    return false;
                }

                timearea = this.form.showInputBox("タイムエリアを選択してください(A-Z)", reqData.TimeArea);
                if (timearea == null || timearea == string.Empty)
                {
                    this.message = "処理を中断しました。";
                    return false;
                }
                // The time area is stored upper-cased, so "b" becomes "B"; no range check is made
                // here.
                reqData.TimeArea = timearea.ToUpper();

                #region カテゴリの選択
                CategoryDataAccessor categoryAcsr = CategoryDataAccessor.getObject;
                List<CategoryData> categoryList = categoryAcsr.getAllCategory();
                List<SimpleDataBean> categoryForDropDownList = new List<SimpleDataBean>();
                foreach (CategoryData data in categoryList)
                {
                    categoryForDropDownList.Add(data.dataForDropDown);
                }

                // The current category is preselected only when the task's ID still resolves;
                // otherwise the drop-down opens empty.
                CategoryData currCategory = categoryAcsr.getCategoryFromID(reqData.CategID);
                if (currCategory == null)
                {
                    categName = this.form.showDropBoxInputBox(categoryForDropDownList, "カテゴリを入力してください。");
                }
                else
                {
                    categName = this.form.showDropBoxInputBox(categoryForDropDownList, "カテゴリを入力してください。",currCategory.Category);
                }
                if (categName == null)
                {
                    this.message = "処理を中断しました。";
                    return false;
                }
                // A typed name that matches no category sets CategID to 99.
                CategoryData selectedCategory = categoryAcsr.getCategoryFromName(categName);
                if (selectedCategory != null)
                {
                    reqData.CategID = selectedCategory.CategId;
                }
                else
                {
                    reqData.CategID = 99;
                }
                #endregion

                #region 見積り時間
                // The current forecast minutes are offered as the default text.
                timeString = this.form.showInputBox("見積時間を入力してください。", reqData.ForecastMin.ToString());
                if (timeString == null || timeString == string.Empty)
                {
                    this.message = "処理を中断しました。";
                    return false;
                }
                // Text that is not a whole number of minutes, nor hours ending in h, ends the
                // update; hours that cannot be read keep the old forecast.
                if (!setForecast(reqData, timeString))
                {
                    this.message = "見積時間に不備がありました。お手数ですが最初からやり直してください。";
                    return false;
                }
                #endregion
            }

            TaskDataAccessor acsr = TaskDataAccessor.getObject;
            if (!acsr.updateTask(reqData))
            {
                // The empty string marks a failed write, so turnErrorMessage picks
                // DefaultErrorMessage.
                this.message = string.Empty;
                return false;
            }
            // For SortID 5 this reads "タスクNo.5を更新しました。".
            this.message = "タスクNo." + reqData.SortID + "を更新しました。";
            return true;
        }

        protected override string turnMessage()
        {
            return this.message;
        }

        protected override string turnErrorMessage()
        {
            if (this.message == string.Empty)
            {
                return DefaultErrorMessage;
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
