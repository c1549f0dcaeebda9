using System;
using com.rennebex.kybernetes.command.template;

namespace com.rennebex.kybernetes.command.Control
{
    /// <summary>
    /// commentコマンドの入力は以下のいずれか
    /// 
    /// [command]
    /// comment         現在のタスクを表示する。
    /// 
    /// [command][commentStr]
    /// comment last    最後に終了したタスクを表示する。
    /// comment [sortID]    指定したSortIDのタスクを表示する
    /// comment [任意のメモ内容] 最後に終了したタスクにコメントを追加する
    /// comment last [任意のメモ内容] 最後に終了したタスクにコメントを追加する
    /// comment [sortID] [任意のメモ内容] 指定したSortIDのタスクにコメントを追加する
    /// </summary>
    class CommentCommandArg : CommandArg
    {
        /// <summary>
        /// モードを返すプロパティ
        /// </summary>
        internal CommentMode mode { get; private set; }

        /// <summary>
        /// SortIDを返却するプロパティです。
        /// </summary>
        internal Int32 sortID { get; private set; }

        /// <summary>
        /// コメント内容を返却するプロパティです。
        /// </summary>
        internal String Comment { get; private set; }
        
        /// <summary>
        /// コマンド文字列を分割するメソッド
        /// インスタンス化に立ち合わせて実行されます。
        /// </summary>
        /// <param name="arguments">分割対象</param>
        public void split(String arguments)
        {
            // Splits on single spaces, so the first element is the command itself and double
            // spaces yield empty elements.
            var split = arguments.Split(' ');

            // 引数が一つしかない場合、show
            if (split.Length < 2)
            {
                // Only the bare command reaches show mode.
                mode = CommentMode.show;
                return;
            }

            // 引数が二つある場合、最後のtask一覧かメモ更新　モードを取る
            if (split.Length == 2)
            {
                // With exactly two parts the single word is always a comment on the last task,
                // even if it is a number.
                mode = CommentMode.metaComment;
                Comment = split[1];
                return;
            }

            // 引数が3つ以上ある場合
            var sortIDStr = split[1];

            // 第二引数に数字を指定するとタスクコメント
            Int32 sortIDint;
            // A numeric second part is taken as the SortID only when at least one more word
            // follows.
            if (Int32.TryParse(sortIDStr, out sortIDint))
            {
                sortID = sortIDint;
                mode = CommentMode.taskComment;

                for (int i = 2; i < split.Length; i++)
                {
                    // Each word keeps a trailing space, e.g. "comment 3 a b" gives "a b ".
                    this.Comment += split[i] + " ";
                }
                
            }
            else // 通常は前回動いたタスクのメモを更新する
            {
                mode = CommentMode.metaComment;
                // 最後に動いたタスクにコメントをつける
                for (int i = 1; i < split.Length; i++)
                {
                    this.Comment += split[i] + " ";
                }
            }

        }

        /// <summary>
        /// Every input is accepted; parsing here never reports a split error.
        /// </summary>
        public Boolean getSplitResult()
        {
            return true;
        }
    }
}
