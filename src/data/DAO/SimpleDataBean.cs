namespace com.rennebex.kybernetes.data.DAO
{
    /// <summary>
    /// 単体データ表示用のクラスです。
    /// 例:単独の表示などで使用
    /// </summary>
    class SimpleDataBean
    {
        /// <summary>
        /// 単体データ表示用のコンストラクタです。
        /// </summary>
        /// <param name="_name">表示名</param>
        /// <param name="_value">表示値</param>
        internal SimpleDataBean(string _name, string _value)
        {
            // Name is the key and Val is the display text; both are fixed after construction.
            Name = _name;
            Val = _value;
        }
        /// <summary>
        /// 表示名
        /// </summary>
        internal string Name { get; private set; }

        /// <summary>
        /// 表示値
        /// </summary>
        internal string Val { get; private set; }
    }
}
