using com.rennebex.kybernetes.command;
using com.rennebex.kybernetes.data;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.view;
using System;
using System.Linq;

namespace com.rennebex.kybernetes.command.CRUD
{
    class DeleteCommandArg : CommandArg
    {
        internal int targetIDFrom
        {
            get;
            private set;
        }

        internal int targetIDTo
        {
            get;
            private set;
        }

        private bool isValid = false;

        public void split(string arguments)
        {

            String[] list = arguments.Split(' ');

            // A bare "del" is invalid.
            if (list.Length < 2)
            {
                // コマンドだけ送られてきた。
                isValid = false;
                return;
            }
            else if (list.Length < 3)
            {
                // コマンド + ID
                int targetId;
                if (Int32.TryParse(list[1], out targetId))
                {
                    this.targetIDFrom = targetId;
                    this.targetIDTo = targetId;
                    isValid = true;
                    return;
                }

                isValid = false;
                return;
            }
            else // length が 3 以上あった時
            {
                // Three or more pieces are read as f:N and t:N options in any order. Unknown keys
                // are skipped, and a later duplicate overwrites an earlier one. Both options must
                // be given; the order of from and to is never checked.
                bool hasFrom = false;
                bool hasTo = false;
                for (int i = 1; i < list.Length; i++)
                {
                    String[] prms = list[i].Split(':');

                    // An f or t without a colon has no value, and fails the split.
                    if (String.Equals(prms[0].ToLower(), "f"))
                    {
                        // from の時
                        int from;
                        if (Int32.TryParse(prms.ElementAtOrDefault(1), out from))
                        {
                            this.targetIDFrom = from;
                            hasFrom = true;
                        }
                        else
                        {
                            isValid = false;
                            return;
                        }
                    }
                    else if (String.Equals(prms[0].ToLower(), "t"))
                    {
                        // to の時
                        int to;
                        if (Int32.TryParse(prms.ElementAtOrDefault(1), out to))
                        {
                            this.targetIDTo = to;
                            hasTo = true;
                        }
                        else
                        {
                            isValid = false;
                            return;
                        }
                    }
                }
                isValid = hasFrom && hasTo;
            }
        }

        /// <summary>
        /// splitが成功した時は true を返す。
        /// </summary>
        public bool getSplitResult()
        {
            return this.isValid;
        }
    }
}
