/*
 * Ends the session by setting the form's ExitSwitch flag and replying bye. The command cannot
 * fail, so both error texts are null.
 */
using System.Windows.Forms;
using com.rennebex.kybernetes.control;
using com.rennebex.kybernetes.data.accessor;

namespace com.rennebex.kybernetes.command
{
    class ExitCommand : AbCommand
    {
        protected override bool execute()
        {
            form.ExitSwitch = true;
            return true;
        }

        protected override string turnMessage()
        {
            return "bye.";
        }

        protected override string turnErrorMessage()
        {
            return null;
        }

        protected override string turnSplitErrorMessage()
        {
            return null;
        }
    }
}
