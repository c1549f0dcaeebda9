/*
 * An input dialog with a combo box. The caller builds it with an optional prompt and default text,
 * and can fill the choices through setDropData. When OK or Cancel is pressed, the dialog writes
 * the combo text, or an empty string, into InputDialogData on its owner before closing. The Owner
 * must therefore be a BaseForm, or the cast fails. The caller reads the answer from the owner, not
 * from this form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using com.rennebex.kybernetes.data.DAO;

namespace com.rennebex.kybernetes.view
{
    /// <summary>
    /// ドロップダウンを伴った入力ボックスの実装です。
    /// </summary>
    internal partial class DropBoxInputBox : Form
    {
        private List<SimpleDataBean> beanList;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        internal DropBoxInputBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="prompt">タイトルに表示する文字列</param>
        internal DropBoxInputBox(String prompt)
            : this()
        {
            // Chains to the parameterless constructor first, so the controls exist before the
            // label is set.
            this.lblTitle.Text = prompt;
        }

        internal DropBoxInputBox(String prompt, String defaultData)
            : this(prompt)
        {
            // The default is set as free text. It does not have to be one of the drop-down items.
            this.cmbSelect.Text = defaultData;
        }

        internal void setDropData(List<SimpleDataBean> _beanList)
        {
            this.beanList = _beanList;

            // The typed or default text is saved here and restored after the items are rebuilt, so
            // filling the list does not lose it.
            string bufData = this.cmbSelect.Text;

            this.cmbSelect.Items.Clear();

            foreach (SimpleDataBean bean in beanList)
            {
                // Only each bean's Val is shown. The beans themselves stay in beanList.
                this.cmbSelect.Items.Add(bean.Val);
            }

            this.cmbSelect.Text = bufData;
        }

        /// <summary>
        /// データを収集します。
        /// </summary>
        private void turnCollect()
        {
            // The result is set before the data is handed over and the form is closed, so a caller
            // of ShowDialog sees OK.
            this.DialogResult = DialogResult.OK;
            ((BaseForm)(this.Owner)).InputDialogData = cmbSelect.Text;
            this.Close();
        }

        /// <summary>
        /// 処理を中止します。
        /// </summary>
        private void turnCancel()
        {
            this.DialogResult = DialogResult.Cancel;
            ((BaseForm)(this.Owner)).InputDialogData = String.Empty;
            this.Close();
        }

        /// <summary>
        /// OKボタン押下イベントです。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            turnCollect();
        }

        /// <summary>
        /// キャンセルボタン押下イベントです。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            turnCancel();
        }
    }
}
