/*
 * Pairs an argument class that takes one search word with a command that searches tasks for it and
 * shows each hit on the form. FindCommandArg.split needs at least two tokens and keeps only the
 * second: 'find report weekly' searches for 'report'. FindCommand clears the panel first, so
 * earlier results do not remain. It then sets each result's Today from the settings date before
 * adding that result's panel.
 */
using System;
using System.Collections.Generic;
using com.rennebex.kybernetes.data;
using com.rennebex.kybernetes.data.DAO;
using com.rennebex.kybernetes.data.accessor;

namespace com.rennebex.kybernetes.command.reference
{
    /// <summary>
    /// 検索コマンドの引数管理クラス
    /// </summary>
    class FindCommandArg : CommandArg
    {
        private bool isValid;

        internal string searchWord { get; private set; }

        /// <summary>
        /// 引数を分割します。
        /// </summary>
        /// <param name="arguments">引数文字列</param>
        public void split(string arguments)
        {
            string[] splited = arguments.Split(' ');
            // A bare command name fails the split.
            if (splited.Length < 2)
            {
                this.isValid = false;
                return;
            }
            this.searchWord = splited[1];
            this.isValid = true;
        }

        /// <summary>
        /// 引数の分割が成功したかを返します。
        /// </summary>
        /// <returns>true：成功 / false:失敗</returns>
        public bool getSplitResult()
        {
            return this.isValid;
        }
    }

    /// <summary>
    /// 検索コマンドの中核ビジネスロジック
    /// </summary>
    class FindCommand : AbCommand
    {
        private string message;

        protected override bool execute()
        {
            FindCommandArg l_param = (FindCommandArg)argument;
            DateComponent today = SettingDataAccessor.getObject.getToday();

            // 検索を実施
            List<TaskData> results = TaskDataAccessor.getObject.findTask(l_param.searchWord);
            // Zero matches still returns true; only the message differs.
            if (results.Count <= 0) message = "見つかりませんでした。";
            else message = results.Count + "件のタスクが見つかりました。";

            // フォームをクリアし、結果を表示
            form.clearPanel();
            foreach (TaskData data in results)
            {
                data.Today = today;
                form.addPanel(data);
            }
            return true;
        }

        protected override string turnMessage()
        {
            return message;
        }

        protected override string turnErrorMessage()
        {
            return DefaultErrorMessage;
        }

        protected override string turnSplitErrorMessage()
        {
            return DefaultSplitErrorMessage;
        }
    }
}
