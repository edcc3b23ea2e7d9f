#pragma warning disable 1591

namespace MCM_V2.LIB.ANDROID {
	
	
	/// <summary>
	///  Classe des ressources ajoutées automatiquement par l’outil de génération.
	///  Ne modifiez pas cette classe.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
	public class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public Resource() {
		}
		
		public class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f0b0000
			public static int ApplicationName = 2130771968;
			
			// aapt resource value: 0x7f0b0002
			public static int app_name = 2130771970;
			
			// aapt resource value: 0x7f0b0001
			public static int Hello = 2130771969;
			
			// aapt resource value: 0x7f0b0003
			public static int hello = 2130771971;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
