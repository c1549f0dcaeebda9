/*
 * Clears the form's text and always reports success. Its normal, error and split-error messages
 * are all empty strings.
 */
using System;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data;
using com.rennebex.kybernetes.view;

namespace com.rennebex.kybernetes.command.SYSTEM
{
    class ClsCommand : AbCommand
    {
        protected override Boolean execute()
        {
            this.form.clearText();

            return true;
        }

        protected override String turnMessage()
        {
            return String.Empty;
        }

        protected override String turnErrorMessage()
        {
            return String.Empty;
        }

        protected override String turnSplitErrorMessage()
        {
            return String.Empty;
        }
    }
}
