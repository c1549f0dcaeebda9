/*
 * Shows the application's details in a dialog: after InitializeComponent builds the designer
 * controls, the constructor fills the four labels from AppInfoContainer. The close button closes
 * the form, and the designer also makes it the Enter and Escape button.
 */
using System;
using System.Windows.Forms;
using com.rennebex.kybernetes.control;

namespace com.rennebex.kybernetes.view
{
    /// <summary>
    /// クレジット表示用のダイアログです。
    /// </summary>
    internal partial class Credit : Form
    {
        /// <summary>
        /// コンストラクタです。アセンブリ情報を表示します。
        /// </summary>
        internal Credit()
        {
            InitializeComponent();

            // The labels are created in InitializeComponent, so they can be filled only after it
            // has run.
            this.lblTitle.Text = AppInfoContainer.Title;
            this.lblDescription.Text = AppInfoContainer.Description;
            this.lblVersion.Text = "Version " + AppInfoContainer.VersionNo;
            this.lblCopyright.Text = AppInfoContainer.CopyRight;
        }

        /// <summary>
        /// 閉じるボタン押下イベントです。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
