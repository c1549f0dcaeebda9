/*
 * Modal text prompt that hands its answer back by writing it into the owning BaseForm's
 * InputDialogData before closing. OK and Enter pass the typed text with DialogResult.OK. Cancel
 * and Escape pass an empty string with DialogResult.Cancel, so an empty answer and a cancel differ
 * only in the result. Ctrl+Space toggles the input method. The box must be shown with a BaseForm
 * as its Owner, since both paths cast Owner to it.
 */
using System;
using System.Windows.Forms;

namespace com.rennebex.kybernetes.view
{
    /// <summary>
    /// Kybernetes内で利用する動的入力ボックス。
    /// </summary>
    partial class InputBox : Form
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        internal InputBox()
        {
            // This runs first in every constructor chain, so the label and text box exist before
            // the prompt and default text are set.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="prompt">プロンプトにて表示させる文字列</param>
        internal InputBox(string prompt) : this()
        {
            this.lblPrompt.Text = prompt;
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="prompt">プロンプトにて表示させる文字列</param>
        /// <param name="defaultData">初期入力値</param>
        internal InputBox(string prompt, string defaultData) : this(prompt)
        {
            this.txtDialogInput.Text = defaultData;
        }

        /// <summary>
        /// OKボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.turnCollect();
        }

        /// <summary>
        /// OKボタン押下時の処理
        /// </summary>
        private void turnCollect()
        {
            this.DialogResult = DialogResult.OK;
            // A null Owner, or one that is not a BaseForm, fails here with an exception.
            BaseForm parent = (BaseForm)this.Owner;
            parent.InputDialogData = this.txtDialogInput.Text;
            this.Close();
        }

        /// <summary>
        /// キャンセルボタンの処理
        /// </summary>
        private void turnCancel()
        {
            this.DialogResult = DialogResult.Cancel;
            BaseForm parent = (BaseForm)this.Owner;
            parent.InputDialogData = String.Empty;
            this.Close();
        }

        /// <summary>
        /// キャンセルボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.turnCancel();
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    // Enter submits the same way as the OK button.
                    this.turnCollect();
                    break;

                case Keys.Space:
                    if (e.Control)
                    {
                        // Suppressing the key press keeps the space out of the text box.
                        e.SuppressKeyPress = true;
                        // Only Off switches to On; any other IME mode switches to Off.
                        if (this.txtDialogInput.ImeMode == ImeMode.Off)
                        {
                            this.txtDialogInput.ImeMode = ImeMode.On;
                        }
                        else
                        {
                            this.txtDialogInput.ImeMode = ImeMode.Off;
                        }
                    }
                    break;

                case Keys.Escape:
                    this.turnCancel();
                    break;

                default:
                    break;
            }
        }
    }
}
