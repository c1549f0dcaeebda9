/*
 * Parses the log mode command. A lone word only asks to show the current mode, and a second word
 * selects Debug, Trace or Error in any letter case. getSplitResult reports whether parsing
 * succeeded. LogModeToChange has meaning only when showMode is false and that result is true.
 */
using System;
using com.rennebex.kybernetes.control;
using com.rennebex.kybernetes.data.connection;
using com.rennebex.kybernetes.command.template;

namespace com.rennebex.kybernetes.command.SYSTEM
{
    class LogModeCommandArg : CommandArg
    {
        internal Boolean showMode { get; private set; }

        internal LogMode LogModeToChange { get; private set; }

        private Boolean isValid;

        public void split(String arguments)
        {
            // Words are split on single spaces, so "logmode  debug" with two spaces yields an
            // empty second element and is rejected.
            var split = arguments.Split(' ');

            // 引数が1つだったら現在のログモードを見るだけ
            if (split.Length == 1)
            {
                showMode = true;
                isValid = true;
                return;
            }

            showMode = false;

            if (String.Equals(split[1].ToLower(), "debug"))
            {
                LogModeToChange = LogMode.Debug;
                isValid = true;
                return;
            }
            else if (String.Equals(split[1].ToLower(), "trace"))
            {
                LogModeToChange = LogMode.Trace;
                isValid = true;
                return;
            }
            else if (String.Equals(split[1].ToLower(), "error"))
            {
                LogModeToChange = LogMode.Error;
                isValid = true;
                return;
            }
            else
            {
                // Any other word makes the input invalid, and LogModeToChange keeps its previous
                // value.
                isValid = false;
                return;
            }
        }

        /// <summary>
        /// Returns false until split has run, because isValid starts as false.
        /// </summary>
        public Boolean getSplitResult()
        {
            return this.isValid;
        }
    }
}
