/*
 * Parses every token after the first as an integer SortID into targetData. For input "x 4 7",
 * targetData becomes [4, 7].
 */
using System.Collections.Generic;

namespace com.rennebex.kybernetes.command.reference
{
    class SumCommandArg : CommandArg
    {

        private bool isvalid;

        internal List<int> targetData { get; private set; }

        /// <summary>
        /// この表示内容を算出する対象のソートIDを展開します。
        /// </summary>
        /// <param name="arguments">対象のID(半角スペース区切り)</param>
        public void split(string arguments)
        {
            string[] set = arguments.Split(' ');
            if (set.Length < 2)
            {
                // With fewer than two tokens, targetData is never created and stays null.
                this.isvalid = false;
            }
            else
            {
                this.isvalid = true;

                targetData = new List<int>();

                for (int i = 1; i < set.Length;i++ )
                {
                    // A non-numeric token fails the split; an extra space yields an empty token and
                    // fails too.
                    int id;
                    if (!int.TryParse(set[i], out id))
                    {
                        this.isvalid = false;
                        // Stopping here leaves the IDs parsed before the bad token in targetData,
                        // although getSplitResult now returns false.
                        return;
                    }
                    targetData.Add(id);
                }
            }
        }

        public bool getSplitResult()
        {
            return isvalid;
        }
    }
}
