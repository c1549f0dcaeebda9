/*
 * Writes help text from CommandDataAccessor into the form. With no sub-command or ALL, it lists
 * one summary line per command. For a single command it shows the summary, aliases and detail. A
 * single command with no help data returns false, which reports the unknown-command text. A
 * successful run returns an empty message, so only the help block shows.
 */
using System.Collections.Generic;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;

namespace com.rennebex.kybernetes.command
{
    class HelpCommand : AbCommand
    {
        protected override bool execute()
        {
            HelpCommandArg commandArg = (HelpCommandArg)argument;
            CommandDataAccessor commAccessor = CommandDataAccessor.getObject;

            List<HelpData> resultData;
            List<string> helpResult;
            List<string> resultText;
            HelpData helpData;
            string aliasStr;

            switch (commandArg.SubCommandType)
            {
                case HelpCommandType.ALL :
                // No sub-command is handled the same way as ALL.
                case HelpCommandType.None :

                    resultData = commAccessor.getAllHelp();
                    helpResult = new List<string>();

                    // Blank lines around the heading set the list apart from earlier output.
                    helpResult.Add(string.Empty);
                    helpResult.Add(" HELP ");
                    helpResult.Add(string.Empty);
                    helpResult.Add(" コマンドの一覧及び処理概要を表示します。");
                    helpResult.Add(string.Empty);

                    foreach(HelpData data in resultData)
                    {
                        // Each entry is indented by two spaces, with four spaces between the
                        // command string and its summary.
                        helpResult.Add("  " + data.cmdStr + "    " + data.cmdSummary);
                    }
 
                    form.addMultiText(helpResult);

                    break;

                case HelpCommandType.One :

                    resultText = new List<string>();

                    helpData = commAccessor.getHelpData(commandArg.HelpCommandStr);

                    if (helpData != null)
                    {
                        // Aliases are looked up only after help data is found, using the same text
                        // the user gave.
                        aliasStr = commAccessor.getAlies(commandArg.HelpCommandStr);
                        
                        resultText.Add(string.Empty);
                        resultText.Add(" HELP " + commandArg.HelpCommandStr);
                        resultText.Add(string.Empty);
                        resultText.Add(helpData.cmdSummary);
                        resultText.Add(string.Empty);
                        resultText.Add("alies:");
                        resultText.Add(aliasStr);
                        resultText.Add(string.Empty);
                        resultText.Add(helpData.cmdDetail);

                        form.addMultiText(resultText);
                    }
                    else
                    {
                        return false;
                    }
  
                    break;
                
                // Any other sub-command type shows nothing and still returns true.
                default :
                    break;

            }
            return true;
        }

        protected override string turnMessage()
        {
            return string.Empty;
        }

        protected override string turnErrorMessage()
        {
            return "不明なコマンドです。";
        }

        protected override string turnSplitErrorMessage()
        {
            return DefaultSplitErrorMessage;
        }
    }
}
