using DevExpress.Android.Scheduler.Providers;

namespace DevExpress.Maui.Scheduler.Native {
	/// <summary>
	/// Creates the native objects that the bridge asks for, taking up recycled ones first.
	/// </summary>
	public static class NativeObjectFactory {
		public static FrameTimeViewLoader CreateFrameTimeViewLoader() {
			var loader = ViewInfoFactory.GetRecycledInstance<FrameTimeViewLoader>() ?? new FrameTimeViewLoader();
			loader.IsRecycled = false;
			return loader;
		}
	}
}
