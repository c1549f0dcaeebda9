/*
 * Parses the date command. The second space-separated word is either "today" in any case or a date
 * string for DateComponent. The result flag tells whether a DateComponent was built.
 */
using com.rennebex.kybernetes.data;
using System;

namespace com.rennebex.kybernetes.command
{
    // \param がここに文字列で渡ってくる。

    /// <summary>
    /// time コマンドの引数先鋒。
    /// 日付の形式は YYYYMMdd または、"today"
    /// </summary>
    class DateCommandArg : CommandArg
    {
        public void split(String arguments)
        {
            String[] list = arguments.Split(' ');

            // A bare command word fails the split.
            if (list.Length < 2)
            {
                splitResult = false;
                return;
            }

            // 2 ワードあった時には、list[1] に当日の日付が入ってくる。
            String todayStr = list[1];

            // today becomes the current date in yyyyMMdd form, so both paths go through the same
            // DateComponent constructor.
            if (todayStr.ToLower() == "today")
            {
                TodayDateComp = new DateComponent(DateTime.Today.ToString("yyyyMMdd"));

                splitResult = true;
            }
            else
            {
                // Any exception from DateComponent marks the split failed and leaves TodayDateComp
                // as it was.
                try
                {
                    TodayDateComp = new DateComponent(todayStr);

                    splitResult = true;
                }
                catch (Exception)
                {
                    splitResult = false;
                }
            }
        }

        internal DateComponent TodayDateComp
        {
            get;
            private set;
        }

        private bool splitResult = false;

        public bool getSplitResult()
        {
            return splitResult;
        }
    }


}
