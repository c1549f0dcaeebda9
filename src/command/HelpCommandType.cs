namespace com.rennebex.kybernetes.command
{
    /// <summary>
    /// ヘルプコマンドの種別識別子
    /// </summary>
    enum HelpCommandType
    {
        /// <summary>
        /// 全リスト出力用
        /// </summary>
        ALL,
        
        /// <summary>
        /// １コマンドの情報出力用
        /// </summary>
        One ,

        /// <summary>
        /// 出力対象がない
        /// </summary>
        None

    }
}
