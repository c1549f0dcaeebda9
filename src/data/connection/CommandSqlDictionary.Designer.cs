namespace com.rennebex.kybernetes.data.connection {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CommandSqlDictionary {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CommandSqlDictionary() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("com.rennebex.kybernetes.data.connection.CommandSqlDictionary", typeof(CommandSqlDictionary).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   select * from LINK
        ///      where AVAILABLE=1 
        ///      order by WORD_NORMAL
        ///   に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string getAllLink {
            get {
                return ResourceManager.GetString("getAllLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   select * from CMD
        ///      where 
        ///        AVAILABLE = 1
        ///        {0}
        ///      order by COMMAND
        ///   に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string getCommand {
            get {
                return ResourceManager.GetString("getCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   select * from HELP
        ///      {0}
        ///      order by ID
        ///   に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string getHelp {
            get {
                return ResourceManager.GetString("getHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   select * from LINK
        ///      where AVAILABLE=1 
        ///      and (WORD_NORMAL like @KeyWord or WORD_STANDARD like @KeyWord)
        ///   に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string getLink {
            get {
                return ResourceManager.GetString("getLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   select * from LINK 
        ///              where AVAILABLE=1 
        ///              and (WORD_NORMAL = @KeyWord or WORD_STANDARD = @KeyWord)
        ///   に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string hasLink {
            get {
                return ResourceManager.GetString("hasLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   select * from HELP  order by ID
        ///   に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HELPALL {
            get {
                return ResourceManager.GetString("HELPALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   insert into LINK(WORD_NORMAL , WORD_STANDARD , COMMAND , AVAILABLE)
        ///              select @ALIAS , @LINK , COMMAND , 1
        ///              from CMD
        ///              where CMD_ID1 = @CMDID
        ///              and AVAILABLE=1
        ///   に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string insertLink {
            get {
                return ResourceManager.GetString("insertLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   update LINK 
        ///              set AVAILABLE = 0 
        ///              where (WORD_NORMAL = @KeyWord or WORD_STANDARD = @KeyWord)
        ///   に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string removeLink {
            get {
                return ResourceManager.GetString("removeLink", resourceCulture);
            }
        }
    }
}
