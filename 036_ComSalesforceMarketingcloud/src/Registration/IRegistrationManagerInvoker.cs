/*
 * Wraps a Java object that implements the registration-manager interface so managed code can call
 * it through IRegistrationManager. Construction checks the handle's Java type and keeps a global
 * reference to the object's own class. Each Java method ID is looked up on that class the first
 * time it is used and kept in a per-instance field. Getters turn returned Java strings, maps and
 * sets into managed types, and Dispose frees the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Registration
{
	/// <summary>
	/// The peer of a Java object that implements RegistrationManager (the invoker its [Register]
	/// names): each member calls the Java method of the same signature on the object's own class.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/registration/RegistrationManager", DoNotGenerateAcw=true)]
	internal class IRegistrationManagerInvoker : global::Java.Lang.Object, IRegistrationManager {

		/// <summary>
		/// Used only for the interface's class handle in Validate and for the managed type; method
		/// lookups go through class_ref instead.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/registration/RegistrationManager", typeof (IRegistrationManagerInvoker));

		/// <summary>
		/// Global reference to the wrapped object's runtime class, created in the constructor and
		/// freed in Dispose; every method ID is looked up on it.
		/// </summary>
		private IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runs before the base constructor, so a handle of the wrong Java type throws
		/// InvalidCastException before any peer exists; a matching handle is returned unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.registration.RegistrationManager"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The check and the zeroing afterwards stop a second Dispose from deleting the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRegistrationManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes back as a local reference; it is made global so it outlives this
			// call, and the local one is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Method IDs start at zero and each is looked up once, on first use, then reused. A method
		/// ID stays valid while its class is loaded, and the global class_ref keeps the class
		/// loaded.
		/// </summary>
		IntPtr id_getAttributes;
		public unsafe global::System.Collections.Generic.IDictionary<string, string> Attributes {
			get {
				if (id_getAttributes == IntPtr.Zero)
					id_getAttributes = JNIEnv.GetMethodID (class_ref, "getAttributes", "()Ljava/util/Map;");
				// The returned local reference to the Java map is handed to FromJniHandle, which
				// takes ownership and gives back an IDictionary of strings.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getAttributes), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getContactKey;
		public unsafe string ContactKey {
			get {
				if (id_getContactKey == IntPtr.Zero)
					id_getContactKey = JNIEnv.GetMethodID (class_ref, "getContactKey", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getContactKey), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getDeviceId;
		public unsafe string DeviceId {
			get {
				if (id_getDeviceId == IntPtr.Zero)
					id_getDeviceId = JNIEnv.GetMethodID (class_ref, "getDeviceId", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDeviceId), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getSignedString;
		public unsafe string SignedString {
			get {
				if (id_getSignedString == IntPtr.Zero)
					id_getSignedString = JNIEnv.GetMethodID (class_ref, "getSignedString", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSignedString), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getSystemToken;
		public unsafe string SystemToken {
			get {
				if (id_getSystemToken == IntPtr.Zero)
					id_getSystemToken = JNIEnv.GetMethodID (class_ref, "getSystemToken", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSystemToken), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getTags;
		public unsafe global::System.Collections.Generic.ICollection<string> Tags {
			get {
				if (id_getTags == IntPtr.Zero)
					id_getTags = JNIEnv.GetMethodID (class_ref, "getTags", "()Ljava/util/Set;");
				// The Java Set is returned as an ICollection of strings, taking ownership of the
				// local reference in the same way.
				return global::Android.Runtime.JavaCollection<string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getTags), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_edit;
		public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor Edit ()
		{
			if (id_edit == IntPtr.Zero)
				id_edit = JNIEnv.GetMethodID (class_ref, "edit", "()Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
			// The returned editor is wrapped as a managed IEditor peer, taking ownership of the
			// local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (JNIEnv.CallObjectMethod (Handle, id_edit), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_registerForRegistrationEvents;
		public unsafe void RegisterForRegistrationEvents (global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IRegistrationEventListener? p0)
		{
			if (id_registerForRegistrationEvents == IntPtr.Zero)
				id_registerForRegistrationEvents = JNIEnv.GetMethodID (class_ref, "registerForRegistrationEvents", "(Lcom/salesforce/marketingcloud/registration/RegistrationManager$RegistrationEventListener;)V");
			JValue* __args = stackalloc JValue [1];
			// A null listener passes a null handle. Otherwise the listener is cast to
			// Java.Lang.Object to get its handle, so a listener that is not one throws
			// InvalidCastException here.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_registerForRegistrationEvents, __args);
		}

		IntPtr id_unregisterForRegistrationEvents;
		public unsafe void UnregisterForRegistrationEvents (global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IRegistrationEventListener? p0)
		{
			if (id_unregisterForRegistrationEvents == IntPtr.Zero)
				id_unregisterForRegistrationEvents = JNIEnv.GetMethodID (class_ref, "unregisterForRegistrationEvents", "(Lcom/salesforce/marketingcloud/registration/RegistrationManager$RegistrationEventListener;)V");
			JValue* __args = stackalloc JValue [1];
			// The listener argument is handled the same way as in RegisterForRegistrationEvents.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_unregisterForRegistrationEvents, __args);
		}
	}
}
