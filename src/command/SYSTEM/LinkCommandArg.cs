/*
 * Parses the space-separated arguments of the link command into one of three modes: listing
 * shortcuts, removing a shortcut, or mapping a shortcut to a base command. split records whether
 * the token count fit one of these modes, and getSplitResult reports it.
 */
using System;


namespace com.rennebex.kybernetes.command.SYSTEM
{
    /// <summary>
    /// リンクコマンドの引数管理クラス
    /// </summary>
    class LinkCommandArg : CommandArg
    {
        private bool isValid;

        internal string ShortcutStr { get; private set; }
        internal string BaseCommandStr { get; private set; }
        internal bool removeMode { get; private set; }
        internal bool listMode { get; private set; }

        /// <summary>
        /// 引数を分割します。
        /// </summary>
        /// <param name="arguments">引数文字列</param>
        public void split(string arguments)
        {
            // Split(' ') keeps empty entries, so doubled spaces add empty tokens. Token 0 is never
            // read.
            string[] splited = arguments.Split(' ');

            // Only the command name was given, so list mode is chosen.
            if (splited.Length == 1)
            {
                this.listMode = true;
                this.isValid = true;
                return;
            }
            else if (splited.Length < 3)
            {
                // Two tokens name a shortcut with no target, so the split fails.
                this.isValid = false;
                return;
            }
            this.ShortcutStr = splited[1];
            // A '-' as the third token removes the shortcut. Anything else is the base command:
            // for example, 'link ll list' maps ll to list. Tokens after the third are ignored.
            if (splited[2].Equals("-"))
            {
                this.removeMode = true;
                this.listMode = false;
            }
            else
            {
                this.BaseCommandStr = splited[2];
                this.removeMode = false;
                this.listMode = false;
            }
            this.isValid = true;
        }

        /// <summary>
        /// 引数の分割が成功したかを返します。
        /// </summary>
        /// <returns>true：成功 / false:失敗</returns>
        public bool getSplitResult()
        {
            return this.isValid;
        }
    }
}
