/*
 * Opens the time-area settings dialog on the form, filled with every time area the accessor
 * returns. It always reports success with an empty message.
 */
using System.Collections.Generic;
using com.rennebex.kybernetes.data.accessor;
using com.rennebex.kybernetes.data.DAO;

namespace com.rennebex.kybernetes.command.SYSTEM
{
    class TimeAreaSettingCommand : AbCommand
    {
        protected override bool execute()
        {
            List<TimeAreaData> timeareaData = TimeAreaDataAccessor.getObject.getAllTimeArea();
            form.invokeTimeareaSettingDialog(timeareaData);
            return true;
        }

        protected override string turnMessage()
        {
            return "";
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
