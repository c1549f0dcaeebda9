using System.Collections.Generic;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;

namespace com.rennebex.kybernetes.command.Control
{
    /// <summary>
    /// Sets the project of one task, taken either from the argument or from a drop-down dialog of
    /// known projects.
    /// </summary>
    class AddProjectCommand : AbCommand
    {
        private string message = null;

        protected override bool execute()
        {
            AddProjectCommandArg arg = (AddProjectCommandArg)this.argument;

            string projectName;

            if (arg.useDialog)
            {
                List<SimpleDataBean> list = TaskDataAccessor.getObject.getProjectList();

                projectName = this.form.showDropBoxInputBox(list, "プロジェクトを入力してください。");
                // A null name means the dialog was cancelled; this returns true so the cancel
                // message is shown as a normal result, not an error.
                if (projectName == null)
                {
                    this.message = "処理を中断しました。";
                    return true;
                }
            }
            else
            {
                projectName = arg.prjName;
            }

            this.message = "プロジェクトを設定しました。";
            // The success message is set before the update, so a failed update also reports it
            // through turnErrorMessage.
            return TaskDataAccessor.getObject.updateProjectofTask(arg.sortID, projectName);
        }

        protected override string turnMessage()
        {
            return this.message;
        }

        protected override string turnErrorMessage()
        {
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
