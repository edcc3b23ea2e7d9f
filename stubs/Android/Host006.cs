// Stand-in for the Android host types that 006 (TALLEDOR.WRTL print adapter, ImagerXA) calls:
// - Android.Print is the device's print spooler: Print runs the adapter's layout and write passes into a
//   spool file (in the folder named by ANDROID_PRINT_SPOOL, else the temp folder) and returns the job.
// - Android.Graphics Bitmap/BitmapFactory decode and encode real image files with SixLabors.ImageSharp.
// - Android.OS CancellationSignal/ParcelFileDescriptor, Java.IO file streams, Activity.RunOnUiThread and the
//   "print" system service.
using System;
using System.IO;
using Android.Runtime;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;

namespace Android.App {
	public partial class Activity {
		public override Java.Lang.Object GetSystemService (string name)
		{
			return name == "print" ? new Android.Print.PrintManager () : base.GetSystemService (name);
		}

		public void RunOnUiThread (Action action)
		{
			// Always hands the action to ActivityThread.Post, even when it is called on the UI
			// thread, where Android runs the action at once.
			ActivityThread.Post (action, 0);
		}
	}
}

namespace Android.OS {
	public partial class CancellationSignal : Java.Lang.Object {
		public bool IsCanceled { get; private set; }

		public void Cancel ()
		{
			IsCanceled = true;
		}
	}

	public partial class ParcelFileDescriptor : Java.Lang.Object {
		internal ParcelFileDescriptor (string path)
		{
			FileDescriptor = new Java.IO.FileDescriptor (path);
		}

		public Java.IO.FileDescriptor FileDescriptor { get; }
	}
}

namespace Java.IO {
	public partial class FileDescriptor : Java.Lang.Object {
		internal FileDescriptor (string path)
		{
			Path = path;
		}

		internal string Path { get; }
	}

	public partial class FileInputStream : Java.Lang.Object {
		readonly FileStream m_Stream;

		public FileInputStream (string name)
		{
			m_Stream = new FileStream (name, FileMode.Open, FileAccess.Read);
		}

		// As in Java, -1 at the end of the file.
		public int Read (byte[] buffer)
		{
			int read = m_Stream.Read (buffer, 0, buffer.Length);
			// A zero-length buffer also gives -1 here, where Java returns 0 for it.
			return read == 0 ? -1 : read;
		}

		protected override void Dispose (bool disposing)
		{
			m_Stream.Dispose ();
		}
	}

	public partial class FileOutputStream : Java.Lang.Object {
		readonly FileStream m_Stream;

		public FileOutputStream (FileDescriptor fdObj)
		{
			m_Stream = new FileStream (fdObj.Path, FileMode.Create, FileAccess.Write);
		}

		public void Write (byte[] buffer, int byteOffset, int byteCount)
		{
			m_Stream.Write (buffer, byteOffset, byteCount);
		}

		protected override void Dispose (bool disposing)
		{
			m_Stream.Dispose ();
		}
	}
}

namespace Android.Graphics {
	public sealed partial class Bitmap {
		Image<Rgba32> m_Image;

		public sealed class CompressFormat {
			public static readonly CompressFormat Png = new CompressFormat ();
			public static readonly CompressFormat Jpeg = new CompressFormat ();

			CompressFormat () { }
		}

		internal static Bitmap FromImage (Image<Rgba32> image)
		{
			return new Bitmap { m_Image = image };
		}

		public int Width => m_Image.Width;

		public int Height => m_Image.Height;

		// Colours as Android gives them: one int a pixel, 0xAARRGGBB.
		public void GetPixels (int[] pixels, int offset, int stride, int x, int y, int width, int height)
		{
			for (int row = 0; row < height; row++) {
				for (int col = 0; col < width; col++) {
					Rgba32 p = m_Image[x + col, y + row];
					pixels[offset + row * stride + col] = (p.A << 24) | (p.R << 16) | (p.G << 8) | p.B;
				}
			}
		}

		public bool Compress (CompressFormat format, int quality, Stream stream)
		{
			if (format == CompressFormat.Jpeg)
				m_Image.SaveAsJpeg (stream, new SixLabors.ImageSharp.Formats.Jpeg.JpegEncoder { Quality = quality });
			else
				m_Image.SaveAsPng (stream);
			// Always true: an encoder failure throws here instead of giving false as Android does.
			return true;
		}

		protected override void Dispose (bool disposing)
		{
			m_Image?.Dispose ();
			m_Image = null;
		}
	}

	public partial class BitmapFactory : Java.Lang.Object {
		// Null when the file cannot be decoded, as on Android.
		public static Bitmap DecodeFile (string pathName)
		{
			try {
				return Bitmap.FromImage (Image.Load<Rgba32> (pathName));
			} catch (Exception) {
				return null;
			}
		}
	}
}

namespace Android.Print {
	public enum PrintColorMode {
		Monochrome = 1,
		Color = 2,
	}

	public enum DuplexMode {
		None = 1,
		LongEdge = 2,
		ShortEdge = 4,
	}

	public enum PrintContentType {
		Unknown = -1,
		Document = 0,
		Photo = 1,
	}

	public partial class PageRange : Java.Lang.Object {
		/// <summary>
		/// Start and end are dropped without a check; Android's PageRange throws
		/// IllegalArgumentException when either is negative or when start exceeds end.
		/// </summary>
		public PageRange (int start, int end) { }
	}

	// The attributes only travel to the adapter; the spooler prints as the adapter lays out.
	public partial class PrintAttributes : Java.Lang.Object {
		public partial class Resolution : Java.Lang.Object {
			public Resolution (string id, string label, int horizontalDpi, int verticalDpi) { }
		}

		public partial class Margins : Java.Lang.Object {
			public static readonly Margins NoMargins = new Margins ();
		}

		public partial class Builder : Java.Lang.Object {
			public Builder SetColorMode (PrintColorMode colorMode) => this;
			public Builder SetDuplexMode (DuplexMode duplexMode) => this;
			public Builder SetResolution (Resolution resolution) => this;
			public Builder SetMinMargins (Margins margins) => this;
			public PrintAttributes Build () => new PrintAttributes ();
		}
	}

	public partial class PrintDocumentInfo : Java.Lang.Object {
		public const int PageCountUnknown = -1;

		internal int PageCount { get; private set; }

		public partial class Builder : Java.Lang.Object {
			readonly PrintDocumentInfo m_Info = new PrintDocumentInfo ();

			public Builder (string name) { }
			public Builder SetContentType (PrintContentType type) => this;
			/// <summary>
			/// Any count is taken; Android throws IllegalArgumentException for a negative count
			/// other than PageCountUnknown.
			/// </summary>
			public Builder SetPageCount (int pageCount) { m_Info.PageCount = pageCount; return this; }
			public PrintDocumentInfo Build () => m_Info;
		}
	}

	public abstract partial class PrintDocumentAdapter : Java.Lang.Object {
		public abstract void OnLayout (PrintAttributes oldAttributes, PrintAttributes newAttributes, Android.OS.CancellationSignal cancellationSignal, LayoutResultCallback callback, Android.OS.Bundle extras);

		public abstract void OnWrite (PageRange[] pages, Android.OS.ParcelFileDescriptor destination, Android.OS.CancellationSignal cancellationSignal, WriteResultCallback callback);

		public partial class LayoutResultCallback : Java.Lang.Object {
			internal PrintDocumentInfo Info { get; private set; }
			internal bool Cancelled { get; private set; }

			public virtual void OnLayoutFinished (PrintDocumentInfo info, bool changed) { Info = info; }
			public virtual void OnLayoutCancelled () { Cancelled = true; }
		}

		public partial class WriteResultCallback : Java.Lang.Object {
			internal bool Finished { get; private set; }
			internal string Error { get; private set; }

			public virtual void OnWriteFinished (PageRange[] pages) { Finished = true; }
			public virtual void OnWriteCancelled () { Error = "cancelled"; }
			public virtual void OnWriteFailed (string error) { Error = error; }
		}
	}

	public partial class PrintJob : Java.Lang.Object {
		internal PrintJob (string spoolFile, bool completed)
		{
			SpoolFile = spoolFile;
			IsCompleted = completed;
		}

		internal string SpoolFile { get; }
		internal bool IsCompleted { get; }
	}

	public partial class PrintManager : Java.Lang.Object {
		public PrintJob Print (string printJobName, PrintDocumentAdapter documentAdapter, PrintAttributes attributes)
		{
			string dir = Environment.GetEnvironmentVariable ("ANDROID_PRINT_SPOOL");
			if (string.IsNullOrEmpty (dir))
				dir = Path.GetTempPath ();
			Directory.CreateDirectory (dir);
			string spool = Path.Combine (dir, (printJobName ?? "print") + ".pdf");

			var signal = new Android.OS.CancellationSignal ();
			var layout = new PrintDocumentAdapter.LayoutResultCallback ();
			// Layout and write run at once on the calling thread, with no print dialog and with no
			// OnStart or OnFinish call; Android's Print returns the job at once and drives the
			// adapter later.
			documentAdapter.OnLayout (null, attributes, signal, layout, new Android.OS.Bundle ());
			if (layout.Info == null)
				return new PrintJob (spool, false);
			var write = new PrintDocumentAdapter.WriteResultCallback ();
			documentAdapter.OnWrite (new[] { new PageRange (0, layout.Info.PageCount - 1) }, new Android.OS.ParcelFileDescriptor (spool), signal, write);
			return new PrintJob (spool, write.Finished);
		}
	}
}
