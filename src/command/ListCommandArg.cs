/*
 * Parses the list command into one search mode: all, remain, going, or a date. With only the
 * command word no mode is set, and SearchDate stays null. The three flags are virtual so that a
 * subclass such as ListGoingCommandArg can fix one of them. getSplitResult always returns true, so
 * no input is reported as a failed split.
 */
using com.rennebex.kybernetes.data;
using System;

namespace com.rennebex.kybernetes.command
{
    internal class ListCommandArg : CommandArg
    {
        private DateComponent searchDateInner;

        /// <summary>
        /// list コマンドによる検索日時を返す。
        /// 検索日時の指定がない時は null を返す。
        /// </summary>
        internal DateComponent SearchDate
        {
            get
            {
                return this.searchDateInner;
            }
        }

        internal virtual bool SearchAll
        {
            get;
            private set;
        }

        internal virtual bool SearchRemain
        {
            get;
            private set;
        }

        internal virtual bool SearchGoing
        {
            get;
            private set;
        }


        /// <summary>
        /// list コマンドの引数を分割する。
        /// list
        /// list 20120615
        /// list all | remain | going
        /// </summary>
        public void split(String arguments)
        {

            String[] list = arguments.Split(' ');

            // With only the command word the flags keep their current values, which are all false
            // on a new instance.
            if (list.Length == 1)
            {
                searchDateInner = null;
                return;
            }
            else // length が 2 以上あった時は、list[1] の解析をする。
            {
                // This test always holds here, because length 1 was handled above.
                if (list.Length >= 2)
                {
                    // Keywords are matched in any case, so ALL and All pick the same mode. Words
                    // after list[1] are ignored.
                    if (list[1].ToLower() == "all")
                    {
                        SearchAll = true;
                        SearchRemain = false;
                        SearchGoing = false;
                        return;
                    }

                    if (list[1].ToLower() == "remain")
                    {
                        SearchAll = false;
                        SearchRemain = true;
                        SearchGoing = false;
                        return;
                    }

                    if (list[1].ToLower() == "going")
                    {
                        SearchAll = false;
                        SearchRemain = false;
                        SearchGoing = true;
                        return;
                    }

                    // list[1] の残りは、日時 YYYYMMDD なので、インスタンスを作って返す。
                    
                    SearchAll = false;
                    SearchRemain = false;
                    SearchGoing = false;

                    // Any other word is read as a date such as 20120615. searchDateInner is set
                    // only on this path.
                    searchDateInner = new DateComponent(list[1]);
                }
            }
        }

        /// <summary>
        /// split() に成功した時は true を返す。
        /// </summary>
        public bool getSplitResult()
        {
            return true;
        }

    }
}
