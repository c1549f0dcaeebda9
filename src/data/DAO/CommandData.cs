/*
 * Plain holder for three strings (a command text, a target class name and an argument class name)
 * with unchecked get/set properties.
 */
namespace com.rennebex.kybernetes.data.DAO
{
    class CommandData
    {
        private string cmdStr;
        private string targetClass;
        private string argClass;
        internal string CmdStr
        {
            get { return this.cmdStr; }
            set { this.cmdStr = value; }
        }
        internal string TargetClass
        {
            get { return this.targetClass; }
            set { this.targetClass = value; }
        }
        internal string ArgClass
        {
            get { return this.argClass; }
            set { this.argClass = value; }
        }
    }
}
