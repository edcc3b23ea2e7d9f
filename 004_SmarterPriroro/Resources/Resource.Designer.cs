#pragma warning disable 1591

namespace SmarterPriroro.App.ANDROID {
	
	
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public static int icon = 2130837504;
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f050000
			public static int myLayout = 2131034112;
			
			private Id() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public static int main = 2130903040;
			
			private Layout() {
			}
		}
	}
}
