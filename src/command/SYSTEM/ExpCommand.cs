/*
 * Exports every task to a CSV file chosen in a dialog. It writes a header row, then one row per
 * task, in Shift_JIS.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;

namespace com.rennebex.kybernetes.command.SYSTEM
{
    internal class ExpCommand : AbCommand
    {
        protected override bool execute()
        {
            List<TaskData> tasks = TaskDataAccessor.getObject.getAllTaskList();

            string fileName = this.form.invokeExpDialog();

            // false overwrites an existing file instead of appending to it.
            StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));

            sw.WriteLine(TaskData.CSVHeader);

            foreach (TaskData td in tasks)
            {
                sw.WriteLine(td.CSVData);
            }

            // Closing the writer flushes the buffered rows to the file.
            sw.Close();

            return true;
        }

        protected override string turnMessage()
        {
            return "出力しました。";
        }

        protected override string turnErrorMessage()
        {
            return base.DefaultErrorMessage;
        }

        protected override string turnSplitErrorMessage()
        {
            return base.DefaultSplitErrorMessage;
        }
    }
}
