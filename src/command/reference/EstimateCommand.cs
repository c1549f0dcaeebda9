/*
 * Builds a per-time-area report of forecast, actual and remaining minutes for today or for a given
 * date, and prints it to the form. Tasks from TaskDataAccessor are matched to each
 * TimeAreaCalcData by area string, and their minutes are added into that area's counters. Only
 * incomplete tasks add to the remaining time. The total remaining minutes, added to the current
 * time, gives the predicted finish time. Output goes straight to the form, so turnMessage returns
 * empty.
 */
using System;
using System.Collections.Generic;
using com.rennebex.kybernetes.data.DAO;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data;

namespace com.rennebex.kybernetes.command.reference
{
    class EstimateCommand : AbCommand
    {
        protected override bool execute()
        {
            EstimateCommandArg cArg = (EstimateCommandArg)argument;
            
            string targetDateString = string.Empty;
                                    
            List<TaskData> dailyTaskDataList;

            // A null target date selects today's list and the 本日 label; otherwise the chosen
            // date's list and its date string are used.
            if (cArg.targetDate == null)
            {
                dailyTaskDataList = TaskDataAccessor.getObject.getToDayTaskList();
                targetDateString = "本日";
                
            }
            else
            {
                dailyTaskDataList = TaskDataAccessor.getObject.getDailyTaskList(cArg.targetDate);
                targetDateString = cArg.targetDate.getDateString();    
            }

            List<TimeAreaCalcData> areaCalcList = TimeAreaDataAccessor.getObject.getAllTimeAreaForCalc();


            int remainMin = 0;

            foreach (TaskData data in dailyTaskDataList)
            {
                // Each task is added to every area whose AreaStr equals its TimeArea exactly, so
                // case matters. A task that matches no area is counted in no column and not in
                // remainMin either.
                foreach (TimeAreaCalcData cData in areaCalcList)
                {
                    if (data.TimeArea.Equals(cData.AreaStr))
                    {
                        cData.ForcastMin += data.ForecastMin;
                        cData.ActualMin += data.RealMin;
                        if (!(data.isComplete))
                        {
                            // Only incomplete tasks count toward remaining work, both in the
                            // overall total and per area.
                            remainMin += data.ForecastMin;
                            cData.RemainMin += data.ForecastMin;
                        }
                    }

                }

            }

            List<string> strList = new List<string>();

            //出力データの作成
            strList.Add(targetDateString + "の作業見積もり及び実績");
            strList.Add(string.Empty);
            strList.Add(  " @ FROM-TO     Span  Forecast REAL  REMAIN ");

            

            foreach (TimeAreaCalcData data in areaCalcList)
            {
                
                // The leading and trailing spaces and the padding below keep each row aligned
                // under the header columns.
                string str = " "+data.AreaStr+" ";
                str += getFiveLengthTimeStr(data.StartTime);
                str += "-";
                str += getFiveLengthTimeStr(data.EndTime);

                str += " "+new TimeComponent(data.Span).ToString();
                str += " "+new TimeComponent(data.ForcastMin).ToString()+"    ";
                
                str += new TimeComponent(data.ActualMin).ToString()+ " ";
                str += new TimeComponent(data.RemainMin).ToString();

                strList.Add(str);

            }

            strList.Add(string.Empty);
            strList.Add("現在時刻    : " + TimeComponent.justNow().ToString());
            strList.Add("残り作業    : "+new TimeComponent(remainMin).ToString());
            
            // The predicted finish is the current time with the total remaining minutes added.
            strList.Add("予想終了時刻: " + TimeComponent.justNow().add(remainMin).ToString());
            strList.Add(string.Empty);

            form.addMultiText(strList);

            return true;


        }


        /// <summary>
        /// Pads a four-character time text with one leading space, so that FROM and TO line up at
        /// five characters. A text such as 9:30 becomes " 9:30", and other lengths pass through
        /// unchanged.
        /// </summary>
        protected string getFiveLengthTimeStr(TimeComponent time)
        {
            string str = time.ToString();
            if (str.Length == 4)
            {
                str = " " + str;
            }
            return str;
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
