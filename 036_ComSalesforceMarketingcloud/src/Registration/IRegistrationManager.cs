/*
 * Exposes the Java RegistrationManager interface, with its nested Editor and
 * RegistrationEventListener interfaces, to managed code over JNI. The two Invoker classes wrap
 * Java objects that implement these interfaces. Each outgoing call resolves a method ID on the
 * object's own class the first time and caches it, turns the arguments into JNI references, calls
 * through JNIEnv, wraps the returned object and frees the temporary references. The static n_
 * callbacks run the other way: Java calls into a managed implementation found from the native this
 * handle, and the arguments are read without taking ownership. The Implementor class is a
 * Java-visible listener that turns each onRegistrationReceived call into an EventHandler
 * invocation carrying a RegistrationEventEventArgs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Registration
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/registration/RegistrationManager", "", "Com.Salesforce.Marketingcloud.Registration.IRegistrationManagerInvoker")]
	public partial interface IRegistrationManager : global::Android.Runtime.IJavaObject
	{
		/// <summary>
		/// JNI member table for the Java RegistrationManager type. The A property reads its static
		/// field through this table, so A depends on this initializer having resolved the class.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/registration/RegistrationManager", typeof (IRegistrationManager), true);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager']/field[@name='LOG_TAG']"
		[Obsolete ("While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
		[Register ("b")]
		public const string B = (string) "Android";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager']/field[@name='MAX_TOTAL_ATTRIBUTE_COUNT']"
		[Register ("c")]
		public const int C = (int) 128;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager']/field[@name='PLATFORM']"
		[Obsolete ("While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
		[Register ("a")]
		public static unsafe string A {
			// Reads the static Java field "a" on each access and does not cache it, so a change on
			// the Java side shows up on the next read.
			get {
				// The field key is the field name, a dot and the JNI type signature, so "a" here
				// is typed as java.lang.String.
				const string __id = "a.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef lets the conversion take the local reference returned by
				// GetObjectValue and release it, so repeated reads do not pile up local
				// references.
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager']/method[@name='getAttributes' and count(parameter)=0]"
		global::System.Collections.Generic.IDictionary<string, string> Attributes {
			// The Register attribute binds this getter to Java getAttributes, whose signature
			// returns a java.util.Map; the managed side sees that map as an IDictionary of string
			// to string.
			[Register ("getAttributes", "()Ljava/util/Map;", "GetGetAttributesHandler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManagerInvoker, MarketingCloudSDK.Net.Android")]
			get;
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager']/method[@name='getContactKey' and count(parameter)=0]"
		string ContactKey {
			// Bound to the Java getContactKey getter; the read-side counterpart of
			// Editor.SetContactKey, which only takes effect through an editor.
			[Register ("getContactKey", "()Ljava/lang/String;", "GetGetContactKeyHandler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManagerInvoker, MarketingCloudSDK.Net.Android")]
			get;
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager']/method[@name='getDeviceId' and count(parameter)=0]"
		string DeviceId {
			// Bound to getDeviceId; read-only, since no editor method in this document writes it.
			[Register ("getDeviceId", "()Ljava/lang/String;", "GetGetDeviceIdHandler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManagerInvoker, MarketingCloudSDK.Net.Android")]
			get;
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager']/method[@name='getSignedString' and count(parameter)=0]"
		string SignedString {
			// Bound to getSignedString; the value is set through Editor.SetSignedString followed
			// by Commit.
			[Register ("getSignedString", "()Ljava/lang/String;", "GetGetSignedStringHandler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManagerInvoker, MarketingCloudSDK.Net.Android")]
			get;
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager']/method[@name='getSystemToken' and count(parameter)=0]"
		string SystemToken {
			// Bound to getSystemToken; like the other getters, it has no managed setter and is
			// read from Java on each call.
			[Register ("getSystemToken", "()Ljava/lang/String;", "GetGetSystemTokenHandler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManagerInvoker, MarketingCloudSDK.Net.Android")]
			get;
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager']/method[@name='getTags' and count(parameter)=0]"
		global::System.Collections.Generic.ICollection<string> Tags {
			// The Java getter returns a java.util.Set, exposed here as an ICollection of strings.
			// Tag changes go through the Editor methods, not through this collection.
			[Register ("getTags", "()Ljava/util/Set;", "GetGetTagsHandler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManagerInvoker, MarketingCloudSDK.Net.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager']/method[@name='edit' and count(parameter)=0]"
		[Register ("edit", "()Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetEditHandler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManagerInvoker, MarketingCloudSDK.Net.Android")]
		global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor Edit ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager']/method[@name='registerForRegistrationEvents' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.registration.RegistrationManager.RegistrationEventListener']]"
		[Register ("registerForRegistrationEvents", "(Lcom/salesforce/marketingcloud/registration/RegistrationManager$RegistrationEventListener;)V", "GetRegisterForRegistrationEvents_Lcom_salesforce_marketingcloud_registration_RegistrationManager_RegistrationEventListener_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManagerInvoker, MarketingCloudSDK.Net.Android")]
		void RegisterForRegistrationEvents (global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IRegistrationEventListener? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager']/method[@name='unregisterForRegistrationEvents' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.registration.RegistrationManager.RegistrationEventListener']]"
		[Register ("unregisterForRegistrationEvents", "(Lcom/salesforce/marketingcloud/registration/RegistrationManager$RegistrationEventListener;)V", "GetUnregisterForRegistrationEvents_Lcom_salesforce_marketingcloud_registration_RegistrationManager_RegistrationEventListener_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManagerInvoker, MarketingCloudSDK.Net.Android")]
		void UnregisterForRegistrationEvents (global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IRegistrationEventListener? p0);

		/// <summary>
		/// DoNotGenerateAcw keeps this type from getting its own Java callable wrapper. It only
		/// wraps existing Java Editor instances that arrive without a managed peer.
		/// </summary>
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/registration/RegistrationManager$Editor", DoNotGenerateAcw=true)]
		internal class IEditorInvoker : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor {
			
			/// <summary>
			/// Peer member table keyed to the Editor interface type. It supplies java_class_ref for
			/// Validate and the managed peer type for ThresholdType.
			/// </summary>
			private static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/registration/RegistrationManager$Editor", typeof (IEditorInvoker));
			
			/// <summary>
			/// Global reference to the runtime class of the wrapped object, not of the interface.
			/// Method IDs are looked up on it, and Dispose releases it.
			/// </summary>
			private IntPtr class_ref;
			/// <summary>
			/// Class handle of the Editor interface itself. Validate uses it to check that an
			/// incoming handle really implements the interface.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
			
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Hands the base class this type's member table, so JNI lookups made through the
				// base use the Editor interface.
				get { return _members; }
			}
			
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Exposes the instance's concrete class to the base Java.Lang.Object machinery; it
				// stays IntPtr.Zero after Dispose.
				get { return class_ref; }
			}
			
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Reports IEditorInvoker as the managed peer type to the base class.
				get { return _members.ManagedPeerType; }
			}
			
			/// <summary>
			/// Wraps a raw JNI handle as an IEditor. The transfer value decides whether the wrapper
			/// takes ownership of the handle's reference.
			/// </summary>
			public static global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (handle, transfer)!;
			}
			
			/// <summary>
			/// Runs inside the base constructor call, so a handle of the wrong type throws before
			/// any wrapper takes ownership of it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// For example, a handle to a java.lang.String fails this check. The message then
				// names java.lang.String as the source type and the Editor interface as the
				// target.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.registration.RegistrationManager.Editor"));
				return handle;
			}
			
			/// <summary>
			/// Releases the class_ref global reference before the base disposes the object handle;
			/// each invoker owns exactly one class reference.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// Zeroing the field makes a second Dispose call skip DeleteGlobalRef instead of
				// deleting a stale reference.
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}
			
			/// <summary>
			/// Validate(handle) runs first, then the base adopts the handle under the given
			/// ownership, and only then does the body query its class.
			/// </summary>
			public IEditorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, valid only for the current JNI frame,
				// so it is promoted to a global one before being stored.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local class reference is no longer needed once the global copy exists;
				// deleting it keeps the local reference table from growing.
				JNIEnv.DeleteLocalRef (local_ref);
			}
			
			/// <summary>
			/// Cached delegate for the Java-to-managed addTag callback, built once per process and
			/// shared by all instances.
			/// </summary>
			static Delegate? cb_addTag_Ljava_lang_String_;
			/// <summary>
			/// Named in the connector string of the Register attribute on IEditor.AddTag. Delegate
			/// creation is lazy and happens at most once while the field stays set.
			/// </summary>
			static Delegate GetAddTag_Ljava_lang_String_Handler ()
			{
				if (cb_addTag_Ljava_lang_String_ == null)
					cb_addTag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddTag_Ljava_lang_String_);
				return cb_addTag_Ljava_lang_String_;
			}
			
			/// <summary>
			/// Entry point when Java calls addTag on an object backed by a managed IEditor
			/// implementation. It finds that object, converts the argument, calls it and returns
			/// the result as a JNI handle.
			/// </summary>
			static IntPtr n_AddTag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// DoNotTransfer because the this reference belongs to the JNI caller; the managed
				// side must not delete it.
				global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java string into a managed string; a null Java reference gives null.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// ToLocalJniHandle produces a fresh local reference for the returned editor, which
				// the JNI caller then owns.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddTag (p0));
				return __ret;
			}
			
			/// <summary>
			/// Per-instance cache of the addTag method ID. It stays IntPtr.Zero until the first
			/// call.
			/// </summary>
			IntPtr id_addTag_Ljava_lang_String_;
			public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor AddTag (string? p0)
			{
				// The ID is resolved against class_ref, the object's concrete class, and the name
				// plus JNI signature must match the Java method exactly or the lookup fails.
				if (id_addTag_Ljava_lang_String_ == IntPtr.Zero)
					id_addTag_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addTag", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
				// Creates a Java string as a local reference. It is deleted after the call, so
				// each call frees the string it created.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// The JNI argument block lives on the stack and has one slot per Java parameter.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rm = JNIEnv.CallObjectMethod  (Handle, id_addTag_Ljava_lang_String_, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// owns and frees it; the caller must not delete __rm.
				var __r = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (__rm, JniHandleOwnership.TransferLocalRef)!;
				// The argument string is freed only after the call and the wrapping of the result,
				// because Java may use it until the call returns.
				JNIEnv.DeleteLocalRef (native_p0);
				return __r;
			}
			
			/// <summary>
			/// Cached callback delegate for addTags with an Iterable argument; created on first
			/// request and reused afterwards.
			/// </summary>
			static Delegate? cb_addTags_Ljava_lang_Iterable_;
			static Delegate GetAddTags_Ljava_lang_Iterable_Handler ()
			{
				if (cb_addTags_Ljava_lang_Iterable_ == null)
					cb_addTags_Ljava_lang_Iterable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddTags_Ljava_lang_Iterable_);
				return cb_addTags_Ljava_lang_Iterable_;
			}
			
			/// <summary>
			/// Java-to-managed entry for addTags(Iterable). The iterable is wrapped without taking
			/// ownership and passed on unchanged.
			/// </summary>
			static IntPtr n_AddTags_Ljava_lang_Iterable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// GetObject may return an existing managed peer for the handle or create a wrapper
				// around it; DoNotTransfer leaves the reference with Java.
				global::Java.Lang.IIterable? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddTags (p0));
				return __ret;
			}
			
			IntPtr id_addTags_Ljava_lang_Iterable_;
			/// <summary>
			/// Unlike the string overloads, no temporary JNI reference is created here, so nothing
			/// needs to be deleted after the call.
			/// </summary>
			public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor AddTags (global::Java.Lang.IIterable? p0)
			{
				if (id_addTags_Ljava_lang_Iterable_ == IntPtr.Zero)
					id_addTags_Ljava_lang_Iterable_ = JNIEnv.GetMethodID (class_ref, "addTags", "(Ljava/lang/Iterable;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
				JValue* __args = stackalloc JValue [1];
				// A managed null becomes a Java null. Otherwise the peer's existing Handle is
				// passed directly, which requires p0 to be a Java.Lang.Object.
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = JNIEnv.CallObjectMethod  (Handle, id_addTags_Ljava_lang_Iterable_, __args);
				// The result is wrapped with TransferLocalRef, so the new wrapper owns the
				// returned reference.
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (__rm, JniHandleOwnership.TransferLocalRef)!;
			}
			
			/// <summary>
			/// Cached callback delegate for the String[] overload of addTags.
			/// </summary>
			static Delegate? cb_addTags_arrayLjava_lang_String_;
			static Delegate GetAddTags_arrayLjava_lang_String_Handler ()
			{
				if (cb_addTags_arrayLjava_lang_String_ == null)
					cb_addTags_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddTags_arrayLjava_lang_String_);
				return cb_addTags_arrayLjava_lang_String_;
			}
			
			/// <summary>
			/// Java-to-managed entry for addTags(String[]). The Java array is copied into a managed
			/// array, the implementation runs, and then any element changes are copied back.
			/// </summary>
			static IntPtr n_AddTags_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// GetArray builds a new managed string array from the Java array's elements; a
				// null Java array gives null.
				string?[]? p0 = (string?[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddTags (p0));
				// Writes the managed elements back into the Java array, so a managed
				// implementation that edits the array is seen by the Java caller. This is skipped
				// when p0 is null.
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}
			
			IntPtr id_addTags_arrayLjava_lang_String_;
			/// <summary>
			/// params lets callers write AddTags("a", "b") without building an array; the method
			/// then sends one Java String[] of length 2.
			/// </summary>
			public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor AddTags (params string?[]? p0)
			{
				if (id_addTags_arrayLjava_lang_String_ == IntPtr.Zero)
					id_addTags_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addTags", "([Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
				// NewArray creates a Java String[] local reference holding copies of the managed
				// elements.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rm = JNIEnv.CallObjectMethod  (Handle, id_addTags_arrayLjava_lang_String_, __args);
				var __r = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (__rm, JniHandleOwnership.TransferLocalRef)!;
				// Only a non-null input produced a Java array, so both the copy-back and the
				// delete are conditional on p0.
				if (p0 != null) {
					// Copies the Java array back into the caller's array. For example, if Java
					// replaced element 0 of ["a","b"], the managed array shows that change after
					// the call.
					JNIEnv.CopyArray (native_p0, p0);
					// Deletes the temporary Java array once its contents have been copied back.
					JNIEnv.DeleteLocalRef (native_p0);
				}
				return __r;
			}
			
			/// <summary>
			/// Cached callback delegate for clearAttribute.
			/// </summary>
			static Delegate? cb_clearAttribute_Ljava_lang_String_;
			static Delegate GetClearAttribute_Ljava_lang_String_Handler ()
			{
				if (cb_clearAttribute_Ljava_lang_String_ == null)
					cb_clearAttribute_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ClearAttribute_Ljava_lang_String_);
				return cb_clearAttribute_Ljava_lang_String_;
			}
			
			/// <summary>
			/// Java-to-managed entry for clearAttribute: the same steps as the addTag callback,
			/// with the attribute name as the argument.
			/// </summary>
			static IntPtr n_ClearAttribute_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ClearAttribute (p0));
				return __ret;
			}
			
			IntPtr id_clearAttribute_Ljava_lang_String_;
			/// <summary>
			/// Calls Java clearAttribute with one key. The removal is staged on the editor like
			/// every other change here.
			/// </summary>
			public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor ClearAttribute (string? p0)
			{
				if (id_clearAttribute_Ljava_lang_String_ == IntPtr.Zero)
					id_clearAttribute_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "clearAttribute", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
				// A temporary Java string for the key; it is released after the result has been
				// wrapped.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rm = JNIEnv.CallObjectMethod  (Handle, id_clearAttribute_Ljava_lang_String_, __args);
				var __r = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (__rm, JniHandleOwnership.TransferLocalRef)!;
				JNIEnv.DeleteLocalRef (native_p0);
				return __r;
			}
			
			/// <summary>
			/// Cached callback delegate for the Iterable overload of clearAttributes.
			/// </summary>
			static Delegate? cb_clearAttributes_Ljava_lang_Iterable_;
			static Delegate GetClearAttributes_Ljava_lang_Iterable_Handler ()
			{
				if (cb_clearAttributes_Ljava_lang_Iterable_ == null)
					cb_clearAttributes_Ljava_lang_Iterable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ClearAttributes_Ljava_lang_Iterable_);
				return cb_clearAttributes_Ljava_lang_Iterable_;
			}
			
			/// <summary>
			/// Java-to-managed entry for clearAttributes(Iterable): the iterable is wrapped without
			/// taking ownership, and the returned editor is handed back as a new local reference.
			/// </summary>
			static IntPtr n_ClearAttributes_Ljava_lang_Iterable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.IIterable? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ClearAttributes (p0));
				return __ret;
			}
			
			IntPtr id_clearAttributes_Ljava_lang_Iterable_;
			/// <summary>
			/// Passes the iterable's existing handle, or Java null, with no temporary reference to
			/// free.
			/// </summary>
			public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor ClearAttributes (global::Java.Lang.IIterable? p0)
			{
				if (id_clearAttributes_Ljava_lang_Iterable_ == IntPtr.Zero)
					id_clearAttributes_Ljava_lang_Iterable_ = JNIEnv.GetMethodID (class_ref, "clearAttributes", "(Ljava/lang/Iterable;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = JNIEnv.CallObjectMethod  (Handle, id_clearAttributes_Ljava_lang_Iterable_, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (__rm, JniHandleOwnership.TransferLocalRef)!;
			}
			
			/// <summary>
			/// Cached callback delegate for the String[] overload of clearAttributes.
			/// </summary>
			static Delegate? cb_clearAttributes_arrayLjava_lang_String_;
			static Delegate GetClearAttributes_arrayLjava_lang_String_Handler ()
			{
				if (cb_clearAttributes_arrayLjava_lang_String_ == null)
					cb_clearAttributes_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ClearAttributes_arrayLjava_lang_String_);
				return cb_clearAttributes_arrayLjava_lang_String_;
			}
			
			/// <summary>
			/// Java-to-managed entry for clearAttributes(String[]). It copies the array in and
			/// writes the elements back out after the call, as the addTags array callback does.
			/// </summary>
			static IntPtr n_ClearAttributes_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string?[]? p0 = (string?[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ClearAttributes (p0));
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}
			
			IntPtr id_clearAttributes_arrayLjava_lang_String_;
			/// <summary>
			/// Sends the keys as one Java String[], then copies the array back into the managed
			/// params array and frees it.
			/// </summary>
			public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor ClearAttributes (params string?[]? p0)
			{
				if (id_clearAttributes_arrayLjava_lang_String_ == IntPtr.Zero)
					id_clearAttributes_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "clearAttributes", "([Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
				// The temporary Java array is a local reference that lasts for this call only.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rm = JNIEnv.CallObjectMethod  (Handle, id_clearAttributes_arrayLjava_lang_String_, __args);
				var __r = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (__rm, JniHandleOwnership.TransferLocalRef)!;
				// Copy-back and release happen only when an array was actually created from a
				// non-null p0.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				return __r;
			}
			
			/// <summary>
			/// Cached callback delegate for clearTags, which has no arguments.
			/// </summary>
			static Delegate? cb_clearTags;
			static Delegate GetClearTagsHandler ()
			{
				if (cb_clearTags == null)
					cb_clearTags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ClearTags);
				return cb_clearTags;
			}
			
			/// <summary>
			/// Java-to-managed entry for clearTags; apart from this, only the editor itself crosses
			/// the boundary.
			/// </summary>
			static IntPtr n_ClearTags (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ClearTags ());
				return __ret;
			}
			
			IntPtr id_clearTags;
			/// <summary>
			/// Calls Java clearTags, which takes no arguments, so no argument block is built.
			/// </summary>
			public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor ClearTags ()
			{
				if (id_clearTags == IntPtr.Zero)
					id_clearTags = JNIEnv.GetMethodID (class_ref, "clearTags", "()Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
				// This overload of CallObjectMethod takes no argument array, matching the empty
				// parameter list in the signature.
				var __rm = JNIEnv.CallObjectMethod  (Handle, id_clearTags);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (__rm, JniHandleOwnership.TransferLocalRef)!;
			}
			
			/// <summary>
			/// Cached callback delegate for commit; its delegate type differs from the others
			/// because the return is a boolean.
			/// </summary>
			static Delegate? cb_commit;
			static Delegate GetCommitHandler ()
			{
				if (cb_commit == null)
					cb_commit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Commit);
				return cb_commit;
			}
			
			/// <summary>
			/// Java-to-managed entry for commit. It returns the managed result directly, since a
			/// boolean needs no handle conversion.
			/// </summary>
			static bool n_Commit (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.Commit ();
				return __ret;
			}
			
			IntPtr id_commit;
			/// <summary>
			/// Applies the staged edits through Java commit and returns the boolean Java reports.
			/// </summary>
			public unsafe bool Commit ()
			{
				if (id_commit == IntPtr.Zero)
					id_commit = JNIEnv.GetMethodID (class_ref, "commit", "()Z");
				// CallBooleanMethod returns a primitive, so there is no reference to wrap or
				// release.
				var __rm = JNIEnv.CallBooleanMethod  (Handle, id_commit);
				return __rm;
			}
			
			/// <summary>
			/// Cached callback delegate for removeTag.
			/// </summary>
			static Delegate? cb_removeTag_Ljava_lang_String_;
			static Delegate GetRemoveTag_Ljava_lang_String_Handler ()
			{
				if (cb_removeTag_Ljava_lang_String_ == null)
					cb_removeTag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RemoveTag_Ljava_lang_String_);
				return cb_removeTag_Ljava_lang_String_;
			}
			
			/// <summary>
			/// Java-to-managed entry for removeTag: converts the tag string and returns the editor
			/// as a new local reference.
			/// </summary>
			static IntPtr n_RemoveTag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RemoveTag (p0));
				return __ret;
			}
			
			IntPtr id_removeTag_Ljava_lang_String_;
			/// <summary>
			/// Calls Java removeTag with one tag and frees the temporary string afterwards.
			/// </summary>
			public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor RemoveTag (string? p0)
			{
				if (id_removeTag_Ljava_lang_String_ == IntPtr.Zero)
					id_removeTag_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "removeTag", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rm = JNIEnv.CallObjectMethod  (Handle, id_removeTag_Ljava_lang_String_, __args);
				var __r = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (__rm, JniHandleOwnership.TransferLocalRef)!;
				JNIEnv.DeleteLocalRef (native_p0);
				return __r;
			}
			
			/// <summary>
			/// Cached callback delegate for the Iterable overload of removeTags.
			/// </summary>
			static Delegate? cb_removeTags_Ljava_lang_Iterable_;
			static Delegate GetRemoveTags_Ljava_lang_Iterable_Handler ()
			{
				if (cb_removeTags_Ljava_lang_Iterable_ == null)
					cb_removeTags_Ljava_lang_Iterable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RemoveTags_Ljava_lang_Iterable_);
				return cb_removeTags_Ljava_lang_Iterable_;
			}
			
			/// <summary>
			/// Java-to-managed entry for removeTags(Iterable); ownership of the incoming reference
			/// stays with Java.
			/// </summary>
			static IntPtr n_RemoveTags_Ljava_lang_Iterable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.IIterable? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RemoveTags (p0));
				return __ret;
			}
			
			IntPtr id_removeTags_Ljava_lang_Iterable_;
			/// <summary>
			/// Passes the iterable straight through by its handle; a null becomes Java null.
			/// </summary>
			public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor RemoveTags (global::Java.Lang.IIterable? p0)
			{
				if (id_removeTags_Ljava_lang_Iterable_ == IntPtr.Zero)
					id_removeTags_Ljava_lang_Iterable_ = JNIEnv.GetMethodID (class_ref, "removeTags", "(Ljava/lang/Iterable;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = JNIEnv.CallObjectMethod  (Handle, id_removeTags_Ljava_lang_Iterable_, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (__rm, JniHandleOwnership.TransferLocalRef)!;
			}
			
			/// <summary>
			/// Cached callback delegate for the String[] overload of removeTags.
			/// </summary>
			static Delegate? cb_removeTags_arrayLjava_lang_String_;
			static Delegate GetRemoveTags_arrayLjava_lang_String_Handler ()
			{
				if (cb_removeTags_arrayLjava_lang_String_ == null)
					cb_removeTags_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RemoveTags_arrayLjava_lang_String_);
				return cb_removeTags_arrayLjava_lang_String_;
			}
			
			/// <summary>
			/// Java-to-managed entry for removeTags(String[]), with the element copy-back done
			/// after the call.
			/// </summary>
			static IntPtr n_RemoveTags_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string?[]? p0 = (string?[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RemoveTags (p0));
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}
			
			IntPtr id_removeTags_arrayLjava_lang_String_;
			/// <summary>
			/// Sends the tags as one Java String[], then copies the array back into the managed
			/// params array and frees it.
			/// </summary>
			public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor RemoveTags (params string?[]? p0)
			{
				if (id_removeTags_arrayLjava_lang_String_ == IntPtr.Zero)
					id_removeTags_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "removeTags", "([Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rm = JNIEnv.CallObjectMethod  (Handle, id_removeTags_arrayLjava_lang_String_, __args);
				var __r = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (__rm, JniHandleOwnership.TransferLocalRef)!;
				// Copy-back and release of the temporary array are skipped when p0 is null.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				return __r;
			}
			
			/// <summary>
			/// Cached callback delegate for setAttribute, which takes two string arguments.
			/// </summary>
			static Delegate? cb_setAttribute_Ljava_lang_String_Ljava_lang_String_;
			static Delegate GetSetAttribute_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_setAttribute_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_setAttribute_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_SetAttribute_Ljava_lang_String_Ljava_lang_String_);
				return cb_setAttribute_Ljava_lang_String_Ljava_lang_String_;
			}
			
			/// <summary>
			/// Java-to-managed entry for setAttribute. Both strings are converted without taking
			/// ownership before the implementation is called.
			/// </summary>
			static IntPtr n_SetAttribute_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetAttribute (p0, p1));
				return __ret;
			}
			
			IntPtr id_setAttribute_Ljava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Calls Java setAttribute with a key and a value, both passed as Java strings.
			/// </summary>
			public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor SetAttribute (string? p0, string? p1)
			{
				if (id_setAttribute_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_setAttribute_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAttribute", "(Ljava/lang/String;Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
				// Two temporary Java strings are created, in argument order, and both are released
				// after the call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				// Two slots, in the order of the JNI signature: the key first, then the value.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				var __rm = JNIEnv.CallObjectMethod  (Handle, id_setAttribute_Ljava_lang_String_Ljava_lang_String_, __args);
				var __r = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (__rm, JniHandleOwnership.TransferLocalRef)!;
				// Each temporary string is deleted on its own; if either were skipped, that local
				// reference would stay alive for the rest of the JNI frame.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				return __r;
			}
			
			/// <summary>
			/// Cached callback delegate for setContactKey.
			/// </summary>
			static Delegate? cb_setContactKey_Ljava_lang_String_;
			static Delegate GetSetContactKey_Ljava_lang_String_Handler ()
			{
				if (cb_setContactKey_Ljava_lang_String_ == null)
					cb_setContactKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetContactKey_Ljava_lang_String_);
				return cb_setContactKey_Ljava_lang_String_;
			}
			
			/// <summary>
			/// Java-to-managed entry for setContactKey, following the single-string pattern.
			/// </summary>
			static IntPtr n_SetContactKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetContactKey (p0));
				return __ret;
			}
			
			IntPtr id_setContactKey_Ljava_lang_String_;
			/// <summary>
			/// Calls Java setContactKey. The value is read back through
			/// IRegistrationManager.ContactKey.
			/// </summary>
			public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor SetContactKey (string? p0)
			{
				if (id_setContactKey_Ljava_lang_String_ == IntPtr.Zero)
					id_setContactKey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setContactKey", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
				// A temporary Java string for the key, freed once the result has been wrapped.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rm = JNIEnv.CallObjectMethod  (Handle, id_setContactKey_Ljava_lang_String_, __args);
				var __r = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (__rm, JniHandleOwnership.TransferLocalRef)!;
				JNIEnv.DeleteLocalRef (native_p0);
				return __r;
			}
			
			/// <summary>
			/// Cached callback delegate for setSignedString.
			/// </summary>
			static Delegate? cb_setSignedString_Ljava_lang_String_;
			static Delegate GetSetSignedString_Ljava_lang_String_Handler ()
			{
				if (cb_setSignedString_Ljava_lang_String_ == null)
					cb_setSignedString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSignedString_Ljava_lang_String_);
				return cb_setSignedString_Ljava_lang_String_;
			}
			
			/// <summary>
			/// Java-to-managed entry for setSignedString, following the single-string pattern.
			/// </summary>
			static IntPtr n_SetSignedString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetSignedString (p0));
				return __ret;
			}
			
			IntPtr id_setSignedString_Ljava_lang_String_;
			/// <summary>
			/// Calls Java setSignedString. The value is read back through
			/// IRegistrationManager.SignedString.
			/// </summary>
			public unsafe global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor SetSignedString (string? p0)
			{
				if (id_setSignedString_Ljava_lang_String_ == IntPtr.Zero)
					id_setSignedString_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSignedString", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;");
				// A temporary Java string freed after the call, as in the other single-string
				// editor methods.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rm = JNIEnv.CallObjectMethod  (Handle, id_setSignedString_Ljava_lang_String_, __args);
				var __r = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor> (__rm, JniHandleOwnership.TransferLocalRef)!;
				JNIEnv.DeleteLocalRef (native_p0);
				return __r;
			}
		}
		
		/// <summary>
		/// Wraps Java listener objects that arrive without a managed peer; DoNotGenerateAcw keeps
		/// it from getting its own Java class.
		/// </summary>
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/registration/RegistrationManager$RegistrationEventListener", DoNotGenerateAcw=true)]
		internal class IRegistrationEventListenerInvoker : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IRegistrationEventListener {
			
			/// <summary>
			/// Peer member table keyed to the RegistrationEventListener interface type.
			/// </summary>
			private static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/registration/RegistrationManager$RegistrationEventListener", typeof (IRegistrationEventListenerInvoker));
			
			/// <summary>
			/// Global reference to the wrapped object's concrete class. onRegistrationReceived is
			/// resolved on it, and Dispose releases it.
			/// </summary>
			private IntPtr class_ref;
			/// <summary>
			/// Class handle of the listener interface, used only by Validate for the instance-of
			/// check.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
			
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}
			
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
			
			public static global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IRegistrationEventListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// Wraps a raw handle as a listener, with the reference ownership given by
				// transfer.
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IRegistrationEventListener> (handle, transfer)!;
			}
			
			/// <summary>
			/// Runs before the base constructor adopts the handle. A handle that is not a
			/// RegistrationEventListener throws InvalidCastException.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.registration.RegistrationManager.RegistrationEventListener"));
				return handle;
			}
			
			/// <summary>
			/// Frees the class_ref global reference, then lets the base dispose the instance
			/// handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// Zeroed so that a repeated Dispose call does not delete the same global reference
				// twice.
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}
			
			/// <summary>
			/// The class lookup needs the adopted Handle, so it runs in the body after the base
			/// constructor.
			/// </summary>
			public IRegistrationEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// The class is promoted to a global reference so it outlives the current JNI
				// frame; the local reference is then dropped.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}
			
			/// <summary>
			/// Cached delegate for the Java-to-managed onRegistrationReceived callback, built once
			/// on first request.
			/// </summary>
			static Delegate? cb_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_;
			static Delegate GetOnRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_Handler ()
			{
				if (cb_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_ == null)
					cb_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_);
				return cb_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_;
			}
			
			/// <summary>
			/// Java-to-managed entry for onRegistrationReceived. It finds the managed listener and
			/// passes it a wrapped Registration; there is no return value.
			/// </summary>
			static void n_OnRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IRegistrationEventListener __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IRegistrationEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The Registration reference belongs to the Java caller, so it is wrapped without
				// taking ownership.
				global::Com.Salesforce.Marketingcloud.Registration.Registration? p0 = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.Registration> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.OnRegistrationReceived (p0);
			}
			
			IntPtr id_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_;
			/// <summary>
			/// Forwards a Registration to the wrapped Java listener, with the method ID resolved
			/// once and then cached.
			/// </summary>
			public unsafe void OnRegistrationReceived (global::Com.Salesforce.Marketingcloud.Registration.Registration? p0)
			{
				if (id_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_ == IntPtr.Zero)
					id_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_ = JNIEnv.GetMethodID (class_ref, "onRegistrationReceived", "(Lcom/salesforce/marketingcloud/registration/Registration;)V");
				JValue* __args = stackalloc JValue [1];
				// A null Registration is sent as Java null; otherwise the object's existing handle
				// is passed without a new reference.
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				// CallVoidMethod is used because the Java method returns void, so there is nothing
				// to wrap or free.
				JNIEnv.CallVoidMethod  (Handle, id_onRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_, __args);
			}
		}
		
		public partial class RegistrationEventEventArgs : global::System.EventArgs
		{
			/// <summary>
			/// Carries the Registration from one listener callback to EventHandler subscribers.
			/// </summary>
			public RegistrationEventEventArgs (global::Com.Salesforce.Marketingcloud.Registration.Registration p0)
			{
				P0 = p0;
			}
			
			/// <summary>
			/// The private setter leaves the Registration fixed once the args object is built.
			/// </summary>
			public global::Com.Salesforce.Marketingcloud.Registration.Registration P0 { get; private set; }
		}
		[global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/registration/RegistrationManager_RegistrationEventListenerImplementor")]
		internal sealed partial class IRegistrationEventListenerImplementor : global::Java.Lang.Object, IRegistrationEventListener {
			
			/// <summary>
			/// Value passed as the sender argument each time Handler is invoked.
			/// </summary>
			object sender;
			/// <summary>
			/// Subscribers that OnRegistrationReceived calls. When it is null, the callback does
			/// nothing.
			/// </summary>
			public EventHandler<global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.RegistrationEventEventArgs>? Handler;
			/// <summary>
			/// Passing IntPtr.Zero to the base leaves the object without a Java peer, and the body
			/// then creates one.
			/// </summary>
			public unsafe IRegistrationEventListenerImplementor (object sender)
				: base (
					IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If the base construction already attached a Java instance, no second instance is
				// created.
				if (Handle != IntPtr.Zero)
					return;
				
				// JNI signature of the Java no-argument constructor used to create the peer.
				const string __id = "()V";
				try {
					// Starts creating the Java-side instance for the runtime type of this object,
					// with no constructor arguments.
					var __r = JniPeerMembers.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
					// Adopts the new local reference as this object's handle; SetHandle takes
					// ownership under TransferLocalRef.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the allocated instance, completing the pairing
					// between the Java and managed objects.
					JniPeerMembers.InstanceMethods.FinishCreateInstance (__id, this, null);
				} finally {
					// In the finally block, so sender is stored even if creating the Java instance
					// throws.
					this.sender = sender;
				}
			}
				
			
			/// <summary>
			/// Called from Java through the listener interface. Each call becomes one Handler
			/// invocation with new event args.
			/// </summary>
			public void OnRegistrationReceived (global::Com.Salesforce.Marketingcloud.Registration.Registration? p0)
			{
				// Copies Handler to a local first, so a handler removed on another thread between
				// the null check and the call cannot cause a null invocation.
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.RegistrationEventEventArgs (p0));
			}
			
			/// <summary>
			/// Returns true once Handler is null, meaning this listener has no subscribers left.
			/// </summary>
			internal static bool __IsEmpty (IRegistrationEventListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}
}
