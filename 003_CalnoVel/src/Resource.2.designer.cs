using System.CodeDom.Compiler;

namespace CalnoVel {
	[GeneratedCodeAttribute ("Xamarin.Android.Build.Tasks", "13.1.99.25")]
	public partial class Resource {
		public partial class Color {
			static Color () {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Color () {}
		}
	}
}
