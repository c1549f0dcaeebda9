/*
 * Parses the prj command from splitData, which StandardCommandArg fills. With no project name it
 * asks for a dialog; otherwise element 2 becomes the project name.
 */
using System;
using com.rennebex.kybernetes.command.Control;
using com.rennebex.kybernetes.command.template;

namespace com.rennebex.kybernetes.command.Control
{
    internal class AddProjectCommandArg : StandardCommandArg
    {
        internal Boolean useDialog
        {
            get;
            private set;
        }

        internal String prjName
        {
            get;
            private set;
        }

        protected override void split() 
        {
            // Fewer than two pieces is a failed split, and useDialog and prjName keep their
            // defaults.
            if (splitData.Length < 2)
            {
                isValid = false;
                return;
            }

            // prj だけの場合は、ダイアログを使うとする。
            if (splitData.Length == 2)
            {
                isValid = true;
                useDialog = true;
                return;
            }

            // Elements after index 2 are ignored.
            isValid = true;
            useDialog = false;
            prjName = splitData[2];
        }
    }
}
