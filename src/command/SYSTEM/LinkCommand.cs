/*
 * Lists, removes or creates command shortcuts stored through the link accessor. List mode writes
 * every link to the form as a "name -> value" line and stops there. In the other modes, one
 * existence check made up front decides whether removal or creation may go ahead, and a refused
 * case stores its own error text. The success text and the error text are kept in fields because
 * turnMessage and turnErrorMessage read them after execute returns.
 */
using System;
using com.rennebex.kybernetes.data.DAO;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.command.template;

namespace com.rennebex.kybernetes.command.SYSTEM
{
    internal class LinkCommand : AbCommand
    {
        private LinkCommandArg param;

        private String errMessage;

        private String retStr;

        /// <summary>
        /// リンクの追加、削除、リストの処理
        /// </summary>
        /// <returns>成否</returns>
        protected override bool execute()
        {
            param = (LinkCommandArg)this.argument;
            LinkDataAccessor LDA = LinkDataAccessor.getObject;


            // This single lookup serves both the remove branch and the create branch below.
            bool hasLink = LDA.hasLink(param.ShortcutStr);
            bool retVal = false;

            if (param.listMode)
            {
                var list = LDA.getAllLink();
                var link = new System.Collections.Generic.List<string>();
                foreach (SimpleDataBean val in list)
                {
                    link.Add(val.Name + " -> " + val.Val);
                }
                // Each entry becomes one line on the form, and the empty retStr means no separate
                // message is added.
                this.form.addMultiText(link);
                retStr = string.Empty;
                return true;
            }
            if (param.removeMode)
            {
                if (hasLink)
                {
                    // 削除　存在しているものは削除する。
                    retVal = LDA.removeLink(param.ShortcutStr);
                }
                else
                {
                    // Removing a shortcut that does not exist is refused before the accessor is
                    // called.
                    this.errMessage = "リンク " + param.ShortcutStr + " は存在しないため、削除できません。";
                    retVal = false;
                }
            }
            else
            {
                // 作成モードでリンクが存在している場合、処理を抜ける
                if (hasLink)
                {
                    // Creating a shortcut that already exists is refused, so an existing mapping
                    // is never overwritten here.
                    this.errMessage = "リンク " + param.ShortcutStr + " は既に存在するため、作成できません。";
                    retVal = false;
                }
                else
                {
                    // リンクが存在せず、作成モードの場合
                    retVal = LDA.addLink(param.ShortcutStr, param.BaseCommandStr);
                }
            }

            // The success text shows the new link, e.g. "ls->list", or the removed one.
            retStr = param.removeMode ? "リンク " + param.ShortcutStr + " を削除しました。"
                : param.ShortcutStr + "->" + param.BaseCommandStr;

            // retVal is the accessor's result, or false when the shortcut's existence blocked the
            // step.
            return retVal;
        }

        protected override string turnMessage()
        {
            return retStr;
        }

        protected override string turnErrorMessage()
        {
            // When no error text was stored, for example when the accessor's add or remove call
            // itself fails, the default error message is used.
            if (String.IsNullOrEmpty(errMessage))
            {
                return DefaultErrorMessage;
            }
            else
            {
                return this.errMessage;
            }
        }


        protected override string turnSplitErrorMessage()
        {
            return this.DefaultSplitErrorMessage;
        }
    }
}
