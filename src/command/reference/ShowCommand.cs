/*
 * Shows one task's details and comments in the form as a block of lines, looking the task up by
 * the sort ID in the standard argument. A missing task sets DataNotFound and returns false.
 * Otherwise the command returns true with an empty message.
 */
using System;
using System.Collections.Generic;
using com.rennebex.kybernetes.command.template;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;

namespace com.rennebex.kybernetes.command.reference
{
    class ShowCommand : AbCommand
    {
        protected override bool execute()
        {
            StandardCommandArg commandArg = (StandardCommandArg)argument;

            int sortID = commandArg.sortID;

            TaskData resultData = TaskDataAccessor.getObject.getTask(sortID);

            if(resultData == null)
            {
                errorType = ErrorType.DataNotFound;
                return false;
            }

            List<string> resultText = new List<string>();
            // The first line holds the sort ID, the contents and the category in parentheses.
            resultText.Add(resultData.SortID + " " + resultData.Contents + " (" + resultData.Category + ")");

            string timeInfo = string.Empty;

            timeInfo += "予測 " + resultData.ForecastMin + "分";
            // Actual time and the difference appear only once some time is recorded. A forecast of
            // 30 with 45 actual shows 差異 15分, and finishing early gives a negative difference.
            if (resultData.RealMin > 0)
            {
                timeInfo += " 実績 " + resultData.RealMin + "分";
                timeInfo += " (差異 " + (resultData.RealMin - resultData.ForecastMin) + "分)";
            }

            resultText.Add(timeInfo);

            string startEndInfo = string.Empty;

            // The start and end parts are each added only when valid, and the line is left out if
            // neither is.
            if (resultData.StartTime.IsValid)
            {
                startEndInfo += resultData.StartTime.ToString() + "開始";
            }

            if (resultData.EndTime.IsValid)
            {
                startEndInfo += " " + resultData.EndTime.ToString() + "終了";
            }

            if (!String.IsNullOrEmpty(startEndInfo))
            {
                resultText.Add(startEndInfo);
            }

            string infoOption = string.Empty;
            // Project and tags share one line, which is left out when both are empty.
            if (!String.IsNullOrEmpty(resultData.Project))
            {
                infoOption += "プロジェクト：" + resultData.Project;
            }

            if (!String.IsNullOrEmpty(resultData.Tags))
            {
                infoOption += " タグ：" + resultData.Tags;
            }

            if (!String.IsNullOrEmpty(infoOption))
            {
                resultText.Add(infoOption);
            }

            // Comments are fetched by the internal TaskID and listed under the same date header
            // the comment command uses.
            List<CommentData> comments = CommentDataAccessor.getObject.getComment(resultData.TaskID);

            foreach(CommentData data in comments)
            {
                resultText.Add("------ " + data.CreateDateStr + " ------");
                resultText.Add(data.Comment);
            }

            form.addMultiText(resultText);

            return true;
        }

        protected override string turnMessage()
        {
            return String.Empty;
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
