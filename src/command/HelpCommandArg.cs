/*
 * Parses the text of a help command into one of three modes: no argument, "all" in any letter
 * case, or one named command stored lowercased in HelpCommandStr. split looks only at the second
 * space-separated token, and getSplitResult always reports success.
 */
using System;

namespace com.rennebex.kybernetes.command
{
    class HelpCommandArg : CommandArg
    {
        internal HelpCommandType SubCommandType
        {
            get;
            private set;
        }

        /// <summary>
        /// HelpCommandType.Oneの場合にHELPを出すコマンド
        /// </summary>
        internal string HelpCommandStr
        {
            get;
            private set;
        }

        public void split(string arguments)
        {
            // Splitting on single spaces: "help All" gives ["help","All"] and selects ALL, while
            // "help  add" (two spaces) gives an empty second token and selects One with "".
            string[] args = arguments.Split(' ');
            if (args.Length == 1)
            {
                this.SubCommandType = HelpCommandType.None;
                return;
            }
            if (args[1].ToLower() == "all")
            {
                this.SubCommandType = HelpCommandType.ALL;
                return;
            }
            // Tokens after the second are ignored.
            this.SubCommandType = HelpCommandType.One;
            this.HelpCommandStr = args[1].ToLower();
        }

        public bool getSplitResult()
        {
            return true;
        }
    }
}
