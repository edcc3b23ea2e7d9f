// Stand-in for the sign-in of the Java client library (com.torvodor.whisplib.authent.startauthent), which is not
// rebuilt: no sign-in page is shown, and the sign-in ends by finishing the activity it is given, so that the
// activity's own Finish runs. It ends a second after it starts, as a user's sign-in would not end sooner: the
// activity that asked for it (MainActivity) finishes itself 200 ms after the sign-in starts.
using Android.App;

namespace Com.Torvodor.Whisplib {
	static class SignIn {
		internal static void Start (object authent, object activity)
		{
			new Android.OS.Handler ().PostDelayed (() => ((Activity) activity).Finish (), 1000);
		}
	}
}
