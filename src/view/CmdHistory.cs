/*
 * Keeps up to ten recent commands, newest at index 0, and walks them with a cursor for the up and
 * down arrow keys. stackCmd pushes a command and resets the cursor. prevCommand moves toward older
 * entries, and nextCommand moves toward newer ones, returning an empty string past the newest.
 */
namespace com.rennebex.kybernetes.view {
    /// <summary>
    /// 入力ウィンドウのコマンド履歴を保持する。
    /// </summary>
    class CmdHistory {

        private const int MAXHIST = 10;

        private string[] commandHist;

        /// <summary>
        /// 上下矢印キーのポジション。
        /// </summary>
        private int currentPosition;

        internal CmdHistory() {
            commandHist = new string[MAXHIST];
            currentPosition = 0;
        }

        /// <summary>
        /// 上矢印キーで戻ってきたコマンド。
        /// 0 の添え字には戻らない。
        /// テキストボックスへ挿入。
        /// </summary>
        /// <returns></returns>
        internal string prevCommand() {

            // At the oldest slot the cursor stops, and the tenth entry keeps coming back.
            if (currentPosition == MAXHIST) {
                return commandHist[MAXHIST - 1];
            }

            // The cursor moves only when the slot it points at holds text, so pressing up past the
            // oldest command keeps returning it. With two stored commands, positions go 1, 2, 2.
            // With none, the result is empty.
            if (!string.IsNullOrEmpty(commandHist[currentPosition])) {
                currentPosition++;
            }

            if (currentPosition > 0) {
                return commandHist[currentPosition - 1];
            }
            else {
                return string.Empty;
            }
        }

        /// <summary>
        /// 上下矢印キーによる戻り先。
        /// 戻る前は空白がテキストボックスへ投入される。
        /// </summary>
        internal string nextCommand() {

            // Position 1 shows commandHist[0], so stepping down from 1 reaches 0 and returns an
            // empty line. The clamp keeps repeated down presses at 0.
            currentPosition--;

            if (currentPosition <= 0) {
                currentPosition = 0;
                return string.Empty;
            } else {
                return commandHist[currentPosition - 1];
            }
        }

        /// <summary>
        /// 入力されたコマンドを入力履歴に入れる。
        /// 入れるときに直前のコマンドとの比較を行い、
        /// 完全一致する時は履歴に積まない。
        /// </summary>
        internal void stackCmd(string command) {

            // Only a repeat of the newest entry is skipped, and an older duplicate is still
            // pushed. The shift drops the entry at index 9.
            if (command != commandHist[0]) {
                for (int i = MAXHIST - 1; i > 0; i--) {
                    commandHist[i] = commandHist[i - 1];
                }

                commandHist[0] = command;
            }

            resetPosition();
        }

        /// <summary>
        /// 入力履歴の取得と記憶が行われるたび、現在ポジションを先頭に戻す。
        /// </summary>
        internal void resetPosition() {
            currentPosition = 0;
        }
    }
}
