// Stand-in for the core package's native view wrapper: joins a shared view to the native view it creates in an Android context.
using Android.Content;

namespace DevExpress.Maui.Core {
    public abstract class DXViewWrapper<TView, TNativeView> where TView : class where TNativeView : class {
        public TView Element { get; private set; }
        public TNativeView Control { get; private set; }
        public Context Context { get; private set; }

        public void Connect(TView element, Context context) {
            Element = element;
            Context = context;
            Connect();
        }

        public virtual void Connect() {
            Control = CreateNativeView();
        }

        /// <summary>
        /// Lets the element and the context go; the native view stays in Control so that the
        /// wrapper can still release it.
        /// </summary>
        public virtual void Disconnect() {
            Element = null;
            Context = null;
        }

        public abstract TNativeView CreateNativeView();
    }
}
