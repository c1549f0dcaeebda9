/*
 * Parses the argument text of a clear-comment command, split on spaces. The second word becomes
 * either a date or a sort ID, and split records whether that worked for getSplitResult to report.
 */
using System;
using System.Linq;
using com.rennebex.kybernetes.command;
using com.rennebex.kybernetes.data;

namespace com.rennebex.kybernetes.command.Control
{
    class ClearCommentCommandArg : CommandArg
    {
        /// <summary>
        /// 削除対象のタスクID
        /// </summary>
        internal int SortID { get; private set;}

        /// <summary>
        /// 削除対象の日付
        /// </summary>
        internal DateComponent delDate { get; private set;}

        /// <summary>
        /// This stays false until split succeeds, so split must run before getSplitResult is
        /// meaningful.
        /// </summary>
        private bool splitResult;

        public void split(string arguments)
        {
            // A second word is required; with only one word the split fails.
            String[] splitByWord = arguments.Split(' ');
            if (splitByWord.Length < 2)
            {
                this.splitResult = false;
                return;
            }

            // A word containing a colon is read as a date from the text after the first colon.
            // SortID then stays 0.
            if (splitByWord[1].Contains(":"))
            {
                String[] dateParts = splitByWord[1].Split(':');
                this.delDate = new DateComponent(dateParts[1]);
                this.splitResult = true;
                return;
            }

            int intWk;
            // Otherwise the word must parse as an integer, and delDate stays null.
            if (int.TryParse(splitByWord[1], out intWk))
            {
                this.SortID = intWk;
                this.splitResult = true;
            }
            else
            {
                this.splitResult = false;
            }
        }

        public bool getSplitResult()
        {
            return this.splitResult;
        }
    }
}
