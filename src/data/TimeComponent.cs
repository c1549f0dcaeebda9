/*
 * Represents a time of day as hour and minute. It can be built from an hour and minute, a minute
 * total, or text such as '9:30' or '90'. Every constructor that takes a value goes through
 * minuteToTime, which splits a minute total by truncating division, so 125 becomes 02:05. The add
 * and subtract overloads change this instance in place and return it, so every holder of a shared
 * instance sees the change. ToString returns an empty string when IsValid is false.
 */
using System;

namespace com.rennebex.kybernetes.data
{
    /// <summary>
    /// 時間コンポーネント
    /// </summary>
    class TimeComponent
    {
        // フィールド
        private int hour;
        private int minute;

        // プロパティ
        /// <summary>
        /// 時間。（24時間制）
        /// </summary>
        internal int Hour { get { return hour; } }

        /// <summary>
        /// 分
        /// </summary>
        internal int Minute { get { return minute; } }
        /// <summary>
        /// 分換算での合計
        /// </summary>
        internal int TotalMinute { get { return hour * 60 + minute; } }

        /// <summary>
        /// 時間換算の合計
        /// </summary>
        internal decimal TotalHour { get { return hour + (minute / 60m); } }

        /// <summary>
        /// 初期化チェック
        /// </summary>
        internal bool IsValid { get; private set; }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        private TimeComponent()
        {

        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="_hour">時間</param>
        /// <param name="_minute">分</param>
        internal TimeComponent(int _hour, int _minute)
        {
            // Minutes above 59 carry into the hour: (1, 75) is stored as 02:15.
            minute = _hour * 60 + _minute;
            minuteToTime(minute);
            if (hour != -1 && minute != -1) IsValid = true;
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="_totalMinute">分換算での合計</param>
        internal TimeComponent(int _totalMinute)
        {
            this.minute = _totalMinute;
            minuteToTime(minute);
            if (hour != -1 && minute != -1) IsValid = true;
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="_timeStr">時間文字列（エイリアス）</param>
        internal TimeComponent(string _timeStr)
        {
            // Null or empty text gives an invalid component with hour and minute set to -1.
            if (_timeStr == null || _timeStr.Equals(string.Empty))
            {
                IsValid = false;
                hour = -1;
                minute = -1;
                return;
            }
            IsValid = true;

            // With a colon, the first two parts are hours and minutes and any further parts are
            // ignored: '9:30' becomes 570 minutes. Without a colon the text is a minute total.
            // int.Parse throws on non-numeric parts.
            string[] splitted = _timeStr.Split(':');
            if (splitted.Length >= 2)
            {
                minute = int.Parse(splitted[0]) * 60 + int.Parse(splitted[1]);
                this.minuteToTime(minute);
                return;
            }
            minute = int.Parse(splitted[0]);
            this.minuteToTime(minute);

        }

        /// <summary>
        /// ハッシュコードを返します。
        /// </summary>
        /// <returns>ハッシュコード</returns>
        public override int GetHashCode()
        {
            // Equals compares minute totals, so equal components share the same hash.
            return TotalMinute;
        }

        /// <summary>
        /// 文字列を返します。
        /// </summary>
        /// <returns>文字列</returns>
        public override string ToString()
        {
            if (IsValid)
            {
                return string.Format("{0:00}:{1:00}" ,hour , minute);
            }
            else {
                return string.Empty;
            }
        }

        /// <summary>
        /// 比較を行います。
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>true:等しい / false : 異なる</returns>
        public override bool Equals(object obj)
        {
            if (!(obj is TimeComponent)) return false;
            else
            {
                // Matches on the same reference, or else on equal totals, so 01:30 equals a
                // component built from 90.
                if (base.Equals(obj)) return true;
                else
                {
                    return this.TotalMinute == ((TimeComponent)obj).TotalMinute;
                }
            }
        }

        /// <summary>
        /// 時と分が等しいかを比較します。
        /// </summary>
        /// <param name="time">比較対象</param>
        /// <returns>true:等しい / false : 異なる</returns>
        internal bool equalsHourMinute(TimeComponent time)
        {
            // Reads time's fields directly, so time must not be null.
            return this.Hour == time.Hour && this.Minute == time.Minute;
        }

        /// <summary>
        /// 分を足します。
        /// </summary>
        /// <param name="minute">分</param>
        internal TimeComponent add(int minute)
        {
            // Changes this instance: 09:50 plus 20 becomes 10:10.
            this.minuteToTime(minute + TotalMinute);
            return this;
        }

        internal TimeComponent add(int hour , int minute)
        {
            return add(hour * 60 + minute);
        }

        internal TimeComponent add(TimeComponent time)
        {
            return add(time.TotalMinute);
        }

        internal TimeComponent subtract(int _minute)
        {
            // Changes this instance: 10:10 minus 20 becomes 09:50.
            this.minuteToTime(TotalMinute - _minute);
            return this;
        }

        internal TimeComponent subtract(int _hour, int _minute)
        {
            return subtract(_hour * 60 + _minute);
        }

        internal TimeComponent subtract(TimeComponent time)
        {
            return subtract(time.TotalMinute);
        }

        private void minuteToTime(int minute)
        {
            decimal dMinute = minute;
            // 分が0以下の場合に、空として扱う。
            if(dMinute <= 0) {
                IsValid = false;
                hour = -1;
                this.minute = -1;
            }

            // decimal.ToInt32 truncates toward zero, so 125 / 60 gives hour 2 and the remainder
            // gives minute 5.
            hour = decimal.ToInt32( decimal.Divide(dMinute, 60));
            this.minute = decimal.ToInt32(decimal.Remainder(dMinute, 60));
        }

        internal int getSubtractionMinute(TimeComponent from)
        {
            // The order does not matter: 09:15 and 10:00 give 45 either way.
            return Math.Abs( TotalMinute - from.TotalMinute);
        }

        internal TimeComponent getSubtractionComponent(TimeComponent from)
        {
            return new TimeComponent(getSubtractionMinute(from));
        }

        internal static TimeComponent justNow()
        {
            DateTime dt = DateTime.Now;
            // Seconds are dropped.
            return new TimeComponent(dt.Hour , dt.Minute);
        }
    }
}
