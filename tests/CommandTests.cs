/*
 * Drives the program end to end by passing command lines to TestDb.Dispatch, which runs them
 * through the dispatcher bound to the main form. Each test then checks the returned message, the
 * rows put in the task panel, the printed console text, or stored rows read back with TestDb.Task.
 * Most tests call seed first, because later commands refer to the numbers 10, 20 and 30 that its
 * three adds receive. xUnit builds a new instance for each test, so the constructor's
 * TestDb.FreshDay call runs before every test.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;
using Xunit;

namespace com.rennebex.kybernetes.tests
{
    /// <summary>
    /// プログラムと同じく、メイン画面に結び付いた CmdDispatcher からコマンドを実行するテストです。
    /// ダイアログの出ない引数を使います。
    /// </summary>
    public class CommandTests
    {
        public CommandTests()
        {
            TestDb.FreshDay();
        }

        /// <summary>
        /// Returns the dispatcher's reply to one command line; commands that only fill the panel
        /// give back an empty string, as the list test shows.
        /// </summary>
        private static string D(string line)
        {
            return TestDb.Dispatch(line);
        }

        /// <summary>
        /// 12/13 の A・B と 12/14 の A に一件ずつ（番号 10, 20, 30）。
        /// </summary>
        private static void seed()
        {
            // F:30 is read as minutes and F:1.5h as hours, so the forecasts are 30 and 90 minutes,
            // as the list test's forecast columns confirm.
            D("add 資料作成 @:A F:30 C:設計 D:20261213");
            D("add 会議 @:B F:1.5h C:設計 D:20261213");
            D("add 翌日作業 @:A F:45 C:設計 D:1214");
        }

        [Fact]
        public void AddStoresEveryGivenField()
        {
            // On a fresh day the first number is 10. N:35 sets the number directly, and the next
            // automatic number, 40, is the next multiple of ten above the largest.
            Assert.Equal("タスクNo.10「資料作成」を追加しました。", D("add 資料作成 @:a F:1.5h C:設計 D:20261214"));
            Assert.Equal("タスクNo.35「次」を追加しました。", D("add 次 @:B F:30 C:設計 D:1213 N:35"));
            // コロンの無いキー文字は本文として扱う
            Assert.Equal("タスクNo.40「c」を追加しました。", D("add c @:B F:30 C:設計 D:1213"));

            // TestDb.Task looks rows up by their visible number. The lower-case area is stored
            // upper-case, and 1.5h becomes 90 minutes.
            TaskData added = TestDb.Task(10);
            Assert.Equal("A", added.TimeArea);
            Assert.Equal(90, added.ForecastMin);
            Assert.Equal(1, added.CategID);
            Assert.Equal("設計", added.Category);
            Assert.Equal("2026-12-14", added.DoDate.getDateString("yyyy-MM-dd"));
            // Number 35 was the second insert, so its task ID is 2: task IDs count inserts, while
            // the visible numbers step by ten.
            Assert.Equal(2, TestDb.Task(35).TaskID);
        }

        [Fact]
        public void UpdChangesTheGivenFields()
        {
            seed();
            // Only the given flags change; the leftover word replaces the contents.
            Assert.Equal("タスクNo.10を更新しました。", D("upd 10 @:c F:1h 見直し"));
            TaskData changed = TestDb.Task(10);
            Assert.Equal("C", changed.TimeArea);
            Assert.Equal(60, changed.ForecastMin);
            Assert.Equal("見直し", changed.Contents);
            // The D: prefix only makes a failure show the flag form. Task 30 was seeded one day
            // later than the others.
            Assert.Equal("D:20261214", "D:" + TestDb.Task(30).DoDate.getDateString("yyyyMMdd"));
            // The date flag moves the task back a day, and the lone c has no colon, so it replaces
            // the contents instead of setting an area.
            D("upd 30 D:20261213 c");
            Assert.Equal("20261213", TestDb.Task(30).DoDate.getDateString("yyyyMMdd"));
            Assert.Equal("c", TestDb.Task(30).Contents);
        }

        [Fact]
        public void ListShowsTheDayInThePanelWithItsStyles()
        {
            seed();
            D("start 10 9:00");
            D("end 10 9:40");
            D("start 20 10:00");
            D("repeat 20 on");
            D("prj 20 projA");
            D("tag 20 t1");
            D("comment 20 memo");

            // list replies with nothing and puts its output in the panel. TestDb.Text joins a
            // row's cells with bars.
            Assert.Equal(string.Empty, D("list"));
            var rows = TestDb.PanelRows;
            Assert.Equal(2, rows.Count);
            // The columns run: number, date, weekday, area, category, contents, forecast in hours
            // and in minutes, actual minutes, start, end, project, then the repeat, tag and
            // comment marks. Here 30 minutes shows as 0.50 hours, and 9:00 to 9:40 gives 40 actual
            // minutes.
            Assert.Equal("10|12/13|日|A|設計|資料作成|0.50|30|40|09:00|09:40||||", TestDb.Text(rows[0]));
            Assert.Equal("20|12/13|日|B|設計|会議|1.50|90|0|10:00||projA|R|*|*", TestDb.Text(rows[1]));
            Assert.True(rows[0][5].Font.Strikeout);
            Assert.True(rows[1][5].Font.Underline);
            Assert.Equal(System.Drawing.Color.FromArgb(-16711936), rows[1][5].ForeColor);

            // A date argument lists that day instead of the working day, so only the task seeded a
            // day later appears.
            D("list 20261214");
            Assert.Equal("翌日作業", TestDb.PanelRows.Single()[5].Text);
        }

        [Fact]
        public void ListVariantsShowAllRemainingAndGoingTasks()
        {
            seed();
            D("start 10 9:00");
            D("end 10 9:40");
            D("start 20 10:00");

            // la shows every task, lr only those not yet ended, and lg only those started but not
            // ended. Task 10 is finished and task 20 is running.
            D("la");
            Assert.Equal(new[] { "10", "20", "30" }, TestDb.PanelRows.Select(r => r[0].Text));
            D("lr");
            Assert.Equal(new[] { "20", "30" }, TestDb.PanelRows.Select(r => r[0].Text));
            D("lg");
            Assert.Equal(new[] { "20" }, TestDb.PanelRows.Select(r => r[0].Text));
        }

        [Fact]
        public void EstShowsForecastActualAndRemainPerArea()
        {
            seed();
            D("start 10 9:00");
            D("end 10 9:40");

            string text = TestDb.Printed("est 20261213");
            Assert.Contains("12/13の作業見積もり及び実績", text);
            // Area A spans three hours with a 30-minute forecast and 40 actual minutes, and has
            // 00:00 left because task 10 is done. B still has its whole 90 minutes left, which is
            // also the total remaining.
            Assert.Contains(" A 09:00-12:00 03:00 00:30    00:40 00:00", text);
            Assert.Contains(" B 13:00-15:00 02:00 01:30    00:00 01:30", text);
            Assert.Contains("残り作業    : 01:30", text);
        }

        [Fact]
        public void LlFillsThePanelAndPrintsTheEstimate()
        {
            seed();
            // ll does both jobs: it fills the panel with the working day's tasks and prints the
            // estimate. Task 30, set for the next day, is absent.
            string text = TestDb.Printed("ll");
            Assert.Contains("本日の作業見積もり及び実績", text);
            Assert.Equal(new[] { "資料作成", "会議" }, TestDb.PanelRows.Select(r => r[5].Text));
        }

        [Fact]
        public void StartAndEndRecordTimes()
        {
            seed();
            // Without a time, start takes the latest end time of the day, so it fails until some
            // task has ended.
            Assert.Equal("終了しているタスクが無いため、自動設定できません。最初は手動設定してください。", D("start 10"));
            Assert.Equal("タスク 10 をスタートします。", D("start 10 9:00"));
            Assert.Equal("タスク 10 を終了します。", D("end 10 9:40"));
            // Task 10 ended at 9:40, so this start without a time takes 09:40.
            Assert.Equal("タスク 20 をスタートします。", D("start 20"));
            Assert.Equal("09:40", TestDb.Task(20).StartTime.ToString());
            Assert.Equal("このタスクは開始されていません。startコマンドで開始してから終了してください。", D("end 30"));

            // now uses the clock, so only the validity of the stored time can be checked.
            D("start 30 now");
            Assert.True(TestDb.Task(30).StartTime.IsValid);
            D("end 20");
            Assert.True(TestDb.Task(20).EndTime.IsValid);
            Assert.Equal("09:00|09:40", TestDb.Task(10).StartTime + "|" + TestDb.Task(10).EndTime);
        }

        [Fact]
        public void CheckStartsAndEndsAtOneTime()
        {
            seed();
            // check records one time as both start and end and sets isAbort.
            Assert.Equal("タスク 20 をチェック完了しました。", D("check 20 10:00"));
            Assert.Equal("10:00|10:00", TestDb.Task(20).StartTime + "|" + TestDb.Task(20).EndTime);
            Assert.True(TestDb.Task(20).isAbort);
            // Without a time, check takes the day's latest end, here 10:00 from task 20.
            D("check 10");
            Assert.Equal("10:00|10:00", TestDb.Task(10).StartTime + "|" + TestDb.Task(10).EndTime);
        }

        [Fact]
        public void ReportStartsAtTheLastEndWhenNeverStarted()
        {
            seed();
            D("start 10 9:00");
            D("end 10 9:40");
            // report ends a task that was never started and takes its start from the day's latest
            // end, 09:40, so 9:40 to 11:00 gives 80 minutes.
            Assert.Equal("タスク 20 を終了します。", D("report 20 11:00"));
            Assert.Equal("09:40|11:00", TestDb.Task(20).StartTime + "|" + TestDb.Task(20).EndTime);
            Assert.Equal(80, TestDb.Task(20).RealMin);
        }

        [Fact]
        public void RepeatSetsAndClearsTheFlag()
        {
            seed();
            Assert.Equal("タスク 10 をリピート対象としました。", D("repeat 10 on"));
            Assert.True(TaskDataAccessor.getObject.isRepeatTask(10));
            Assert.Equal("タスク 10 をリピート対象から外しました。", D("repeat 10 off"));
            Assert.False(TaskDataAccessor.getObject.isRepeatTask(10));
            Assert.Equal("対象データが見つかりません。", D("repeat 99 on"));
        }

        [Fact]
        public void RenumClosesUpOpenTasksFirst()
        {
            seed();
            D("start 10 9:00");
            D("end 10 9:40");
            // renum numbers open tasks first, earlier date first, and finished ones last: 20 and
            // 30 become 10 and 20, and the finished 10 moves to 30.
            Assert.Equal("番号の再設定を行いました。", D("renum"));
            Assert.Equal("会議", TestDb.Task(10).Contents);
            Assert.Equal("翌日作業", TestDb.Task(20).Contents);
            Assert.Equal("資料作成", TestDb.Task(30).Contents);
        }

        [Fact]
        public void PrjTagAndCltagSetProjectAndTags()
        {
            seed();
            Assert.Equal("プロジェクトを設定しました。", D("prj 10 projA"));
            Assert.Equal("タグを追加しました。", D("tag 10 t1"));
            D("tag 10 t2");
            // Adding a tag that is already there leaves the list as it was, so the result is
            // t1,t2.
            D("tag 10 t1");
            Assert.Equal("projA", TestDb.Task(10).Project);
            Assert.Equal("t1,t2", TestDb.Task(10).Tags);
            Assert.Equal("タグをクリアしました。", D("cltag 10"));
            Assert.Equal(string.Empty, TestDb.Task(10).Tags);
        }

        [Fact]
        public void ChareaAndChnumMoveATask()
        {
            seed();
            // The lower-case area letter is accepted and stored upper-case.
            Assert.Equal("タスク10 をエリアBに変更しました。", D("charea 10 b"));
            Assert.Equal("B", TestDb.Task(10).TimeArea);
            Assert.Equal("タスク番号 10 を 15 に変更しました。", D("chnum 10 15"));
            // chnum moves the task under the new number, and nothing is left under the old one.
            Assert.Null(TestDb.Task(10));
            Assert.Equal("資料作成", TestDb.Task(15).Contents);
            Assert.Equal("対象データが見つかりません。", D("charea 99 c"));
            Assert.Equal("対象データが見つかりません。", D("chnum 99 5"));
        }

        [Fact]
        public void ClearRemovesStartAndEnd()
        {
            seed();
            D("start 10 9:00");
            D("end 10 9:40");
            Assert.Equal("タスク 10 の実績をクリアしました。", D("clear 10"));
            Assert.False(TestDb.Task(10).StartTime.IsValid);
            Assert.False(TestDb.Task(10).EndTime.IsValid);
            Assert.Equal("対象データが見つかりません。", D("clear 99"));
        }

        [Fact]
        public void DelayMovesByDaysOrToADate()
        {
            seed();
            // A short number counts days from the task's own date, here three days on; an
            // eight-digit value sets the date outright.
            Assert.Equal("タスク10を12/16に延期しました。", D("delay 10 3"));
            Assert.Equal("タスク10を12/20に延期しました。", D("delay 10 20261220"));
            Assert.Equal("2026-12-20", TestDb.Task(10).DoDate.getDateString("yyyy-MM-dd"));
            Assert.Equal("対象データが見つかりません。", D("delay 99 3"));
        }

        [Fact]
        public void DupCopiesATaskUnderTheNextNumber()
        {
            seed();
            // The copy takes the next free number, 40, keeps the area and gets a forecast of 0.
            Assert.Equal("タスク「資料作成」を番号40で複製しました。", D("dup 10"));
            Assert.Equal("A", TestDb.Task(40).TimeArea);
            Assert.Equal(0, TestDb.Task(40).ForecastMin);
            Assert.Equal("対象データが見つかりません。", D("dup 99"));
        }

        [Fact]
        public void CommentAddsListsAndClears()
        {
            seed();
            // A leading number makes the rest of the line that task's comment, spaces kept.
            // Without one, as in the next line, the whole text becomes a general comment.
            Assert.Equal("タスクNo.10 にコメントを追加しました。", D("comment 10 確認 済み"));
            Assert.Equal("全体コメントを追加しました。", D("comment 全体の メモ"));
            string text = TestDb.Printed("comment");
            Assert.Contains("-- For TaskNo.10 --" + "\n" + "確認 済み", text);
            Assert.Contains("全体の メモ", text);

            // With a number, clcomment removes that task's comment; with d: and a date it removes
            // that day's comments, which here leaves none.
            Assert.Equal("タスクNo.10 のコメントを削除しました", D("clcomment 10"));
            Assert.Single(CommentDataAccessor.getObject.getComment());
            Assert.Equal(DateTime.Today.ToString("MM/dd") + "のコメントを削除しました。",
                D("clcomment d:" + DateTime.Today.ToString("yyyyMMdd")));
            Assert.Empty(CommentDataAccessor.getObject.getComment());
            Assert.Equal("対象データが見つかりません。", D("comment 99 x y"));
        }

        [Fact]
        public void FindShowsMatchingTasks()
        {
            seed();
            Assert.Equal("1件のタスクが見つかりました。", D("find 資料"));
            Assert.Equal("資料作成", TestDb.PanelRows.Single()[5].Text);
            Assert.Equal("見つかりませんでした。", D("find 無い"));
        }

        [Fact]
        public void ShowPrintsOneTaskInDetail()
        {
            seed();
            D("start 10 9:00");
            D("end 10 9:45");
            D("prj 10 projA");
            D("comment 10 memo");
            // The difference is actual minus forecast: 45 − 30 = 15 minutes.
            string text = TestDb.Printed("show 10");
            Assert.Contains("10 資料作成 (設計)", text);
            Assert.Contains("予測 30分 実績 45分 (差異 15分)", text);
            Assert.Contains("09:00開始 09:45終了", text);
            Assert.Contains("プロジェクト：projA", text);
            Assert.Contains("memo", text);
            Assert.Equal("対象データが見つかりません。", D("show 99"));
        }

        [Fact]
        public void PwdShowsTasksInProgress()
        {
            seed();
            Assert.Contains("現在実施中のタスクはありません。", TestDb.Printed("pwd"));
            D("start 20 9:00");
            string text = TestDb.Printed("pwd");
            Assert.Contains("20  会議 (設計)", text);
            // The 90-minute forecast is shown in hours as 1.5.
            Assert.Contains(" 09:00～ 予想:1.5時間", text);
        }

        [Fact]
        public void SimRunsTheOpenTasksBackToBack()
        {
            seed();
            D("start 10 9:00");
            // sim runs the open tasks end to end from the running task's start: task 10's 30
            // minutes fill 09:00–09:30, then task 20's 90 minutes run to 11:00.
            string text = TestDb.Printed("sim 20261213");
            Assert.Contains(" 10 09:00 ～ 09:30  資料作成", text);
            Assert.Contains(" 20 09:30 ～ 11:00  会議", text);
            Assert.Contains("終了予定時間 11:00", text);
            Assert.Equal("対象タスクがありません。", D("sim 20261225"));
        }

        [Fact]
        public void SumTotalsForecastAndActual()
        {
            seed();
            D("start 10 9:00");
            D("end 10 9:40");
            // The unknown 99 is skipped. The forecasts add up to 30 + 90 = 120 minutes, and only
            // task 10 has actual time, 40 minutes.
            string text = TestDb.Printed("sum 10 20 99");
            Assert.Contains("予想時間：02:00 ( 120 分)", text);
            Assert.Contains("実績時間：00:40 ( 40 分)", text);
        }

        [Fact]
        public void DateSetsTheWorkingDayThatTodayShows()
        {
            Assert.Equal("現在の日付を 12/20 に変更しました。", D("date 20261220"));
            Assert.Equal("現在の設定日時は 2026 / 12 / 20(日) です。", D("today"));
            // date today goes back to the system date.
            D("date today");
            Assert.Equal(DateTime.Today.ToString("yyyyMMdd"), SettingDataAccessor.getObject.getToday().getDateString("yyyyMMdd"));
            Assert.Equal("無効なパラメータです。", D("date 2026"));
        }

        [Fact]
        public void HelpListsCommandsAndExplainsOne()
        {
            Assert.Contains("  add    タスクを追加します。", TestDb.Printed("help"));
            // The link made here appears under alies in the help for add.
            D("link a add");
            string text = TestDb.Printed("help add");
            Assert.Contains(" HELP add", text);
            Assert.Contains("alies:\na\n", text);
            Assert.Contains("指定の無い項目は入力を求めます。", text);
            Assert.Equal("不明なコマンドです。", D("help nothing"));
        }

        [Fact]
        public void LinkAddsListsRunsAndRemovesShortcuts()
        {
            seed();
            // On success link replies name->command; it refuses to redefine a name that already
            // exists.
            Assert.Equal("ls->list", D("link ls list"));
            Assert.Equal("リンク ls は既に存在するため、作成できません。", D("link ls list"));
            Assert.Contains("ls -> list", TestDb.Printed("link"));

            // A link passes its arguments on to the command it names.
            D("ls 20261214");
            Assert.Equal("翌日作業", TestDb.PanelRows.Single()[5].Text);

            Assert.Equal("リンク ls を削除しました。", D("link ls -"));
            Assert.Equal("リンク ls は存在しないため、削除できません。", D("link ls -"));
            Assert.Equal("不明なコマンドです。", D("ls"));
        }

        [Fact]
        public void LogEchoClsAndExitControlTheProgram()
        {
            Assert.Equal("ログモードをDebugに変更します。変更は再起動後に有効になります。", D("log debug"));
            Assert.Equal("現在のログモードは Debug です。", D("log"));
            D("log error");

            Assert.Equal("echo は offです。", D("echo off"));
            Assert.False(TestDb.Form.Echo);
            Assert.Equal("echo は onです。", D("echo on"));

            D("cls");
            Assert.Equal(string.Empty, TestDb.Console);

            Assert.Equal("bye.", D("exit"));
            // exit only sets the form's private exitSwitch, read here by reflection; the test
            // resets it afterwards through ExitSwitch.
            FieldInfo exitSwitch = typeof(view.BaseForm).GetField("exitSwitch", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.True((bool)exitSwitch.GetValue(TestDb.Form));
            TestDb.Form.ExitSwitch = false;
        }

        [Fact]
        public void BatRunsEachLineWithItsArguments()
        {
            // The batch file is written as Shift_JIS, and %1 and %2 are replaced by the arguments
            // that follow the file name.
            File.WriteAllText("test.kysh", "add %1 @:A F:%2 C:設計 D:20261213\nlist\n", Encoding.GetEncoding("shift_jis"));
            Assert.Equal("バッチ処理が完了しました。", D("bat test.kysh 資料作成 45"));
            Assert.Equal(45, TestDb.Task(10).ForecastMin);
            Assert.Contains("タスクNo.10「資料作成」を追加しました。", TestDb.Console);

            // %3 has no argument, so the second line fails and bat stops with the unexpected-error
            // message. The first add keeps number 20, since 10 already exists, and the third line
            // never runs.
            File.WriteAllText("stop.kysh", "add a @:A F:30 C:設計 D:20261213\nadd %3\nadd b @:A F:30 C:設計 D:20261213\n",
                Encoding.GetEncoding("shift_jis"));
            Assert.Equal("予期せぬエラーが発生いたしました。", D("bat stop.kysh"));
            Assert.Equal("a", TestDb.Task(20).Contents);
            Assert.Null(TestDb.Task(30));
        }

        [Fact]
        public void EveryCommandRowNamesACommandAndAnArgumentClass()
        {
            // Reads the command table from setting.db as one text. A class missing from the
            // program assembly makes GetType return null, which IsAssignableFrom rejects.
            string[] rows = TestDb.Scalar("setting.db", "select group_concat(TARGETCLASS || ' ' || ARGCLASS, ';') from TBL_CMD").Split(';');
            Assert.Equal(45, rows.Length);
            Assembly program = typeof(command.AbCommand).Assembly;
            foreach (string row in rows)
            {
                string[] names = row.Split(' ');
                Assert.True(typeof(command.AbCommand).IsAssignableFrom(program.GetType(names[0])), names[0]);
                Assert.True(typeof(command.CommandArg).IsAssignableFrom(program.GetType(names[1])), names[1]);
            }
        }

        [Fact]
        public void MistakesGiveTheCommandsOwnMessages()
        {
            seed();
            Assert.Equal("不明なコマンドです。", D("xyzzy"));
            foreach (string line in new[] { "start", "start x", "start 10 later", "end x", "upd", "upd x", "upd 99 @:C",
                "del", "del x", "del f:x t:20", "del f 10 t 20", "del t:30 x", "repeat 10 maybe", "chnum 10 x",
                "charea 10", "charea 10 a1", "clcomment", "delay 10 ab", "link ls", "log verbose", "sum", "sum 10 x",
                "find", "date" })
            {
                // The line is prefixed to both sides so that a failing case names itself.
                Assert.Equal(line + ":無効なパラメータです。", line + ":" + D(line));
            }
            // A well-formed range that holds no tasks gets its own message instead of the
            // invalid-parameter one.
            Assert.Equal("削除対象がありません。", D("del f:40 t:90"));
            foreach (string line in new[] { "end 99", "start 99 9:00", "check 99 9:00", "prj 99 x", "tag 99 x", "cltag 99",
                "delay 99 20261220" })
            {
                Assert.Equal(line + ":対象データが見つかりません。", line + ":" + D(line));
            }
        }

        [Fact]
        public void FailedWritesAreReportedAsErrors()
        {
            seed();
            D("start 10 9:00");
            D("end 10 9:40");
            // The trigger aborts updates to these three columns, so check, prj and upd, which
            // write them, must each report the error instead of succeeding.
            TestDb.Run("user.db", "create trigger locked before update of ENDTIME, PROJECT, FORCASTMIN on TBL_TASK "
                + "begin select raise(abort, 'locked'); end");
            Assert.Equal("予期せぬエラーが発生いたしました。", D("check 20"));
            Assert.Equal("予期せぬエラーが発生いたしました。", D("prj 20 projA"));
            Assert.Equal("予期せぬエラーが発生いたしました。", D("upd 20 F:20"));
        }
    }
}
