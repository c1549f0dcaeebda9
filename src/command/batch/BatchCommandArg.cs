/*
 * Parses the batch command. With no argument the caller must let the user pick a file. Otherwise
 * the second word is the batch file path and the later words are its arguments. getSplitResult
 * always returns true.
 */
using System;

namespace com.rennebex.kybernetes.command.batch
{
    internal class BatchCommandArg : CommandArg
    {
        internal String BatchFilePath
        {
            get;
            private set;
        }

        internal String[] BatchArguments
        {
            get;
            private set;
        }

        internal bool needSelect { get; private set; }

        public void split(String arguments)
        {
            String[] splits = arguments.Split(' ');

            // With needSelect true, BatchFilePath and BatchArguments stay null.
            if (splits.Length == 1)
            {
                needSelect = true;
                return;
            }

            // The array holds only the words after the path, so "cmd file.txt a b" gives path
            // file.txt and arguments {a, b}.
            this.BatchArguments = new String[splits.Length - 2];

            needSelect = false;
            this.BatchFilePath = splits[1];

            for (int i = 2, j = 0; i < splits.Length; i++, j++)
            {
                this.BatchArguments[j] = splits[i];
            }
        }

        public bool getSplitResult()
        {
            return true;
        }
    }
}
