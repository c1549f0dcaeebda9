/*
 * Shows a modal Yes/No question box captioned Kybernetes Input System and reports whether Yes was
 * chosen. One overload also runs a callback for the chosen answer; the other only returns the
 * result.
 */
using System.Windows.Forms;



namespace com.rennebex.kybernetes.view
{
    /// <summary>
    /// 処理分岐用のアクション
    /// </summary>
    delegate void ActionForMessage();

    /// <summary>
    /// Yesも受理できる入力ダイアログです。
    /// </summary>
    class YesNoDialog
    {
        internal static bool show(string prompt ,ActionForMessage actionForYes , ActionForMessage actionForNo)
        {
            bool result = false;
            DialogResult confirmDialogResult = MessageBox.Show(prompt, "Kybernetes Input System",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            switch (confirmDialogResult)
            {
                case DialogResult.Yes:
                    // The callbacks are invoked without a null check, so both must be supplied.
                    actionForYes();
                    result = true;
                    break;
                case DialogResult.No:
                    actionForNo();
                    break;
                // Any other result runs neither callback and returns false.
                default:
                    break;
            }

            return result;
        }

        internal static bool show(string prompt)
        {
            DialogResult confirmDialogResult = MessageBox.Show(prompt, "Kybernetes Input System",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            return confirmDialogResult == DialogResult.Yes;
        }
    }
}
