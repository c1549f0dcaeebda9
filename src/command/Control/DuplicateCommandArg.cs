namespace com.rennebex.kybernetes.command.Control
{
    /// <summary>
    /// タスク複製コマンド用コマンド引数
    /// </summary>
    class DuplicateCommandArg : template.StandardCommandArg
    {
        /// <summary>
        /// 下位クラスの分割処理
        /// </summary>
        protected override void split()
        {
            //基本引数のみで良い為、特に定義無し。
        }
    }
}
