/*
 * Reads an on/off switch from the second space-separated token, case-insensitively. "on" or "true"
 * set Echo_setting true, and "off" or "false" set it false. DoIt records whether a recognised
 * value was given.
 */
namespace com.rennebex.kybernetes.command.SYSTEM
{
    /// <summary>
    /// エコーバック設定用のコマンド引数。
    /// </summary>
    class EchoCommandArg : CommandArg
    {
        internal bool Echo_setting {
            get;
            private set;
        }

        internal bool DoIt
        {
            get;
            private set;
        }

        /// <summary>
        /// 引数文字列を分割します。
        /// </summary>
        public void split(string arguments)
        {
            string[] param = arguments.Split(' ');

            // With no second token, DoIt is false and Echo_setting keeps its previous value. An
            // unrecognised value below is handled the same way.
            if (param.Length < 2)
            {
                this.DoIt = false;
            }
            else
            {
                switch (param[1].ToLower())
                {
                    case "on":
                    case "true":
                        this.Echo_setting = true;
                        this.DoIt = true;
                        break;

                    case "off":
                    case "false":
                        this.Echo_setting = false;
                        this.DoIt = true;
                        break;

                    default:
                        this.DoIt = false;
                        break;
                }
            }

        }

        /// <summary>
        /// The split always reports success. Callers tell a missing or unknown value apart by
        /// checking DoIt instead.
        /// </summary>
        public bool getSplitResult()
        {
            //別に失敗しない
            return true;
        }
    }


}
