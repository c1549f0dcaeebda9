/*
 * Reads a new sort number for the chnum command from the element at index 2 of splitData. The
 * argument is marked invalid when that element is missing or is not an integer.
 */
using com.rennebex.kybernetes.command.template;

namespace com.rennebex.kybernetes.command.Control
{
    /// <summary>
    /// chnumコマンドについての引数の実装
    /// </summary>
    class ChnumCommandArg : StandardCommandArg
    {
        internal int nextSortID { get; private set; }

        /// <summary>
        /// パターンを読んで解析し実行するメソッド
        /// </summary>
        protected override void split()
        {
            // 引数は2以上でなくてはならない
            if (splitData.Length == 2)
            {
                base.isValid = false;
                return;
            }

            int nextID;
            // For example, "12" sets nextSortID to 12, while "abc" leaves it at 0 and invalidates
            // the argument.
            if (int.TryParse(splitData[2], out nextID))
            {
                this.nextSortID = nextID;
            }
            else
            {
                base.isValid = false;
                return;
            }
        }
    }
}
