/*
 * Calls the data-access objects directly against the shipped schema and SQL. The constructor calls
 * TestDb.Fresh before each test, and addTask inserts a 30-minute task under the next task ID and
 * number. Tests change rows through accessor methods, then read them back through the list and
 * lookup queries, or with raw SQL through TestDb.Scalar and TestDb.Run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.rennebex.kybernetes.data;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;
using Xunit;

namespace com.rennebex.kybernetes.tests
{
    /// <summary>
    /// 出荷するスキーマと SQL 辞書に対するデータ層のテストです。
    /// </summary>
    public class DataAccessorTests
    {
        private readonly TaskDataAccessor tasks = TaskDataAccessor.getObject;

        public DataAccessorTests()
        {
            TestDb.Fresh();
        }

        private TaskData addTask(string contents, string date, string area)
        {
            // The next IDs are taken before each insert, so successive calls give task IDs 1, 2, 3
            // and numbers 10, 20, 30.
            TaskData data = new TaskData();
            data.TaskID = tasks.getMaxTaskID();
            data.SortID = tasks.getMaxSortID();
            data.DoDate = new DateComponent(date);
            data.TimeArea = area;
            data.Contents = contents;
            data.ForecastMin = 30;
            Assert.True(tasks.insertTask(data));
            return data;
        }

        [Fact]
        public void TodayDefaultsToSystemDateUntilSetInSlashForm()
        {
            SettingDataAccessor setting = SettingDataAccessor.getObject;
            // Until a working day is set, today follows the system date.
            Assert.Equal(DateTime.Today.ToString("yyyyMMdd"), setting.getToday().getDateString("yyyyMMdd"));

            Assert.True(setting.setToday(new DateComponent("20261213")));
            // The date is stored in dashed form even though it was given in compact form.
            Assert.Equal("2026-12-13", TestDb.Scalar("user.db", "select TODAY from TBL_SETTING"));
            Assert.Equal("20261213", setting.getToday().getDateString("yyyyMMdd"));

            addTask("today", "20261213", "A");
            addTask("tomorrow", "20261214", "A");
            // The day's list follows the stored working day, not the system date.
            Assert.Equal(new[] { "today" }, tasks.getToDayTaskList().Select(t => t.Contents));
            Assert.Equal("12/14", tasks.getDailyTaskList(new DateComponent("20261214"))[0].DoDate.getDateString());
            Assert.Equal(control.LogMode.Error, setting.getLogMode());
        }

        [Fact]
        public void NextIdsStartAtOneAndTenAndFollowTheLargest()
        {
            // On an empty table the next task ID is 1 and the next number is 10.
            Assert.Equal(1, tasks.getMaxTaskID());
            Assert.Equal(10, tasks.getMaxSortID());

            addTask("a", "20261213", "A");
            TaskData second = addTask("b", "20261213", "A");
            Assert.Equal(2, second.TaskID);
            Assert.Equal(20, second.SortID);

            // After moving 20 to 25, the next number is 30, the next multiple of ten above the
            // largest. The next task ID is still the largest plus one, 3.
            Assert.True(tasks.changeNumber(second.TaskID, 25));
            Assert.Equal(3, tasks.getMaxTaskID());
            Assert.Equal(30, tasks.getMaxSortID());
        }

        [Fact]
        public void NextStartTimeIsTheLatestEndOfThatDay()
        {
            DateComponent day = new DateComponent("20261213");
            // No task has ended on that day yet, so no start time is offered.
            Assert.False(tasks.getNextStartTime(day).IsValid);

            addTask("a", "20261213", "A");
            addTask("b", "20261213", "A");
            addTask("other day", "20261214", "A");
            tasks.endTask(10, new TimeComponent("9:30"));
            tasks.endTask(20, new TimeComponent("11:05"));
            tasks.endTask(30, new TimeComponent("17:00"));

            // The 17:00 end belongs to another day, so the latest end on this day, 11:05, is used.
            Assert.Equal("11:05", tasks.getNextStartTime(day).ToString());
        }

        [Fact]
        public void RemainAndGoingListsFollowStartAndEnd()
        {
            addTask("not started", "20261213", "B");
            addTask("going", "20261213", "A");
            addTask("done", "20261212", "A");
            tasks.startTask(20, new TimeComponent("9:00"));
            tasks.startTask(30, new TimeComponent("9:00"));
            tasks.endTask(30, new TimeComponent("10:00"));

            // The remain list holds tasks not yet ended and the going list those started but not
            // ended. The finished task appears only in the list of all tasks.
            Assert.Equal(new[] { "going", "not started" }, tasks.getRemainTaskList().Select(t => t.Contents));
            Assert.Equal(new[] { "going" }, tasks.getGoingTaskList().Select(t => t.Contents));
            Assert.Equal(new[] { "going" }, tasks.getPwdTaskList().Select(t => t.Contents));
            Assert.Equal(new[] { "done", "going", "not started" }, tasks.getAllTaskList().Select(t => t.Contents));

            TaskData going = tasks.getTask(20);
            Assert.True(going.isProgress);
            Assert.False(going.EndTime.IsValid);
            Assert.True(tasks.getTask(30).isComplete);
            // 9:00 to 10:00 gives 60 real minutes.
            Assert.Equal(60, tasks.getTask(30).RealMin);
        }

        [Fact]
        public void SearchLooksAtContentsProjectTagsAndCategory()
        {
            // Category 1 is inserted with raw SQL so that the fourth task can refer to it.
            TestDb.Run("user.db", "insert into TBL_CATEGORY values (1, '設計', -16711936, -16777216)");
            addTask("資料作成", "20261213", "A");
            addTask("b", "20261213", "A");
            addTask("c", "20261213", "A");
            addTask("d", "20261213", "A");
            tasks.updateProjectofTask(20, "資料プロジェクト");
            tasks.updateTagofTask(30, "資料");
            TaskData d = tasks.getTask(40);
            d.CategID = 1;
            tasks.updateTask(d);

            // Matches in contents, project and tags give numbers 10, 20 and 30. Searching the
            // category name finds the fourth task, with the category's name and FrColor joined in.
            Assert.Equal(new[] { 10, 20, 30 }, tasks.findTask("資料").Select(t => t.SortID));
            List<TaskData> categorized = tasks.findTask("設計");
            Assert.Equal("設計", categorized.Single().Category);
            Assert.Equal(-16711936, categorized.Single().FrColor);
            Assert.Empty(tasks.findTask("none"));
        }

        [Fact]
        public void TagIsAddedOnceAndCleared()
        {
            addTask("a", "20261213", "A");
            Assert.Equal(string.Empty, tasks.getTask(10).Tags);
            tasks.updateTagofTask(10, "x");
            tasks.updateTagofTask(10, "y");
            // Adding x a second time keeps one copy. Tags are stored comma-separated, and
            // getTagList returns each tag once.
            tasks.updateTagofTask(10, "x");
            Assert.Equal("x,y", tasks.getTask(10).Tags);
            Assert.Equal(new[] { "x", "y" }, tasks.getTagList().Select(b => b.Val));

            tasks.clearTagOfTask(10);
            Assert.Equal(string.Empty, tasks.getTask(10).Tags);
        }

        [Fact]
        public void RenumberingClosesUpOpenTasksAndSetsFinishedAside()
        {
            addTask("done", "20261212", "A");
            addTask("open late", "20261214", "A");
            addTask("open early", "20261213", "B");
            // Task ID 3 is moved to 95, so renumbering has to bring it down.
            tasks.changeNumber(3, 95);
            tasks.startTask(10, new TimeComponent("9:00"));
            tasks.endTask(10, new TimeComponent("10:00"));

            // Open tasks are numbered first, earlier date first, and finished ones last: task 3
            // becomes 10, task 2 becomes 20 and the finished task 1 becomes 30.
            Assert.True(tasks.renumAllTasks(tasks.getAllTaskList()));

            Assert.Equal(10, tasks.getSortIDFromTaskID(3));
            Assert.Equal(20, tasks.getSortIDFromTaskID(2));
            Assert.Equal(30, tasks.getSortIDFromTaskID(1));
        }

        [Fact]
        public void DeleteCountsTheRangeAndCommentsOfDeletedTasksGo()
        {
            addTask("a", "20261213", "A");
            addTask("b", "20261213", "A");
            addTask("c", "20261213", "A");
            CommentDataAccessor comments = CommentDataAccessor.getObject;
            comments.insertComment(new CommentData { TaskID = 1, Comment = "note" });
            comments.insertMetaComment("general");

            // The range includes both ends, so 10 through 20 holds two tasks, while 40 through 90
            // holds none.
            Assert.Equal(2, tasks.countDeleteTargetTask(10, 20));
            Assert.Equal(0, tasks.countDeleteTargetTask(40, 90));
            // HasComment is 1 only for task ID 1, the one given a comment.
            Assert.Equal(new[] { 1, 0, 0 }, tasks.getAllTaskList().Select(t => t.HasComment));
            tasks.deleteTask(10, 20);
            // deleteCommentWithTask drops the comments whose task is gone. The general comment
            // stays; it has task ID 0 and today's creation date.
            comments.deleteCommentWithTask();

            Assert.Equal(new[] { "c" }, tasks.getAllTaskList().Select(t => t.Contents));
            CommentData general = comments.getComment().Single();
            Assert.Equal(0, general.TaskID);
            Assert.Equal("general", general.Comment);
            Assert.Equal(DateTime.Today, general.CreateDate.Date);

            // Removing the day's comments also takes the general one.
            Assert.True(comments.deleteDailyComment(new DateComponent(DateTime.Today)));
            Assert.Empty(comments.getComment());
        }

        [Fact]
        public void DefaultTimeAreaIsTheAreaHoldingTheTime()
        {
            TimeAreaDataAccessor areas = TimeAreaDataAccessor.getObject;
            // Each area is found from the time it contains; 12:30 lies in no area and gives an
            // empty string.
            Assert.Equal("A", areas.getDefaultTimeArea(new TimeComponent("9:00")));
            Assert.Equal("C", areas.getDefaultTimeArea(new TimeComponent("15:00")));
            Assert.Equal(string.Empty, areas.getDefaultTimeArea(new TimeComponent("12:30")));
            Assert.Equal("A", SettingDataAccessor.getObject.getDefaultTimeArea());
            // The drop-down text joins the area letter with its time span.
            Assert.Equal("A (09:00 - 12:00)", areas.getAllTimeArea()[0].TextForDropDown);
        }

        [Fact]
        public void LinkResolvesToItsCommand()
        {
            LinkDataAccessor links = LinkDataAccessor.getObject;
            CommandDataAccessor commands = CommandDataAccessor.getObject;

            Assert.Null(commands.getCommandData("ls"));
            Assert.True(links.addLink("ls", "list"));
            Assert.True(links.addLink("l", "list"));
            Assert.True(links.hasLink("ls"));

            // A link name resolves to its command's data, so getCommandData accepts it like a
            // command name.
            Assert.Equal(commands.getCommandData("list").TargetClass, commands.getCommandData("ls").TargetClass);
            // getAlies lists every link to the command, comma-separated in name order; getAllLink
            // is ordered the same way, so ls follows l.
            Assert.Equal("l,ls", commands.getAlies("list"));
            Assert.Equal("ls", links.getAllLink()[1].Name);
            Assert.Equal("list", links.getAllLink()[1].Val);

            Assert.True(links.removeLink("ls"));
            Assert.False(links.hasLink("ls"));
            // Once removed, the name no longer resolves.
            Assert.Null(commands.getCommandData("ls"));
        }
    }
}
