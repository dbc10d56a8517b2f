#pragma warning disable 1591

namespace CalnoVel {
	
	
	/// <summary>
	///  Fake class which represents the generated Resource class found in the obj folder of the main library project
	///  </summary>
	public partial class Resource {
		
		public partial class Style {
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
