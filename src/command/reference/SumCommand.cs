/*
 * Adds up the forecast and actual minutes of the tasks named by sort ID in the arguments. It then
 * writes both totals to the form, each as formatted time and as plain minutes.
 */
using System.Collections.Generic;
using com.rennebex.kybernetes.data.DAO;
using com.rennebex.kybernetes.data;
using com.rennebex.kybernetes.data.accessor;


namespace com.rennebex.kybernetes.command.reference
{
    class SumCommand : AbCommand
    {
        

        protected override bool execute()
        {
            SumCommandArg cArg = (SumCommandArg)argument;

            List<int> sortIds = cArg.targetData;

            int allForecastMin = 0;
            int allRealMin = 0;

            foreach (int sortid in sortIds)
            {
                // Sort IDs with no task, where getTask returns null, are skipped. A repeated ID is
                // counted each time it appears.
                TaskData data = TaskDataAccessor.getObject.getTask(sortid);

                if (data != null)
                {
                    allForecastMin += data.ForecastMin;
                    allRealMin += data.RealMin;
                }
            }

            TimeComponent forecastTime = new TimeComponent(allForecastMin);
            TimeComponent realTime = new TimeComponent(allRealMin);

            List<string> strList = new List<string>();

            strList.Add("合計：");
            // The total is shown twice: as TimeComponent text, and after it the raw count, such as
            // ( 90 分).
            strList.Add("予想時間：" + forecastTime.ToString() + " ( " + forecastTime.TotalMinute + " 分)");
            strList.Add("実績時間：" + realTime.ToString() + " ( " + realTime.TotalMinute + " 分)");

            form.addMultiText(strList);

            return true;


        }

        /// <summary>
        /// Results are written to the form directly, so the returned message is empty.
        /// </summary>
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
