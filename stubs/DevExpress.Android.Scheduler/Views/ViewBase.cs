// Stand-in for the native calendar views' base: keeps the idle provider and gesture listener it is given and lets a caller play the user's gestures (no drawing).
using Android.Content;
using DevExpress.Android.Scheduler.Views.Hittesting;
using DevExpress.Android.Scheduler.Views.Interop;

namespace DevExpress.Android.Scheduler.Views {
    public abstract class ViewBase : global::Android.Views.View {
        protected ViewBase(Context context) : base(context) {
        }

        public INativeIdleProvider IdleProvider { get; private set; }
        public INativeGestureListener GestureListener { get; private set; }
        public bool IdleRequested { get; private set; }
        public bool IsReleased { get; private set; }

        public void SetNativeIdleProvider(INativeIdleProvider idleProvider) {
            IdleProvider = idleProvider;
        }

        public void SetNativeGestureListener(INativeGestureListener gestureListener) {
            GestureListener = gestureListener;
        }

        public void RequestIdle() {
            IdleRequested = true;
        }

        public virtual void ReleaseResources() {
            IdleProvider = null;
            GestureListener = null;
            IsReleased = true;
        }

        // The user's side: the view has finished its pending work, or a gesture hit something.
        public void GoIdle() {
            IdleRequested = false;
            IdleProvider?.Idle();
        }

        public void Tap(SchedulerHitInfo hitInfo) {
            GestureListener?.Tap(hitInfo);
        }

        public void DoubleTap(SchedulerHitInfo hitInfo) {
            GestureListener?.DoubleTap(hitInfo);
        }

        public void LongPress(SchedulerHitInfo hitInfo) {
            GestureListener?.LongPress(hitInfo);
        }
    }
}
