/*
 * List-command arguments whose SearchRemain property is fixed to true.
 */
namespace com.rennebex.kybernetes.command.CRUD
{
    class ListRemainCommandArg : ListCommandArg
    {
        internal override bool SearchRemain
        {
            get { return true; }
        }

    }
}
