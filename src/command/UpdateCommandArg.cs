/*
 * Parses the upd command. The second word is a task ID, loaded through TaskDataAccessor, and later
 * words are key:value options that overwrite fields of the loaded TaskData. changeDialog becomes
 * true once a task is found and turns false when an option is applied, so it tells the caller
 * whether a dialog is still wanted. The split succeeds exactly when a task was loaded, whatever
 * the options did.
 */
using com.rennebex.kybernetes.command;
using com.rennebex.kybernetes.data;
using com.rennebex.kybernetes.view;
using System;
using System.Collections.Generic;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;

namespace com.rennebex.kybernetes.command
{
    // 現在は、直接引数パーシングを行っている。
    // 引数は、第一引数が ID を固定に取り、第二引数以降は ダイアログで上書き修正データ群とする。

    /// <summary>
    /// upd 引数解析クラス。
    /// </summary>
    internal class UpdateCommandArg : CommandArg
    {
        /// <summary>
        /// Stays null until a task is found, and getSplitResult tests it.
        /// </summary>
        private TaskData _data = null;

        /// <summary>
        /// 変更してましいデータを返す。
        /// </summary>
        internal TaskData PreparedTaskData
        {
            get
            {
                return this._data;
            }
        }

        internal Boolean changeDialog
        {
            get;
            private set;
        }

        public void split(String arguments)
        {
            // A bare "upd" leaves _data null, so the split fails.
            String[] args = arguments.Split(' ');
            if (args.Length < 2)
            {
                return;
            }

            // 第一引数はコマンド upd として、第二引数をタスク ID とする。
            String taskId = args[1];

            // Option words are collected first and applied only after the task has loaded.
            List<String> codes = new List<String>();

            // 第三以降
            for (int i = 2; i < args.Length; i++)
            {
                codes.Add(args[i]);
            }

            TaskDataAccessor tda = TaskDataAccessor.getObject;

            int intTaskId;
            // A non-numeric ID fails the split before any task lookup.
            if (!Int32.TryParse(taskId, out intTaskId))
            {
                _data = null;
                return;
            }

            // ダイアログ開く。
            this._data = tda.getTask(intTaskId);
            // 対象タスクが無い場合は、オプションを読まずに分割失敗とする。
            if (this._data == null)
            {
                return;
            }
            // Set before the options are read, so a command with no applied option asks for the
            // dialog.
            changeDialog = true;

            foreach (String code in codes)
            {
                // Options have the form key:value, such as "@:A", "D:0615", "C:name" or "F:1.5h".
                // A word without a colon is the contents, even when it is a key letter such as C.
                String[] kv = code.Split(':');

                // Keys are upper-cased, so d:0615 and D:0615 mean the same. Only kv[1] is read, so
                // a value is cut at a second colon: C:a:b looks up category a.
                switch (kv.Length > 1 ? kv[0].ToUpper() : string.Empty)
                {
                    case "@":
                        // アルファベット１文字。
                        if (kv[1].Length == 1)
                        {
                            _data.TimeArea = kv[1];
                            changeDialog = false;
                        }

                        break;
                    case "D":
                        // 予定月日。
                        if (kv[1].Length == 4 || kv[1].Length == 8)
                        {
                            _data.DoDate = new DateComponent(kv[1]);

                            changeDialog = false;
                        }

                        break;
                    case "C":
                        // カテゴリ

                        CategoryData cData = CategoryDataAccessor.getObject.getCategoryFromName(kv[1]);
                        // An unknown category name skips this option through continue and leaves
                        // changeDialog unchanged.
                        if (cData == null)
                        {
                            continue;
                        }
                        _data.Category = kv[1];
                        _data.CategID = cData.CategId;
                        changeDialog = false;

                        break;
                    case "F":
                        // 見込み（分）。
                        if (kv[1].ToLower().EndsWith("h"))
                        {
                            String durHour = kv[1].Substring(0, kv[1].Length - 1);
                            decimal hour;
                            if (!Decimal.TryParse(durHour, out hour))
                            {
                                continue;
                            }
                            _data.ForecastMin = Decimal.ToInt32(hour * 60);
                            changeDialog = false;
                        }
                        else
                        {
                            decimal min;
                            // Without h the value is in minutes, and a fraction is truncated, so
                            // 30.9 becomes 30.
                            if (!Decimal.TryParse(kv[1], out min))
                            {
                                continue;
                            }
                            _data.ForecastMin = Decimal.ToInt32(min);
                            changeDialog = false;
                        }

                        break;
                    default:

                        // コンテンツ
                        if (!String.IsNullOrEmpty(_data.Contents))
                        {
                            _data.Contents = kv[0];
                            changeDialog = false;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// split に成功した時は、true を返す。
        /// </summary>
        public bool getSplitResult()
        {
            return this._data != null;
        }
    }
}
