/*
 * Holds timer bookkeeping: a tick count, stop and delete flags, and a target object with its class
 * name.
 */
namespace LuaFramework {
    public class TimerInfo {
        public TimerInfo(string className, object target) {
            this.className = className;
            this.target = target;
            this.delete = false;
        }

        public long tick;
        public bool stop;
        public bool delete;
        public object target;
        public string className;
    }
}
