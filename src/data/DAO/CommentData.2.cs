using System;

namespace com.rennebex.kybernetes.data.DAO
{
    internal class CommentData
    {
        internal int CommentID
        {
            get;
            set;
        }

        internal int TaskID
        {
            get;
            set;
        }

        internal DateTime CreateDate
        {
            get;
            set;
        }

        internal String CreateDateStr
        {
            get
            {
                // Formatting uses the current culture's date separator in place of "/", so output
                // can differ by locale.
                return this.CreateDate.ToString("yyyy/MM/dd HH:mm");
            }
        }

        internal String Comment
        {
            get;
            set;
        }
    }
}
