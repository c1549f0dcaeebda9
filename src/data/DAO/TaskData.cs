/*
 * Adds an availability flag and three status checks to the task record. The checks read StartTime
 * and EndTime, so both must be non-null objects whose IsValid tells whether a time is set.
 */
using System;

namespace com.rennebex.kybernetes.data.DAO
{
    /// <summary>
    /// タスク情報を格納するクラスです。
    /// </summary>
    partial class TaskData
    {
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
        /// 進行中のタスクか（STARTはあるがENDがない）
        /// </summary>
        internal bool isProgress
        {
            get
            {
                // A task counts as in progress when it has a start time but no end time.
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
                // A task whose start and end match to the minute, such as 09:15 and 09:15, counts
                // as aborted, as does any task with no start. A task from 09:15 to 10:00 is
                // complete instead.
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
                return this.EndTime.IsValid && !this.StartTime.equalsHourMinute(this.EndTime);
            }
        }
    }
}
