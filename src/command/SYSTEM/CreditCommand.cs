/*
 * Opens the form's credit dialog and always reports success with an empty message. The default
 * texts cover the error and split-error cases.
 */
using System;


namespace com.rennebex.kybernetes.command.SYSTEM
{
    class CreditCommand : AbCommand
    {
        protected override bool execute()
        {
            form.invokeCreditDialog();
            return true;
        }

        protected override string turnMessage()
        {
            return String.Empty;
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
