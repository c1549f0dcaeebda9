/*
 * Turns the optional third word of an end command into the end time. No third word, or now, means
 * the current time. Text containing a colon is parsed as a time, and anything else marks the split
 * invalid.
 */
using System;
using System.Linq;
using com.rennebex.kybernetes.data;
using com.rennebex.kybernetes.command.template;

namespace com.rennebex.kybernetes.command
{
    /// <summary>
    /// Endコマンド専用の引数クラス
    /// </summary>
    class EndCommandArg : StandardCommandArg
    {
        internal TimeComponent EndTime { get; private set;}

        protected override void split()
        {
            if (splitData.Length < 3)
            {
                // 引数の指定がない場合は現在時刻
                EndTime = TimeComponent.justNow();
                isValid = true;
                return;
            }

            // The match ignores case, so NOW and Now also work.
            if (splitData[2].ToLower() == "now")
            {
                // 引数がnowの場合も現在時刻扱い
                EndTime = TimeComponent.justNow();
                isValid = true;
                return;
            }
            else if (splitData[2].Contains(":"))
            {
                // Only the presence of a colon is checked here, as in 18:30; TimeComponent parses
                // the text.
                EndTime = new TimeComponent(splitData[2]);
                isValid = true;
                return;
            }

            // それ以外はコマンドの不備扱い
            isValid = false;
        }
    }
}
