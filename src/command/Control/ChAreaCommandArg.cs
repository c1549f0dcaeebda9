/*
 * Checks the chArea argument at index 2 of splitData and stores it, upper-cased, as the next time
 * area.
 */
using System;
using com.rennebex.kybernetes.command.template;
using System.Text.RegularExpressions;
using com.rennebex.kybernetes.data.accessor;

namespace com.rennebex.kybernetes.command.Control
{
    /// <summary>
    /// chAreaコマンド呼び出し時の引数クラス。
    /// </summary>
    class ChAreaCommandArg : StandardCommandArg
    {
        internal String nextTimeArea
        {
            get;
            private set;
        }

        protected override void split()
        {
            // A length of exactly 2 means no area was given, so the split fails.
            if (splitData.Length == 2)
            {
                // 引数なし
                isValid = false;
                return;
            }

            String arg = splitData[2];

            // The area must be a single letter; "a1" is rejected.
            if (Regex.IsMatch(arg, "^[a-zA-Z]$"))
            {
                // Upper-casing makes b and B the same area, so "b" is stored as "B".
                nextTimeArea = arg.ToUpper();
                isValid = true;
                return;
            }

            isValid = false;
        }
    }
}
