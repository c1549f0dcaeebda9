/*
 * Runs a text file of commands line by line, sending each line through the same dispatcher as
 * typed input and adding every result to the form. The file path and positional arguments come
 * from the argument. When the argument asks for selection, only the path is used, taken from a
 * file dialog. Lines are read as Shift_JIS. Any exception while reading or dispatching is wrapped
 * in KybernetesApplicationException, which logs it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using com.rennebex.kybernetes.control;

namespace com.rennebex.kybernetes.command.batch
{
    /// <summary>
    /// バッチ処理をおこなうコマンド
    /// </summary>
    class batchCommand : AbCommand
    {
        private string batchFilePath;


        protected override bool execute()
        {
            BatchCommandArg commandArg = (BatchCommandArg)argument;

            // 代入変数が指定されたかどうか
            string[] arguments;

            // A file picked in the dialog gets no arguments, so any %n in it stops the run.
            if (commandArg.needSelect)
            {
                // 選択が必要な場合はダイアログを表示
                batchFilePath = form.invokeShellDialog();

                // ダイアログで選択した場合は引数などはないはずなので空の変数を当てる
                arguments = new string[] { };
            }
            else
            {
                batchFilePath = commandArg.BatchFilePath;

                // 引数情報を取得する
                arguments = commandArg.BatchArguments;
            }

            string line = "";

            try
            {
                using (StreamReader sr = new StreamReader(batchFilePath, Encoding.GetEncoding("Shift_JIS")))
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        // 1行取得ごとに%...に対応する引数を置き換える
                        for(int i=0;i<arguments.Length;i++)
                        {
                            // %1 takes the first argument, %2 the second, and so on. With
                            // arguments a and b, echo %1 %2 becomes echo a b.
                            line = line.Replace("%" + (i + 1), arguments[i]);
                        }

                        // 余計な%が残ってたら抜ける
                        if (line.Contains('%'))
                        {
                            // Lines before this one have already been dispatched, so stopping here
                            // keeps their effects.
                            return false;
                        }

                        // 結果を表示する
                        form.addText(CmdDispatcher.getDispatcher(form).dispatch(line));

                    }
                }

            }
            catch (Exception e)
            {
                throw new KybernetesApplicationException(e);
            }

            return true;
        }
 
        protected override string turnMessage()
        {
            return "バッチ処理が完了しました。";
        }

        protected override string turnErrorMessage()
        {
            return DefaultErrorMessage;
        }

        protected override string turnSplitErrorMessage()
        {
            return DefaultSplitErrorMessage;
        }
    }
}
