using System;

namespace com.rennebex.kybernetes.data.DAO
{
    /// <summary>
    /// タスク情報を格納するクラスです。
    /// </summary>
    class TaskData
    {
        private int _TaskID;

        /// <summary>
        /// タスクIDです。
        /// </summary>
        internal int TaskID
        {
            get
            {
                return this._TaskID;
            }
            set
            {
                this._TaskID = value;
            }
        }

        /// <summary>
        /// 並び順IDです。
        /// </summary>
        private int _SortID;

        /// <summary>
        /// 並び順IDです。
        /// </summary>
        internal int SortID
        {
            get
            {
                return this._SortID;
            }
            set
            {
                this._SortID = value;
            }
        }

        /// <summary>
        /// 対象日付
        /// </summary>
        private DateComponent _DoDate;

        /// <summary>
        /// 対象日付
        /// </summary>
        internal DateComponent DoDate
        {
            get
            {
                return this._DoDate;
            }
            set
            {
                this._DoDate = value;
            }
        }

        /// <summary>
        /// 時間帯
        /// </summary>
        private string _TimeArea;

        /// <summary>
        /// 時間帯
        /// </summary>
        internal string TimeArea
        {
            get
            {
                return this._TimeArea;
            }
            set
            {
                this._TimeArea = value;
            }
        }

        /// <summary>
        /// カテゴリ
        /// </summary>
        private string _Category;

        /// <summary>
        /// カテゴリ
        /// </summary>
        internal string Category
        {
            get
            {
                return this._Category;
            }
            set
            {
                this._Category = value;
            }
        }

        /// <summary>
        /// 内容
        /// </summary>
        private string _Contents;

        /// <summary>
        /// 内容
        /// </summary>
        internal string Contents
        {
            get
            {
                return this._Contents;
            }
            set
            {
                this._Contents = value;
            }
        }

        /// <summary>
        /// 予定時間(分)
        /// </summary>
        private int _ForecastMin;

        /// <summary>
        /// 予定時間(分)
        /// </summary>
        internal int ForecastMin
        {
            get
            {
                return this._ForecastMin;
            }
            set
            {
                this._ForecastMin = value;
            }
        }

        /// <summary>
        /// 実績時間(分)
        /// </summary>
        private int _RealMin;

        /// <summary>
        /// 実績時間(分)
        /// </summary>
        internal int RealMin
        {
            get
            {
                return this._RealMin;
            }
            set
            {
                this._RealMin = value;
            }
        }

        /// <summary>
        /// 開始
        /// </summary>
        private TimeComponent _StartTime;

        /// <summary>
        /// 開始
        /// </summary>
        internal TimeComponent StartTime
        {
            get
            {
                return this._StartTime;
            }
            set
            {
                this._StartTime = value;
            }
        }

        /// <summary>
        /// 終了
        /// </summary>
        private TimeComponent _EndTime;

        /// <summary>
        /// 終了
        /// </summary>
        internal TimeComponent EndTime
        {
            get
            {
                return this._EndTime;
            }
            set
            {
                this._EndTime = value;
            }
        }

        /// <summary>
        /// 作業Project
        /// </summary>
        private string _Project;

        /// <summary>
        /// 作業Project
        /// </summary>
        internal string Project
        {
            get
            {
                return this._Project;
            }
            set
            {
                this._Project = value;
            }
        }

        /// <summary>
        /// 0:通常タスク、1:繰り返しタスク
        /// </summary>
        private int _IsRepeat;

        /// <summary>
        /// 0:通常タスク、1:繰り返しタスク
        /// </summary>
        internal int IsRepeat
        {
            get
            {
                return this._IsRepeat;
            }
            set
            {
                this._IsRepeat = value;
            }
        }

        /// <summary>
        /// 0:コメントなし、1:コメントあり
        /// </summary>
        private int _HasComment;

        /// <summary>
        /// 0:コメントなし、1:コメントあり
        /// </summary>
        internal int HasComment
        {
            get
            {
                return this._HasComment;
            }
            set
            {
                this._HasComment = value;
            }
        }

        /// <summary>
        /// タスククロスリファレンスから抽出されたタグのリスト
        /// </summary>
        private string _Tags;

        /// <summary>
        /// タスククロスリファレンスから抽出されたタグのリスト
        /// </summary>
        internal string Tags
        {
            get
            {
                return this._Tags;
            }
            set
            {
                this._Tags = value;
            }
        }

        /// <summary>
        /// 有効フラグ　1は有効、0は無効
        /// </summary>
        private int _Available;

        /// <summary>
        /// 有効フラグ　1は有効、0は無効
        /// </summary>
        internal int Available
        {
            get
            {
                return this._Available;
            }
            set
            {
                this._Available = value;
            }
        }

        /// <summary>
        /// 配色番号
        /// </summary>
        private int _FrColor;

        /// <summary>
        /// DBより取得・設定します
        /// </summary>
        internal int FrColor
        {
            get
            {
                return this._FrColor;
            }
            set
            {
                this._FrColor = value;
            }
        }

        /// <summary>
        /// 予定時間(時間)文字列を取得します。
        /// 表示用
        /// </summary>
        /// <returns>表示用時間文字列</returns>
        internal string getForcastHourStr
        {
            get
            {
                double forecast = this.ForecastMin;
                // Rounded to two decimals; for example 100 minutes shows as 1.67.
                return Math.Round((double)(forecast / 60), 2).ToString();
            }
        }

        /// <summary>
        /// 進行中のタスクか（STARTはあるがENDがない）
        /// </summary>
        internal bool isProgress
        {
            get
            {
                // Expects StartTime and EndTime to be non-null and throws otherwise.
                return this.StartTime.IsValid && !this.EndTime.IsValid;
            }
        }

        /// <summary>
        /// 中止のタスクか（STARTとENDが同時期、もしくはSTARTが空）
        /// </summary>
        internal bool isAbort
        {
            get
            {
                // A task without a valid start counts as aborted, and so does one whose start and
                // end match to the minute.
                return (this.StartTime.IsValid && this.EndTime.IsValid && this.StartTime.equalsHourMinute(this.EndTime)) || !this.StartTime.IsValid;
            }
        }

        /// <summary>
        /// 完了済のタスクか
        /// </summary>
        internal bool isComplete
        {
            get
            {
                // An end equal to the start in hour and minute is treated as aborted, not
                // complete, so a zero-length task is never shown as struck through.
                return this.EndTime.IsValid && !this.StartTime.equalsHourMinute(this.EndTime);
            }
        }
    }
}
