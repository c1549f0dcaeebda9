/*
 * Parses the report command's words into a report time and a mode flag. Unlike the check argument,
 * auto mode here also sets reportTime to the current time, so reportTime is set whenever the
 * argument is valid.
 */
using com.rennebex.kybernetes.command.template;
using com.rennebex.kybernetes.data;

namespace com.rennebex.kybernetes.command.Control
{
    /// <summary>
    /// reportコマンドについての引数の実装
    /// </summary>
    /// <remarks>
    /// 現在の時刻または指定された時刻の進捗を報告する。
    /// 第1引数のサブコマンドにより処理分析は行う。
    /// <example><![CDATA[report now 15:00]]></example>
    /// </remarks>
    class ReportCommandArg : StandardCommandArg
    {
        internal TimeComponent reportTime { get; private set; }

        /// <summary>
        /// パターンを読んで解析し実行するメソッド
        /// </summary>
        protected override void split(){
            if (splitData.Length == 2)
            {
                AutoMode = true;
                reportTime = TimeComponent.justNow();
                return;
            }
            // 数値で得られる場合
            if (splitData[2].Contains(":"))
            {
                reportTime = new TimeComponent(splitData[2]);
                AutoMode = false;
                return;
            }

            // どれにも合致しなかった時
            base.isValid = false;
        }

        internal bool AutoMode { get; private set; }
    }
}
