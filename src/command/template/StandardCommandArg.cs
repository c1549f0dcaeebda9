/*
 * Base class for arguments whose second space-separated token is a task SortID. split(string)
 * keeps all tokens in splitData and parses that token. Only when the token is an integer does it
 * call the subclass split(), so subclasses can read further tokens. getSplitResult reports the
 * outcome, and dataExists checks the SortID against the task table.
 */
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;

namespace com.rennebex.kybernetes.command.template
{
    /// <summary>
    /// 対象SortID、タスクが取得できることを保証しているクラスです。
    /// </summary>
    abstract class StandardCommandArg : CommandArg
    {
        /// <summary>
        /// 指定文字列分割用
        /// </summary>
        protected abstract void split();

        /// <summary>
        /// 分割後文字列を格納します。
        /// </summary>
        protected string[] splitData { get; private set; }

        /// <summary>
        /// 分割成功可否
        /// </summary>
        protected bool isValid { private get; set; }

        /// <summary>
        /// 分割後SortIDを格納します。
        /// </summary>
        public int sortID { get; private set; }

        /// <summary>
        /// 文字列を要素に分割します
        /// </summary>
        /// <param name="arguments">引数</param>
        public void split(string arguments)
        {
            splitData= arguments.Split(' ');

            // For "x 12", splitData holds two tokens and sortID becomes 12. A lone "x" fails here
            // and leaves sortID at its previous value.
            if (splitData.Length < 2)
            {
                this.isValid = false;
                return;
            }

            int check;
            if (int.TryParse(splitData[1], out check))
            {
                this.sortID = check;
                this.isValid = true;
            }
            else
            {
                this.isValid = false;
            }

            if (this.isValid)
            {
                // Subclasses run only after isValid is true. They may set it back to false through
                // the protected setter to reject their own tokens.
                this.split();
            }
        }

        /// <summary>
        /// 分割の成功の有無を取得します。
        /// </summary>
        /// <returns>分割成功可否</returns>
        public bool getSplitResult()
        {
            return this.isValid;
        }

        /// <summary>
        /// 対象SortIDのデータが取得できることを確認します。
        /// </summary>
        /// <returns>取得できるか</returns>
        public bool dataExists()
        {
            // This queries the database on each call, so existence reflects the table at call
            // time, not at split time.
            return TaskDataAccessor.getObject.getTask(sortID) != null;
        }
    }
}
