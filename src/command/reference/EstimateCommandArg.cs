/*
 * Takes an optional target date from the second space-separated word. With only one word the date
 * is null, and getSplitResult returns true whatever was given.
 */
using System;
using com.rennebex.kybernetes.data;

namespace com.rennebex.kybernetes.command.reference
{
    class EstimateCommandArg : CommandArg
    {
        internal DateComponent targetDate { get; private set;}

        public void split(string arguments)
        {
            String[] splitByWord = arguments.Split(' ');

            if (splitByWord.Length == 1)
            {
                this.targetDate = null;
            }
            else
            {
                this.targetDate = new DateComponent(splitByWord[1]);
            }
        }

        public bool getSplitResult()
        {
            return true;
        }
    }
}
