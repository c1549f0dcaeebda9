/*
 * Opens batch.kysh in Notepad and returns true at once, without waiting for the editor to close.
 */
using System.Diagnostics;


namespace com.rennebex.kybernetes.command.batch
{
    /// <summary>
    /// バッチコマンドの編集コマンド
    /// </summary>
    class beditCommand : AbCommand
    {
        protected override bool execute()
        {
            // The quotes pass the file name as one argument. The name is relative, so which file
            // opens depends on the working directory.
            System.Diagnostics.Process.Start("notepad.exe", "\"batch.kysh\"");

            return true;
        }

        protected override string turnMessage()
        {
            return DefaultNormalMessage;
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
