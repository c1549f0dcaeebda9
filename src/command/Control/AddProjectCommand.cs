/*
 * Sets the project of one task, taking the project name either from a drop-down dialog of known
 * projects or straight from the command argument, and writes it through TaskDataAccessor. execute
 * leaves its outcome text in message, which turnMessage returns on success and turnErrorMessage
 * returns on failure. When nothing was written to message, turnErrorMessage falls back to
 * DefaultErrorMessage. Cancelling the dialog counts as success and shows an interruption notice.
 */
using System.Collections.Generic;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;

namespace com.rennebex.kybernetes.command.Control
{
    class AddProjectCommand : AbCommand
    {
        /// <summary>
        /// Stays null until execute sets it; the turn*Message methods read it after execute
        /// returns.
        /// </summary>
        private string message = null;

        protected override bool execute()
        {
            AddProjectCommandArg arg = (AddProjectCommandArg)this.argument;
            // A missing task reports DataNotFound before any dialog opens.
            if (!arg.dataExists())
            {
                this.errorType = ErrorType.DataNotFound;
                return false;
            }

            string projectName;

            if (arg.useDialog)
            {
                List<SimpleDataBean> list = TaskDataAccessor.getObject.getProjectList();

                projectName = this.form.showDropBoxInputBox(list, "プロジェクトを入力してください。");
                // A cancelled dialog returns true, so the interruption text is shown as an
                // ordinary message and no update is made.
                if (projectName == null)
                {
                    this.message = "処理を中断しました。";
                    return true;
                }
            }
            else
            {
                // The argument's name is passed to the update as given; nothing here checks it.
                projectName = arg.prjName;
            }

            // The success message is set only after the update, so a failed update reports
            // DefaultErrorMessage.
            if (!TaskDataAccessor.getObject.updateProjectofTask(arg.sortID, projectName))
            {
                return false;
            }
            this.message = "プロジェクトを設定しました。";
            return true;
        }

        protected override string turnMessage()
        {
            return this.message;
        }

        protected override string turnErrorMessage()
        {
            // On DataNotFound or a failed update, message is still null, so the default error text
            // is used.
            if (string.IsNullOrEmpty(this.message))
            {
                return DefaultErrorMessage;
            }
            else
            {
                return this.message;
            }
        }

        protected override string turnSplitErrorMessage()
        {
            return DefaultSplitErrorMessage;
        }
    }
}
