/*
 * Routes one line of input to a command. The first space-separated word is looked up in the
 * command table, whose row names an argument type and a command type as strings. Both types are
 * created by reflection. The argument splits the whole input line, the command runs against the
 * form held by the dispatcher, and the command's message is returned. Any exception on that path
 * becomes a fixed error message.
 */
using System;
using System.Windows.Forms;
using com.rennebex.kybernetes.command;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;
using com.rennebex.kybernetes.view;


namespace com.rennebex.kybernetes.control
{
    /// <summary>
    /// 入力されたコマンドを対応するコマンドクラスに振り分けて実行する。
    /// 戻り値はすべて文字列とする。
    /// </summary>
    public class CmdDispatcher
    {
        /// <summary>
        /// Created once by getDispatcher. The form passed on the first call is kept, and forms
        /// passed on later calls are ignored.
        /// </summary>
        private static CmdDispatcher singleton;
        private BaseForm baseForm;

        private CmdDispatcher() { }

        internal static CmdDispatcher getDispatcher(BaseForm form)
        {
            if (CmdDispatcher.singleton == null)
            {
                CmdDispatcher.singleton = new CmdDispatcher(form);
            }

            return CmdDispatcher.singleton;

        }

        private CmdDispatcher(BaseForm form)
        {
            this.baseForm = form;
        }

        /// <summary>
        /// 指定されたコマンドに従った処理をセットするメソッド
        /// </summary>
        /// <param name="command">*コマンド名　* モードの指定　* tag指定：SortID、　* 指定内容</param>
        /// <returns>表示するメッセージ</returns>
        internal String dispatch(String command)
        {
            String retVal = String.Empty;
            // Null or empty input returns an empty message without any lookup.
            if (String.IsNullOrEmpty(command))
            {
                return String.Empty;
            }

            // 区切りはできない（メッセージである可能性がある）
            String firstCmd = command.Split(' ')[0];
            // A null result means the word has no row, which leads to the unknown-command message.
            data.DAO.CommandData commandData = CommandDataAccessor.getObject.getCommandData(firstCmd);


            if (commandData != null)
            {
                try
                {
                    // Type.GetType returns null for a name it cannot resolve. CreateInstance then
                    // throws, and the catch below turns that into the error message.
                    Type argType = Type.GetType(commandData.ArgClass);
                    CommandArg cmdArg = (CommandArg)Activator.CreateInstance(argType);
                    
                    // コマンドの引数を分割する
                    cmdArg.split(command);

                    // コマンドクラスを取得する
                    Type cmdType = Type.GetType(commandData.TargetClass);
                    AbCommand targetCmd = (AbCommand)Activator.CreateInstance(cmdType);

                    // コマンドクラスを実行する
                    targetCmd.run(cmdArg, baseForm);

                    // 結果から返却すべきメッセージを取得する
                    retVal = targetCmd.getMessage();

                }
                catch (Exception e)
                {
                    retVal = "エラーが発生しました。";
                    // The exception is passed to KybernetesApplicationException's constructor, and
                    // the user sees only the fixed text above.
                    new KybernetesApplicationException(e);
                }
            }
            else
            {
                retVal = "不明なコマンドです。";
            }

            return retVal;
        }
    }
}
