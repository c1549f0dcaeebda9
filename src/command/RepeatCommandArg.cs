/*
 * Reads an on or off switch from the third word of the command. It accepts on, true or 1 and off,
 * false or 0, in any letter case. A missing third word or any other value marks the split invalid
 * and leaves isRepeat unchanged.
 */
using System;
using com.rennebex.kybernetes.command.template;

namespace com.rennebex.kybernetes.command
{
    class RepeatCommandArg : StandardCommandArg
    {
        internal bool isRepeat { get; private set; }

        protected override void split()
        {
            if (splitData.Length < 3)
            {
                isValid = false;
                return;
            }

            String data = splitData[2];

            switch (data.ToLower())
            {
                case "on":
                case "true":
                case "1":
                    isRepeat = true;
                    isValid = true;
                    break;

                case "off":
                case "false":
                case "0":
                    isRepeat = false;
                    isValid = true;
                    break;

                default:
                    isValid = false;
                    break;
            }
        }
    }
}
