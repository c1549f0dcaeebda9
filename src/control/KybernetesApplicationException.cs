/*
 * Exception that writes to the application log as soon as it is created. Depending on the
 * constructor, it logs the wrapped exception's message and stack trace, a fixed unexpected-error
 * text, or the given message.
 */
using System;

namespace com.rennebex.kybernetes.control
{
    class KybernetesApplicationException : Exception
    {
        /// <summary>
        /// The wrapped exception is only stored; nothing in this class reads it back.
        /// </summary>
        private Exception e;

        /// <summary>
        /// 例外を受け取りログ収集と対応へつなぐクラス
        /// </summary>
        /// <param name="e">キャッチした例外</param>
        internal KybernetesApplicationException(Exception e)
        {
            this.e = e;
            this.saveLog(e.Message);
            this.saveLog(e.StackTrace);
        }

        internal KybernetesApplicationException()
        {
            this.saveLog("予期せぬエラーが発生しました。");
        }

        internal KybernetesApplicationException(String errorMessage)
        {
            this.saveLog(errorMessage);
        }

        private void saveLog(string logContents)
        {
            KybernetesLogger.Log.error(logContents);
        }

    }
}
