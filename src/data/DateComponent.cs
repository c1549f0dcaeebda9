/*
 * Wraps a DateTime that holds a calendar date. It can be built from numbers, from a string with a
 * separator, from a compact digit string or from a DateTime. Its text methods give month/day, any
 * format, or a one-character Japanese day of the week, and calculateDateDiff subtracts two
 * instances. addDate changes the instance in place, so every holder of the same instance sees the
 * change.
 */
using System;

using com.rennebex.kybernetes.control;

namespace com.rennebex.kybernetes.data
{
    /// <summary>
    /// 日
    /// </summary>
    internal class DateComponent
    {
        /// <summary>
        /// 処理対象の日
        /// </summary>
        private DateTime innerDate;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="day">日</param>
        internal DateComponent(int year, int month, int day)
        {
            // DateTime throws ArgumentOutOfRangeException for dates that do not exist, such as
            // month 2, day 30.
            innerDate = new DateTime(year, month, day);
        }

        /// <summary>
        /// 月日を指定に内部年を今年として日付を記録します。
        /// </summary>
        /// <param name="month">月</param>
        /// <param name="day">日</param>
        internal DateComponent(int month, int day)
        {
            // The year is taken from today's date, so month 2, day 29 throws in a year that is not
            // a leap year.
            innerDate = new DateTime(DateTime.Today.Year, month, day);
        }

        /// <summary>
        /// 文字列とセパレータから生成します。
        /// ex.. 2018/01/01 ,'/'
        /// </summary>
        /// <param name="dateStr">日付文字列</param>
        /// <param name="separater">区切り文字</param>
        internal DateComponent(string dateStr, char separater)
        {
            // Only the part before the first space is parsed, so a trailing time such as " 12:00"
            // is dropped.
            var dateAndTime = dateStr.Split(' ');

            var dateChar = dateAndTime[0].Split(separater);

            // For "2018/01/01" with '/', this gives 2018, 1, 1. Fewer than three parts, or parts
            // that are not digits, throw the .NET exception unwrapped, unlike the compact
            // constructor below.
            this.innerDate = new DateTime(
                int.Parse(dateChar[0]),
                int.Parse(dateChar[1]),
                int.Parse(dateChar[2]));
        }

        internal DateComponent(string dateStr)
        {
            try
            {
                // Eight characters are read as yyyyMMdd, so "20180105" gives 2018, 01 and 05.
                if (dateStr.Length == 8)
                {
                    string year = dateStr.Substring(0, 4);
                    string month = dateStr.Substring(4, 2);
                    string day = dateStr.Substring(6, 2);

                    this.innerDate = new DateTime(
                        int.Parse(year),
                        int.Parse(month),
                        int.Parse(day));
                }
                else if (dateStr.Length == 4)
                {
                    // Four characters are read as MMdd in the current year, so "0105" gives
                    // January 5.
                    string month = dateStr.Substring(0, 2);
                    string day = dateStr.Substring(2, 2);

                    this.innerDate = new DateTime(
                        DateTime.Today.Year,
                        int.Parse(month),
                        int.Parse(day));
                }
                else
                {
                    throw new KybernetesApplicationException(
                        "日付への変換ができません:" + dateStr);
                }
            }
            catch (Exception e)
            {
                // Every failure becomes a KybernetesApplicationException, including parse errors
                // and a null dateStr, whose Length access throws inside the try.
                throw new KybernetesApplicationException(e);
            }
        }
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="dateTime">DateTime型</param>
        internal DateComponent(DateTime dateTime)
        {
            // The time of day is kept, so a format with hours, or calculateDateDiff, will take it
            // into account.
            innerDate = dateTime;
        }

        /// <summary>
        /// 内部日付を足します。
        /// </summary>
        /// <param name="dateToAdd">加算対象の日付</param>
        internal void addDate(int dateToAdd)
        {
            // A negative count moves the date back. This changes the instance in place.
            innerDate = innerDate.AddDays(dateToAdd);
        }

        /// <summary>
        /// 月/日の表記を取得します。
        /// </summary>
        /// <returns>月/日の表記</returns>
        internal String getDateString()
        {
            // January 5 gives "01/05".
            return innerDate.ToString("MM/dd");
        }

        /// <summary>
        /// オーバーロードです。
        /// フォーマットを自分で指定できます。
        /// </summary>
        /// <param name="format">フォーマット</param>
        /// <returns>指定のフォーマットの表記</returns>
        internal String getDateString(String format)
        {
            return innerDate.ToString(format);
        }

        /// <summary>
        /// 曜日を取得します。
        /// </summary>
        /// <returns>曜日表記の文字列</returns>
        internal String getDowStr()
        {
            switch (innerDate.DayOfWeek)
            {
                case DayOfWeek.Monday: return "月";
                case DayOfWeek.Tuesday: return "火";
                case DayOfWeek.Wednesday: return "水";
                case DayOfWeek.Thursday: return "木";
                case DayOfWeek.Friday: return "金";
                case DayOfWeek.Saturday: return "土";
                case DayOfWeek.Sunday: return "日";

                default: return "";
            }
        }

        /// <summary>
        /// 日数の差分を計算します。
        /// </summary>
        /// <param name="target">比較対象の日付</param>
        /// <returns>日数の差分</returns>
        internal int calculateDateDiff(DateComponent target)
        {
            // TimeSpan.Days counts whole days and truncates toward zero, and the result is
            // positive when this date is later. January 5 minus January 1 gives 4, and a gap of 1
            // day 23 hours gives 1.
            return this.innerDate.Subtract(target.innerDate).Days;
        }
    }
}
