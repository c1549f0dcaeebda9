/*
 * Holds the optional target date of the simulate command, parsed from the second space-separated
 * token.
 */
using System;
using com.rennebex.kybernetes.data;

namespace com.rennebex.kybernetes.command.reference
{
    /// <summary>
    /// シミュレーションコマンドの引数管理クラス
    /// </summary>
    class SimulateCommandArg : CommandArg
    {
        internal DateComponent targetDate { get; private set; }

        /// <summary>
        /// 引数を分割します。
        /// </summary>
        /// <param name="arguments">引数文字列</param>
        public void split(string arguments)
        {
            string[] splited = arguments.Split(' ');
            // With no date token targetDate stays null; otherwise the second token goes to
            // DateComponent.
            if (splited.Length == 1)
            {
                targetDate = null;
                return;
            }

            targetDate = new DateComponent(splited[1]);
        }

        /// <summary>
        /// 引数の分割が成功したかを返します。
        /// </summary>
        /// <returns>true：成功 / false:失敗</returns>
        public bool getSplitResult()
        {
            // The split step never reports failure, so it rejects no input.
            return true;
        }
    }
}
