/*
 * Loads time bands from the database through the shared TaskDBConnection, with one lazily created
 * instance. getAllTimeAreaForCalc reads every row into a TimeAreaCalcData, with start and end
 * parsed into TimeComponent. getAllTimeArea reuses that list, typed as TimeAreaData.
 * getDefaultTimeArea returns only the TIMEAREA text of the first row its query yields for a given
 * time.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using com.rennebex.kybernetes.data.connection;
using com.rennebex.kybernetes.data.DAO;

namespace com.rennebex.kybernetes.data.accessor
{
    /// <summary>
    /// 時間帯テーブル操作用のアクセサです。
    /// </summary>
    class TimeAreaDataAccessor
    {
        /// <summary>
        /// プライベートインスタンス
        /// </summary>
        private static TimeAreaDataAccessor _innerObj;

        /// <summary>
        /// TimeAreaDataAccessorクラスのプライベートコンストラクタです。
        /// </summary>
        private TimeAreaDataAccessor()
        {

        }

        /// <summary>
        /// アクセサのインスタンスを取得します。
        /// </summary>
        internal static TimeAreaDataAccessor getObject
        {
            get
            {
                // The instance is created on the first read of getObject and shared after that.
                if (_innerObj == null)
                {
                    _innerObj = new TimeAreaDataAccessor();
                }
                return _innerObj;
            }
        }

        /// <summary>
        /// 時間帯を取得します。
        /// </summary>
        /// <returns>時間帯オブジェクトのリスト</returns>
        internal List<TimeAreaData> getAllTimeArea()
        {
            List<TimeAreaData> retList = new List<TimeAreaData>();
            // This runs the same query as getAllTimeAreaForCalc and keeps its row order. Each
            // object is added as-is to the wider-typed list.
            List<TimeAreaCalcData> calclist = getAllTimeAreaForCalc();

            foreach (TimeAreaCalcData calc in calclist)
            {
                retList.Add(calc);
            }

            return retList;
        }

        /// <summary>
        /// 計算用時間帯を取得します。
        /// </summary>
        /// <returns>計算用の時間帯オブジェクトのリスト</returns>
        internal List<TimeAreaCalcData> getAllTimeAreaForCalc()
        {
            List<TimeAreaCalcData> retList = new List<TimeAreaCalcData>();

            TaskDBConnection.Connection.selectData(SqlDictionary.getAllTimeArea, (SQLiteDataReader reader) =>
                {
                    while (reader.Read())
                    {
                        TimeAreaCalcData data = new TimeAreaCalcData();
                        data.AreaStr = reader["TIMEAREA"].ToString();
                        // START and END text goes straight to TimeComponent, which does the
                        // parsing.
                        data.StartTime = new TimeComponent(reader["START"].ToString());
                        data.EndTime = new TimeComponent(reader["END"].ToString());
                        retList.Add(data);
                    }
                }
            );

            return retList;
        }

        /// <summary>
        /// 規定時間帯を取得します。
        /// </summary>
        /// <param name="now">現在時刻</param>
        /// <returns>時間帯文字列(例：12:00:00-12:00:00)</returns>
        internal string getDefaultTimeArea(TimeComponent now)
        {
            List<object> paramList = new List<object>();
            // The same time text is bound twice, as the first and second parameters.
            paramList.Add(now.ToString());
            paramList.Add(now.ToString());

            string retStr = string.Empty;
            TaskDBConnection.Connection.selectData(SqlDictionary.getDefaultTimeArea, paramList, (SQLiteDataReader reader) =>
            {
                // With no rows the result stays string.Empty. With several rows, only the first
                // row's TIMEAREA is read.
                if (reader.HasRows)
                {
                    reader.Read();
                    retStr = reader["TIMEAREA"].ToString();
                }
            });

            return retStr;
        }
    }
}
