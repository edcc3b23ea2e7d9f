// Stand-in shells of the Android/Java host types that the 005 binding (Com.Torvodor.Whisplib) names: the
// types with their base lists and the constructors/members the binding relies on, nothing more. Other parts add
// the members they call through their own partial declarations.
using System;
using Android.Runtime;

namespace Java.Util {
	[Register ("java/util/Vector", DoNotGenerateAcw = true)]
	public partial class Vector : Java.Lang.Object {
	}
}

namespace Android.Content {
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public partial class Context : Java.Lang.Object {
	}

	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public partial class Intent : Java.Lang.Object {
	}

	[Register ("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
	public partial class BroadcastReceiver : Java.Lang.Object {
		public BroadcastReceiver () { }
		protected BroadcastReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// An empty virtual method in a concrete class with a public constructor, unlike Android,
		/// where BroadcastReceiver is abstract and onReceive must be overridden.
		/// </summary>
		public virtual void OnReceive (Context context, Intent intent) { }
	}
}

namespace Android.App {
	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public partial class Activity : Android.Content.Context {
	}

	[Register ("android/app/AlertDialog", DoNotGenerateAcw = true)]
	public partial class AlertDialog : Java.Lang.Object {
		[Register ("android/app/AlertDialog$Builder", DoNotGenerateAcw = true)]
		public partial class Builder : Java.Lang.Object {
		}
	}

	[Register ("android/app/ProgressDialog", DoNotGenerateAcw = true)]
	public partial class ProgressDialog : AlertDialog {
	}
}

namespace Android.Graphics {
	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed partial class Bitmap : Java.Lang.Object {
	}
}

namespace Android.Locations {
	[Register ("android/location/Location", DoNotGenerateAcw = true)]
	public partial class Location : Java.Lang.Object {
	}

	public enum Availability {
		OutOfService = 0,
		TemporarilyUnavailable = 1,
		Available = 2,
	}

	[Register ("android/location/LocationListener", "", "Android.Locations.ILocationListenerInvoker")]
	public partial interface ILocationListener : IJavaObject {
		void OnLocationChanged (Location location);
		void OnProviderDisabled (string provider);
		void OnProviderEnabled (string provider);
		void OnStatusChanged (string provider, [GeneratedEnum] Availability status, Android.OS.Bundle extras);
	}
}

namespace Android.Net.Wifi {
	[Register ("android/net/wifi/WifiConfiguration", DoNotGenerateAcw = true)]
	public partial class WifiConfiguration : Java.Lang.Object {
	}
}

namespace Android.Opengl {
	[Register ("android/opengl/GLSurfaceView", DoNotGenerateAcw = true)]
	public partial class GLSurfaceView : Android.Views.View {
		protected GLSurfaceView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.OS {
	[Register ("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed partial class Bundle : Java.Lang.Object {
	}

	[Register ("android/os/Handler", DoNotGenerateAcw = true)]
	public partial class Handler : Java.Lang.Object {
	}
}

namespace Android.Speech.Tts {
	public enum OperationResult {
		Error = -1,
		Stopped = -2,
		Success = 0,
	}

	[Register ("android/speech/tts/TextToSpeech", DoNotGenerateAcw = true)]
	public partial class TextToSpeech : Java.Lang.Object {
		[Register ("android/speech/tts/TextToSpeech$OnInitListener", "", "Android.Speech.Tts.TextToSpeech/IOnInitListenerInvoker")]
		public partial interface IOnInitListener : IJavaObject {
			void OnInit ([GeneratedEnum] OperationResult status);
		}
	}
}

namespace Android.Text {
	[Register ("android/text/TextPaint", DoNotGenerateAcw = true)]
	public partial class TextPaint : Java.Lang.Object {
	}
}

namespace Android.Util {
	[Register ("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
	public partial class DisplayMetrics : Java.Lang.Object {
	}

	[Register ("android/util/AttributeSet", "", "Android.Util.IAttributeSetInvoker")]
	public partial interface IAttributeSet : IJavaObject {
	}
}

namespace Android.Views {
	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public partial class View : Java.Lang.Object {
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public abstract partial class ViewGroup : View {
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/view/ViewTreeObserver", DoNotGenerateAcw = true)]
	public sealed partial class ViewTreeObserver : Java.Lang.Object {
	}

	[Register ("android/view/MotionEvent", DoNotGenerateAcw = true)]
	public sealed partial class MotionEvent : Java.Lang.Object {
	}

	[Register ("android/view/VelocityTracker", DoNotGenerateAcw = true)]
	public sealed partial class VelocityTracker : Java.Lang.Object {
	}

	[Register ("android/view/ScaleGestureDetector", DoNotGenerateAcw = true)]
	public partial class ScaleGestureDetector : Java.Lang.Object {
		[Register ("android/view/ScaleGestureDetector$OnScaleGestureListener", "", "Android.Views.ScaleGestureDetector/IOnScaleGestureListenerInvoker")]
		public partial interface IOnScaleGestureListener : IJavaObject {
			bool OnScale (ScaleGestureDetector detector);
			bool OnScaleBegin (ScaleGestureDetector detector);
			void OnScaleEnd (ScaleGestureDetector detector);
		}
	}
}

namespace Android.Widget {
	[Register ("android/widget/RelativeLayout", DoNotGenerateAcw = true)]
	public partial class RelativeLayout : Android.Views.ViewGroup {
		protected RelativeLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/ScrollView", DoNotGenerateAcw = true)]
	public partial class ScrollView : Android.Views.ViewGroup {
		protected ScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/HorizontalScrollView", DoNotGenerateAcw = true)]
	public partial class HorizontalScrollView : Android.Views.ViewGroup {
		protected HorizontalScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/TextView", DoNotGenerateAcw = true)]
	public partial class TextView : Android.Views.View {
		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/EditText", DoNotGenerateAcw = true)]
	public partial class EditText : TextView {
		protected EditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/ImageView", DoNotGenerateAcw = true)]
	public partial class ImageView : Android.Views.View {
		protected ImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Org.W3c.Dom {
	[Register ("org/w3c/dom/Document", "", "Org.W3c.Dom.IDocumentInvoker")]
	public partial interface IDocument : IJavaObject {
	}
}

namespace Javax.Xml.Parsers {
	[Register ("javax/xml/parsers/DocumentBuilder", DoNotGenerateAcw = true)]
	public abstract partial class DocumentBuilder : Java.Lang.Object {
	}

	[Register ("javax/xml/parsers/DocumentBuilderFactory", DoNotGenerateAcw = true)]
	public abstract partial class DocumentBuilderFactory : Java.Lang.Object {
	}
}

namespace Javax.Xml.Xpath {
	[Register ("javax/xml/xpath/XPath", "", "Javax.Xml.Xpath.IXPathInvoker")]
	public partial interface IXPath : IJavaObject {
	}
}
