namespace com.rennebex.kybernetes.control
{
    /// <summary>
    /// ログ出力モードです。
    /// </summary>
    enum LogMode
    {
        /// <summary>
        /// エラーレベル
        /// </summary>
            Error,

        /// <summary>
        /// トレースレベル
        /// </summary>
            Trace,

        /// <summary>
        /// デバッグレベル
        /// </summary>
            Debug

    }
}
