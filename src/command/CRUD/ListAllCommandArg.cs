/*
 * A list argument whose SearchAll always returns true, so listing covers every task regardless of
 * input.
 */
using System;

namespace com.rennebex.kybernetes.command.CRUD
{
    class ListAllCommandArg : ListCommandArg
    {
        internal override Boolean SearchAll
        {
            get
            {
                return true;
            }
        }
    }
}
