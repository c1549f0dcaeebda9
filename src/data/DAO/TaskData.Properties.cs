/*
 * Holds one task row's fields for TaskData and derives display and export values from them.
 * Forecast time is stored only as whole minutes, and forecastHour and getForcastHourStr convert it
 * to hours on read and back on write. RealMin, Indicator and CSVData build their results from the
 * start and end times, the task date and the date given through Today, so Today must be set before
 * Indicator is read. CSVHeader and CSVData go together and list the same thirteen columns in the
 * same order.
 */
using System;
using System.Linq;
using System.Text;
using com.rennebex.kybernetes.data.connection;

namespace com.rennebex.kybernetes.data.DAO {
    /// <summary>
    /// 1時限分のデータ
    /// </summary>
    partial class TaskData {

        private int taskid;
        private int sortid;
        private DateComponent doDate;
        private string timeArea;
        private string category;
        private string contents;
        private int forecastMin;
        private TimeComponent startTime;
        private TimeComponent endTime;
        private int isRepeat;
        private int bgColor;
        private int frColor;
        /// <summary>
        /// Reference date for isToday and SpanOfDate; from outside the class it can only be
        /// written, through Today.
        /// </summary>
        private DateComponent _today;
        private int hasComment;
        private int categID;
        private string project;
        private String tags;

        #region "プロパティ"

        internal int TaskID {
            get { return this.taskid; }
            set { this.taskid = value; }
        }

        internal int SortID {
            get { return this.sortid; }
            set { this.sortid = value; }
        }

        internal DateComponent DoDate {
            get { return this.doDate; }
            set { this.doDate = value; }
        }

        internal string TimeArea {
            get { return this.timeArea; }
            set { this.timeArea = value; }
        }

        internal string Category {
            get { return this.category; }
            set { this.category = value; }
        }

        internal int CategID {
            get { return this.categID; }
            set { this.categID = value; }
        }

        internal string Contents {
            get { return this.contents; }
            set { this.contents = value; }
        }

        /// <summary>
        /// Converts the stored minutes to hours rounded to two places, e.g. 90 minutes gives 1.5
        /// and 100 gives 1.67. The setter multiplies by 60 and decimal.ToInt32 drops the fraction,
        /// so 0.333 hours (19.98 minutes) is stored as 19, not 20.
        /// </summary>
        internal decimal forecastHour {
            get {
                return decimal.Round(this.forecastMin / 60m, 2);
            }
            set {
                this.forecastMin = decimal.ToInt32(value * 60m);
            }
        }

        /// <summary>
        /// Same value as forecastHour, always formatted with two decimal places, e.g. 90 minutes
        /// gives 1.50.
        /// </summary>
        internal string getForcastHourStr {
            get {
                return this.forecastHour.ToString("0.00");
            }
        }

        internal int ForecastMin {
            get { return this.forecastMin; }
            set { this.forecastMin = value; }
        }

        /// <summary>
        /// Gives 0 unless both the start and end times are valid; only then are the minutes taken
        /// from endTime.getSubtractionMinute with the start time.
        /// </summary>
        internal int RealMin {
            get {
                if (!this.startTime.IsValid) {
                    return 0;
                }
                if (endTime.IsValid) {
                    return endTime.getSubtractionMinute(startTime);
                }
                return 0;
            }
        }

        internal TimeComponent StartTime {
            get { return this.startTime; }
            set { this.startTime = value; }
        }

        internal TimeComponent EndTime {
            get { return this.endTime; }
            set { this.endTime = value; }
        }

        internal int IsRepeat {
            get { return this.isRepeat; }
            set { this.isRepeat = value; }
        }

        internal int BgColor {
            get { return this.bgColor; }
            set { this.bgColor = value; }
        }

        internal int FrColor {
            get { return this.frColor; }
            set { this.frColor = value; }
        }

        internal DateComponent Today {
            set { this._today = value; }
            private get { return this._today; }
        }


        /// <summary>
        /// 本日かどうか
        /// </summary>
        private bool isToday {
            get {
                return 0 == doDate.calculateDateDiff(_today);
            }
        }

        /// <summary>
        /// 本日から起算した日数
        /// </summary>
        private int SpanOfDate {
            get {
                return doDate.calculateDateDiff(_today);
            }
        }

        internal String Indicator {
            get {


                // 本日のタスクには完了以外は判定しない
                if (isToday) {
                    if (isComplete) {
                        return "■";
                    } else {
                        return "□";
                    }
                }

                // Reached only when the date difference is not zero: a positive value from
                // calculateDateDiff gives ◎, and a negative one falls through to ☆.
                if (SpanOfDate > 0) {
                    return "◎";
                }

                return "☆";
            }

        }

        /// <summary>
        /// Column names in the same order CSVData writes its values; the ID column carries sortid,
        /// not taskid.
        /// </summary>
        internal static String CSVHeader {
            get {
                return "日付,曜,@,ID,カテゴリ,内容,予測時間(H),予測時間(m),実績,開始,終了,プロジェクト,タグ";
            }
        }

        internal String CSVData {
            get {
                StringBuilder builder = new StringBuilder();
                builder.Append(doDate.getDateString()).Append(",");
                builder.Append(doDate.getDowStr()).Append(",");
                builder.Append(timeArea).Append(",");
                builder.Append(sortid).Append(",");
                builder.Append(category).Append(",");
                builder.Append(contents).Append(",");
                // Uses the decimal's default text form, so unlike getForcastHourStr the number of
                // decimal places is not fixed here.
                builder.Append(forecastHour).Append(",");
                builder.Append(forecastMin).Append(",");
                builder.Append(RealMin).Append(",");
                builder.Append(startTime.ToString()).Append(",");
                builder.Append(endTime.ToString()).Append(",");
                builder.Append(project).Append(",");
                // Commas inside the tag list become '|' so all tags stay in one CSV column; no
                // comma follows this last field.
                builder.Append(tags.Replace(',', '|'));

                return builder.ToString();
            }
        }

        internal int HasComment {
            set { this.hasComment = value; }
            get { return this.hasComment; }
        }

        internal String Project {
            set { this.project = value; }
            get { return this.project; }
        }

        internal String Tags {
            set { this.tags = value; }
            get { return this.tags; }
        }

        #endregion

    }
}
