// Stand-in of the Android host for what 001_MCMV2 and its service (MCMIntentService) call: the [Service] and
// [IntentFilter] attributes, IntentService (each start handled in turn on a worker thread, the service stopped
// when none is left), Application.Context, the sticky battery broadcast (a plain reading: full and plugged on AC),
// and Log written to the console.
using System;
using System.Threading;
using Android.Content;

namespace Android.App {
	[AttributeUsage (AttributeTargets.Class)]
	public sealed partial class ServiceAttribute : Attribute {
		public bool Exported { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed partial class IntentFilterAttribute : Attribute {
		public IntentFilterAttribute (string[] actions) { Actions = actions; }
		public string[] Actions { get; }
		public string[] Categories { get; set; }
		public string DataScheme { get; set; }
	}

	public abstract partial class IntentService : Service {
		readonly object m_Worker = new object ();
		int m_Pending;

		public override StartCommandResult OnStartCommand (Intent intent, StartCommandFlags flags, int startId)
		{
			Interlocked.Increment (ref m_Pending);
			var worker = new Thread (() => {
				lock (m_Worker)
					OnHandleIntent (intent);
				if (Interlocked.Decrement (ref m_Pending) == 0)
					StopSelf ();
			});
			worker.IsBackground = true;
			worker.Start ();
			return StartCommandResult.NotSticky;
		}

		protected abstract void OnHandleIntent (Intent intent);
	}

	public partial class Application : Context {
		public static Context Context { get; } = new Application ();
	}
}

namespace Android.Content {
	public partial class Context {
		// Only the sticky battery broadcast is served (receiver null): the device is full and plugged on AC.
		public Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter)
		{
			if (filter.Action != Intent.ActionBatteryChanged)
				return null;
			return new Intent ((Context) null, (Type) null)
				.PutExtra (Android.OS.BatteryManager.ExtraLevel, "100")
				.PutExtra (Android.OS.BatteryManager.ExtraScale, "100")
				.PutExtra (Android.OS.BatteryManager.ExtraStatus, ((int) Android.OS.BatteryStatus.Full).ToString ())
				.PutExtra (Android.OS.BatteryManager.ExtraPlugged, ((int) Android.OS.BatteryPlugged.Ac).ToString ());
		}
	}

	public partial class Intent {
		public const string ActionBatteryChanged = "android.intent.action.BATTERY_CHANGED";

		public int GetIntExtra (string name, int defaultValue)
		{
			return int.TryParse (GetStringExtra (name), out int value) ? value : defaultValue;
		}
	}

	public partial class IntentFilter : Java.Lang.Object {
		public IntentFilter (string action) { Action = action; }
		public string Action { get; }
	}
}

namespace Android.OS {
	public partial class BatteryManager : Java.Lang.Object {
		public const string ExtraLevel = "level";
		public const string ExtraScale = "scale";
		public const string ExtraStatus = "status";
		public const string ExtraPlugged = "plugged";
	}

	public enum BatteryStatus {
		Unknown = 1,
		Charging = 2,
		Discharging = 3,
		NotCharging = 4,
		Full = 5,
	}

	public enum BatteryPlugged {
		Ac = 1,
		Usb = 2,
		Wireless = 4,
	}
}

namespace Android.Util {
	public static partial class Log {
		public static int Info (string tag, string msg)
		{
			Console.WriteLine ("I/" + tag + ": " + msg);
			return 0;
		}
	}
}
