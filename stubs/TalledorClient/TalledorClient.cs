// Stand-in for com.torvodor.whisplib.TalledorClient, the Java client runtime that renders service pages (not
// rebuilt). It keeps the settings it is given, names its DCF/SER/auth-error folders under the working folder
// (creating none of them), hands on the DCF request that the client wrote into the DCF folder, and splits text
// into lines of a given width with a plain per-character width estimate. When the library is loaded it gives the
// device's id (talledor_user.MY_UUID) from the setting TALLEDOR_DEVICE_ID, and its sign-in (SignIn).
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;

namespace Com.Torvodor.Whisplib {
	[Register ("com/torvodor/whisplib/TalledorClient", DoNotGenerateAcw = true)]
	public class TalledorClient : Java.Lang.Object {
		static TalledorClient instance;

		public static string PathWorking { get; set; }
		public static bool IsFirstStarting { get; set; } = true;
		public static bool TestConnection { get; set; }

		Context context;
		Activity activity;
		string cmdLine = "";

		static TalledorClient ()
		{
			IntPtr user = IntPtr.Zero;
			JNIEnv.FindClass ("com/torvodor/whisplib/talledor_user", ref user);
			IntPtr id = JNIEnv.NewString (System.Environment.GetEnvironmentVariable ("TALLEDOR_DEVICE_ID"));
			JNIEnv.SetStaticField (user, JNIEnv.GetStaticFieldID (user, "MY_UUID", "Ljava/lang/String;"), id);
			JNIEnv.DeleteLocalRef (id);
			JNIEnv.SetVoidMethod ("com/torvodor/whisplib/authent", "startauthent", "(Landroid/app/Activity;)V", SignIn.Start);
		}

		public TalledorClient (Context context, Activity activity)
		{
			this.context = context;
			this.activity = activity;
			instance = this;
		}

		public static TalledorClient Instance ()
		{
			return instance ?? new TalledorClient (null, null);
		}

		public string Url { get; set; } = "";
		public string UrlPortal { get; set; } = "";
		public string TokenName { get; set; } = "";
		public string TokenValue { get; set; } = "";
		public string CusTokenName { get; set; } = "";
		public string CusTokenValue { get; set; } = "";
		public string Bbx { get; set; } = "";
		public string AuthMode { get; set; } = "";

		public string TalledorAndroidVersion => typeof (TalledorClient).Assembly.GetName ().Version.ToString ();

		public string GetcmdLine () => cmdLine;

		public void SetcmdLine (string cmdLine) { this.cmdLine = cmdLine; }

		// The page renderer of the Java client is not rebuilt: there is no UI to start.
		public void OnCreate (Bundle bundle, Activity activity, RelativeLayout layout)
		{
			this.activity = activity;
		}

		public string FileObserverDCF => Path.Combine (PathWorking, "FileObserverDCF");
		public string FileObserverSER => Path.Combine (PathWorking, "FileObserverSER");
		public string FileObserverAuthentError => Path.Combine (PathWorking, "FileObserverAuthentError");

		// The DCF request: the XML file the client wrote last into the DCF folder, before its marker.
		public string Dcf {
			get {
				var file = new DirectoryInfo (FileObserverDCF).GetFiles ("*.xml")
					.OrderByDescending (f => f.LastWriteTimeUtc).FirstOrDefault ();
				return file == null ? null : File.ReadAllText (file.FullName);
			}
		}

		public int TotalWidth { get; private set; }

		// Splits text into lines no wider than widthMax (words kept whole unless one alone is wider; "\n" and
		// line ends break a line) and returns the height of the lines; TotalWidth gets the widest line.
		public int Splitter (int x, int y, int widthMax, string font, int size, int mode, int style, string text)
		{
			int charWidth = Math.Max (1, (int) Math.Ceiling (size * 0.6));
			int maxChars = Math.Max (1, widthMax / charWidth);
			int lines = 0, widest = 0;
			foreach (string paragraph in text.Replace ("\\n", "\n").Split ('\n')) {
				int line = 0;
				foreach (string word in paragraph.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)) {
					int len = word.Length;
					if (line > 0 && line + 1 + len <= maxChars) {
						line += 1 + len;
						continue;
					}
					if (line > 0) {
						lines++;
						widest = Math.Max (widest, line);
					}
					for (; len > maxChars; len -= maxChars) {
						lines++;
						widest = maxChars;
					}
					line = len;
				}
				lines++;
				widest = Math.Max (widest, line);
			}
			TotalWidth = widest * charWidth;
			return lines * size;
		}
	}
}
