using System;

namespace com.rennebex.kybernetes.data.DAO
{
    class TimeAreaCalcData : TimeAreaData
    {
        /// <summary>
        /// 引数で与えられた時刻が、該当するタイムエリアに属するかを判定する
        /// </summary>
        /// <param name="targetTime">判定する時刻</param>
        /// <returns>true:属する false:属さない</returns>
        internal bool isInArea(TimeComponent targetTime)
        {
            // The start is inclusive and the end exclusive. An area running to 12:00 does not
            // contain 12:00, so adjacent areas never both match one time.
            return ((StartTime.TotalMinute <= targetTime.TotalMinute) && (targetTime.TotalMinute < EndTime.TotalMinute));
        }

        /// <summary>
        /// 対象となるタイムエリアの時間の幅を取得します。
        /// </summary>
        internal int Span
        {
            // The width in minutes between StartTime and EndTime, as computed by
            // getSubtractionMinute.
            get { return EndTime.getSubtractionMinute(StartTime); }
        }

        /// <summary>
        /// 見積時間値。計算用です。
        /// </summary>
        internal int ForcastMin { get; set; }

        /// <summary>
        /// 実績時間値。計算用です。
        /// </summary>
        internal int ActualMin { get; set; }

        /// <summary>
        /// 残り時間値。計算用です。
        /// </summary>
        internal int RemainMin { get; set; }
    }
}
