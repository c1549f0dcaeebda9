/*
 * Argument type for the clear command. Its split does nothing, so no words are read.
 */
using com.rennebex.kybernetes.command.template;

namespace com.rennebex.kybernetes.command.Control
{
    /// <summary>
    /// clearコマンドについての引数の実装
    /// </summary>
    class ClearCommandArg : StandardCommandArg
    {
        protected override void split(){
            // 特に引数はない
        }
    }
}
