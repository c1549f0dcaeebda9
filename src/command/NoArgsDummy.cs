/*
 * Argument object for commands that take no arguments: split ignores its input, and getSplitResult
 * always reports success.
 */
using System;
using com.rennebex.kybernetes.command;

namespace com.rennebex.kybernetes.command
{
    class NoArgsDummy : CommandArg
    {
        /// <summary>
        /// 引数を前提としないのでダミーが返る
        /// </summary>
        /// <param name="arguments"></param>
        public void split(String arguments)
        {
            // 処理不能
        }

        public bool getSplitResult()
        {
            // 常にtrueを返す
            return true;
        }
    }
}
