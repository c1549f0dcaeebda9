/*
 * Formats CreateDate for display as year/month/day, then hours:minutes on a 24-hour clock.
 */
using System;

namespace com.rennebex.kybernetes.data.DAO
{
    internal partial class CommentData
    {
        internal String CreateDateStr
        {
            get
            {
                return this.CreateDate.ToString("yyyy/MM/dd HH:mm");
            }
        }
    }
}
