/*
 * Runs command lines that open modal dialogs, answers each dialog with scripted steps, and then
 * checks the returned message and the stored data. The constructor gives every test a fresh
 * database and work day. D hands its steps to TestDb.Dispatch, which applies them in the order the
 * dialogs open and cancels any dialog beyond them. Steps come from the TestDb helpers Input,
 * Click, PickFile and Later, plus the local key step. Because the tests share one main form, the
 * singletons and the working directory, they run one after another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using com.rennebex.kybernetes.data;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;
using Xunit;

namespace com.rennebex.kybernetes.tests
{
    /// <summary>
    /// ダイアログを通るジョブのテストです。ダイアログには、そのボタンやキーのハンドラで応答します。
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own database folder,
        /// category 設計 with ID 1, and the work day before any command runs.
        /// </summary>
        public DialogTests()
        {
            TestDb.FreshDay();
        }

        /// <summary>
        /// Runs one command line, answers the dialogs it opens with steps in order, and returns the
        /// message the dispatcher reports.
        /// </summary>
        private static string D(string line, params Action<Form>[] steps)
        {
            return TestDb.Dispatch(line, steps);
        }

        /// <summary>
        /// In an empty table these two become task 10 and task 20, and the tests below refer to
        /// them by those numbers.
        /// </summary>
        private static void seed()
        {
            D("add 資料作成 @:A F:30 C:設計 D:20261213");
            D("add 会議 @:B F:90 C:設計 D:20261213");
        }

        /// <summary>
        /// 入力ボックスのキー操作（Enter / Escape）の手順です。
        /// </summary>
        private static Action<Form> key(Keys key)
        {
            // The input box's non-public KeyDown handler is called directly, so no focus or real
            // keystroke is needed; the tests below show that Return accepts the prompt and Escape
            // abandons the command.
            return dialog => TestDb.Invoke(dialog, "textBox_KeyDown", new KeyEventArgs(key));
        }

        [Fact]
        public void AddAsksForEachMissingField()
        {
            // With only the command word, add asks for contents, date, time area, category and
            // estimate in turn. Return on the date prompt keeps the work day, lower-case b is
            // stored as B, 設計 resolves to ID 1, and 1.5h becomes 90 minutes (1.5 × 60).
            string message = D("add",
                TestDb.Input("資料作成"),
                key(Keys.Return),
                TestDb.Input("b"),
                TestDb.Input("設計"),
                TestDb.Input("1.5h"));

            // Sort numbers in an empty table start at 10.
            Assert.Equal("タスクNo.10「資料作成」を追加しました。", message);
            TaskData added = TestDb.Task(10);
            Assert.Equal("2026-12-13", added.DoDate.getDateString("yyyy-MM-dd"));
            Assert.Equal("B", added.TimeArea);
            Assert.Equal(1, added.CategID);
            Assert.Equal(90, added.ForecastMin);
        }

        [Fact]
        public void CancelledPromptsEndAdd()
        {
            Form box = null;
            // The first prompt is captured so the test can check that cancelling it also disposes
            // it.
            Assert.Equal("処理を中断しました。", D("add", dialog => { box = dialog; TestDb.Press(dialog, "Cancel"); }));
            Assert.True(box.IsDisposed);
            Assert.Equal("処理を中断しました。", D("add 資料作成", key(Keys.Escape)));
            Assert.Equal("処理を中断しました。", D("add 資料作成 D:20261213 @:A", TestDb.Click("Cancel")));
            // An estimate without a unit, such as 1.5, is rejected only after every other field is
            // given, and the whole add is abandoned rather than asked again.
            Assert.Equal("見積時間に不備がありました。お手数ですが最初からやり直してください。",
                D("add 資料作成 D:20261213 @:A C:設計", TestDb.Input("1.5")));
            // None of the four attempts stored a task, so number 10 is still free.
            Assert.Null(TestDb.Task(10));
        }

        [Fact]
        public void UpdWithOnlyTheNumberAsksForEveryField()
        {
            seed();
            // Given only the task number, upd asks for every field in the same order as add; the
            // date is typed as yyyyMMdd and 1h becomes 60 minutes.
            string message = D("upd 10",
                TestDb.Input("見直し"),
                TestDb.Input("20261214"),
                TestDb.Input("c"),
                TestDb.Input("設計"),
                TestDb.Input("1h"));

            Assert.Equal("タスクNo.10を更新しました。", message);
            TaskData changed = TestDb.Task(10);
            Assert.Equal("見直し", changed.Contents);
            Assert.Equal("2026-12-14", changed.DoDate.getDateString("yyyy-MM-dd"));
            Assert.Equal("C", changed.TimeArea);
            Assert.Equal(60, changed.ForecastMin);
            Assert.Equal("処理を中断しました。", D("upd 10", TestDb.Click("Cancel")));
            // A non-numeric estimate on the last prompt aborts the whole update, so the 60 minutes
            // set above stay in place.
            Assert.Equal("見積時間に不備がありました。お手数ですが最初からやり直してください。", D("upd 10",
                TestDb.Input("見直し"), TestDb.Input("20261214"), TestDb.Input("c"), TestDb.Input("設計"), TestDb.Input("abc")));
            Assert.Equal(60, TestDb.Task(10).ForecastMin);
        }

        [Fact]
        public void DelayPrjAndTagAskWhenNothingIsGiven()
        {
            seed();
            // Answering 2 to the day-count prompt moves task 10 two days past the work day; a
            // non-numeric count ends with an error message instead.
            Assert.Equal("タスク10を12/15に延期しました。", D("delay 10", TestDb.Input("2")));
            Assert.Equal("日数に不備がありました。お手数ですが最初からやり直してください。", D("delay 10", TestDb.Input("ab")));
            Assert.Equal("プロジェクトを設定しました。", D("prj 10", TestDb.Input("projA")));
            Assert.Equal("projA", TestDb.Task(10).Project);
            Assert.Equal("処理を中断しました。", D("prj 20", TestDb.Click("Cancel")));
            Assert.Equal("タグを追加しました。", D("tag 10", TestDb.Input("t1")));
            Assert.Equal("t1", TestDb.Task(10).Tags);
            Assert.Equal("処理を中断しました。", D("tag 10", TestDb.Click("Cancel")));
        }

        [Fact]
        public void EndingARepeatingTaskAddsTheNextOne()
        {
            seed();
            // Task 10 is marked as repeating and started, so ending it asks for the interval to
            // its next occurrence.
            D("repeat 10 on");
            D("start 10 9:00");
            // Answering 3 schedules the copy three days after the work day, and it becomes task 30
            // because 10 and 20 are taken.
            Assert.Equal("タスク 10 を終了します。次回は12/16です。", D("end 10 9:30", TestDb.Input("3")));

            TaskData next = TestDb.Task(30);
            Assert.Equal("資料作成", next.Contents);
            Assert.Equal("2026-12-16", next.DoDate.getDateString("yyyy-MM-dd"));
            Assert.Equal(1, next.IsRepeat);
            // The copy takes the contents and the repeat flag but has no start time.
            Assert.False(next.StartTime.IsValid);

            D("start 30 9:00");
            // An interval of 0 ends task 30 without a copy, so number 40 stays unused.
            Assert.Equal("タスク 30 を終了します。", D("end 30 9:30", TestDb.Input("0")));
            Assert.Null(TestDb.Task(40));

            // check も次回を作り、その日付を伝える。数値でない答えや取り消しでは次回を作らない。
            D("repeat 20 on");
            // check on repeating task 20 with interval 1 creates task 40 one day after the work
            // day.
            Assert.Equal("タスク 20 を終了します。次回は12/14です。", D("check 20 10:00", TestDb.Input("1")));
            // Task 40 is the copy just made and inherits the repeat flag, so it also asks; the
            // non-numeric x ends it without a next one.
            Assert.Equal("タスク 40 を終了します。次回は登録しませんでした。", D("check 40 10:00", TestDb.Input("x")));
            // Task 10 has already ended, so a Yes confirmation comes before the interval prompt;
            // an empty interval registers nothing.
            Assert.Equal("タスク 10 を終了します。次回は登録しませんでした。", D("report 10 10:00", TestDb.Click("Yes"), TestDb.Input("")));
            Assert.Equal("タスク 30 を終了します。次回は登録しませんでした。", D("end 30 10:00", TestDb.Click("Yes"), TestDb.Click("Cancel")));
            // None of the last three answers created task 50.
            Assert.Null(TestDb.Task(50));
        }

        [Fact]
        public void DelDeletesOnlyOnYes()
        {
            seed();
            // A comment is attached first so the range delete can be seen removing comments too.
            D("comment 10 memo");
            Assert.Equal("削除処理を中断しました。", D("del 10", TestDb.Click("No")));
            Assert.NotNull(TestDb.Task(10));

            // f: and t: give a range of sort numbers, here both seeded tasks, and a single Yes
            // removes them all.
            Assert.Equal("2件のタスクを削除しました。", D("del f:10 t:20", TestDb.Click("Yes")));
            Assert.Empty(TaskDataAccessor.getObject.getAllTaskList());
            Assert.Empty(CommentDataAccessor.getObject.getComment());
        }

        [Fact]
        public void EndOnAnEndedTaskAndANumericCommentAskFirst()
        {
            seed();
            D("start 10 9:00");
            D("end 10 9:40");
            // Ending a task that already has an end time asks for confirmation first; No keeps the
            // earlier end time.
            Assert.Equal("処理を中断しました。", D("end 10 10:00", TestDb.Click("No")));
            Assert.Equal("09:40", TestDb.Task(10).EndTime.ToString());
            Assert.Equal("タスク 10 を終了します。", D("end 10 10:00", TestDb.Click("Yes")));
            Assert.Equal("10:00", TestDb.Task(10).EndTime.ToString());

            // A comment line holding only a number asks for confirmation; No stores nothing and
            // Yes stores the number as an overall comment.
            Assert.Equal("処理を中断しました。", D("comment 123", TestDb.Click("No")));
            Assert.Empty(CommentDataAccessor.getObject.getComment());
            Assert.Equal("全体コメントを追加しました。", D("comment 123", TestDb.Click("Yes")));
            Assert.Equal("123", CommentDataAccessor.getObject.getComment().Single().Comment);
        }

        [Fact]
        public void CategorySettingAddsRenamesDeletesAndSaves()
        {
            // Every category gets the same background value, so the test can check that a new
            // category inherits it.
            TestDb.Run("user.db", "update TBL_CATEGORY set BGCOLOR = -16777216");
            // The category dialog's script is wrapped in Later so it runs in that dialog's own
            // loop. The second step then answers the colour dialog from the first 文字 press with
            // OK. The second colour dialog finds no steps left and is cancelled.
            D("categ",
                TestDb.Later(dialog =>
                {
                    // 新しいカテゴリは選択中のカテゴリの背景色を受け継ぐ
                    ListBox list = TestDb.Find<ListBox>(dialog, "CateglistBox");
                    // The category selected when 追加 is pressed is the one whose background the new
                    // category takes.
                    list.SelectedItem = "設計";
                    TestDb.Find<TextBox>(dialog, "txtCategName").Text = "開発";
                    TestDb.Press(dialog, "文字");
                    TestDb.Press(dialog, "追加");
                    TestDb.Find<TextBox>(dialog, "txtCategName").Text = "削除用";
                    TestDb.Press(dialog, "追加");

                    // 取り消した色ダイアログは文字色を変えない
                    list.SelectedItem = "設計";
                    // This is the cancelled colour dialog, so 設計 keeps its text colour while 適用
                    // renames it.
                    TestDb.Press(dialog, "文字");
                    TestDb.Find<TextBox>(dialog, "txtCategName").Text = "設計2";
                    TestDb.Press(dialog, "適用");
                    list.SelectedItem = "削除用";
                    // Applying an empty name deletes the selected category, so only two are saved.
                    TestDb.Find<TextBox>(dialog, "txtCategName").Text = string.Empty;
                    TestDb.Press(dialog, "適用");
                    TestDb.Press(dialog, "閉じる");
                }),
                dialog => dialog.DialogResult = DialogResult.OK);

            List<CategoryData> saved = CategoryDataAccessor.getObject.getAllCategory();
            Assert.Equal(new[] { "設計2", "開発" }, saved.Select(c => c.Category));
            // The renamed category still has the text colour inserted by FreshDay.
            Assert.Equal(-16711936, saved[0].FRColor);
            Assert.Equal(-16777216, saved[1].BGColor);

            D("add 新機能 @:A F:30 C:開発 D:20261213");
            // 開発 was given ID 2, and a task can be filed under it by name.
            Assert.Equal(2, TestDb.Task(10).CategID);
            D("list");
            // Column 5 of a task row is painted with its category's text colour.
            Assert.Equal(saved[1].FRColorObject, TestDb.PanelRows.Single()[5].ForeColor);
        }

        [Fact]
        public void TimeAreaSettingAddsChangesDeletesAndSaves()
        {
            // 一覧を作り直すと選択が外れ、項目の無い選択変更が起きる
            using (var setting = new view.TimeAreaSetting())
            {
                // A standalone dialog is filled without the dispatcher. Moving the selection to 0
                // and back to -1 runs the selection-change handler with no item selected, and the
                // test only requires that this does not throw.
                setting.setTimeareaList(TimeAreaDataAccessor.getObject.getAllTimeArea());
                ListBox areas = TestDb.Find<ListBox>(setting, "TimeareaListBox");
                areas.SelectedIndex = 0;
                areas.SelectedIndex = -1;
            }

            // The script adds E, tries a duplicate key, moves A's start time, refuses to rename B
            // to C, and deletes the item at index 3.
            D("timearea",
                TestDb.Later(dialog =>
                {
                    TestDb.Find<TextBox>(dialog, "txtArea").Text = "E";
                    TestDb.Find<TextBox>(dialog, "txtFrom").Text = "22:00";
                    TestDb.Find<TextBox>(dialog, "txtTo").Text = "23:30";
                    TestDb.Press(dialog, "追加");
                    // 既にある A と同じキーは小文字でも追加しない
                    TestDb.Find<TextBox>(dialog, "txtArea").Text = "a";
                    TestDb.Press(dialog, "追加");

                    ListBox list = TestDb.Find<ListBox>(dialog, "TimeareaListBox");
                    list.SelectedIndex = 0;
                    TestDb.Find<TextBox>(dialog, "txtFrom").Text = "08:00";
                    TestDb.Press(dialog, "適用");
                    // 他の項目のキーには変えない
                    list.SelectedIndex = 1;
                    TestDb.Find<TextBox>(dialog, "txtArea").Text = "C";
                    TestDb.Press(dialog, "適用");
                    list.SelectedIndex = 3;
                    // Applying an empty key removes the selected item.
                    TestDb.Find<TextBox>(dialog, "txtArea").Text = string.Empty;
                    TestDb.Press(dialog, "適用");
                    TestDb.Press(dialog, "閉じる");
                }));

            List<TimeAreaData> saved = TimeAreaDataAccessor.getObject.getAllTimeArea();
            Assert.Equal(new[] { "A (08:00 - 12:00)", "B (13:00 - 15:00)", "C (15:00 - 18:00)", "E (22:00 - 23:30)" },
                saved.Select(a => a.TextForDropDown));
            // 8:30 lies in A's new range of 08:00 to 12:00, so A is the default time area for it.
            Assert.Equal("A", TimeAreaDataAccessor.getObject.getDefaultTimeArea(new TimeComponent("8:30")));

            // est prints each time area with its span; E runs from 22:00 to 23:30, which gives
            // 01:30.
            Assert.Contains(" E 22:00-23:30 01:30", TestDb.Printed("est"));
        }

        [Fact]
        public void CreditShowsTheProgramInformation()
        {
            var shown = new List<string>();
            // credit returns an empty message; the labels are read while the dialog is open, and
            // the dialog is then closed with 閉じる.
            Assert.Equal(string.Empty, D("credit", dialog =>
            {
                foreach (string name in new[] { "lblTitle", "lblDescription", "lblVersion", "lblCopyright" })
                {
                    shown.Add(TestDb.Find<Label>(dialog, name).Text);
                }
                TestDb.Press(dialog, "閉じる");
            }));
            Assert.Equal(new[] { "Kybernetes", "タスク・工数管理ツール", "Version 1.0.0.0", "Copyright (C) rennebex" }, shown);
        }

        [Fact]
        public void ExpWritesEveryTaskAsShiftJisCsv()
        {
            seed();
            string path = Path.Combine(Directory.GetCurrentDirectory(), "tasks.csv");
            Assert.Equal("出力しました。", D("exp", TestDb.PickFile(path, "Save")));

            // The file is read back as Shift_JIS: a header line first, then one line per task.
            string[] lines = File.ReadAllLines(path, Encoding.GetEncoding("shift_jis"));
            Assert.Equal(TaskData.CSVHeader, lines[0]);
            // Task 10's 30-minute estimate appears both as 0.5 hours and as 30 minutes.
            Assert.Equal("12/13,日,A,10,設計,資料作成,0.5,30,0,,,,", lines[1]);
            Assert.Equal(3, lines.Length);
        }

        [Fact]
        public void DmpCopiesTheDatabaseAndACancelIsAnError()
        {
            // dmp はプログラムのフォルダにある user.db を写す。
            string programDb = AppDomain.CurrentDomain.BaseDirectory + "user.db";
            // The program folder gets a copy of the working database so that dmp has the test data
            // to export.
            File.Copy("user.db", programDb, true);
            string path = Path.Combine(Directory.GetCurrentDirectory(), "backup.db");

            Assert.Equal("DBのエクスポートに成功しました。", D("dmp", TestDb.PickFile(path, "Save")));
            Assert.Equal(File.ReadAllBytes(programDb), File.ReadAllBytes(path));
            // Cancelling the save dialog is reported as an error, not as an interruption.
            Assert.Equal("エラーが発生しました。", D("dmp", TestDb.Click("Cancel")));
            File.Delete(programDb);
        }

        [Fact]
        public void BatWithoutAPathRunsThePickedScript()
        {
            string path = Path.Combine(Directory.GetCurrentDirectory(), "picked.kysh");
            File.WriteAllText(path, "add 選択 @:A F:30 C:設計 D:20261213\n", Encoding.GetEncoding("shift_jis"));
            // Without a path, bat asks for a script through a file dialog, and the picked script's
            // add line creates task 10.
            Assert.Equal("バッチ処理が完了しました。", D("bat", TestDb.PickFile(path, "Open")));
            Assert.Equal("選択", TestDb.Task(10).Contents);
        }

        [Fact]
        public void MainWindowKeysWalkHistoryScrollAndPickRows()
        {
            // The main form's key handlers are called through reflection instead of sending real
            // keys.
            view.BaseForm form = TestDb.Form;
            TextBox input = TestDb.Find<TextBox>(form, "txtInput");
            for (int i = 0; i < 40; i++)
            {
                // Forty rows give the panel enough height to scroll, as the paging checks below
                // require.
                D("add 作業" + i + " @:A F:30 C:設計 D:20261213");
            }

            input.Text = "list";
            // Return runs the typed line, clears the box, and echoes the line followed by a new
            // prompt.
            TestDb.Invoke(form, "txtInput_KeyDown", new KeyEventArgs(Keys.Return));
            Assert.Equal(string.Empty, input.Text);
            Assert.Equal(40, TestDb.PanelRows.Count);
            Assert.EndsWith("\nlist\n> ", TestDb.Console);

            // Up recalls the last command, Down moves past it to an empty line, and Escape clears
            // whatever is typed.
            TestDb.Invoke(form, "txtInput_KeyDown", new KeyEventArgs(Keys.Up));
            Assert.Equal("list", input.Text);
            TestDb.Invoke(form, "txtInput_KeyDown", new KeyEventArgs(Keys.Down));
            Assert.Equal(string.Empty, input.Text);
            input.Text = "typed";
            TestDb.Invoke(form, "txtInput_KeyDown", new KeyEventArgs(Keys.Escape));
            Assert.Equal(string.Empty, input.Text);

            Panel panel = TestDb.Find<Panel>(form, "pnlTask");
            // The form is shown and pending messages are processed before the scroll positions are
            // checked.
            form.Show();
            Application.DoEvents();
            // Page Down (Keys.Next) scrolls the panel, which makes AutoScrollPosition.Y negative;
            // Page Up (Keys.Prior) returns it to 0.
            TestDb.Invoke(form, "txtInput_KeyDown", new KeyEventArgs(Keys.Next));
            Assert.True(panel.AutoScrollPosition.Y < 0);
            TestDb.Invoke(form, "txtInput_KeyDown", new KeyEventArgs(Keys.Prior));
            Assert.Equal(0, panel.AutoScrollPosition.Y);

            // Rows follow task order from 10, so index 2 is task 30, and double-clicking its
            // contents label puts "30 " into the input box.
            Label contents = TestDb.PanelRows[2][5];
            // OnDoubleClick is protected, so reflection is needed to raise the event on the label.
            typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(contents, new object[] { EventArgs.Empty });
            Assert.Equal("30 ", input.Text);
            input.Clear();

            RichTextBox console = TestDb.Find<RichTextBox>(form, "rConsole");
            // The selection starts one character past the newline and covers the five characters
            // of the echoed word list.
            console.Select(console.Text.LastIndexOf("\nlist\n") + 1, 5);
            TestDb.Invoke(form, "rConsole_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.Equal("list", Clipboard.GetText());
            // 何も選ばないクリックはクリップボードを変えない
            console.Select(0, 0);
            TestDb.Invoke(form, "rConsole_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.Equal("list", Clipboard.GetText());
        }
    }
}
