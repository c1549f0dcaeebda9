/*
 * Adds a tag to the task named by the argument's sort ID. The tag name is either picked from a
 * drop-down of existing tags or taken from the argument. A task that does not exist sets
 * DataNotFound and returns false; otherwise the result of updateTagofTask is the command's result.
 */
using System;
using System.Collections.Generic;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;

namespace com.rennebex.kybernetes.command.Control
{
    class AddTagCommand : AbCommand
    {
        private string message;

        protected override bool execute()
        {
            AddTagCommandArg commandArg = (AddTagCommandArg)argument;
            TaskDataAccessor access = TaskDataAccessor.getObject;
            // A missing task reports DataNotFound before any dialog opens.
            if (!commandArg.dataExists())
            {
                errorType = ErrorType.DataNotFound;
                return false;
            }

            String selectTagName;

            if (commandArg.useDialog)
            {
                // 入力を求める
                List<SimpleDataBean> getTagList = access.getTagList();

                selectTagName = form.showDropBoxInputBox(getTagList, "タグを入力してください。");

                if (selectTagName == null)
                {
                    message = "処理を中断しました。";
                    // Cancelling the drop-down returns true, so the abort text is shown as a
                    // normal message, not an error.
                    return true;
                }
            }
            else
            {
                selectTagName = commandArg.tagName;
            }

            // The message is set before the update. turnErrorMessage ignores it, so a failed
            // update still reports the default error text.
            message = "タグを追加しました。";

            return access.updateTagofTask(commandArg.sortID, selectTagName);
        }

        protected override string turnMessage()
        {
            // The default normal text is used when execute left no message, as on the DataNotFound
            // return.
            if (string.IsNullOrEmpty(this.message))
            {
                return base.DefaultNormalMessage;
            }
            else
            {
                return this.message;
            }
        }

        protected override string turnErrorMessage()
        {
            return DefaultErrorMessage;
        }

        protected override string turnSplitErrorMessage()
        {
            return DefaultSplitErrorMessage;
        }
    }
}
