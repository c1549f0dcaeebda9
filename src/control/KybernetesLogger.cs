/*
 * Appends timestamped lines to kybernetes.log in the application base directory through one lazily
 * created instance. The static CurrentLogMode decides which levels are written: error writes in
 * every mode, trace in Trace and Debug, and debug only in Debug. As an enum it starts at Error
 * until it is set. Each write opens, appends and closes the file, so nothing stays open between
 * calls.
 */
using System;

using System.Text;
using System.IO;

namespace com.rennebex.kybernetes.control
{
    /// <summary>
    /// Kybernetesのロガークラス。
    /// </summary>
    class KybernetesLogger
    {
        private string logpath;
        private StreamWriter writer;

        private static KybernetesLogger innerObject;

        private KybernetesLogger()
        {
            logpath = AppDomain.CurrentDomain.BaseDirectory + "kybernetes.log";
        }

        /// <summary>
        /// Can be set from outside; only the level methods read it.
        /// </summary>
        internal static LogMode CurrentLogMode { private get ; set;}

        /// <summary>
        /// ロガーオブジェクト。
        /// </summary>
        internal static KybernetesLogger Log {
            get
            {
                if (innerObject == null)
                {
                    innerObject = new KybernetesLogger();
                }
                return innerObject;
            }
        }

        /// <summary>
        /// エラーレベルのログ出力メソッドです。
        /// </summary>
        /// <param name="logContents">ログメッセージ</param>
        internal void error(string logContents)
        {
            switch (CurrentLogMode)
            {
                case LogMode.Error:
                case LogMode.Trace:
                case LogMode.Debug:
                    sendLog(logContents);
                    break;
                // Values outside LogMode write nothing.
                default:
                    break;
            }
        }

        /// <summary>
        /// トレースレベルのログ出力メソッドです。
        /// </summary>
        /// <param name="logContents">ログメッセージ</param>
        internal void trace(string logContents)
        {
            switch (CurrentLogMode)
            {
                case LogMode.Error:
                    //nop
                    break;
                case LogMode.Trace:
                case LogMode.Debug:
                    sendLog(logContents);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// デバッグレベルのログ出力メソッドです。
        /// </summary>
        /// <param name="logContents">ログメッセージ</param>
        internal void debug(string logContents)
        {
            switch (CurrentLogMode)
            {
                case LogMode.Error:
                case LogMode.Trace:
                    //nop
                    break;
                case LogMode.Debug:
                    sendLog(logContents);
                    break;
                default:
                    break;
            }
        }

        private void sendLog(string logContents)
        {
            StringBuilder sb = new StringBuilder();
            // Each line is the local time in yyyy/MM/dd HH:mm:ss.fff format, then three hyphens,
            // then the message.
            sb.Append(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")).Append("---");
            sb.Append(logContents);

            // Errors while opening or writing the file are caught and dropped, so the caller does
            // not see them.
            try
            {
                // true opens the file in append mode, and the text is encoded as Shift_JIS.
                writer = new StreamWriter(this.logpath, true, Encoding.GetEncoding("shift_jis"));
                writer.WriteLine(sb.ToString());
            }
            catch (Exception)
            {
            }
            finally
            {
                if(writer != null) writer.Close();
            }
        }
    }
}
