/*
 * Parses the arguments of the start command. split reads splitData. With exactly two tokens it
 * selects auto mode. A third token of "now" in any case, or one containing a colon, sets a manual
 * StartTime. Any other third token marks the argument invalid.
 */
using System;
using System.Linq;

using com.rennebex.kybernetes.command.template;
using com.rennebex.kybernetes.data;

namespace com.rennebex.kybernetes.command
{
    /// <summary>
    /// スタートコマンドのコマンド引数クラスです。
    /// </summary>
    internal class StartCommandArg : StandardCommandArg
    {
        /// <summary>
        /// 開始時刻を取得または設定します。
        /// </summary>
        internal TimeComponent StartTime { get; private set; }
        /// <summary>
        /// 自動モードのフラグを取得または設定します。
        /// </summary>
        internal Boolean AutoMode { get; private set; }

        /// <summary>
        /// split処理です。
        /// </summary>
        protected override void split()
        {
            // Two tokens means no time was given, so StartTime stays unset and the time has to
            // come from elsewhere.
            if (this.splitData.Length == 2)
            {
                this.AutoMode = true;
            }
            else
            {
                // ToLower lets "NOW" and "Now" match as well.
                if (this.splitData[2].ToLower() == "now")
                {
                    this.StartTime = TimeComponent.justNow();
                    this.AutoMode = false;
                }
                else if (this.splitData[2].Contains(":"))
                {
                    // Any token containing a colon, such as "9:30", is handed to the TimeComponent
                    // string constructor, which does the actual parsing.
                    this.StartTime = new TimeComponent(this.splitData[2]);
                    this.AutoMode = false;
                }
                else
                {
                    // Neither StartTime nor AutoMode is set on this path, so both keep their
                    // default values.
                    this.isValid = false;
                }
            }
        }
    }
}
