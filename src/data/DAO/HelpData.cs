/*
 * Holds one help entry: a command string, its summary and an optional detail.
 */
using System;

namespace com.rennebex.kybernetes.data.DAO
{
    /// <summary>
    /// ヘルプデータのデータクラスです。
    /// </summary>
    class HelpData
    {
        internal HelpData(String _cmdStr, String _cmdSummary)
        {
            this.cmdStr = _cmdStr;
            this.cmdSummary = _cmdSummary;
        }

        /// <summary>
        /// Chains to the two-argument constructor and then adds the detail. The two-argument form
        /// leaves cmdDetail null.
        /// </summary>
        internal HelpData(String _cmdStr, String _cmdSummary, String _cmdDetail) : this(_cmdStr, _cmdSummary)
        {
            this.cmdDetail = _cmdDetail;
        }

        internal HelpData()
        {

        }

        internal String cmdStr { get; set; }
        internal String cmdSummary { get; set; }
        internal String cmdDetail { get; set; }
    }
}
