/*
 * Needs only the SortID parsed by StandardCommandArg, so its own split step does nothing.
 */
using com.rennebex.kybernetes.command.template;
namespace com.rennebex.kybernetes.command.Control
{
    /// <summary>
    /// タグクリアコマンド用のコマンド引数。
    /// </summary>
    class ClearTagCommandArg : StandardCommandArg
    {
        protected override void split()
        {
            
        }
    }
}
