using com.rennebex.kybernetes.command;

namespace com.rennebex.kybernetes.view
{
    /// <summary>
    /// 表示モード
    /// </summary>
    enum displayMode
    {
        /// <summary>
        /// 計画内容を表示
        /// </summary>
        planning,

        /// <summary>
        /// 実績を表示
        /// </summary>
        result
    }
}
