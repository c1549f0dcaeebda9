/*
 * Argument type for the show command. Its split does nothing, so no words are read.
 */
using com.rennebex.kybernetes.command.template;

namespace com.rennebex.kybernetes.command.reference
{
    /// <summary>
    /// showコマンドについての引数の実装
    /// </summary>
    class ShowCommandArg : StandardCommandArg
    {
        protected override void split(){
            // 特に引数はない
        }
    }
}
