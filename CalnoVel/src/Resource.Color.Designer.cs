using System.CodeDom.Compiler;

namespace CalnoVel {
	public partial class Resource {
		public partial class Color {
			static Color () {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Color () {}
		}
	}
}
