/*
 * Main console-style window. Text typed in txtInput is echoed, dispatched through CmdDispatcher,
 * and the output is appended to rConsole, while pnlTask stacks one row panel per task. Commands
 * reach back into the form through its internal methods to show modal input dialogs, file pickers
 * and settings dialogs, to write text and to rebuild the task panel. The input dialogs return null
 * on cancel; on OK they return whatever InputDialogData holds at that moment, not a value read
 * from the dialog. After each command the form resizes its panels and closes if ExitSwitch was
 * set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using com.rennebex.kybernetes.data.DAO;
using com.rennebex.kybernetes.control;

namespace com.rennebex.kybernetes.view
{
    /// <summary>
    /// メイン画面です
    /// </summary>
    public partial class BaseForm : Form
    {
        /// <summary>
        /// Holds the entered commands that Up and Down walk through.
        /// </summary>
        CmdHistory history;
        /// <summary>
        /// Set by commands through ExitSwitch; doCommand closes the form only after the command's
        /// output and prompt are written.
        /// </summary>
        private bool exitSwitch = false;
        /// <summary>
        /// Y position for the next task row; it starts at 17, the same value clearPanel restores
        /// after adding the caption row.
        /// </summary>
        private int lastRow = 17;

        public BaseForm()
        {
            InitializeComponent();

            // The banner is written before the prompt, so "> " ends up on the line below it.
            List<string> mesg = new List<string>();
            mesg.Add("#####################################################");
            mesg.Add("# " + AppInfoContainer.Title + " " + AppInfoContainer.Description);
            mesg.Add("# Version " + AppInfoContainer.VersionNo);
            mesg.Add("# " + AppInfoContainer.CopyRight);
            mesg.Add("# ");
            mesg.Add("#####################################################");
            addMultiText(mesg);
            addPrompt();

            history = new CmdHistory();

            this.Text = AppInfoContainer.Title + " " + AppInfoContainer.Description;

            // Typed commands are echoed to the console unless a command turns this off.
            Echo = true;
        }

        #region カテゴリ設定
        /// <summary>
        /// カテゴリ設定ダイアログを表示します
        /// </summary>
        internal void invokeCategSettingDialog(List<CategoryData> arg)
        {
            // A new dialog is built, shown modally and disposed on each call, so no settings state
            // survives between calls.
            CategorySetting dialog = new CategorySetting();
            dialog.StartPosition = FormStartPosition.CenterParent;
            dialog.setCategoryList(arg);
            dialog.ShowDialog();
            dialog.Dispose();
        }
        #endregion

        #region クレジット
        internal void invokeCreditDialog()
        {
            Credit dialog = new Credit();
            dialog.StartPosition = FormStartPosition.CenterParent;
            dialog.ShowDialog();
            dialog.Dispose();
        }
        #endregion
        /// <summary>
        /// On cancel the three file pickers return an empty string, not null as the input dialogs
        /// do.
        /// </summary>
        internal string invokeExpDialog()
        {
            DialogResult result = this.expData.ShowDialog();
            if (result == DialogResult.OK)
            {
                return this.expData.FileName;
            }
            return string.Empty;
        }
        internal string invokeDmpDialog()
        {
            DialogResult result = this.dmpData.ShowDialog();
            if (result == DialogResult.OK)
            {
                return this.dmpData.FileName;
            }
            return string.Empty;
        }
        internal string invokeShellDialog()
        {
            DialogResult result = this.selSh.ShowDialog();
            if (result == DialogResult.OK)
            {
                return this.selSh.FileName;
            }
            return string.Empty;
        }

        #region タイムエリア設定
        /// <summary>
        /// タイムエリア設定ダイアログを表示します
        /// </summary>
        internal void invokeTimeareaSettingDialog(List<TimeAreaData> arg)
        {
            TimeAreaSetting dialog = new TimeAreaSetting();
            dialog.StartPosition = FormStartPosition.CenterParent;
            dialog.setTimeareaList(arg);
            dialog.ShowDialog();
            dialog.Dispose();
        }
        #endregion

        #region テキストボックス操作
        internal void addText(string args)
        {
            // Each line is also traced to the log.
            rConsole.AppendText(args + Environment.NewLine);
            KybernetesLogger.Log.trace(args);
        }
        internal void addMultiText(List<string> messages)
        {
            foreach (string str in messages)
            {
                addText(str);
            }
            // A blank line separates each block from what follows.
            rConsole.AppendText(Environment.NewLine);
        }
        private void addPrompt()
        {
            // No newline is added, so the echoed command in doCommand lands right after "> ".
            rConsole.AppendText("> ");
        }
        /// <summary>
        /// パネルの横幅を返します。
        /// </summary>
        /// <returns></returns>
        internal int getPanelSize()
        {
            return pnlTask.Width;
        }
        /// <summary>
        /// テキストをクリアします。
        /// </summary>
        internal void clearText()
        {
            rConsole.Clear();
        }
        /// <summary>
        /// プロンプトに入力した時に終了させるためのバッファをセットします。
        /// </summary>
        internal bool ExitSwitch
        {
            set { this.exitSwitch = value; }
        }
        #endregion

        internal void addPanel(TaskData data)
        {
            // Each row is placed at lastRow, which then advances by height - 1, so rows overlap by
            // one pixel: rows of height 20 land at 17, 36, 55.
            Panel pnl = new PanelController(this).createRow(this.lastRow, data);
            this.pnlTask.Controls.Add(pnl);
            this.lastRow += pnl.Height - 1;
        }
        /// <summary>
        /// プロンプトのテキストボックスに追加します。
        /// </summary>
        internal void AddIDToText(string data)
        {
            // Appends the value plus a space and moves the caret to the end so typing can
            // continue.
            this.txtInput.Text += data + " ";
            this.txtInput.Focus();
            this.txtInput.Select(this.txtInput.Text.Length, 0);
        }
        /// <summary>
        /// 作成済みのパネルを削除して、見出し行を作成します。
        /// </summary>
        internal void clearPanel()
        {
            // Scrolling is reset first so rows added afterwards at lastRow are measured from the
            // top of the content.
            this.pnlTask.AutoScrollPosition = new Point(0, 0);

            int count = pnlTask.Controls.Count;
            // Counts down because disposing a control removes it from its parent's collection;
            // counting down keeps the remaining indexes valid.
            for (int i = count; i > 0; i--)
            {
                Control tempPanel = pnlTask.Controls[i - 1];
                int pCount = tempPanel.Controls.Count;
                for (int j = pCount; j > 0; j--)
                {
                    tempPanel.Controls[j - 1].Dispose();
                }
                tempPanel.Dispose();
            }
            // The caption row is sized to the panel's current width.
            this.pnlTask.Controls.Add(new CaptionPanelController().createRow(this.pnlTask.Width));
            this.lastRow = 17;
        }

        /// <summary>
        /// 入力したコマンドをコンソールに表示するかどうか
        /// </summary>
        internal bool Echo
        {
            get;
            set;
        }

        private void txtInput_KeyDown(object sender, KeyEventArgs e)
        {
            // One page of scrolling is the panel height minus 20 pixels.
            int pageHeight = this.pnlTask.Height - 20;
            switch (e.KeyCode)
            {
                case Keys.Return:
                    // Suppressing Enter keeps it from reaching the text box after the command
                    // runs.
                    e.SuppressKeyPress = true;
                    doCommand();
                    break;
                case Keys.Space:
                    // Ctrl+Space toggles the IME: Off becomes On, and any other mode becomes Off.
                    if (e.Control)
                    {
                        e.SuppressKeyPress = true;
                        if (this.txtInput.ImeMode == ImeMode.Off)
                        {
                            this.txtInput.ImeMode = ImeMode.On;
                        }
                        else
                        {
                            this.txtInput.ImeMode = ImeMode.Off;
                        }
                    }
                    break;
                case Keys.Escape:
                    e.SuppressKeyPress = true;
                    // Escape also resets the history position, so the next Up starts again from
                    // the walk's starting point.
                    this.history.resetPosition();
                    this.txtInput.Clear();
                    break;
                case Keys.Up:
                    e.SuppressKeyPress = true;
                    // The recalled command replaces the input, with the caret placed at its end.
                    this.txtInput.Text = this.history.prevCommand();
                    this.txtInput.Select(this.txtInput.Text.Length, 0);
                    break;
                case Keys.Down:
                    e.SuppressKeyPress = true;
                    this.txtInput.Text = this.history.nextCommand();
                    this.txtInput.Select(this.txtInput.Text.Length, 0);
                    break;
                case Keys.Next:
                    // AutoScrollPosition reads back negative but is set with a positive offset,
                    // hence Math.Abs: scrolled 100 with a 420-pixel panel gives 100 + 400 = 500.
                    Point nextPoint = pnlTask.AutoScrollPosition;
                    int nextCount = Math.Abs(nextPoint.Y);
                    this.pnlTask.AutoScrollPosition = new Point(0, nextCount + pageHeight);
                    break;
                case Keys.Prior:
                    int prevCount = Math.Abs(pnlTask.AutoScrollPosition.Y);
                    this.pnlTask.AutoScrollPosition = new Point(0, prevCount - pageHeight);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// コマンドを実行します。
        /// </summary>
        private void doCommand()
        {
            //コンソール表示をアクティブに。見やすさのためですが...
            this.rConsole.Focus();

            // The echo comes before dispatch so the command line appears above its output.
            if(this.Echo)addText(this.txtInput.Text);

            KybernetesLogger.Log.trace("[dispatch]" + this.txtInput.Text);
            CmdDispatcher dispatcher = CmdDispatcher.getDispatcher(this);
            // The dispatcher gets trimmed text, while history below keeps the text as typed.
            string output = dispatcher.dispatch(txtInput.Text.Trim());

            if (!string.IsNullOrEmpty(output))
            {
                addText(output);
            }
            addPrompt();

            // Only an empty box is kept out of history; a line of spaces is stored.
            if (!string.IsNullOrEmpty(this.txtInput.Text))
            {
                this.history.stackCmd(this.txtInput.Text);
            }

            //コマンド入力欄をクリアしておかないと、エンターで同じ処理が実行される：）
            this.txtInput.Clear();
            // The IME is switched off after each command.
            this.txtInput.ImeMode = ImeMode.Off;
            // Panels are re-fitted after every command, not only when a resize ends.
            this.panelResize();
            if (this.exitSwitch)
            {
                this.Close();
            }
            //コマンド入力欄をアクティブにしておかないと、連続入力ができない。
            this.txtInput.Focus();
        }

        #region 単行テキストボックスのダイアログ
        /// <summary>
        /// 入力ダイアログを表示します。
        /// </summary>
        /// <param name="prompt">テキストボックスの上の文章です。</param>
        /// <returns>入力された文字列。入力がキャンセルされた場合はnull</returns>
        internal string showInputBox(string prompt)
        {
            // These overloads chain down to the three-argument form, defaulting to empty text and
            // the IME off.
            return showInputBox(prompt, string.Empty);
        }

        /// <summary>
        /// 入力ダイアログを表示します。
        /// </summary>
        /// <param name="prompt">テキストボックスの上の文章です。</param>
        /// <param name="defaultData">テキストボックスにあらかじめ入力しておくデータ</param>
        /// <returns>入力された文字列。入力がキャンセルされた場合はnull</returns>
        internal string showInputBox(string prompt, string defaultData)
        {
            return showInputBox(prompt, defaultData, ImeMode.Off);
        }

        /// <summary>
        /// 入力ダイアログを表示します。
        /// </summary>
        /// <param name="prompt">テキストボックスの上の文章です。</param>
        /// <param name="defaultData">テキストボックスにあらかじめ入力しておくデータ</param>
        /// <param name="imeMode">あらかじめIMEの状態を指定しておくことが出来ます。入力スピードを上げるために使ってください。</param>
        /// <returns>入力された文字列。入力がキャンセルされた場合はnull</returns>
        internal string showInputBox(string prompt, string defaultData, ImeMode imeMode)
        {
            InputBox dialog = new InputBox(prompt, defaultData);
            dialog.StartPosition = FormStartPosition.CenterParent;
            dialog.ImeMode = imeMode;
            // Owner ties the modal dialog to this form. The dialog is disposed before the result
            // is read, which is harmless because the text comes from InputDialogData.
            dialog.Owner = this;
            DialogResult result = dialog.ShowDialog();
            dialog.Dispose();
            if (result == DialogResult.OK)
            {
                return this.InputDialogData;
            }
            return null;
        }

        /// <summary>
        /// 入力ダイアログを表示します。
        /// </summary>
        /// <param name="prompt">テキストボックスの上の文章です。</param>
        /// <param name="imeMode">あらかじめIMEの状態を指定しておくことが出来ます。入力スピードを上げるために使ってください。</param>
        /// <returns>入力された文字列。入力がキャンセルされた場合はnull</returns>
        internal string showInputBox(string prompt, ImeMode imeMode)
        {
            return showInputBox(prompt, string.Empty, imeMode);
        }

        /// <summary>
        /// 入力ダイアログを表示します。
        /// </summary>
        /// <returns>入力された文字列。入力がキャンセルされた場合はnull</returns>
        internal string showInputBox()
        {
            // Opens the dialog with an empty prompt.
            return showInputBox("");
        }

        /// <summary>
        /// 入力ダイアログの返却値です。
        /// </summary>
        internal string InputDialogData
        {
            // Only this form reads the value, but other code in the assembly may set it.
            private get;
            set;
        }
        #endregion
        #region ドロップダウン付きテキストボックスのダイアログ
        /// <summary>
        /// 渡したキーの文字列を与えると候補が出てくる入力ダイアログを表示します。
        /// </summary>
        /// <param name="prompt">テキストボックスの上の文章です。</param>
        /// <param name="list">候補の一覧です</param>
        /// <returns>入力された文字列。入力がキャンセルされた場合はnull</returns>
        internal string showDropBoxInputBox(List<SimpleDataBean> list,string prompt)
        {
            // Same flow as showInputBox, with the candidate list loaded first and no default text.
            DropBoxInputBox dialog = new DropBoxInputBox(prompt);
            dialog.StartPosition = FormStartPosition.CenterParent;
            dialog.setDropData(list);
            dialog.Owner = this;
            DialogResult result = dialog.ShowDialog();
            dialog.Dispose();
            if (result == DialogResult.OK)
            {
                return this.InputDialogData;
            }
            return null;
        }
        /// <summary>
        /// 渡したキーの文字列を与えると候補が出てくる入力ダイアログを表示します。
        /// </summary>
        /// <param name="prompt">テキストボックスの上の文章です。</param>
        /// <param name="list">候補の一覧です</param>
        /// <param name="defaultData">テキストボックスにあらかじめ入力しておくデータ</param>
        /// <returns>入力された文字列。入力がキャンセルされた場合はnull</returns>
        internal string showDropBoxInputBox(List<SimpleDataBean> list,string prompt, string defaultData)
        {
            // Like the overload above, but the box opens holding defaultData.
            DropBoxInputBox dialog = new DropBoxInputBox(prompt, defaultData);
            dialog.StartPosition = FormStartPosition.CenterParent;
            dialog.setDropData(list);
            dialog.Owner = this;
            DialogResult result = dialog.ShowDialog();
            dialog.Dispose();
            if (result == DialogResult.OK)
            {
                return this.InputDialogData;
            }
            return null;
        }
        #endregion

        private void rConsole_MouseUp(object sender, MouseEventArgs e)
        {
            // Selecting text with the mouse copies it, trimmed, straight to the clipboard. A click
            // that selects nothing leaves the clipboard as it was.
            string selected = this.rConsole.SelectedText.Trim();
            if (selected != string.Empty)
            {
                Clipboard.SetDataObject(selected);
            }
            // Focus returns to the input box with the caret at the end, so typing can resume after
            // a copy.
            this.txtInput.Focus();
            this.txtInput.Select(this.txtInput.Text.Length, 0);
        }

        #region 画面リサイズ処理
        private void BaseForm_ResizeEnd(object sender, EventArgs e)
        {
            this.panelResize();
        }

        private void panelResize()
        {
            // The console takes the width minus 30 and a third of the height, and the task panel
            // takes what is left minus 80. For a 860x750 form: console 830x250, panel 830x420,
            // console at y = 430.
            rConsole.Size = new System.Drawing.Size(this.Width - 30, this.Height / 3);
            pnlTask.Size = new System.Drawing.Size(this.Size.Width - 30, this.Size.Height - this.rConsole.Height - 80);
            rConsole.Location = new Point(5, pnlTask.Size.Height + 10);
        }
        #endregion
    }
}
