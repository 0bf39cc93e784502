/*
 * Connects managed code to Java classes through JNI in both directions. OTQRCodeUtils passes five
 * managed arguments to a static Java method, and the two invoker classes wrap Java objects that
 * implement the OTCallback and OTConsentUICallback interfaces so managed code can call their
 * methods. Each class holds a static JniPeerMembers tied to one Java class name, and Java type and
 * method lookups go through it. An invoker first checks the incoming handle against the Java
 * interface, then keeps a global reference to the object's runtime class for method ID lookups
 * until Dispose. The static n_ methods handle calls from Java: they find the managed object behind
 * a JNI handle and forward the call to it.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Qrcode {
	[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/qrcode/OTQRCodeUtils", DoNotGenerateAcw=true)]
	public sealed class OTQRCodeUtils : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table for the Java class named in the string, linked to this managed type;
		/// JniPeerType and StaticMethods below both come from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solvitro/solnezo/headless/qrcode/OTQRCodeUtils", typeof (OTQRCodeUtils));

		/// <summary>
		/// Raw handle of the Java class, the same value that ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1004:AvoidGenCommentMismatch", Justification="Parent doc type is not supported.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1004:AvoidGenCommentMismatch", Justification="Parent doc type is not supported.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1004:AvoidGenCommentMismatch", Justification="Parent doc type is not supported.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer states whether the wrapper takes ownership of
		/// that reference. The constructor is internal, so code outside the assembly cannot create
		/// instances.
		/// </summary>
		internal OTQRCodeUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Bound to the Java static method "a", which takes String, FragmentActivity, String,
		/// String and ImageView and returns void; the parameter order here must match that
		/// signature string.
		/// </summary>
		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Landroidx/fragment/app/FragmentActivity;Ljava/lang/String;Ljava/lang/String;Landroid/widget/ImageView;)V", "")]
		public static unsafe void ShowQrCode (string? p0, global::AndroidX.Fragment.App.FragmentActivity? p1, string? p2, string? p3, global::Android.Widget.ImageView? p4)
		{
			// The three strings become Java local references before the try block, so the finally
			// block can always release them.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
			try {
				// Five argument slots on the stack, one for each parameter, in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				// A null managed object is passed as a null Java reference; otherwise the handle
				// of its Java peer is passed.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				// The key is the method name and signature joined by a dot, and it must match the
				// Register attribute above.
				_members.StaticMethods.InvokeVoidMethod ("a.(Ljava/lang/String;Landroidx/fragment/app/FragmentActivity;Ljava/lang/String;Ljava/lang/String;Landroid/widget/ImageView;)V", __args);
			} finally {
				// Deleting the local references in finally frees them even when the Java call
				// throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				// Only raw handles were passed to Java, so KeepAlive keeps p1 and p4 reachable
				// until the call has returned and stops the collector from finalizing them during
				// it.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p4);
			}
		}
	}
}

namespace Com.Solvitro.Solnezo.Headless.Public {
	/// <summary>
	/// Gives managed code a way to call onFailure and onSuccess on any Java object that implements
	/// the OTCallback interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Public/OTCallback", DoNotGenerateAcw=true)]
	internal class IOTCallbackInvoker : global::Java.Lang.Object, IOTCallback {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solvitro/solnezo/headless/Public/OTCallback", typeof (IOTCallbackInvoker));

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1004:AvoidGenCommentMismatch", Justification="Parent doc type is not supported.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, which may be a concrete
		/// class rather than the interface itself. Method IDs are looked up on it, and
		/// ThresholdClass returns it.
		/// </summary>
		IntPtr class_ref;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1004:AvoidGenCommentMismatch", Justification="Parent doc type is not supported.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return class_ref; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1004:AvoidGenCommentMismatch", Justification="Parent doc type is not supported.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed wrapper for a Java handle through the base lookup; the new modifier
		/// hides the base GetObject.
		/// </summary>
		public static new IOTCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOTCallback> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor's argument list, so it fails before any wrapper exists.
		/// If the object does not implement OTCallback, it throws InvalidCastException naming the
		/// object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.solvitro.solnezo.headless.Public.OTCallback"));
			return handle;
		}

		/// <summary>
		/// Releases the class global reference before the base dispose. Zeroing the field makes a
		/// second Dispose skip the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is only valid in the current JNI frame. It
		/// is promoted to a global reference so later calls can use it, and the local reference is
		/// then deleted.
		/// </summary>
		public IOTCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (base.Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate created on first request and reused after that.
		/// </summary>
		static Delegate? cb_onFailure_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate over n_OnFailure..., cast to the marshalling delegate type that
		/// matches its three-pointer signature.
		/// </summary>
		static Delegate GetOnFailure_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_Handler ()
		{
			if (cb_onFailure_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_ == null)
				cb_onFailure_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFailure_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_);
			return cb_onFailure_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_;
		}

		/// <summary>
		/// Entry point for Java calling into a managed implementation. The handle of this is looked
		/// up without taking ownership and is asserted non-null, while the response argument may
		/// resolve to null.
		/// </summary>
		static void n_OnFailure_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Solvitro.Solnezo.Headless.Public.IOTCallback __this = global::Java.Lang.Object.GetObject<Com.Solvitro.Solnezo.Headless.Public.IOTCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Solvitro.Solnezo.Headless.Public.Response.OTResponse? p0 = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Response.OTResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnFailure (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance. It is zero until the first OnFailure call looks it up on
		/// class_ref.
		/// </summary>
		IntPtr id_onFailure_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_;
		public unsafe void OnFailure (global::Com.Solvitro.Solnezo.Headless.Public.Response.OTResponse? p0)
		{
			if (id_onFailure_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_ == IntPtr.Zero)
				id_onFailure_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_ = JNIEnv.GetMethodID (class_ref, "onFailure", "(Lcom/solvitro/solnezo/headless/Public/Response/OTResponse;)V");
			// One argument: the response handle, or zero when p0 is null.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod (Handle, id_onFailure_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_, __args);
		}

		static Delegate? cb_onSuccess_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_;
#pragma warning disable 0169
		static Delegate GetOnSuccess_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_Handler ()
		{
			if (cb_onSuccess_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_ == null)
				cb_onSuccess_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_);
			return cb_onSuccess_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_;
		}

		/// <summary>
		/// Handles onSuccess the same way n_OnFailure... handles onFailure, differing only in the
		/// managed method it calls.
		/// </summary>
		static void n_OnSuccess_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Solvitro.Solnezo.Headless.Public.IOTCallback __this = global::Java.Lang.Object.GetObject<Com.Solvitro.Solnezo.Headless.Public.IOTCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Solvitro.Solnezo.Headless.Public.Response.OTResponse? p0 = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Response.OTResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (p0);
		}
#pragma warning restore 0169

		IntPtr id_onSuccess_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_;
		/// <summary>
		/// Same steps as OnFailure, except that the Java method name is onSuccess.
		/// </summary>
		public unsafe void OnSuccess (global::Com.Solvitro.Solnezo.Headless.Public.Response.OTResponse? p0)
		{
			if (id_onSuccess_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_ == IntPtr.Zero)
				id_onSuccess_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_ = JNIEnv.GetMethodID (class_ref, "onSuccess", "(Lcom/solvitro/solnezo/headless/Public/Response/OTResponse;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod (Handle, id_onSuccess_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_, __args);
		}
	}

	/// <summary>
	/// Follows the same pattern for the OTConsentUICallback interface, whose only method is
	/// onCompletion, which takes no arguments.
	/// </summary>
	[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Public/OTConsentUICallback", DoNotGenerateAcw=true)]
	internal class IOTConsentUICallbackInvoker : global::Java.Lang.Object, IOTConsentUICallback {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solvitro/solnezo/headless/Public/OTConsentUICallback", typeof (IOTConsentUICallbackInvoker));

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1004:AvoidGenCommentMismatch", Justification="Parent doc type is not supported.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members; }
		}

		IntPtr class_ref;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1004:AvoidGenCommentMismatch", Justification="Parent doc type is not supported.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return class_ref; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1004:AvoidGenCommentMismatch", Justification="Parent doc type is not supported.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members.ManagedPeerType; }
		}

		public static new IOTConsentUICallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOTConsentUICallback> (handle, transfer);
		}

		/// <summary>
		/// Runs before base construction, as in the other invoker, and names OTConsentUICallback in
		/// its error message.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.solvitro.solnezo.headless.Public.OTConsentUICallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Same order as the other invoker: take a local class reference, promote it to a global
		/// reference, then delete the local one.
		/// </summary>
		public IOTConsentUICallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (base.Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onCompletion;
#pragma warning disable 0169
		/// <summary>
		/// Uses a different delegate type from the other handlers because n_OnCompletion takes only
		/// the environment and this pointers.
		/// </summary>
		static Delegate GetOnCompletionHandler ()
		{
			if (cb_onCompletion == null)
				cb_onCompletion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCompletion);
			return cb_onCompletion;
		}

		/// <summary>
		/// Finds the managed implementation behind the Java object and calls its OnCompletion. No
		/// argument needs converting.
		/// </summary>
		static void n_OnCompletion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solvitro.Solnezo.Headless.Public.IOTConsentUICallback __this = global::Java.Lang.Object.GetObject<Com.Solvitro.Solnezo.Headless.Public.IOTConsentUICallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCompletion ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance and looked up on the first OnCompletion call.
		/// </summary>
		IntPtr id_onCompletion;
		public unsafe void OnCompletion ()
		{
			if (id_onCompletion == IntPtr.Zero)
				id_onCompletion = JNIEnv.GetMethodID (class_ref, "onCompletion", "()V");
			// Called with no argument array because the Java signature is ()V.
			JNIEnv.CallVoidMethod (Handle, id_onCompletion);
		}
	}
}
