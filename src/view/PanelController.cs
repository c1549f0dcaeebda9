/*
 * Builds one display row per task as a Panel of labels at fixed positions, and sends double-clicks
 * on a row back to the form. createRow picks font size, row height and styles from the forecast
 * and actual minutes and the task's completion and start state. It colours the text from the
 * task's category, then places columns whose right-hand part shifts with the form's panel width.
 * CustomLabel wraps Label with the transparent background, font and alignment that every cell
 * shares, and one overload adds a tooltip.
 */
using System;
using System.Windows.Forms;
using com.rennebex.kybernetes.data.accessor;
using System.Drawing;
using com.rennebex.kybernetes.control;
using com.rennebex.kybernetes.data.DAO;
using com.rennebex.kybernetes.data;

namespace com.rennebex.kybernetes.view
{
    /// <summary>
    /// パネルコントローラクラス
    /// </summary>
    class PanelController
    {
        /// <summary>
        /// パネル表示モード
        /// </summary>
        internal static displayMode mode;

        /// <summary>
        /// 参照用のベースフォーム
        /// </summary>
        private BaseForm baseForm;

        /// <summary>
        /// 対象SortID
        /// </summary>
        private int sortID;

        /// <summary>
        /// パネルコントローラコンストラクタ
        /// </summary>
        /// <param name="form">ベースフォーム</param>
        internal PanelController(BaseForm form)
        {
            baseForm = form;
        }

        /// <summary>
        /// 行データを作成
        /// </summary>
        /// <param name="point">Y表示座標</param>
        /// <param name="data">行データ</param>
        /// <returns>行データを格納したパネルオブジェクト</returns>
        internal Panel createRow(int point, TaskData data)
        {
            Panel rowPanel = new Panel();

            //とりあえず文字色は白
            Color FRColor = Color.White;

            //カテゴリがある場合は設定
            if (!string.IsNullOrEmpty(data.Category))
            {
                // The category colour applies only when the task has a category name. Otherwise
                // the text stays white.
                FRColor = Color.FromArgb(data.FrColor);
            }

            FontStyle textStyle, minuteStyle;
            float fontSize;
            int rowHeight;

            // Tiers use the larger of the two minute counts. At 90 or more the row gets size 10
            // and height 24; from 60 to 89, height 20; below 60, height 16. With ForecastMin 100
            // and RealMin 0, the first tier applies.
            if (data.ForecastMin >= 90 || data.RealMin >= 90)
            {
                fontSize = 10;
                rowHeight = 24;

                if (data.isComplete)
                {
                    // A completed task is struck through and greyed, whatever its category colour.
                    textStyle = FontStyle.Strikeout;
                    minuteStyle = FontStyle.Strikeout;
                    FRColor = Color.Gray;
                }
                else if (data.StartTime.IsValid)
                {
                    // StartTime is checked after isComplete, so this covers started tasks that are
                    // not counted as complete.
                    minuteStyle = FontStyle.Underline;
                    textStyle = FontStyle.Bold | FontStyle.Underline;
                }
                else if (data.ForecastMin >= 120 || data.RealMin >= 120)
                {
                    if (data.StartTime.IsValid)
                    {
                        minuteStyle = FontStyle.Underline;
                        textStyle = FontStyle.Bold | FontStyle.Underline;
                    }
                    else
                    {
                        // An unstarted task of 120 minutes or more keeps regular text but bold
                        // minute figures. ForecastMin 150 lands here, while ForecastMin 100 falls
                        // to Regular below.
                        textStyle = FontStyle.Regular;
                        minuteStyle = FontStyle.Bold;
                    }
                }
                else
                {
                    minuteStyle = FontStyle.Regular;
                    textStyle = FontStyle.Regular;
                }
            }
            else if (data.ForecastMin >= 60 || data.RealMin >= 60)
            {
                // The state rules match the top tier, but the font stays at size 9 and there is no
                // 120-minute emphasis.
                fontSize = 9;
                rowHeight = 20;

                if (data.isComplete)
                {
                    minuteStyle = FontStyle.Strikeout;
                    textStyle = FontStyle.Strikeout;
                    FRColor = Color.Gray;
                }
                else if (data.StartTime.IsValid)
                {
                    minuteStyle = FontStyle.Underline;
                    textStyle = FontStyle.Bold | FontStyle.Underline;
                }
                else
                {
                    minuteStyle = FontStyle.Regular;
                    textStyle = FontStyle.Regular;
                }
            }
            else
            {
                fontSize = 9;
                rowHeight = 16;

                if (data.isComplete)
                {
                    minuteStyle = FontStyle.Strikeout;
                    textStyle = FontStyle.Strikeout;
                    FRColor = Color.Gray;
                }
                else if (data.StartTime.IsValid)
                {
                    minuteStyle = FontStyle.Underline;
                    textStyle = FontStyle.Bold | FontStyle.Underline;
                }
                else
                {
                    minuteStyle = FontStyle.Regular;
                    textStyle = FontStyle.Regular;
                }
            }

            // Extra width beyond 825 pixels goes entirely to the contents column; paddingForRowline
            // is clamped at zero so a narrower panel never shrinks the columns.
            int panelWidth = this.baseForm.getPanelSize();
            int paddingForRowline = panelWidth - 825;
            if (paddingForRowline < 0)
            {
                paddingForRowline = 0;
            }
            // basePos is the left edge of the hour column; every column after contents is offset
            // from it so they all shift right together when the panel widens.
            int basePos = 395 + paddingForRowline;

            // Records this row's SortID in the controller field that rowPanelDblClickAction sends
            // to the form.
            this.sortID = data.SortID;
            //各項目設定
            //№
            //作成日時
            //曜日
            //時間帯
            //カテゴリ
            //内容
            //予(時)
            //予(分)
            //実績(分)
            //開始
            //終了
            //プロジェクト
            //リピートタスク
            //コメント
            //タグ
            rowPanel.Controls.Add(new CustomLabel((data.SortID).ToString(), FRColor, FontStyle.Regular, 9, 0, 41, rowHeight, ContentAlignment.MiddleRight));
            // The number column above uses a fixed Regular style at size 9, while these cells take
            // the state-based textStyle.
            rowPanel.Controls.Add(new CustomLabel(data.DoDate.getDateString(), FRColor, textStyle, 9, 40, 56, rowHeight, ContentAlignment.MiddleCenter));
            rowPanel.Controls.Add(new CustomLabel(data.DoDate.getDowStr(), FRColor, textStyle, 9, 95, 26, rowHeight, ContentAlignment.MiddleCenter));
            rowPanel.Controls.Add(new CustomLabel(data.TimeArea, FRColor, textStyle, 9, 120, 21, rowHeight, ContentAlignment.MiddleCenter));
            rowPanel.Controls.Add(new CustomLabel(data.Category, FRColor, textStyle, 9, 140, 81, rowHeight));
            // With a panel width of 1000, the padding is 175, so contents spans 220 to 570 and
            // basePos is 570. The forecast-hour column then starts at 570, start time at 720 and
            // tags at 960. At a width of 825 or less, basePos stays 395.
            rowPanel.Controls.Add(new CustomLabel(data.Contents, FRColor, textStyle, 9, 220, 175 + paddingForRowline, rowHeight));
            // Only the three minute columns use fontSize, so larger tasks enlarge just those
            // figures; the other cells stay at 9.
            rowPanel.Controls.Add(new CustomLabel(data.getForcastHourStr, FRColor, minuteStyle, fontSize, basePos, 51, rowHeight, ContentAlignment.MiddleRight));
            rowPanel.Controls.Add(new CustomLabel(data.ForecastMin.ToString(), FRColor, minuteStyle, fontSize, (basePos + 50), 51, rowHeight, ContentAlignment.MiddleRight));
            rowPanel.Controls.Add(new CustomLabel(data.RealMin.ToString(), FRColor, minuteStyle, fontSize, (basePos + 100), 51, rowHeight, ContentAlignment.MiddleRight));
            rowPanel.Controls.Add(new CustomLabel(data.StartTime.ToString(), FRColor, textStyle, 9, (basePos + 150), 61, rowHeight, ContentAlignment.MiddleCenter));
            rowPanel.Controls.Add(new CustomLabel(data.EndTime.ToString(), FRColor, textStyle, 9, (basePos + 210), 61, rowHeight, ContentAlignment.MiddleCenter));
            rowPanel.Controls.Add(new CustomLabel(data.Project, FRColor, textStyle, 9, (basePos + 270), 81, rowHeight));
            // Flags show as one-character marks: R for IsRepeat 1 and * for HasComment 1. Any
            // other value shows blank.
            rowPanel.Controls.Add(new CustomLabel(data.IsRepeat == 1 ? "R" : "", FRColor, textStyle, 9, (basePos + 350), 21, rowHeight, ContentAlignment.MiddleCenter));
            rowPanel.Controls.Add(new CustomLabel(data.HasComment == 1 ? "*" : "", FRColor, textStyle, 9, (basePos + 370), 21, rowHeight, ContentAlignment.MiddleCenter));
            // Tags are not shown inline. The cell shows * when tags exist, and the full tag text
            // becomes that label's tooltip.
            rowPanel.Controls.Add(new CustomLabel(String.IsNullOrEmpty(data.Tags) ? "" : "*", FRColor, textStyle, 9, (basePos + 390), 21, rowHeight, ContentAlignment.MiddleCenter, data.Tags));

            rowPanel.Location = new Point(0, point);
            // The row width follows the columns: 825 plus the same padding, so a panel width of
            // 1000 gives a 1000-wide row and anything narrower gives 825.
            rowPanel.Size = new Size(825 + paddingForRowline, rowHeight);

            rowPanel.TabStop = false;

            foreach (Control c in rowPanel.Controls)
            {
                // Double-clicks are wired on every label rather than on the Panel itself.
                c.DoubleClick += new EventHandler(rowPanelDblClickAction);
            }

            return rowPanel;
        }

        /// <summary>
        /// ダブルクリック時のアクション
        /// </summary>
        /// <param name="sender">フォームオブジェクト</param>
        /// <param name="args">イベント引数</param>
        private void rowPanelDblClickAction(object sender, EventArgs args)
        {
            // Sends the SortID held in the controller field, as text, to the form's AddIDToText.
            this.baseForm.AddIDToText(sortID.ToString());
        }
    }

    /// <summary>
    /// 文字データ表示用カスタムラベルクラス
    /// </summary>
    class CustomLabel : Label
    {
        /// <summary>
        /// 文字データ表示用カスタムラベルコンストラクタ
        /// </summary>
        /// <param name="text">表示する文字データ</param>
        /// <param name="FRColor">文字色</param>
        /// <param name="style">フォントスタイル</param>
        /// <param name="size">フォントサイズ</param>
        /// <param name="location">開始座標</param>
        /// <param name="colsize">表示幅座標</param>
        /// <param name="rowSize">表示高さ座標</param>
        internal CustomLabel(string text, Color FRColor, FontStyle style, float size, int location, int colsize, int rowSize)
        {
            this.Text = text;

            // A transparent background lets whatever lies behind each cell show through.
            this.BackColor = Color.Transparent;
            this.ForeColor = FRColor;
            // Every cell uses the MS UI Gothic face at the given point size and style. The last
            // argument is the GDI character set passed to Font.
            this.Font = new Font("MS UI Gothic", size, style, GraphicsUnit.Point, ((byte)(128)));
            this.Location = new Point(location, 0);
            this.Size = new Size(colsize, rowSize);
            this.BorderStyle = BorderStyle.None;
            this.TabIndex = 0;
            // MiddleLeft is the default. The overloads below replace it with their align argument
            // after this constructor runs.
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
        }

        /// <summary>
        /// 文字データ表示用カスタムラベルコンストラクタ(詳細版)
        /// </summary>
        /// <param name="text">表示する文字データ</param>
        /// <param name="FRColor">文字色</param>
        /// <param name="style">フォントスタイル</param>
        /// <param name="size">フォントサイズ</param>
        /// <param name="location">開始座標</param>
        /// <param name="colsize">表示幅座標</param>
        /// <param name="rowSize">表示高さ座標</param>
        /// <param name="align">整列方式</param>
        internal CustomLabel(string text, Color FRColor, FontStyle style, float size, int location, int colsize, int rowSize, ContentAlignment align) : this(text, FRColor, style, size, location, colsize, rowSize)
        {
            this.TextAlign = align;
        }

        /// <summary>
        /// 文字データ表示用カスタムラベルコンストラクタ(詳細版)
        /// </summary>
        /// <param name="text">表示する文字データ</param>
        /// <param name="FRColor">文字色</param>
        /// <param name="style">フォントスタイル</param>
        /// <param name="size">フォントサイズ</param>
        /// <param name="location">開始座標</param>
        /// <param name="colsize">表示幅座標</param>
        /// <param name="rowSize">表示高さ座標</param>
        /// <param name="align">整列方式</param>
        /// <param name="tooltipStr">チップ文字列</param>
        internal CustomLabel(string text, Color FRColor, FontStyle style, float size, int location, int colsize, int rowSize, ContentAlignment align,string tooltipStr)
            : this(text, FRColor, style, size, location, colsize, rowSize, align)
        {
            //新規ヒント表示機能
            ToolTip toolTip1 = new ToolTip();
            // 表示開始までの時間 (ミリ秒単位)を設定
            toolTip1.InitialDelay = 500;
            // ToolTip が再度表示されるまでの時間を設定
            toolTip1.ReshowDelay = 100;
            // ToolTip の表示時間を設定
            toolTip1.AutoPopDelay = 4000;
            // マウスホバー中のみ ToolTip を表示する
            toolTip1.ShowAlways = false;

            //ツールチップ設定
            toolTip1.SetToolTip(this, tooltipStr);
        }
    }
}
