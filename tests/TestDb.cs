/*
 * Builds a throwaway database folder for each test and drives the application's single main form
 * and dispatcher without a person at the keyboard. Fresh makes a new folder under the temp path
 * its current directory and runs the schema scripts there, so the relative database names used by
 * Run and Scalar resolve to it. Dispatch starts an Answer timer before handing a line to
 * CmdDispatcher. The timer answers each modal dialog that opens during the call with the next
 * queued step. The form field is created once and reused by every test.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.rennebex.kybernetes.control;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;
using com.rennebex.kybernetes.view;
using Xunit;

// 作業ディレクトリとシングルトンを共有するため、テストは順に実行する。
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace com.rennebex.kybernetes.tests
{
    /// <summary>
    /// 出荷するスキーマから新しい user.db / setting.db を専用の作業フォルダに作ります。
    /// </summary>
    internal static class TestDb
    {
        /// <summary>
        /// Form creates this on first use and keeps it for the whole run; Answer compares open
        /// forms against it so the main window is never taken for a dialog.
        /// </summary>
        private static BaseForm form;

        /// <summary>
        /// 新しいデータベースを作り、その作業フォルダへ移動します。
        /// </summary>
        internal static void Fresh()
        {
            // A new GUID on each call keeps each test's databases apart; the folder is made
            // current because the databases are opened by relative name.
            string dir = Path.Combine(Path.GetTempPath(), "kybernetes-test", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            // The schema scripts are read from the test assembly's folder, not from the working
            // folder.
            Run("user.db", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "user.sql")));
            Run("setting.db", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setting.sql")));
        }

        /// <summary>
        /// 新しいデータベースにカテゴリ「設計」(ID 1) を入れ、作業日を 2026/12/13 にします。
        /// </summary>
        internal static void FreshDay()
        {
            Fresh();
            // The category is inserted directly, so tests can refer to it as ID 1.
            Run("user.db", "insert into TBL_CATEGORY values (1, '設計', -16711936, 0)");
            // The work day is set through the dispatcher, as a user would set it.
            Dispatch("date 20261213");
        }

        /// <summary>
        /// 番号でタスクを読みます（無ければ null）。
        /// </summary>
        internal static TaskData Task(int sortId)
        {
            return TaskDataAccessor.getObject.getTask(sortId);
        }

        /// <summary>
        /// 作業フォルダのデータベースに SQL を直接実行します。
        /// </summary>
        internal static void Run(string db, string sql)
        {
            // Each call opens and disposes its own connection; the relative Data Source resolves
            // against the folder that Fresh made current.
            using (var conn = new SQLiteConnection("Data Source=" + db))
            {
                conn.Open();
                using (var command = conn.CreateCommand())
                {
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 作業フォルダのデータベースから値を一つ読みます。
        /// </summary>
        internal static string Scalar(string db, string sql)
        {
            using (var conn = new SQLiteConnection("Data Source=" + db))
            {
                conn.Open();
                using (var command = conn.CreateCommand())
                {
                    command.CommandText = sql;
                    // When no row matches, ExecuteScalar returns null, which Convert.ToString
                    // turns into an empty string.
                    return Convert.ToString(command.ExecuteScalar());
                }
            }
        }

        /// <summary>
        /// プログラムと同じく、一つのメイン画面に結び付いたディスパッチャです。
        /// </summary>
        internal static BaseForm Form
        {
            get
            {
                if (form == null)
                {
                    form = new BaseForm();
                }
                return form;
            }
        }

        /// <summary>
        /// コマンド行を実行し、表示されるメッセージを返します。
        /// 開いたダイアログには steps の順に応答し、想定外のダイアログはキャンセルで閉じます。
        /// </summary>
        internal static string Dispatch(string line, params Action<Form>[] steps)
        {
            // Disposing the timer when dispatch returns stops it from answering dialogs of a later
            // call.
            using (Answer(steps))
            {
                // Dialogs opened during dispatch run their own message loops, and that is where
                // the timer's ticks are handled.
                return CmdDispatcher.getDispatcher(Form).dispatch(line);
            }
        }

        /// <summary>
        /// コンソールに表示された文字列です。
        /// </summary>
        internal static string Console
        {
            get { return Form.Controls.Find("rConsole", true)[0].Text; }
        }

        /// <summary>
        /// コマンドを実行し、その間にコンソールへ出た文字列を返します。
        /// </summary>
        internal static string Printed(string line)
        {
            // Only the text appended after the recorded length is returned.
            int before = Console.Length;
            Dispatch(line);
            return Console.Substring(before);
        }

        /// <summary>
        /// タスクパネルに表示された行（見出しを除く）のラベルです。
        /// </summary>
        internal static List<Label[]> PanelRows
        {
            get
            {
                Control panel = Form.Controls.Find("pnlTask", true)[0];
                // Skip(1) drops the first child, the header row. Each remaining row becomes its
                // labels in control order, so index 5 is the contents column.
                return panel.Controls.Cast<Control>().Skip(1)
                    .Select(row => row.Controls.Cast<Label>().ToArray()).ToList();
            }
        }

        /// <summary>
        /// 行のラベルの文字列を「|」でつなぎます。
        /// </summary>
        internal static string Text(Label[] row)
        {
            return string.Join("|", row.Select(l => l.Text));
        }

        /// <summary>
        /// 非公開のイベントハンドラを、ボタンやキーと同じように呼び出します。
        /// </summary>
        internal static void Invoke(object target, string handler, EventArgs e)
        {
            // The sender is passed as null, so only non-public instance handlers that ignore it
            // can be driven this way.
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(target, new object[] { null, e });
        }

        /// <summary>
        /// 名前でフォーム上のコントロールを探します。
        /// </summary>
        internal static T Find<T>(Control parent, string name) where T : Control
        {
            // The search is recursive; an unknown name throws IndexOutOfRangeException, and a
            // control of a different type makes the cast throw.
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// モーダルダイアログが開くたびに、次の手順で応答します。人の操作は待ちません。
        /// 手順の尽きた後に開いたダイアログはキャンセルで閉じます。
        /// </summary>
        internal static Timer Answer(params Action<Form>[] steps)
        {
            var queue = new Queue<Action<Form>>(steps);
            var handled = new List<Form>();
            // A Windows Forms timer ticks on the UI thread, including inside a modal dialog's
            // loop, so it reaches dialogs while ShowDialog blocks.
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                // The first visible form that is not the main window and has not yet been answered
                // is taken.
                Form dialog = Application.OpenForms.Cast<Form>()
                    .FirstOrDefault(f => f.Visible && f != form && !handled.Contains(f));
                if (dialog == null)
                {
                    return;
                }
                // Marking the dialog stops later ticks from running a second step on it while it
                // is still open.
                handled.Add(dialog);
                // 閉じれば、再び開いたとき（色ダイアログのように同じフォームでも）もう一度応答する
                dialog.VisibleChanged += (o, a) => handled.Remove(dialog);
                if (queue.Count > 0)
                {
                    queue.Dequeue()(dialog);
                }
                else
                {
                    // Setting DialogResult on a modal dialog closes it.
                    dialog.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// 入力ダイアログに文字を入れて OK を押します。
        /// </summary>
        internal static Action<Form> Input(string text)
        {
            return dialog =>
            {
                // Plain input dialogs have txtDialogInput; selection dialogs fall back to
                // cmbSelect.
                Control box = dialog.Controls.Find("txtDialogInput", true).FirstOrDefault()
                    ?? dialog.Controls.Find("cmbSelect", true)[0];
                box.Text = text;
                Press(dialog, "OK");
            };
        }

        /// <summary>
        /// 表示名のボタンを押します（「&amp;」は除いて比べる）。
        /// </summary>
        internal static void Press(Form dialog, string caption)
        {
            // Ampersands mark access keys in captions, so they are removed before comparing; the
            // first matching button anywhere in the dialog is pressed.
            Button button = All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == caption);
            button.PerformClick();
        }

        /// <summary>
        /// 表示名のボタンを押す手順です（確認ダイアログの Yes / No など）。
        /// </summary>
        internal static Action<Form> Click(string caption)
        {
            return dialog => Press(dialog, caption);
        }

        /// <summary>
        /// ファイルダイアログにファイル名を入れて、保存・開くのボタンを押す手順です。
        /// </summary>
        internal static Action<Form> PickFile(string path, string caption)
        {
            return dialog =>
            {
                // The exact-type check skips derived combo boxes, and the editable DropDown style
                // selects the file-name box.
                All(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Press(dialog, caption);
            };
        }

        /// <summary>
        /// ダイアログ自身のメッセージループの中で手順を実行します（入れ子のダイアログにも応答できる）。
        /// </summary>
        internal static Action<Form> Later(Action<Form> step)
        {
            // BeginInvoke only posts the step, so the tick returns at once and later ticks can
            // answer any nested dialog the step opens.
            return dialog => dialog.BeginInvoke((Action)(() => step(dialog)));
        }

        /// <summary>
        /// Depth-first walk that yields each control before its descendants.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c))
                {
                    yield return child;
                }
            }
        }
    }
}
