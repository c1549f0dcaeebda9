/*
 * Reads and writes the settings table through the shared TaskDBConnection. It is a singleton that
 * is created on first access. Each read passes selectData a callback wrapped in TransitData. The
 * callback reads at most the first row and overwrites a local fallback value, and that fallback is
 * returned when no row arrives. Each write hands updateData a SQL statement, with arguments where
 * needed, and returns its Boolean result.
 */
using System;
using System.Collections.Generic;

using com.rennebex.kybernetes.data.connection;
using System.Data.SQLite;

using com.rennebex.kybernetes.control;

namespace com.rennebex.kybernetes.data.accessor
{
    /// <summary>
    /// Settings テーブルのアクセッサクラスです。
    /// </summary>
    class SettingDataAccessor
    {
        private static SettingDataAccessor innerObject;

        /// <summary>
        /// The constructor is private, so getObject is the only way to get an instance.
        /// </summary>
        private SettingDataAccessor() { }

        /// <summary>
        /// シングルトンオブジェクトを取得します。
        /// </summary>
        internal static SettingDataAccessor getObject
        {
            get
            {
                // Created on the first access and reused on every later one.
                if (innerObject == null)
                {
                    innerObject = new SettingDataAccessor();
                }

                return innerObject;
            }
        }

        internal DateComponent getToday()
        {
            // The fallback is the current local date and time, and it keeps the time of day,
            // unlike a value parsed from the table.
            var todayData = new DateComponent(DateTime.Now);

            TaskDBConnection.Connection.selectData(
                SqlDictionary.getToday,
                new TransitData(
                    (SQLiteDataReader reader) =>
                    {
                        if (reader.HasRows)
                        {
                            reader.Read();

                            // The stored value is split on spaces and then on '/', so only a
                            // year/month/day value before any space parses.
                            todayData = new DateComponent(reader["TODAY"].ToString(),'/');
                        }
                    }));

            return todayData;
        }

        internal Boolean setToday(DateComponent dateComp)
        {
            List<Object> args = new List<Object>();
            // Written as a four-digit year, month and day joined by hyphens.
            args.Add(dateComp.getDateString("yyyy-MM-dd"));

            return TaskDBConnection.Connection.updateData(
                SqlDictionary.updateToday
                , args);
        }

        /// <summary>
        /// ログモードを取得します。
        /// </summary>
        /// <returns>ログモード列挙子</returns>
        internal LogMode getLogMode()
        {
            // Error is returned when the table has no row or holds a value that is neither trace
            // nor debug.
            var retVal = LogMode.Error;

            TaskDBConnection.Connection.selectData(
                SqlDictionary.getLogMode,
                new TransitData(
                    (SQLiteDataReader reader) =>
                    {
                        if (reader.HasRows)
                        {
                            reader.Read();
                            var str = reader["LOGMODE"].ToString();

                            // Compared in lower case, so "TRACE" gives Trace and "Debug" gives
                            // Debug. Anything else, including "error", leaves Error.
                            if (String.Equals(str.ToLower(), "trace"))
                            {
                                retVal = LogMode.Trace;
                            }
                            else if (String.Equals(str.ToLower(), "debug"))
                            {
                                retVal = LogMode.Debug;
                            }
                        }
                    }));

            return retVal;
        }

        /// <summary>
        /// ログモードをトレースに変更します。
        /// </summary>
        /// <returns>更新成功したらTrue 失敗したらFalse</returns>
        internal Boolean changeLogModeToTrace()
        {
            return TaskDBConnection.Connection.updateData(
                SqlDictionary.changeTraceMode);
        }

        /// <summary>
        /// ログモードをエラーに変更します。
        /// </summary>
        /// <returns>更新成功したらTrue 失敗したらFalse</returns>
        internal Boolean changeLogModeToError()
        {
            return TaskDBConnection.Connection.updateData(
                SqlDictionary.changeErrorMode);
        }

        /// <summary>
        /// ログモードをデバッグに変更します。
        /// </summary>
        /// <returns>更新成功したらTrue 失敗したらFalse</returns>
        internal Boolean changeLogModeToDebug()
        {
            return TaskDBConnection.Connection.updateData(
                SqlDictionary.changeDebugMode);
        }

        /// <summary>
        /// 既定の時間帯を取得します。
        /// </summary>
        /// <returns>時間帯文字列</returns>
        internal String getDefaultTimeArea()
        {
            // Returned unchanged, as an empty string, when the table has no row.
            var retStr = String.Empty;
            TaskDBConnection.Connection.selectData(
                "SELECT DEFAULTTIMEAREA FROM TBL_SETTING",
                new TransitData(
                    (SQLiteDataReader reader) =>
                    {
                        if (reader.HasRows)
                        {
                            reader.Read();
                            retStr = reader["DEFAULTTIMEAREA"].ToString();
                        }
                    }));

            return retStr;
        }
    }
}
