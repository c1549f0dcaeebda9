namespace com.rennebex.kybernetes.command
{
    /// <summary>
    /// エラー種別
    /// </summary>
    enum ErrorType
    {
        /// <summary>
        /// 想定外のエラー
        /// </summary>
        Unexpected,

        /// <summary>
        /// 指定のデータがない
        /// </summary>
        DataNotFound
    }
}
