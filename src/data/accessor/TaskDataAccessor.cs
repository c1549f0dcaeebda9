/*
 * Reads and writes task rows in a SQLite database through the shared TaskDBConnection, with one
 * method per SqlDictionary statement. Each method builds a positional argument list whose order
 * has to match that statement's placeholders. It then calls selectData with a delegate that copies
 * reader values into locals, or calls updateData and returns its bool. Values the delegate assigns
 * are returned after selectData comes back, so the code expects the delegate to have run by then.
 * One lazily created instance is shared through getObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.rennebex.kybernetes.data.connection;
using com.rennebex.kybernetes.data.DAO;


namespace com.rennebex.kybernetes.data.accessor
{
    //現在は台帳が一つのみ対応
    class TaskDataAccessor
    {
        //app-wide した前提でSingletonパターンで思考停止
        private static TaskDataAccessor accessor;
        /// <summary>
        /// The private constructor leaves getObject as the only way to get an instance.
        /// </summary>
        private TaskDataAccessor() { }
        internal static TaskDataAccessor getObject
        {
            get
            {
                // Created on the first call and reused by every later one.
                if (accessor == null)
                {
                    accessor = new TaskDataAccessor();
                }
                return accessor;
            }
        }



        /// <summary>
        /// An empty argument list is passed, so this statement takes no parameters.
        /// </summary>
        internal List<TaskData> getToDayTaskList()
        {
            return getTaskList(SqlDictionary.getTodayList, new List<Object>());

            
        }

        internal List<TaskData> getDailyTaskList(DateComponent date)
        {
            List<object> args = new List<object>();
            // The date is sent as yyyy-MM-dd text, the same form that insertTask, updateTask and
            // delayTask write.
            args.Add(date.getDateString("yyyy-MM-dd"));
            return this.getTaskList(SqlDictionary.getDailyList, args);
        }


        internal List<TaskData> getPwdTaskList()
        {
            return getTaskList(SqlDictionary.getPwdList, new List<Object>());
        }


        /// <summary>
        /// Reads one task by sort ID into a new TaskData, or returns null when the query has no
        /// rows. Only the first row is read. Unlike getTaskList, it fills CategID but not
        /// HasComment or FrColor.
        /// </summary>
        internal TaskData getTask(int sortId)
        {
            List<Object> args = new List<object>();
            args.Add(sortId);
            TaskData data = null;
            TaskDBConnection.Connection.selectData(SqlDictionary.getOneTask, args,
                new TransitData(delegate(System.Data.SQLite.SQLiteDataReader reader)
                {
                    if (reader.HasRows)
                    {
                        data = new TaskData();
                        reader.Read();
                        data.TaskID = Convert.ToInt32(reader["TASKID"].ToString());
                        data.SortID = Convert.ToInt32(reader["SORTID"].ToString());
                        // DODATE is handed to DateComponent with '/' as its separator, here and in
                        // getTaskList alike.
                        data.DoDate = new DateComponent(reader["DODATE"].ToString(), '/');
                        data.TimeArea = reader["TIMEAREA"].ToString();
                        data.CategID = Convert.ToInt32(reader["CATEGID"].ToString());
                        data.Category = reader["CATEGORY"].ToString();
                        data.Contents = reader["CONTENTS"].ToString();
                        // Convert.ToInt32 on column text throws FormatException when the text is
                        // empty or not a number; a NULL column reads back as an empty string.
                        data.ForecastMin = Convert.ToInt32(reader["FORCASTMIN"].ToString());
                        data.StartTime = new TimeComponent(reader["STARTTIME"].ToString());
                        data.EndTime = new TimeComponent(reader["ENDTIME"].ToString());
                        data.IsRepeat = Convert.ToInt32(reader["REPEATFLG"].ToString());
                        data.Project = reader["PROJECT"].ToString();
                        data.Tags = reader["TAGS"].ToString();
                        
                    }
                })
            );

            return data;
        }

        /// <summary>
        /// Shared by every list query. It turns each row into a TaskData in reader order, and no
        /// rows give an empty list rather than null.
        /// </summary>
        private List<TaskData> getTaskList(string sql, List<Object> args)
        {
            List<TaskData> resultList = new List<TaskData>();

            TaskDBConnection.Connection.selectData(sql, args,
                                new TransitData(delegate(System.Data.SQLite.SQLiteDataReader reader)
                                {
                                    while (reader.Read())
                                    {
                                        TaskData data = new TaskData();
                                        data.TaskID = Convert.ToInt32(reader["TASKID"].ToString());
                                        data.SortID = Convert.ToInt32(reader["SORTID"].ToString());
                                        data.DoDate = new DateComponent(reader["DODATE"].ToString(), '/');
                                        
                                        data.TimeArea = reader["TIMEAREA"].ToString();
                                        data.Category = reader["CATEGORY"].ToString();

                                        data.Contents = reader["CONTENTS"].ToString();
                                        data.ForecastMin = Convert.ToInt32(reader["FORCASTMIN"].ToString());
                                        data.StartTime = new TimeComponent(reader["STARTTIME"].ToString());
                                        data.EndTime = new TimeComponent(reader["ENDTIME"].ToString());
                                        data.IsRepeat = Convert.ToInt32(reader["REPEATFLG"].ToString());
                                        data.HasComment = Convert.ToInt32(reader["HASCOMMENT"].ToString());
                                        data.Project = reader["PROJECT"].ToString();
                                        data.Tags = reader["TAGS"].ToString();

                                        // FRCOLOR is parsed only for tasks with a category name;
                                        // the others keep TaskData's default FrColor, and
                                        // Convert.ToInt32 is never run on their colour column.
                                        if (!data.Category.Equals(string.Empty))
                                        {
                                            data.FrColor = Convert.ToInt32(reader["FRCOLOR"].ToString());                                            
                                        }

                                        resultList.Add(data);
                                    }
                                })
            );

            return resultList;
        }


        /// <summary>
        /// dbが空な場合、1を返却する
        /// </summary>
        /// <returns></returns>
        internal int getMaxTaskID()
        {
            // There are three outcomes: no row leaves 0, a row with an empty NEXTID gives 1, and
            // otherwise NEXTID itself is returned.
            int maxID = 0;
            TaskDBConnection.Connection.selectData(SqlDictionary.getMaxIDofTask,
                                new TransitData(delegate(System.Data.SQLite.SQLiteDataReader reader)
                                {
                                    if (reader.HasRows)
                                    {
                                        reader.Read();
                                        string str = reader["NEXTID"].ToString();
                                        if (string.IsNullOrEmpty(str))
                                        {
                                            maxID = 1;
                                        }
                                        else
                                        {
                                            maxID = Convert.ToInt32(str);
                                        }
                                    }
                                })
            );
            return maxID;

        }

        internal int getMaxSortID()
        {
            // Follows the same pattern as getMaxTaskID, with 0 when no row comes back and 10 for
            // an empty NEXTSORTID. Ten is also the first number renumAllTasks assigns.
            int maxSortID = 0;

            TaskDBConnection.Connection.selectData(SqlDictionary.getMaxSortID,
                                new TransitData(delegate(System.Data.SQLite.SQLiteDataReader reader)
                                {
                                    if (reader.HasRows)
                                    {
                                        reader.Read();
                                        string str = reader["NEXTSORTID"].ToString();
                                        if (string.IsNullOrEmpty(str))
                                        {
                                            maxSortID = 10;
                                        }
                                        else
                                        {
                                            maxSortID = Convert.ToInt32(str);
                                        }
                                    }
                                })
            );
            return maxSortID;
        }

        /// <summary>
        /// 指定した日付における最終工数の終了時刻を返却する
        /// </summary>
        /// <param name="date">null の場合処理しない</param>
        /// <returns>該当データがない場合は null</returns>
        internal TimeComponent getNextStartTime(DateComponent date)
        {
            if (date == null)
            {
                return null;
            }

            List<object> args = new List<object>();
            args.Add(date.getDateString("yyyy-MM-dd"));

            TimeComponent endDate = null;

            TaskDBConnection.Connection.selectData(SqlDictionary.getNextStartTime, args,
                                new TransitData(delegate(System.Data.SQLite.SQLiteDataReader reader)
                                {
                                    if (reader.HasRows)
                                    {
                                        // Only the first row is read, and its MAXENDTIME text
                                        // becomes the returned TimeComponent.
                                        reader.Read();

                                        endDate = new TimeComponent(reader["MAXENDTIME"].ToString());
                                        
                                    }
                                })                
            );

            return endDate;



        }

        /// <summary>
        /// データベースにTask情報を登録する
        /// taskIDはTaskDataに登録されているIDになる
        /// 
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        internal bool insertTask(TaskData data)
        {
            // Seven values go in the order the insert statement expects: TaskID, SortID, date,
            // area, category ID, contents and forecast. DoDate and TimeArea are both dereferenced
            // here, so neither may be null.
            List<Object> args = new List<object>();
            args.Add(data.TaskID);
            args.Add(data.SortID);

            args.Add(data.DoDate.getDateString("yyyy-MM-dd"));
            // The area is stored in upper case, so an area typed as a is saved as A.
            args.Add(data.TimeArea.ToUpper());
            args.Add(data.CategID);
            args.Add(data.Contents);
            args.Add(data.ForecastMin);
            
            return TaskDBConnection.Connection.updateData(SqlDictionary.insertTask, args);

        }

        internal bool updateTask(TaskData data)
        {
            // Uses the same fields as insertTask minus TaskID, with SortID moved to the end after
            // the new values. The statement's placeholder order depends on this.
            List<Object> args = new List<object>();                                    
            args.Add(data.DoDate.getDateString("yyyy-MM-dd"));
            args.Add(data.TimeArea.ToUpper());
            args.Add(data.CategID);
            args.Add(data.Contents);
            args.Add(data.ForecastMin);
            args.Add(data.SortID);
            return TaskDBConnection.Connection.updateData(SqlDictionary.updateTask, args);
        }


        internal bool startTask(int id, TimeComponent startTime)
        {
            List<Object> args = new List<object>();
            // The time is sent in TimeComponent's string form, followed by the id; endTask uses
            // the same order.
            args.Add(startTime.ToString());
            args.Add(id);

            return TaskDBConnection.Connection.updateData(SqlDictionary.startTask, args);

        }
        internal bool endTask(int id, TimeComponent endTime)
        {
            List<Object> args = new List<object>();
            args.Add(endTime.ToString());
            args.Add(id);

            return TaskDBConnection.Connection.updateData(SqlDictionary.endTask, args);

        }

        /// <summary>
        /// Only a stored 1 counts as repeating. A 0, any other number, or no row at all gives
        /// false.
        /// </summary>
        internal bool isRepeatTask(int id)
        {
            bool retval = false;
            List<Object> args = new List<object>();
            args.Add(id);

            TaskDBConnection.Connection.selectData(SqlDictionary.isRepeatTask, args,
                                new TransitData(delegate(System.Data.SQLite.SQLiteDataReader reader)
                                {
                                    if (reader.HasRows)
                                    {
                                        reader.Read();
                                        int val = Convert.ToInt32(reader["REPEATFLG"].ToString());
                                        if (val == 1)
                                        {
                                            retval = true;
                                        }
                                        else
                                        {
                                            retval = false;
                                        }
                                    }
                                })
            );

            return retval;
        }
        internal bool setRepeatTask(int id, bool isRepeat)
        {
            List<Object> args = new List<object>();

            // Stored as 1 or 0, the same values isRepeatTask reads back.
            int isRptInt = (isRepeat) ? 1 : 0;

            args.Add(isRptInt);
            args.Add(id);

            return TaskDBConnection.Connection.updateData(SqlDictionary.setRepeatTask, args);

        }
        
        
        /// <summary>
        /// from and to are sent in that order. countDeleteTargetTask sends the same pair, so a
        /// caller can show how many rows a delete will touch before running it.
        /// </summary>
        internal bool deleteTask(int from, int to)
        {
            List<Object> args = new List<object>();
            args.Add(from);
            args.Add(to);

            return TaskDBConnection.Connection.updateData(SqlDictionary.deleteTasks, args);
        }

        internal int countDeleteTargetTask(int from, int to)
        {
            List<Object> args = new List<object>();
            args.Add(from);
            args.Add(to);

            int retVal = 0;

            TaskDBConnection.Connection.selectData(SqlDictionary.countBeforeDelete, args,
                                new TransitData(delegate(System.Data.SQLite.SQLiteDataReader reader)
                                {
                                    if (reader.HasRows)
                                    {
                                        reader.Read();

                                        // The result stays 0 when no row comes back.
                                        retVal = Convert.ToInt32(reader["COUNT"].ToString());
                                    }
                                })
            );

            return retVal;
        }


        //--------------------ここから下は、一覧系のメソッド
        internal List<TaskData> getAllTaskList()
        {
            // Each list method below differs only in the statement it hands to getTaskList.
            return getTaskList(SqlDictionary.getAllList, new List<Object>());
        }

        internal List<TaskData> getRemainTaskList()
        {
            return getTaskList(SqlDictionary.getRemainList, new List<Object>());
        }

        internal List<TaskData> getGoingTaskList()
        {
            return getTaskList(SqlDictionary.getGoingList, new List<Object>());
        }

        internal List<TaskData> findTask(string searchWord)
        {
            // The word is wrapped in % on both sides and the same pattern fills all four
            // placeholders. Any % or _ typed inside the word keeps its wildcard meaning.
            string word = "%" + searchWord + "%";
            List<object> args = new List<object>() { word, word, word, word };
            return getTaskList(SqlDictionary.searchTasks,args);

        }


        
        /// <summary>
        /// 工数を番号もリナンバリングしなおす
        /// ただし　DATAのSortID,DoDate,TimeAreaは修正しないため、フロアへは影響を与えない
        /// TaskIDの上書きのみ
        /// 完了ステータスは却下として、番号を詰める
        /// DBをなめまくったやり方
        /// </summary>
        /// <param name="data"></param>
        internal bool renumAllTasks(List<TaskData> data)
        {
            // Numbers follow list order in steps of ten, so a three-task list gets 10, 20 and 30.
            // Each is keyed by the task's TaskID through changeTaskNo, the same statement
            // changeNumber uses.
            List<MultiSQLRunnningBean> sqls = new List<MultiSQLRunnningBean>();
            for (int i = 0; i < data.Count; i++)
            {
                int Num = (i + 1) * 10;

                string sql = SqlDictionary.changeTaskNo;
                List<object> args = new List<object>();
                args.Add(Num);
                args.Add(data[i].TaskID);

                var bean = new MultiSQLRunnningBean(sql, args);
                sqls.Add(bean);
            }

            // Appended last so it runs after all the renumbering, with no arguments. An empty list
            // sends only this statement.
            sqls.Add(new MultiSQLRunnningBean(SqlDictionary.suppressCompleteTask, new List<object>()));

            // All statements go to the list overload of updateData in one call, and its single
            // bool is the result.
            return TaskDBConnection.Connection.updateData(sqls);
        }

        internal bool delayTask(int id, DateComponent nextDay)
        {
            List<Object> args = new List<object>();
            // The new day is sent as yyyy-MM-dd text, followed by the id.
            args.Add(nextDay.getDateString("yyyy-MM-dd"));
            args.Add(id);

            return TaskDBConnection.Connection.updateData(SqlDictionary.delayTask, args);
        }

        internal bool changeNumber(int targetTaskID,int after)
        {
            List<Object> args = new List<object>();
            args.Add(after);
            args.Add(targetTaskID);

            return TaskDBConnection.Connection.updateData(SqlDictionary.changeTaskNo, args);
        }


        internal bool changeArea(int targetSortID,string nextArea)
        {
            List<object> args = new List<object>();
            // The area is sent exactly as given, without the ToUpper that insertTask and
            // updateTask apply, followed by the sort ID.
            args.Add(nextArea);
            args.Add(targetSortID);
            return TaskDBConnection.Connection.updateData(SqlDictionary.changeAreaOfTask,args);

        }

        internal bool clearStartEnd(int targetSortID)
        {
            List<object> args = new List<object>();
            args.Add(targetSortID);
            return TaskDBConnection.Connection.updateData(SqlDictionary.clearTime,args);
        }

        /// <summary>
        /// Returns 0 when no task has the given TaskID.
        /// </summary>
        internal int getSortIDFromTaskID(int taskID)
        {
            List<object> args = new List<object> { taskID };

            int retVal = 0;            

            TaskDBConnection.Connection.selectData(SqlDictionary.getSortIDFromTaskID, args,
                                new TransitData(delegate(System.Data.SQLite.SQLiteDataReader reader)
                                {
                                    if (reader.HasRows)
                                    {
                                        reader.Read();

                                        retVal = Convert.ToInt32(reader["SORTID"].ToString());
                                    }
                                })
            );
            return retVal;
        }


        internal bool updateProjectofTask(int targetSortID, string projectName)
        {
            // The project name comes first, then the sort ID.
            List<object> args = new List<object> { projectName, targetSortID };

            return TaskDBConnection.Connection.updateData(SqlDictionary.updateProject, args);
        }

        internal List<SimpleDataBean> getProjectList()
        {
            List<SimpleDataBean> retList = new List<SimpleDataBean>();
            TaskDBConnection.Connection.selectData(SqlDictionary.findProject, 
                               
                                new TransitData(delegate(System.Data.SQLite.SQLiteDataReader reader)
                                {
                                    while (reader.Read())
                                    {
                                        string str = reader["PROJECT"].ToString();

                                        // Empty or NULL PROJECT values are skipped. Each name
                                        // becomes a SimpleDataBean holding the same text twice,
                                        // and no duplicates are removed here.
                                        if (!string.IsNullOrEmpty(str))
                                        {
                                            SimpleDataBean bean = new SimpleDataBean(str, str);
                                            retList.Add(bean);                                            
                                        }
                                    }
                                })
            );
            return retList;
        }


        internal bool updateTagofTask(int targetSortID, string tag)
        {
            string searchTag = '%'+tag+'%';
            // Four positional values: the tag, the tag wrapped in % like findTask's pattern, the
            // tag again, and then the sort ID.
            List<object> args = new List<object> { tag,searchTag,tag, targetSortID };

            return TaskDBConnection.Connection.updateData(SqlDictionary.addTag, args);
        }

        internal List<SimpleDataBean> getTagList()
        {
            List<string> wkList = new List<string>();
            TaskDBConnection.Connection.selectData(SqlDictionary.findTags, 

                                new TransitData(delegate(System.Data.SQLite.SQLiteDataReader reader)
                                {
                                    while (reader.Read())
                                    {
                                        string tags = reader["TAGS"].ToString();

                                        // Each TAGS cell is split on commas without trimming, so
                                        // "a, b" yields a and " b", and an empty cell yields one
                                        // empty tag.
                                        foreach (string tag in tags.Split(','))
                                        {
                                            wkList.Add(tag);
                                        }
                                    }
                                })
            );

            // Distinct keeps first-seen order, so cells holding a,b and b,c give a, b, c.
            string[] dist = wkList.Distinct().ToArray();
            List<SimpleDataBean> retList = new List<SimpleDataBean>();

            foreach (string tag in dist)
            {
                retList.Add(new SimpleDataBean(tag, tag));
            }
            return retList;



        }


        internal bool clearTagOfTask(int targetSortID)
        {
            // The sort ID is the only parameter.
            List<object> args = new List<object> { targetSortID };

            return TaskDBConnection.Connection.updateData(SqlDictionary.clearTags, args);
        }




    }
}
