/*
 * Reads list arguments as the base class does, but SearchGoing always reports true.
 */
using com.rennebex.kybernetes.data;

namespace com.rennebex.kybernetes.command.CRUD
{
    internal class ListGoingCommandArg : ListCommandArg
    {
        internal override bool SearchGoing
        {
            get
            {
                return true;
            }
        }
    }
}
