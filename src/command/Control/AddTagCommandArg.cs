/*
 * Reads the add-tag arguments by token count. Fewer than two tokens is invalid. Exactly two asks
 * for a dialog. Three or more take the third token as tagName and ignore any further tokens, and
 * tagName is left unset in the dialog case.
 */
namespace com.rennebex.kybernetes.command.Control
{
    class AddTagCommandArg : com.rennebex.kybernetes.command.template.StandardCommandArg
    {
        internal bool useDialog { get; private set; }
        internal string tagName { get; private set; }
        protected override void split()
        {
            if (splitData.Length < 2)
            {
                isValid = false;
                return;
            }
            if (splitData.Length == 2)
            {
                isValid = true;
                useDialog = true;
                return;
            }

            isValid = true;
            useDialog = false;
            tagName = splitData[2];
        }
    }
}
