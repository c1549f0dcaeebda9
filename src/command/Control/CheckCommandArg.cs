/*
 * Parses the check command's words into either auto mode or a report time. The time, when present,
 * is read from the element at index 2 of splitData.
 */
using com.rennebex.kybernetes.command.template;
using com.rennebex.kybernetes.data;


    /// <summary>
    /// checkコマンドについての引数の実装
    /// </summary>
    /// <remarks>
    /// チェック時間の通知を行う。
    /// 指定された場合、チェックを行う以下のような動作を取る。
    /// 引数は以下のように投与される。
    /// 
    /// check [1] : 現在時間の状況を確認する。
    /// check [2] : 指定された時刻の進捗を確認する。自動入力
    /// 
    /// </remarks>
namespace com.rennebex.kybernetes.command.Control
{
    class CheckCommandArg : StandardCommandArg
    {
        internal TimeComponent reportTime { get; private set; }

        /// <summary>
        /// パターンを読んで解析し実行するメソッド
        /// </summary>
        protected override void split(){
            // With exactly two elements there is no time word, so auto mode is chosen and
            // reportTime is left unset.
            if (splitData.Length == 2)
            {
                AutoMode = true;
                return;
            }
            // 時刻を取得
            if (splitData[2].ToLower() == "now")
            {
                // The word "now" in any letter case takes the current time.
                reportTime = TimeComponent.justNow();
                AutoMode = false;
                return;
            }
            // 数値で得られる場合
            if (splitData[2].Contains(":"))
            {
                // Any word containing a colon, such as "15:00", is handed to the TimeComponent
                // constructor to parse.
                reportTime = new TimeComponent(splitData[2]);
                AutoMode = false;
                return;
            }

            // どれにも合致しなかった時
            base.isValid = false;
            return;
        }

        internal bool AutoMode { get; private set; }
    }
}
