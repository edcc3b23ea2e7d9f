// Stand-in of the Android host's own work for the app (004_SmarterPriroro), done plainly with .NET: the main looper
// (ActivityThread) that starts the activities and services named in Intents (with their extras) and calls their
// lifecycle; Handler.PostDelayed on that looper; FileObserver (CloseWrite events, by inotify); the external
// files folders (setting ANDROID_EXTERNAL_FILES) and external storage (ANDROID_EXTERNAL_STORAGE); assets read from the
// app's Assets folder; layouts inflated from the app's Resources/layout XML; dialogs written to the console; wake
// locks as no-ops; a VIEW Intent with a link (Android.Net.Uri) started in the app's activity whose [IntentFilter]
// names the link's scheme.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App {
	[AttributeUsage (AttributeTargets.Class)]
	public sealed partial class ActivityAttribute : Attribute {
		public string Label { get; set; }
		public string Icon { get; set; }
		public bool MainLauncher { get; set; }
		public bool Exported { get; set; }
		public Android.Content.PM.LaunchMode LaunchMode { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
		public SoftInput WindowSoftInputMode { get; set; }
	}

	// The app's main thread: one queue of actions run in order of due time, and the activity stack.
	public sealed partial class ActivityThread {
		static readonly object s_Lock = new object ();
		static readonly PriorityQueue<Action, (DateTime, long)> s_Queue = new PriorityQueue<Action, (DateTime, long)> ();
		static long s_Seq;
		static bool s_Quit;
		static readonly List<Activity> s_Activities = new List<Activity> ();
		static readonly Dictionary<Type, Service> s_Services = new Dictionary<Type, Service> ();
		static Assembly s_App;

		public static void Post (Action action, long delayMillis)
		{
			lock (s_Lock) {
				s_Queue.Enqueue (action, (DateTime.UtcNow.AddMilliseconds (delayMillis), s_Seq++));
				System.Threading.Monitor.PulseAll (s_Lock);
			}
		}

		// Runs the queue until Quit; an exception in the app ends the loop, as a crash ends the app.
		public static void Loop ()
		{
			while (true) {
				Action next;
				lock (s_Lock) {
					while (true) {
						if (s_Quit) { s_Quit = false; return; }
						if (s_Queue.TryPeek (out next, out var due)) {
							var wait = due.Item1 - DateTime.UtcNow;
							if (wait <= TimeSpan.Zero) { s_Queue.Dequeue (); break; }
							System.Threading.Monitor.Wait (s_Lock, wait);
						} else
							System.Threading.Monitor.Wait (s_Lock);
					}
				}
				next ();
			}
		}

		public static void Quit ()
		{
			lock (s_Lock) {
				s_Quit = true;
				System.Threading.Monitor.PulseAll (s_Lock);
			}
		}

		// The activity marked MainLauncher in the app's assembly, the app whose activities Intents without a class go to.
		public static Type FindLauncher (Assembly app)
		{
			s_App = app;
			return app.GetTypes ().First (t => typeof (Activity).IsAssignableFrom (t)
				&& t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
		}

		internal static void LaunchActivity (Intent intent)
		{
			// An Intent without a class goes to the first activity in the app assembly whose
			// IntentFilter lists its action and names the link's scheme. Categories are not
			// compared here, unlike Android. No match throws InvalidOperationException from First,
			// rather than Android's ActivityNotFoundException.
			intent.ComponentType ??= s_App.GetTypes ().First (t => t.GetCustomAttributes<IntentFilterAttribute> ()
				.Any (f => f.Actions.Contains (intent.Action) && f.DataScheme == intent.Data?.Scheme));
			var mode = intent.ComponentType.GetCustomAttribute<ActivityAttribute> ()?.LaunchMode ?? Android.Content.PM.LaunchMode.Multiple;
			var top = s_Activities.LastOrDefault ();
			var existing = s_Activities.LastOrDefault (a => a.GetType () == intent.ComponentType);
			bool singleTop = mode == Android.Content.PM.LaunchMode.SingleTop || intent.Flags.HasFlag (ActivityFlags.SingleTop);
			if (existing != null && (mode == Android.Content.PM.LaunchMode.SingleTask || (singleTop && existing == top)
				|| intent.Flags.HasFlag (ActivityFlags.ClearTop))) {
				foreach (var above in s_Activities.Skip (s_Activities.IndexOf (existing) + 1).ToList ())
					Destroy (above);
				if (mode != Android.Content.PM.LaunchMode.Multiple || singleTop) {
					existing.PerformNewIntent (intent);
					return;
				}
				Destroy (existing);
				top = s_Activities.LastOrDefault ();
			}
			top?.PerformPause ();
			var activity = (Activity) Activator.CreateInstance (intent.ComponentType, true);
			activity.Intent = intent;
			s_Activities.Add (activity);
			activity.PerformCreate ();
			top?.PerformStop ();
		}

		internal static void FinishActivity (Activity activity)
		{
			bool wasTop = s_Activities.LastOrDefault () == activity;
			if (!s_Activities.Contains (activity))
				return;
			Destroy (activity);
			if (wasTop)
				s_Activities.LastOrDefault ()?.PerformRestart ();
		}

		static void Destroy (Activity activity)
		{
			s_Activities.Remove (activity);
			activity.PerformDestroy ();
		}

		internal static void StartService (Intent intent)
		{
			Service service;
			bool created = false;
			lock (s_Services)
				if (!s_Services.TryGetValue (intent.ComponentType, out service)) {
					service = (Service) Activator.CreateInstance (intent.ComponentType, true);
					s_Services[intent.ComponentType] = service;
					created = true;
				}
			if (created)
				service.OnCreate ();
			// Every start passes flags 0 and startId 1, unlike Android, which gives each start a
			// new, rising startId.
			service.OnStartCommand (intent, 0, 1);
		}

		internal static void StopService (Service service)
		{
			lock (s_Services)
				if (!s_Services.Remove (service.GetType ()))
					return;
			service.OnDestroy ();
		}

		// Inflates Resources/layout/<name>.xml, the name being the field of the app's Resource.Layout that holds the id.
		internal static View Inflate (Context context, int layoutResID)
		{
			var doc = new XmlDocument ();
			doc.Load (Path.Combine (AppContext.BaseDirectory, "Resources", "layout", ResourceName (context, "Layout", layoutResID) + ".xml"));
			return Inflate (context, doc.DocumentElement);
		}

		static View Inflate (Context context, XmlElement element)
		{
			var type = typeof (View).Assembly.GetType ("Android.Widget." + element.LocalName)
				?? typeof (View).Assembly.GetType ("Android.Views." + element.LocalName);
			// Only types in Android.Widget or Android.Views, named by bare tag, are built, and
			// only android:id is read. Android's LayoutInflater also builds views named by full
			// class name and applies the other attributes.
			var view = (View) Activator.CreateInstance (type, context);
			string id = element.GetAttribute ("id", "http://schemas.android.com/apk/res/android");
			if (id.Contains ("/"))
				view.Id = ResourceId (context, "Id", id.Substring (id.IndexOf ('/') + 1));
			foreach (var child in element.ChildNodes.OfType<XmlElement> ())
				((ViewGroup) view).AddView (Inflate (context, child));
			return view;
		}

		static IEnumerable<FieldInfo> ResourceFields (Context context, string kind)
		{
			return context.GetType ().Assembly.GetTypes ()
				.Where (t => t.Name == kind && t.DeclaringType?.Name == "Resource")
				.SelectMany (t => t.GetFields (BindingFlags.Public | BindingFlags.Static));
		}

		static string ResourceName (Context context, string kind, int id)
		{
			return ResourceFields (context, kind).First (f => (int) f.GetValue (null) == id).Name;
		}

		static int ResourceId (Context context, string kind, string name)
		{
			return (int) ResourceFields (context, kind).First (f => f.Name == name).GetValue (null);
		}
	}

	public partial class Activity {
		View m_ContentView;

		public Intent Intent { get; set; }

		internal void PerformCreate ()
		{
			OnCreate (null);
			OnStart ();
			OnResume ();
		}

		internal void PerformNewIntent (Intent intent)
		{
			OnNewIntent (intent);
			OnResume ();
		}

		internal void PerformPause () => OnPause ();
		internal void PerformStop () => OnStop ();

		/// <summary>
		/// An activity that comes back to the top gets OnStart and OnResume only; Android calls
		/// onRestart before them.
		/// </summary>
		internal void PerformRestart ()
		{
			OnStart ();
			OnResume ();
		}

		/// <summary>
		/// OnPause and OnStop run again even for an activity that LaunchActivity already paused and
		/// stopped, unlike Android, which does not repeat them before onDestroy.
		/// </summary>
		internal void PerformDestroy ()
		{
			OnPause ();
			OnStop ();
			OnDestroy ();
		}

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }
		protected virtual void OnNewIntent (Intent intent) { }

		public virtual void Finish ()
		{
			ActivityThread.Post (() => ActivityThread.FinishActivity (this), 0);
		}

		public virtual void OnBackPressed ()
		{
			Finish ();
		}

		public virtual void OnRequestPermissionsResult (int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Android.Content.PM.Permission[] grantResults) { }

		/// <summary>
		/// Returns true without moving anything, unlike Android, which sends the task behind other
		/// tasks.
		/// </summary>
		public bool MoveTaskToBack (bool nonRoot)
		{
			return true;
		}

		public void SetContentView (int layoutResID)
		{
			m_ContentView = ActivityThread.Inflate (this, layoutResID);
		}

		public View FindViewById (int id)
		{
			return m_ContentView?.FindViewById (id);
		}
	}

	public partial class Service : Android.Content.Context {
		public virtual void OnCreate () { }

		public virtual StartCommandResult OnStartCommand (Intent intent, StartCommandFlags flags, int startId)
		{
			return StartCommandResult.Sticky;
		}

		public virtual void OnDestroy () { }

		public void StopSelf ()
		{
			ActivityThread.StopService (this);
		}
	}

	public enum StartCommandResult {
		NotSticky = 2,
		Sticky = 1,
	}

	[Flags]
	public enum StartCommandFlags {
	}

	public partial class AlertDialog {
		string m_Title, m_Message;

		/// <summary>
		/// The dialog is a single console line, "[title] message"; Android shows a window.
		/// </summary>
		public void Show ()
		{
			Console.WriteLine ("[" + m_Title + "] " + m_Message);
		}

		public partial class Builder {
			readonly AlertDialog m_Dialog = new AlertDialog ();

			public Builder (Context context) { }

			public Builder SetTitle (string title) { m_Dialog.m_Title = title; return this; }
			public Builder SetMessage (string message) { m_Dialog.m_Message = message; return this; }
			/// <summary>
			/// The text and handler are dropped, so the handler is never called, unlike Android,
			/// whose dialog shows the button and calls the handler on a click.
			/// </summary>
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) { return this; }
			public AlertDialog Create () => m_Dialog;
		}
	}
}

namespace Android.Content {
	public partial class Context {
		public const string PowerService = "power";

		public virtual void StartActivity (Intent intent)
		{
			Android.App.ActivityThread.Post (() => Android.App.ActivityThread.LaunchActivity (intent), 0);
		}

		public virtual void StartService (Intent intent)
		{
			Android.App.ActivityThread.Post (() => Android.App.ActivityThread.StartService (intent), 0);
		}

		// The folders named in ANDROID_EXTERNAL_FILES (separated like PATH), else ./device; each is created.
		public Java.IO.File[] GetExternalFilesDirs (string type)
		{
			string dirs = System.Environment.GetEnvironmentVariable ("ANDROID_EXTERNAL_FILES");
			if (string.IsNullOrEmpty (dirs))
				dirs = Path.Combine (System.Environment.CurrentDirectory, "device");
			// The type argument is ignored and the folders themselves are given, unlike Android,
			// which gives a subfolder named by a non-null type.
			return dirs.Split (Path.PathSeparator, StringSplitOptions.RemoveEmptyEntries)
				.Select (d => new Java.IO.File (Directory.CreateDirectory (Path.GetFullPath (d)).FullName)).ToArray ();
		}

		public Android.Content.Res.AssetManager Assets => new Android.Content.Res.AssetManager ();

		public Android.Content.Res.Resources Resources => new Android.Content.Res.Resources ();

		// The package named in the app's AndroidManifest.xml.
		public string PackageName {
			get {
				var manifest = new XmlDocument ();
				manifest.Load (Path.Combine (AppContext.BaseDirectory, "AndroidManifest.xml"));
				return manifest.DocumentElement.GetAttribute ("package");
			}
		}

		public Context BaseContext => this;

		public Context ApplicationContext => this;

		public virtual Java.Lang.Object GetSystemService (string name)
		{
			// Only PowerService gives an object here; any other name gives null, while Android
			// serves its other system services.
			return name == PowerService ? new PowerManager () : null;
		}
	}

	public partial class Intent {
		readonly Dictionary<string, string> m_Extras = new Dictionary<string, string> ();

		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionView = "android.intent.action.VIEW";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";

		public Intent (Context packageContext, Type type)
		{
			ComponentType = type;
		}

		// A VIEW Intent with a link: the activity is found when it starts (ActivityThread.LaunchActivity).
		public Intent (string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		internal Type ComponentType { get; set; }

		public string Action { get; set; }

		public ActivityFlags Flags { get; set; }

		public Android.Net.Uri Data { get; set; }

		public string DataString => Data?.ToString ();

		public Intent AddFlags (ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public Intent PutExtra (string name, string value)
		{
			m_Extras[name] = value;
			return this;
		}

		public string GetStringExtra (string name)
		{
			return m_Extras.TryGetValue (name, out var value) ? value : null;
		}
	}

	[Flags]
	public enum ActivityFlags {
		ClearTop = 0x4000000,
		SingleTop = 0x20000000,
	}

	public partial class DialogClickEventArgs : EventArgs {
	}
}

namespace Android.Content.PM {
	public enum LaunchMode {
		Multiple = 0,
		SingleTop = 1,
		SingleTask = 2,
	}

	public enum ScreenOrientation {
		Landscape = 0,
		SensorLandscape = 6,
	}

	public enum Permission {
		Granted = 0,
	}
}

namespace Android.Content.Res {
	// The app's Assets folder, copied beside the program.
	public partial class AssetManager : Java.Lang.Object {
		static string Root => Path.Combine (AppContext.BaseDirectory, "Assets");

		public Stream Open (string fileName)
		{
			return File.OpenRead (Path.Combine (Root, fileName));
		}

		public string[] List (string path)
		{
			string dir = Path.Combine (Root, path);
			if (!Directory.Exists (dir))
				return new string[0];
			return Directory.GetFileSystemEntries (dir).Select (Path.GetFileName).OrderBy (n => n, StringComparer.Ordinal).ToArray ();
		}
	}

	public partial class Resources : Java.Lang.Object {
		public Android.Util.DisplayMetrics DisplayMetrics => new Android.Util.DisplayMetrics ();
	}
}

namespace Android.Util {
	// A 1280 x 800 landscape screen at 160 dpi.
	public partial class DisplayMetrics {
		/// <summary>
		/// Fixed values whatever the screen, unlike Android, which reports the device's display.
		/// </summary>
		public int WidthPixels => 1280;
		public int HeightPixels => 800;
		public DisplayMetricsDensity DensityDpi => DisplayMetricsDensity.Medium;
	}

	public enum DisplayMetricsDensity {
		Medium = 160,
	}
}

namespace Android.Net {
	// A link as it was given (smarteredoc://?BASE=...).
	public partial class Uri : Java.Lang.Object {
		readonly string m_Text;

		Uri (string text)
		{
			m_Text = text;
		}

		public static Uri Parse (string uriString) => new Uri (uriString);

		public string Scheme => m_Text.Contains (':') ? m_Text.Substring (0, m_Text.IndexOf (':')) : null;

		public override string ToString () => m_Text;
	}
}

namespace Android.OS {
	public partial class Handler {
		public bool PostDelayed (Action action, long delayMillis)
		{
			Android.App.ActivityThread.Post (action, delayMillis);
			return true;
		}
	}

	public partial class PowerManager : Java.Lang.Object {
		/// <summary>
		/// Flags and tag are ignored and nothing keeps the screen on. One Release clears IsHeld
		/// even after several Acquire calls, unlike Android, whose wake locks count acquisitions by
		/// default.
		/// </summary>
		public WakeLock NewWakeLock (WakeLockFlags levelAndFlags, string tag)
		{
			return new WakeLock ();
		}

		public partial class WakeLock : Java.Lang.Object {
			public bool IsHeld { get; private set; }
			public void Acquire () { IsHeld = true; }
			public void Release () { IsHeld = false; }
		}
	}

	[Flags]
	public enum WakeLockFlags {
		ScreenDim = 6,
		AcquireCausesWakeup = 0x10000000,
	}

	public partial class Environment : Java.Lang.Object {
		// ANDROID_EXTERNAL_STORAGE, else the folder that holds the first external files folder.
		public static Java.IO.File ExternalStorageDirectory {
			get {
				string dir = System.Environment.GetEnvironmentVariable ("ANDROID_EXTERNAL_STORAGE");
				if (string.IsNullOrEmpty (dir))
					dir = Path.GetDirectoryName (new Context ().GetExternalFilesDirs (null)[0].AbsolutePath);
				return new Java.IO.File (dir);
			}
		}
	}

	[Flags]
	public enum FileObserverEvents {
		CloseWrite = 8,
	}

	// Android's FileObserver is the kernel's inotify, whose event values it keeps: the same here, through libc. A
	// thread reads the events of the folder; an exception in OnEvent ends the app, as on a device.
	public abstract partial class FileObserver : Java.Lang.Object {
		[DllImport ("libc", SetLastError = true)] static extern int inotify_init ();
		[DllImport ("libc", SetLastError = true)] static extern int inotify_add_watch (int fd, string path, uint mask);
		[DllImport ("libc", SetLastError = true)] static extern nint read (int fd, byte[] buf, nint count);
		[DllImport ("libc")] static extern int close (int fd);

		readonly string m_Path;
		readonly FileObserverEvents m_Mask;

		protected FileObserver (string path, FileObserverEvents mask)
		{
			m_Path = path;
			m_Mask = mask;
		}

		public abstract void OnEvent (FileObserverEvents e, string path);

		public void StartWatching ()
		{
			int fd = inotify_init ();
			if (fd < 0 || inotify_add_watch (fd, m_Path, (uint) m_Mask) < 0)
				throw new IOException ("inotify on " + m_Path + ": error " + Marshal.GetLastWin32Error ());
			new Thread (() => Watch (fd)) { IsBackground = true }.Start ();
		}

		// Each event is: watch descriptor, mask, cookie, length of the name, then the name padded with zeros. The watch
		// ends when its folder is deleted (IN_IGNORED, 0x8000): the descriptor is closed and the thread ends.
		void Watch (int fd)
		{
			var buffer = new byte[4096];
			for (int length; (length = (int) read (fd, buffer, buffer.Length)) > 0 || Marshal.GetLastWin32Error () == 4 /* EINTR */; )
				for (int i = 0; i < length; i += 16 + BitConverter.ToInt32 (buffer, i + 12)) {
					uint mask = BitConverter.ToUInt32 (buffer, i + 4);
					if ((mask & 0x8000) != 0) {
						close (fd);
						return;
					}
					var e = (FileObserverEvents) mask & m_Mask;
					if (e == 0)
						continue;
					string name = Encoding.UTF8.GetString (buffer, i + 16, BitConverter.ToInt32 (buffer, i + 12)).TrimEnd ('\0');
					try {
						OnEvent (e, name);
					} catch (Exception crash) {
						Android.App.ActivityThread.Post (() => ExceptionDispatchInfo.Throw (crash), 0);
						return;
					}
				}
		}
	}
}

namespace Android.Views {
	public enum SoftInput {
		AdjustPan = 32,
	}

	public partial class ContextThemeWrapper : Android.Content.Context {
		public ContextThemeWrapper (Android.Content.Context context, int themeResId) { }
	}

	public partial class View {
		public View (Android.Content.Context context) { }

		public int Id { get; set; }

		public virtual View FindViewById (int id)
		{
			return Id == id ? this : null;
		}
	}

	public abstract partial class ViewGroup {
		readonly List<View> m_Children = new List<View> ();

		protected ViewGroup (Android.Content.Context context) : base (context) { }

		public virtual void AddView (View child)
		{
			m_Children.Add (child);
		}

		public override View FindViewById (int id)
		{
			return base.FindViewById (id) ?? m_Children.Select (c => c.FindViewById (id)).FirstOrDefault (v => v != null);
		}
	}
}

namespace Android.Widget {
	public partial class RelativeLayout {
		public RelativeLayout (Android.Content.Context context) : base (context) { }
	}
}

namespace Java.IO {
	public partial class File : Java.Lang.Object {
		public File (string pathname)
		{
			// The path is made absolute at once, so Path equals AbsolutePath, unlike Java, whose
			// getPath keeps the path as given.
			AbsolutePath = System.IO.Path.GetFullPath (pathname);
		}

		public string AbsolutePath { get; }

		public string Path => AbsolutePath;
	}
}
