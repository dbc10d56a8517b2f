// Stand-in for the native calendar view's view loaders, which build the cell and appointment views of a layout (none here); they can be recycled.
namespace DevExpress.Android.Scheduler.Providers {
    public interface IViewLoader {
        bool IsRecycled { get; set; }
        void Recycle();
    }

    public class FrameTimeViewLoader : Java.Lang.Object, IViewLoader {
        public bool IsRecycled { get; set; }

        public void Recycle() {
            IsRecycled = true;
        }
    }

    public class ThreadedViewLoader : Java.Lang.Object, IViewLoader {
        public bool IsRecycled { get; set; }

        public void Recycle() {
            IsRecycled = true;
        }
    }
}
