using System;
using System.Linq;
using com.rennebex.kybernetes.data;
using com.rennebex.kybernetes.command.template;

namespace com.rennebex.kybernetes.command.Control
{
    class DelayCommandArg : StandardCommandArg
    {
        internal DateComponent nextDate { get; private set;}
        internal int DateToSkip { get; private set; }

        protected override void split()
        {
            if (splitData.Length == 3)
            {
                // The third word can take three forms. Input written as yyyy/MM/dd loses its
                // slashes and becomes yyyyMMdd. A word of up to three characters is a day count,
                // such as 7 or -2, and non-numeric text fails the split. Anything longer goes to
                // DateComponent unchanged.
                if (splitData[2].Contains("/"))
                {
                    // yyyyMMddで文字列入力された場合
                    nextDate = new DateComponent(splitData[2].Replace("/", ""));
                }
                else if (splitData[2].Length < 4)
                {
                    // 日数で入力された場合
                    int days;
                    if (!int.TryParse(splitData[2], out days))
                    {
                        isValid = false;
                        return;
                    }
                    DateToSkip = days;
                }
                else
                {
                    nextDate = new DateComponent(splitData[2]);
                }

                isValid = true;
            }
            else if (splitData.Length == 2)
            {
                // 入力無し
                nextDate = null;
                // int.MinValue tells DelayCommand to ask the user how many days to postpone.
                DateToSkip = int.MinValue;
                isValid = true;
            }
            else
            {
                isValid = false;
            }
        }
    }
}
