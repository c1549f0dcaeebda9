/*
 * Starts the WinForms application. It logs the version, sets the log mode from stored settings,
 * then runs BaseForm on this thread until the form closes.
 */
using System;
using System.Windows.Forms;
using com.rennebex.kybernetes.view;
using com.rennebex.kybernetes.control;
using com.rennebex.kybernetes.data.accessor;

namespace KyberNetes2
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            KybernetesLogger.Log.debug("------------run version " + AppInfoContainer.VersionNo + "----------------");
            Application.EnableVisualStyles();
            // Both rendering calls must come before any window is created, so they stay ahead of
            // Application.Run.
            Application.SetCompatibleTextRenderingDefault(false);

            //ログモード取得
            KybernetesLogger.CurrentLogMode = SettingDataAccessor.getObject.getLogMode();

            Application.Run(new BaseForm());
        }
    }
}
