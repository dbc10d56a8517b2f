// Stand-in for the core package's Locker: a re-entry guard.
namespace DevExpress.Maui.Core {
    /// <summary>
    /// Counts nested locks, releasing each even if the action throws.
    /// </summary>
    public class Locker {
        int lockCount;

        public bool IsLocked { get { return lockCount > 0; } }

        public void DoLockedAction(Action action) {
            lockCount++;
            try {
                action();
            } finally {
                lockCount--;
            }
        }
        public void DoLockedActionIfNotLocked(Action action) {
            if(!IsLocked)
                DoLockedAction(action);
        }
    }
}
