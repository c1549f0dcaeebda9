/*
 * Writes a text summary of the running tasks to the form. When getPwdTaskList returns tasks, each
 * one gets a heading line, a start-and-forecast line, and a line comparing elapsed minutes with
 * ForecastMin. Otherwise it reports the minutes since the latest end time that getNextStartTime
 * gives for the settings date. All lines go to addMultiText in one call, and the command always
 * succeeds with no message.
 */
using System.Collections.Generic;

using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;
using com.rennebex.kybernetes.data;

namespace com.rennebex.kybernetes.command.reference
{
    /// <summary>
    /// PWDコマンドの中核ビジネスロジック
    /// </summary>
    class PwdCommand : AbCommand
    {
        protected override bool execute()
        {
            // 開始状態で更新対象がない設定のものを一覧抽出
            List<TaskData> results = TaskDataAccessor.getObject.getPwdTaskList();
            List<string> showData = new List<string>();
            if (results.Count > 0)
            {
                showData.Add("現在実施中のタスクは以下のとおりです。");
                showData.Add(string.Empty);
                foreach (TaskData data in results)
                {
                    showData.Add(string.Format("{0}  {1} ({2}) ",
                        data.SortID, data.Contents, data.Category));
                    showData.Add(string.Format(" {0}～ 予想:{1}時間",
                        data.StartTime.ToString(),
                        data.forecastHour));

                    // 実施経過時間を作成し、見込みとの過不足を算出
                    TimeComponent currentTime = TimeComponent.justNow();
                    // getSubtractionMinute gives the absolute difference: a start of 09:00 and a
                    // current time of 10:15 give 75.
                    int currentProgressMinutes = currentTime.getSubtractionMinute(data.StartTime);
                    // With ForecastMin 60 that shows 15 minutes over; with 90 it shows 15
                    // remaining. Exactly equal counts as 0 remaining.
                    if (currentProgressMinutes > data.ForecastMin)
                    {
                        // 見込みを超えているので「オーバー表記」
                        showData.Add(string.Format(" 現在{0}分経過 {1}分 オーバー",
                            currentProgressMinutes,
                            currentProgressMinutes - data.ForecastMin));
                    }
                    else
                    {
                        showData.Add(string.Format(" 現在{0}分経過 あと{1}分",
                            currentProgressMinutes,
                            data.ForecastMin - currentProgressMinutes));
                    }
                }
            }
            else
            {
                // 実行中のものがなければ最後のタスクの完了から経過時間を計算して表記
                showData.Add("現在実施中のタスクはありません。");
                TimeComponent last = TaskDataAccessor.getObject.getNextStartTime(
                    SettingDataAccessor.getObject.getToday());
                // With no valid end time, only the 'none running' line is shown.
                if (last != null && last.IsValid)
                {
                    int currentProgressMinutes = TimeComponent.justNow().getSubtractionMinute(last);
                    showData.Add(string.Format("直近タスク完了から{0}分経過",
                        currentProgressMinutes));
                }
            }
            form.addMultiText(showData);
            return true;
        }

        protected override string turnMessage()
        {
            return string.Empty;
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
