/*
 * Prints a projected schedule of one day's incomplete tasks to the form's console. A running clock
 * starts at the current time, or jumps to the start time of the first incomplete task that has a
 * valid one. Each task's forecast minutes are added to the clock, and the start and end times are
 * written as one line. An empty list fails with its own message instead of the default.
 */
using System.Collections.Generic;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;
using com.rennebex.kybernetes.data;

namespace com.rennebex.kybernetes.command.reference
{
    class SimulateCommand : AbCommand
    {
        private string message = null;
        protected override bool execute()
        {
            SimulateCommandArg arg = (SimulateCommandArg)this.argument;

            DateComponent target = arg.targetDate;
            TaskDataAccessor accessor = TaskDataAccessor.getObject;

            List<TaskData> list;
            List<string> outputMsg = new List<string>();
            // With no target date, today's tasks are used.
            if (target != null)
            {
                list = accessor.getDailyTaskList(target);
            }
            else
            {
                list = accessor.getToDayTaskList();
            }
            if (list.Count == 0)
            {
                this.message = "対象タスクがありません。";
                return false;
            }
            // est is the running clock shared by every line below and by the final end time.
            TimeComponent est = TimeComponent.justNow();
            outputMsg.Add("現在の時刻 " + est.ToString());
            outputMsg.Add(string.Empty);
            bool isStarted = false;
            foreach (TaskData data in list)
            {
                if (!data.isComplete)
                {
                    // Only the first started task moves the clock; later started tasks are
                    // skipped. With now 9:00: A (30 min, not started) 9:00～9:30; B (started 8:50,
                    // 20 min) 8:50～9:10; C (started) skipped; D (15 min) 9:10～9:25.
                    if (data.StartTime.IsValid)
                    {
                        if (isStarted)
                        {
                            continue;
                        }
                        est = data.StartTime;
                        isStarted = true;
                    }

                    string start = est.ToString();
                    // add advances est in place, so this task's end is the next task's start.
                    est.add(data.ForecastMin);
                    string end = est.ToString();
                    outputMsg.Add(" " + data.SortID + " " + start + " ～ " + end + "  " + data.Contents);
                }
            }

            outputMsg.Add(string.Empty);
            outputMsg.Add("終了予定時間 " + est.ToString());

            this.form.addMultiText(outputMsg);
            return true;
        }

        /// <summary>
        /// Output has already gone to the console, so no summary message is returned.
        /// </summary>
        protected override string turnMessage()
        {
            return string.Empty;
        }

        protected override string turnErrorMessage()
        {
            if (!string.IsNullOrEmpty(this.message))
            {
                return this.message;
            }
            else
            {
                return DefaultErrorMessage;
            }
        }

        protected override string turnSplitErrorMessage()
        {
            return DefaultSplitErrorMessage;
        }
    }
}
