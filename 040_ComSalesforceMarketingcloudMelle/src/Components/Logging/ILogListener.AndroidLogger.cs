/*
 * Wraps a concrete Java logger class that implements LogListener, so .NET can create it, call its
 * out method and subclass it. Calls from .NET go through Out, which makes JNI strings, packs four
 * arguments and invokes the Java method virtually. Calls from Java into a managed subclass arrive
 * at the static n_Out callback, built lazily by the handler getter, which turns raw handles back
 * into managed objects and calls the virtual Out. Both directions share the static _members table
 * holding the Java class and its method lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Salesforce.Marketingcloud.Mellevex.Components.Logging;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Logging;

public partial interface ILogListener
{
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/logging/LogListener$AndroidLogger", DoNotGenerateAcw=true)]
	public partial class AndroidLogger : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.ILogListener
	{
		/// <summary>
		/// Java class handle read from the shared members table; new hides the base class's
		/// class_ref.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this type's own members table, so lookups resolve against the
		/// AndroidLogger Java class and not a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets the base binding compare an instance's runtime
		/// type against this class when deciding how to dispatch a call.
		/// </summary>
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

		protected AndroidLogger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.logging']/class[@name='LogListener.AndroidLogger']/constructor[@name='LogListener.AndroidLogger' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AndroidLogger () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer already exists for this wrapper, so creating
			// another would leave two Java objects for one managed object.
			if ((((global::Java.Lang.Object) this).Handle != IntPtr.Zero))
				return;

			try {
				global::Java.Interop.JniObjectReference o;
				// The runtime type is passed, so a managed subclass gets its own Java class
				// instantiated instead of plain AndroidLogger.
				o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				try {
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					// The Java ()V constructor runs only after SetHandle, so the new Java object
					// is already bound to this wrapper when its constructor code runs.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			} finally {
			}
		}

		static Delegate? cb_out_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Out; builds the delegate on first call and returns
		/// the cached one afterwards, and the static field keeps it from being collected while Java
		/// can still call it.
		/// </summary>
		static Delegate GetOut_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			if (cb_out_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_out_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_Out_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_out_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Entry point Java uses when out is invoked on an object whose managed class overrides
		/// Out; each IntPtr is a raw JNI reference owned by the caller.
		/// </summary>
		static void n_Out_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_level, IntPtr native_tag, IntPtr native_message, IntPtr native_throwable)
		{
			// DoNotTransfer is used because these references belong to the JNI call frame, so the
			// wrappers must not release them.
			global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.ILogListener.AndroidLogger __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.ILogListener.AndroidLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.LogLevel? level = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.LogLevel> (native_level, JniHandleOwnership.DoNotTransfer)!;
			string? tag = Android.Runtime.JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			string? message = Android.Runtime.JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable? throwable = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the virtual Out so a managed override gets the call; the
			// null-forgiving operators only silence warnings and pass nulls through unchanged.
			__this.Out (level!, tag!, message!, throwable!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Shared by every member of this class: it resolves the Java class by name and caches
		/// method lookups such as the one Out uses.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/logging/LogListener$AndroidLogger", typeof (AndroidLogger));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.logging']/class[@name='LogListener.AndroidLogger']/method[@name='out' and count(parameter)=4 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.logging.LogLevel'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("out", "(Lcom/salesforce/marketingcloud/mellevex/components/logging/LogLevel;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetOut_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler")]
		public virtual unsafe void Out (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.LogLevel level, string? tag, string? message, global::Java.Lang.Throwable? throwable)
		{
			// NewString makes JNI local references; they are freed in the finally block even if
			// the Java call throws.
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((level == null) ? IntPtr.Zero : ((global::Java.Lang.Object) level).Handle);
				__args [1] = new JniArgumentValue (native_tag);
				__args [2] = new JniArgumentValue (native_message);
				__args [3] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) throwable).Handle);
				// Virtual invocation, so a Java subclass that overrides out receives the call; the
				// key must match the Java signature exactly or the method lookup fails.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("out.(Lcom/salesforce/marketingcloud/mellevex/components/logging/LogLevel;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_tag);
				JNIEnv.DeleteLocalRef (native_message);
				// Keeps level and throwable reachable, so their Java references stay valid until
				// the JNI call has returned.
				GC.KeepAlive (level);
				GC.KeepAlive (throwable);
			}
		}

		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/logging/LogListener$AndroidLogger$WhenMappings", DoNotGenerateAcw=true)]
		public sealed partial class WhenMappings : global::Java.Lang.Object {
			/// <summary>
			/// Wrapper for a nested Java helper class with no constructor or methods exposed here;
			/// only the internal constructor creates it, and its class handle comes from its own
			/// members table.
			/// </summary>
			internal new static nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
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

			internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Separate from the outer table so lookups resolve against the nested Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/logging/LogListener$AndroidLogger$WhenMappings", typeof (WhenMappings));
		}

	}
}
