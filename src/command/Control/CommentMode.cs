namespace com.rennebex.kybernetes.command.Control
{
    /// <summary>
    /// コメント系コマンドの動作モード
    /// </summary>
    enum CommentMode
    {
        /// <summary>
        /// 参照
        /// </summary>
        show,
        /// <summary>
        /// 全体共通
        /// </summary>
        metaComment,
        /// <summary>
        /// 個別
        /// </summary>
        taskComment
    }
}
