/*
 * Holds one named time area with its start and end times, and builds the label the drop-down shows
 * for it.
 */
using System;
using System.Linq;
using System.Text;

namespace com.rennebex.kybernetes.data.DAO
{
    class TimeAreaData
    {
        private String _areastr;
        private TimeComponent _startTime;
        private TimeComponent _endTime;

        /// <summary>
        /// タイムエリア名です。A-Z
        /// </summary>
        internal String AreaStr
        {
            get {return _areastr;}
            set {_areastr = value;}
        }

        /// <summary>
        /// タイムエリアの開始時刻
        /// </summary>
        internal TimeComponent StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        /// <summary>
        /// タイムエリアの終了時刻
        /// </summary>
        internal TimeComponent EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        /// <summary>
        /// For area A the label reads A (start - end), with each time written by its ToString.
        /// </summary>
        internal String TextForDropDown
        {
            get
            {
                StringBuilder text = new StringBuilder();
                text.Append(this._areastr).Append(" (");
                text.Append(_startTime.ToString()).Append(" - ");
                text.Append(_endTime.ToString()).Append(")");
                return text.ToString();
            }
        }
    }
}
