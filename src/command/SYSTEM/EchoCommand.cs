/*
 * Applies the echo on/off setting to the form when the argument says to. It then reports the
 * form's current echo state as its message, whether or not the state changed.
 */
namespace com.rennebex.kybernetes.command.SYSTEM
{
    class EchoCommand : AbCommand
    {
        string Message;
        protected override bool execute()
        {
            EchoCommandArg cArg = (EchoCommandArg)argument;
            if (cArg.DoIt)
            {
                form.Echo = cArg.Echo_setting;
            }

            // Built from form.Echo after the update, so the message shows the new state.
            Message = "echo は " + ((form.Echo) ? "on" : "off") + "です。";

            return true;
        }

        protected override string turnMessage()
        {
            return Message;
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
