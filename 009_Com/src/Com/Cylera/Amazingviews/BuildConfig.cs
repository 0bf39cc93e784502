/*
 * Exposes the Java build-configuration class as managed constants plus the usual peer plumbing.
 * Each constant carries its Java field name through a Register attribute, so values such as Debug
 * = false and VersionCode = 1 stay tied to the matching Java fields. Because they are C#
 * constants, the compiler copies the values into calling assemblies, so a change reaches callers
 * only after they are rebuilt. The class itself is wrapped through a static JniPeerMembers table
 * like any other Java type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cylera.Amazingviews {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cylera.amazingviews']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/cylera/amazingviews/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cylera.amazingviews']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[Register ("APPLICATION_ID")]
		public const string ApplicationId = (string) "com.cylera.amazingviews";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cylera.amazingviews']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cylera.amazingviews']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cylera.amazingviews']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[Register ("FLAVOR")]
		public const string Flavor = (string) "";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cylera.amazingviews']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[Register ("VERSION_CODE")]
		public const int VersionCode = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cylera.amazingviews']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[Register ("VERSION_NAME")]
		public const string VersionName = (string) "1.0";
		/// <summary>
		/// JNI handle of the Java class, read from the peer-member table.
		/// </summary>
		internal static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets base-class machinery resolve constructors against this Java class; hidden from
		/// debugger and editor.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal wrapping constructor, so only code in this assembly can attach this class to an
		/// existing Java object.
		/// </summary>
		internal BuildConfig (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cylera.amazingviews']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached, return instead of creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocate the Java object, take over its local reference, then run the
				// no-argument constructor; SetHandle must precede FinishCreateInstance.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// The table behind class_ref, ThresholdClass and construction, keyed by the Java class's
		/// JNI name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cylera/amazingviews/BuildConfig", typeof (BuildConfig));
	}
}
