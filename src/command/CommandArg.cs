using System;


namespace com.rennebex.kybernetes.command
{
    /// <summary>
    /// コマンド入力用の引数になる抽象型
    /// </summary>
    interface CommandArg
    {
        /// <summary>
        /// 引数の分割を行います。
        /// </summary>
        /// <param name="arguments">引数</param>
        void split(String arguments);

        /// <summary>
        /// 引数の分割が成功したかを返します。
        /// </summary>
        /// <returns>true：成功 / false:失敗</returns>
        bool getSplitResult();
    }
}
