/*
 * Wraps a Java object that implements the OTProxyManager interface so managed code can call its
 * getProxyDomain method, and lets Java call back into a managed implementation of the same
 * interface. Construction checks the handle against the interface class, then keeps a global
 * reference to the object's actual runtime class. That reference is used to look up the method ID
 * once, which is then cached, and it is released in Dispose. Calls from managed code go through
 * GetProxyDomain into JNI. Calls from Java enter through the static n_ callback, which finds the
 * managed peer and forwards to its GetProxyDomain.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Com.Solvitro.Solnezo.Headless.Public.DataModel {
	/// <summary>
	/// DoNotGenerateAcw=true means no Android callable wrapper is produced for this type; it only
	/// binds to the existing Java type named in the attribute.
	/// </summary>
	[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Public/DataModel/OTProxyManager", DoNotGenerateAcw=true)]
	internal class IOTProxyManagerInvoker : global::Java.Lang.Object, global::Com.Solvitro.Solnezo.Headless.Public.DataModel.IOTProxyManager {

		/// <summary>
		/// Handle of the Java interface class itself, read from _members. Validate checks incoming
		/// handles against it, whereas class_ref holds the object's concrete class.
		/// </summary>
		static nint java_class_ref {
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
		protected override global::System.IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. It is set in the constructor and
		/// freed in Dispose, and method IDs are looked up against it.
		/// </summary>
		IntPtr class_ref;

		public static global::Com.Solvitro.Solnezo.Headless.Public.DataModel.IOTProxyManager? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.DataModel.IOTProxyManager> (handle, transfer);
		}

		static nint Validate (nint handle)
		{
			// Validate runs as the argument to the base constructor, so a handle of the wrong type
			// throws InvalidCastException before any wrapper state exists.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				             global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.solvitro.solnezo.headless.Public.DataModel.OTProxyManager"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset below let Dispose run more than once without deleting
			// the same global reference twice.
			if (this.class_ref != global::System.IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = global::System.IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOTProxyManagerInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local reference from GetObjectClass is valid only in the current JNI frame. It
			// is therefore promoted to a global reference that outlives this call, and the local
			// one is released at once.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static global::System.Delegate? cb_getProxyDomain_Lcom_solvitro_solnezo_headless_Public_DataModel_OTProxyType_;
#pragma warning disable 0169
		static global::System.Delegate GetGetProxyDomain_Lcom_solvitro_solnezo_headless_Public_DataModel_OTProxyType_Handler ()
		{
			// The delegate is created on the first request and reused after that.
			if (cb_getProxyDomain_Lcom_solvitro_solnezo_headless_Public_DataModel_OTProxyType_ == null)
				cb_getProxyDomain_Lcom_solvitro_solnezo_headless_Public_DataModel_OTProxyType_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetProxyDomain_Lcom_solvitro_solnezo_headless_Public_DataModel_OTProxyType_);
			return cb_getProxyDomain_Lcom_solvitro_solnezo_headless_Public_DataModel_OTProxyType_;
		}

		static nint n_GetProxyDomain_Lcom_solvitro_solnezo_headless_Public_DataModel_OTProxyType_ (nint jnienv, nint native__this, nint native_type)
		{
			// Called from Java. The this handle is mapped to its managed peer with DoNotTransfer,
			// and the argument handle is wrapped the same way, so neither Java reference is
			// released here.
			global::Com.Solvitro.Solnezo.Headless.Public.DataModel.IOTProxyManager __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.DataModel.IOTProxyManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTProxyType? type = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTProxyType> (native_type, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The result goes back to Java as a new local reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetProxyDomain (type));
		}
#pragma warning restore 0169

		IntPtr id_getProxyDomain_Lcom_solvitro_solnezo_headless_Public_DataModel_OTProxyType_;
		public unsafe global::Java.Net.URL? GetProxyDomain (global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTProxyType? type)
		{
			// A zero field means the method ID has not been looked up yet; from the second call
			// on, the cached ID is reused.
			if (id_getProxyDomain_Lcom_solvitro_solnezo_headless_Public_DataModel_OTProxyType_ == IntPtr.Zero)
				id_getProxyDomain_Lcom_solvitro_solnezo_headless_Public_DataModel_OTProxyType_ = JNIEnv.GetMethodID (class_ref, "getProxyDomain", "(Lcom/solvitro/solnezo/headless/Public/DataModel/OTProxyType;)Ljava/net/URL;");
			JValue* __args = stackalloc JValue [1];
			// A null type is passed to Java as a zero handle, which Java receives as null.
			__args [0] = new JValue (type == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
			// TransferLocalRef gives ownership of the returned local reference to the wrapper, so
			// the caller gets a managed URL and has no JNI reference left to free.
			return global::Java.Lang.Object.GetObject<global::Java.Net.URL> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getProxyDomain_Lcom_solvitro_solnezo_headless_Public_DataModel_OTProxyType_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Describes the Java type to the binding runtime; JniPeerMembers, ThresholdType and
		/// java_class_ref all read from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/solvitro/solnezo/headless/Public/DataModel/OTProxyManager", typeof (IOTProxyManagerInvoker));
	}
}
#pragma warning restore 1591
