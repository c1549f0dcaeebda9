/*
 * Builds the fixed header row of captions shown above task rows. The row adapts to the available
 * width: any width beyond 825 goes to the work-content caption, and every caption to its right
 * moves right by the same amount, while those to its left keep their places. createRow returns a
 * new Panel on each call and keeps no state between calls.
 */
using System.Windows.Forms;
using com.rennebex.kybernetes.data.DAO;
using com.rennebex.kybernetes.view;
using com.rennebex.kybernetes.data.connection;

namespace com.rennebex.kybernetes.view {
    /// <summary>
    /// 情報表示用パネル主制御クラス
    /// </summary>
    class CaptionPanelController {
        /// <summary>
        /// キャプション行表示
        /// </summary>
        /// <param name="totalRowSize">行の長さ</param>
        /// <returns>キャプションのUI情報群</returns>
        internal Panel createRow(int totalRowSize) {
            // Extra width beyond the 825 baseline, clamped to zero so a narrow row never shrinks
            // the layout below its base size; e.g. totalRowSize 1000 gives 175, and 700 gives 0.
            int paddingForRowline = totalRowSize - 825;
            if (paddingForRowline < 0) {
                paddingForRowline = 0;
            }
            // 395 is where the content caption ends at base width (220 + 175); adding the padding
            // places the estimate, actual, time, project and R, C, T captions after the widened
            // content caption, e.g. 570 when the padding is 175.
            int basePos = 395 + paddingForRowline;

            // The panel is 865 wide at base width and grows by the same padding, so padding 175
            // makes it 1040 wide. All fifteen captions share white text, regular style, size 9,
            // height 16 and centred alignment; only the text and the position arguments differ,
            // and those after the content caption are offsets from basePos.
            return new Panel{
                Location = new System.Drawing.Point(0, 0),
                Size = new System.Drawing.Size(865 + paddingForRowline, 16),
                TabStop = false,
                Controls = {
                    new CustomLabel("ID",            System.Drawing.Color.White, System.Drawing.FontStyle.Regular, 9f, 0,               41, 16, System.Drawing.ContentAlignment.MiddleCenter),
                    new CustomLabel("Date",          System.Drawing.Color.White, System.Drawing.FontStyle.Regular, 9f, 40,              56, 16, System.Drawing.ContentAlignment.MiddleCenter),
                    new CustomLabel("曜",              System.Drawing.Color.White, System.Drawing.FontStyle.Regular, 9f, 95,              26, 16, System.Drawing.ContentAlignment.MiddleCenter),
                    new CustomLabel("＠",             System.Drawing.Color.White, System.Drawing.FontStyle.Regular, 9f, 120,             21, 16, System.Drawing.ContentAlignment.MiddleCenter),
                    new CustomLabel("Category",      System.Drawing.Color.White, System.Drawing.FontStyle.Regular, 9f, 140,             81, 16, System.Drawing.ContentAlignment.MiddleCenter),
                    new CustomLabel("作業内容",      System.Drawing.Color.White, System.Drawing.FontStyle.Regular, 9f, 220,             175 + paddingForRowline, 16, System.Drawing.ContentAlignment.MiddleCenter),
                    new CustomLabel("見積H",         System.Drawing.Color.White, System.Drawing.FontStyle.Regular, 9f, basePos,         51, 16, System.Drawing.ContentAlignment.MiddleCenter),
                    new CustomLabel("見積m",         System.Drawing.Color.White, System.Drawing.FontStyle.Regular, 9f, basePos + 50,    51, 16, System.Drawing.ContentAlignment.MiddleCenter),
                    new CustomLabel("実績",          System.Drawing.Color.White, System.Drawing.FontStyle.Regular, 9f, basePos + 100,   51, 16, System.Drawing.ContentAlignment.MiddleCenter),
                    new CustomLabel("開始",          System.Drawing.Color.White, System.Drawing.FontStyle.Regular, 9f, basePos + 150,   61, 16, System.Drawing.ContentAlignment.MiddleCenter),
                    new CustomLabel("終了",          System.Drawing.Color.White, System.Drawing.FontStyle.Regular, 9f, basePos + 210,   61, 16, System.Drawing.ContentAlignment.MiddleCenter),
                    new CustomLabel("プロジェクト",  System.Drawing.Color.White, System.Drawing.FontStyle.Regular, 9f, basePos + 270,   81, 16, System.Drawing.ContentAlignment.MiddleCenter),
                    new CustomLabel("R",             System.Drawing.Color.White, System.Drawing.FontStyle.Regular, 9f, basePos + 350,   21, 16, System.Drawing.ContentAlignment.MiddleCenter),
                    new CustomLabel("C",             System.Drawing.Color.White, System.Drawing.FontStyle.Regular, 9f, basePos + 370,   21, 16, System.Drawing.ContentAlignment.MiddleCenter),
                    new CustomLabel("T",             System.Drawing.Color.White, System.Drawing.FontStyle.Regular, 9f, basePos + 390,   21, 16, System.Drawing.ContentAlignment.MiddleCenter),
                    }
                };
        }
    }


}
