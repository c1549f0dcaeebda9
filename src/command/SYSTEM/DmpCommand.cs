/*
 * Exports the task database by copying its file from under the application base directory to the
 * path returned by the form's dump dialog, overwriting any file already there. A missing target
 * directory or denied access sets a message for turnErrorMessage and returns false.
 */
using System;

namespace com.rennebex.kybernetes.command.SYSTEM
{
    /// <summary>
    /// DBエクスポートコマンドです。
    /// </summary>
    class DmpCommand:AbCommand
    {
        /// <summary>
        /// 使用メッセージです
        /// </summary>
        private string message;

        /// <summary>
        /// 実行処理
        /// </summary>
        protected override bool execute()
        {
            string target = AppDomain.CurrentDomain.BaseDirectory + data.connection.TaskDBConnection.Connection.targetDbFile();
            string dest = this.form.invokeDmpDialog();

            try
            {
                System.IO.File.Copy(target, dest, true);

                return true;
            }
            catch(System.IO.FileNotFoundException fe)
            {
                this.message = "対象ファイルがありません。";
                // The message is set, but the exception is wrapped and thrown, so run never
                // returns a result for a missing source file.
                throw new control.KybernetesApplicationException(fe);
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                this.message = "保存対象ディレクトリがありません。ディレクトリ作成後に出力してください。";
            }
            catch (System.UnauthorizedAccessException)
            {
                this.message = "書き込みに失敗しました。保存先の権限、現在使用中でないかどうか等を確認して下さい。";
            }

            // Reached only after one of the two caught exceptions, whose text turnErrorMessage
            // then returns.
            return false;
        }

        /// <summary>
        /// 成功時メッセージ
        /// </summary>
        protected override string turnMessage()
        {
            return "DBのエクスポートに成功しました。";
        }

        /// <summary>
        /// 失敗時メッセージ
        /// </summary>
        protected override string turnErrorMessage()
        {
            return this.message;
        }

        /// <summary>
        /// 分割失敗時メッセージ
        /// </summary>
        protected override string turnSplitErrorMessage()
        {
            return base.DefaultSplitErrorMessage;
        }
    }
}
