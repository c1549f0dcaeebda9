/*
 * Holds one category row: its ID, its name, and two colours kept in the integer form read from the
 * database. The Color properties rebuild System.Drawing colours from those integers on every read.
 * dataForDropDown pairs the ID text with the name in a new SimpleDataBean each time it is read.
 */
using System.Drawing;

namespace com.rennebex.kybernetes.data.DAO
{
    /// <summary>
    /// カテゴリデータを格納するクラスです。
    /// </summary>
    class CategoryData
    {
        /// <summary>
        /// カテゴリIDです。
        /// </summary>
        private int _categId;
        
        /// <summary>
        /// カテゴリIDを取得・設定します。
        /// </summary>
        internal int CategId
        {
            get
            {
                return this._categId;
            }
            set
            {
                this._categId = value;
            }
        }

        /// <summary>
        /// カテゴリ名称です。
        /// </summary>
        private string _category;

        /// <summary>
        /// カテゴリ名称を取得または設定します。
        /// </summary>
        internal string Category
        {
            get
            {
                return this._category;
            }
            set
            {
                this._category = value;
            }
        }

        /// <summary>
        /// 背景色のDB型を格納するフィールドです。
        /// </summary>
        private int _bgcolor;

        /// <summary>
        /// 背景色を取得します。
        /// </summary>
        internal Color BGColorObject
        {
            get
            {
                // Color.FromArgb(int) reads the value as 0xAARRGGBB, so alpha sits in the top
                // byte. 0xFF0000FF is opaque blue, while 0x000000FF has alpha 0 and is fully
                // transparent.
                return Color.FromArgb(this._bgcolor);
            }
        }

        /// <summary>
        /// 背景色を取得または設定します。
        /// </summary>
        internal int BGColor
        {
            get 
            {
                return this._bgcolor;
            }
            set
            {
                this._bgcolor = value;
            }
        }

        /// <summary>
        /// 文字色のDB型を格納するフィールドです。
        /// </summary>
        private int _frColor;

        /// <summary>
        /// 文字色を取得します。
        /// </summary>
        internal Color FRColorObject
        {
            get
            {
                // The same 0xAARRGGBB reading applies as for the background colour, so a stored
                // value without an alpha byte gives invisible text.
                return Color.FromArgb(this._frColor);
            }
        }

        /// <summary>
        /// 文字色を取得または設定します。
        /// </summary>
        internal int FRColor
        {
            get
            {
                return this._frColor;
            }
            set
            {
                this._frColor = value;
            }
        }

        internal SimpleDataBean dataForDropDown
        {
            // For CategId 3 named "Work", Name is "3" and Val is "Work", following
            // SimpleDataBean's name-then-value constructor order.
            get
            {
                //キー値はカテゴリID、表示値はカテゴリ名称
                SimpleDataBean data = new SimpleDataBean(
                this._categId.ToString(),
                this._category);

                return data;
            }
        }

    }
}
