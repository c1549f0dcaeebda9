using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using com.rennebex.kybernetes.control;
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
        private static BaseForm form;

        /// <summary>
        /// 新しいデータベースを作り、その作業フォルダへ移動します。
        /// </summary>
        internal static void Fresh()
        {
            string dir = Path.Combine(Path.GetTempPath(), "kybernetes-test", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            Run("user.db", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "user.sql")));
            Run("setting.db", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setting.sql")));
        }

        /// <summary>
        /// 作業フォルダのデータベースに SQL を直接実行します。
        /// </summary>
        internal static void Run(string db, string sql)
        {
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
        /// </summary>
        internal static string Dispatch(string line)
        {
            return CmdDispatcher.getDispatcher(Form).dispatch(line);
        }

        /// <summary>
        /// コンソールに表示された文字列です。
        /// </summary>
        internal static string Console
        {
            get { return Form.Controls.Find("rConsole", true)[0].Text; }
        }

        /// <summary>
        /// タスクパネルに表示された行（見出しを除く）の文字列です。
        /// </summary>
        internal static List<List<string>> PanelRows
        {
            get
            {
                var rows = new List<List<string>>();
                Control panel = Form.Controls.Find("pnlTask", true)[0];
                for (int i = 1; i < panel.Controls.Count; i++)
                {
                    var row = new List<string>();
                    foreach (Control label in panel.Controls[i].Controls)
                    {
                        row.Add(label.Text);
                    }
                    rows.Add(row);
                }
                return rows;
            }
        }
    }
}
