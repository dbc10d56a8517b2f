#pragma warning disable 1591

namespace CalnoVel {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.1.99.25")]
	public partial class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
		}
	}
}

#pragma warning restore 1591
