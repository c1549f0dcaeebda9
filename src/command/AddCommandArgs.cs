/*
 * Parses a space-separated add command into a new TaskData and the ID of its category. Words are
 * read left to right; a word of the form key:value with key @, C, D, F or N sets the time area,
 * category, date, forecast minutes or sort number. A value that fails its check is skipped without
 * error. The first plain word becomes the task contents. Callers run split first, then read
 * PreparedTaskData and CategoryID.
 */
using System;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;
using com.rennebex.kybernetes.data;



namespace com.rennebex.kybernetes.command
{
    /// <summary>
    /// add xxxxxx @タイムエリア D:MMdd N:nn C:機能名 F:999h 
    /// の形式。
    /// 
    /// 引数の処理順序は入力順
    /// 
    /// 
    /// </summary>
    class AddCommandArgs : CommandArg
    {
        private TaskData _data;
        internal TaskData PreparedTaskData
        {
            get
            {
                return _data;
            }
        }

        /// <summary>
        /// Set only by a C: word whose category exists. split does not reset it, so it keeps any
        /// earlier value when no valid category is given.
        /// </summary>
        private int _categoryID;
        internal int CategoryID
        {
            get
            {
                return _categoryID;
            }            
        }


        public void split(string arguments)
        {
            // A fresh TaskData is made on each call, so any field no word sets keeps TaskData's
            // default value.
            _data = new TaskData();

            // Splitting on single spaces means two spaces in a row give an empty word, which falls
            // through to the default case.
            string[] args = arguments.Split(' ');

            // Only this first word is kept as the action name; the command header it holds is not
            // part of the task.
            string actionName = args[0].ToLower();//ヘッダにあるactionNameは切り捨てる

            foreach (string arg in args)
            {
                // Every word equal to the first word, ignoring case, is skipped, not only the
                // first position; in "add add x" both adds are dropped.
                if (actionName != arg.ToLower())
                {
                    // Only the text before the first colon picks the case, and kv[1] is the text
                    // up to any second colon. When a key appears twice, the later valid value
                    // overwrites the earlier one.
                    string[] kv = arg.Split(':');
                    // A word without a colon is plain text, even when it is a key letter such as C.
                    switch (kv.Length > 1 ? kv[0].ToUpper() : string.Empty)
                    {
                        case "@"://タイムエリア:
                            // The area must be exactly one character: @:A is kept, while @:AB and
                            // @: are ignored.
                            if (kv[1].Length != 1)
                            {
                                continue;
                            }
                            else
                            {                                
                                _data.TimeArea = kv[1];
                            }
                            break;
                        case "C":
                            CategoryDataAccessor accessor = CategoryDataAccessor.getObject;
                            // Unknown category names are skipped, so no unregistered category is
                            // stored. On a match, both the name as typed and its ID are kept.
                            CategoryData cData = accessor.getCategoryFromName(kv[1]);
                            
                            //項目名が取れなかったときはデータの登録をしない
                            if (cData == null)
                            {
                                continue;
                            }
                            else
                            {
                                _data.Category = kv[1];
                                _categoryID = cData.CategId;
                            }
                            break;
                        case "D"://予定日
                            // Only the length is checked here; a 4- or 8-character value is handed
                            // to DateComponent as it is.
                            if (kv[1].Length != 4 && kv[1].Length != 8)//MMddもしくはyyyyMMddの形式
                            {
                                continue;
                            }
                            else
                            {
                                _data.DoDate = new DateComponent(kv[1]);

                            }
                            break;
                        case "F":

                            decimal time;

                            // A trailing h in either case means hours, so F:1.5h gives 1.5 × 60 =
                            // 90 minutes. Without the h the number is minutes, so F:45 gives 45.
                            // decimal.ToInt32 drops the fraction, so F:0.5 gives 0.
                            if (kv[1].ToLower().EndsWith("h"))
                            {
                                string durHour = kv[1].Substring(0, kv[1].Length-1);
                                if (!decimal.TryParse(durHour, out time))
                                {
                                    continue;
                                }
                                _data.ForecastMin = decimal.ToInt32(time * 60);
                            }
                            else
                            {
                                if (!decimal.TryParse(kv[1], out time))
                                {
                                    continue;
                                }
                                _data.ForecastMin = decimal.ToInt32(time);
                            }

                            break;
                            
                        case "N":
                            int num;
                            // A value that is not an integer, including an empty one, sets sort
                            // number 0 rather than skipping the word.
                            if (!int.TryParse(kv[1], out num))
                            {
                                _data.SortID = 0;//一番最初にもってくる
                                break;
                            }
                            _data.SortID = num;                                                        
                            break;
                            
                        default:

                            // Only the first plain word is kept as contents and later plain words
                            // are dropped, so "add buy milk" stores just buy. Its colons are put
                            // back, so a:b:c stays a:b:c.
                            if (_data.Contents == null || _data.Contents.Equals(string.Empty))
                            {
                                _data.Contents = kv[0];
                                for (int j = 1; j < kv.Length; j++)
                                {
                                    //コロンが2個出たら文字列としてみる
                                    _data.Contents += ":" + kv[j];
                                }

                            }
                            break;
                    }
                }

            }
        }


        /// <summary>
        /// No argument is mandatory, so this reports success in every case.
        /// </summary>
        public bool getSplitResult()
        {
            //今のところ、引数が存在しないことが分かったらエラーとする項目はない
            return true;
        }

    }
}
