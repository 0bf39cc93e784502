/*
 * Wraps a Java vendor-utilities class for C# through JNI. Each property, constructor and method
 * converts its managed arguments into JNI references and calls the Java field, constructor or
 * method picked by a name-and-signature id through the shared _members cache. It then wraps any
 * returned Java object as a managed peer and releases the references it created. Overridable
 * methods also get a static delegate and native-callback pair, so Java calls on a managed subclass
 * reach the C# override. The SelectAllButton event is built on SetSelectAllButtonListener and
 * turns Java item clicks into C# handler calls.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Solvitro.Solnezo.Headless.Public;
using Java.Interop;
using Java.Util;
using Org.Json;
using System.Collections;
using System.Collections.Generic;

namespace Com.Solvitro.Solnezo.Headless.Public.Uiutils {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']"
	[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Public/uiutils/OTVendorUtils", DoNotGenerateAcw=true)]
	public partial class OTVendorUtils : global::Java.Lang.Object {


		/// <summary>
		/// Because this is a const, "consent" is copied into every calling assembly when that
		/// assembly is built. A changed value reaches a caller only after the caller is rebuilt.
		/// Register records the Java constant name CONSENT_TYPE for it.
		/// </summary>
		[Register ("CONSENT_TYPE")]
		public const string ConsentType = (string) "consent";

		/// <summary>
		/// The same compile-time rule as ConsentType applies here: callers embed "legIntStatus"
		/// directly, and editing it here does not change builds that were already made.
		/// </summary>
		[Register ("LEGITIMATE_CONSENT_TYPE")]
		public const string LegitimateConsentType = (string) "legIntStatus";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/field[@name='b']"
		[Register ("b")]
		public Org.Json.JSONObject? ConsentVendors {
			// Each read goes to the Java instance field b of type JSONObject. No managed copy is
			// cached, so a reassignment made on the Java side shows up on the next access.
			get {
				// The id is the field name, a dot, then the JNI type descriptor. _members uses it
				// as the key to resolve and cache the field ID. The Java field must match it
				// exactly, or the first access fails at runtime.
				const string __id = "b.Lorg/json/JSONObject;";
				// GetObjectValue returns a new JNI local reference to the field's current value,
				// or a null reference when the field holds Java null.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef gives that local reference to GetObject, which releases it
				// after finding or creating the managed peer. A null field comes back as C# null,
				// so callers must handle null.
				return global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Writes a JSONObject into field b. Assigning null stores Java null into the field.
			set {
				const string __id = "b.Lorg/json/JSONObject;";
				// ToLocalJniHandle makes a new local reference to the value, or a zero handle for
				// null, because the field write needs a raw handle and not a managed wrapper.
				var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					// The JniObjectReference built around native_value only borrows the handle and
					// does not take ownership of it. That is why the reference is deleted
					// explicitly below.
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// The delete sits in finally so the local reference is freed even when
					// SetValue throws. This keeps the thread's local reference table from filling
					// when the setter runs many times without returning to Java.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/field[@name='c']"
		[Register ("c")]
		public Org.Json.JSONObject? LegitVendors {
			// The read pattern is the same as ConsentVendors, but it targets Java field c. The id
			// string below, not the property name, selects the field, so the two must be kept in
			// step when either changes.
			get {
				const string __id = "c.Lorg/json/JSONObject;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// Ownership of the local reference passes into GetObject here, so no
				// DeleteLocalRef follows in the getter.
				return global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// The setter for field c follows the same create, write and release steps as the
			// ConsentVendors setter, with the release in finally.
			set {
				const string __id = "c.Lorg/json/JSONObject;";
				var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// The local reference made from value is freed whether or not the write
					// succeeded.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/field[@name='d']"
		[Register ("d")]
		public Org.Json.JSONObject? GeneralVendors {
			// Reads Java field d as a JSONObject, building a fresh local reference and peer lookup
			// on every access.
			get {
				const string __id = "d.Lorg/json/JSONObject;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Writes field d. A null value clears the Java field to null, and a non-null value is
			// passed by a temporary local reference.
			set {
				const string __id = "d.Lorg/json/JSONObject;";
				var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/field[@name='e']"
		[Register ("e")]
		public Org.Json.JSONObject? GoogleVendors {
			// Reads Java field e. As with the other field properties, nothing is cached on the
			// managed side.
			get {
				const string __id = "e.Lorg/json/JSONObject;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// The setter for field e makes a temporary local reference, stores it in the field and
			// deletes it in finally.
			set {
				const string __id = "e.Lorg/json/JSONObject;";
				var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/field[@name='f']"
		[Register ("f")]
		public Org.Json.JSONObject? IabVendors {
			// Reads Java field f as a JSONObject, or null when the field is null.
			get {
				const string __id = "f.Lorg/json/JSONObject;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Writes field f through a temporary local reference that is released in finally.
			set {
				const string __id = "f.Lorg/json/JSONObject;";
				var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/field[@name='g']"
		[Register ("g")]
		public Org.Json.JSONObject? PurposeVendors {
			// Reads Java field g. Each access resolves through the field ID cached in _members
			// under this id.
			get {
				const string __id = "g.Lorg/json/JSONObject;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Writes field g. The descriptor in the id must stay Lorg/json/JSONObject; to match
			// the Java field type.
			set {
				const string __id = "g.Lorg/json/JSONObject;";
				var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/field[@name='h']"
		[Register ("h")]
		public Org.Json.JSONObject? SelectedVendors {
			// Reads Java field h as a JSONObject and wraps it as a managed peer.
			get {
				const string __id = "h.Lorg/json/JSONObject;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Writes field h with the same create, write and release steps used by every field
			// setter in this class.
			set {
				const string __id = "h.Lorg/json/JSONObject;";
				var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/field[@name='i']"
		[Register ("i")]
		public Org.Json.JSONObject? VendorDetails {
			// Reads Java field i. This is the last of the eight JSONObject field properties, and
			// all of them share one access pattern.
			get {
				const string __id = "i.Lorg/json/JSONObject;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Writes field i. The temporary reference from ToLocalJniHandle is freed in finally.
			set {
				const string __id = "i.Lorg/json/JSONObject;";
				var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// One JniPeerMembers instance is shared by the whole class and keyed by the Java class
		/// name. It resolves the jclass once and caches every field and method ID looked up by the
		/// id strings in this file. The name must match the Java class exactly, including the
		/// mixed-case Public and uiutils path segments, or every member access fails on first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solvitro/solnezo/headless/Public/uiutils/OTVendorUtils", typeof (OTVendorUtils));

		/// <summary>
		/// Exposes the jclass handle cached in _members to other code in this assembly. The handle
		/// belongs to _members, so callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared static _members lets the base Java.Lang.Object machinery resolve
		/// members against this Java class instead of java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and the managed type covered here.
		/// The runtime compares them with an instance's actual type to decide whether a call
		/// dispatches virtually or goes straight to this class's Java implementation.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// ManagedPeerType is OTVendorUtils itself. For an instance of a managed subclass the types
		/// differ, and that difference is what marks the instance as possibly overriding.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping a Java instance that already exists, for example when GetObject
		/// builds a peer for a handle that Java returned. transfer says whether this wrapper takes
		/// over the passed reference or only borrows it.
		/// </summary>
		protected OTVendorUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/constructor[@name='OTVendorUtils' and count(parameter)=3 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='org.json.JSONObject']]"
		[Register (".ctor", "(Lorg/json/JSONObject;Lorg/json/JSONObject;Lorg/json/JSONObject;)V", "")]
		public unsafe OTVendorUtils (Org.Json.JSONObject? p0, Org.Json.JSONObject? p1, Org.Json.JSONObject? p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means a handle was already bound to this object while Java
			// was constructing it. Creating a second Java instance must then be skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The arguments live on the stack only for the length of the call. A null
				// JSONObject is passed as a zero handle, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// StartCreateInstance works from the actual runtime type. For OTVendorUtils itself
				// it runs the three-JSONObject Java constructor directly. For a managed subclass
				// it only allocates an object of the subclass's Java type.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/json/JSONObject;Lorg/json/JSONObject;Lorg/json/JSONObject;)V", GetType (), __args);
				// SetHandle binds the new Java object to this wrapper before FinishCreateInstance.
				// Any call the Java constructor makes into a managed override therefore finds this
				// instance already registered.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// For a managed subclass, this is where the Java constructor actually runs on the
				// allocated object. For the exact OTVendorUtils type nothing remains to be done.
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/json/JSONObject;Lorg/json/JSONObject;Lorg/json/JSONObject;)V", this, __args);
			} finally {
				// Keeps each argument wrapper reachable until the Java constructor returns.
				// Otherwise the garbage collector could finalize a wrapper and release the handle
				// copied into __args while Java is still using it.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Holds the delegate for the Java-to-managed path of getCmpChangedVendors. It is created
		/// on first request and reused after that.
		/// </summary>
		static Delegate? cb_getCmpChangedVendors;
#pragma warning disable 0169
		/// <summary>
		/// This handler is named in the Register attribute on CmpChangedVendors and is asked for
		/// when native methods are registered for a managed subclass.
		/// JNINativeWrapper.CreateDelegate wraps n_GetCmpChangedVendors so a managed exception is
		/// caught before it unwinds through Java frames.
		/// </summary>
		static Delegate GetGetCmpChangedVendorsHandler ()
		{
			if (cb_getCmpChangedVendors is null)
				cb_getCmpChangedVendors = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCmpChangedVendors);
			return cb_getCmpChangedVendors;
		}

		/// <summary>
		/// The entry point when Java calls getCmpChangedVendors on an object whose managed type
		/// overrides CmpChangedVendors. It finds the peer for the borrowed native__this with
		/// DoNotTransfer and reads the managed property. The result is returned as a new local
		/// reference, and a null result becomes a zero handle.
		/// </summary>
		static IntPtr n_GetCmpChangedVendors (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle ( __this.CmpChangedVendors);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='getCmpChangedVendors' and count(parameter)=0]"
		public virtual unsafe Org.Json.JSONObject? CmpChangedVendors {
			// Putting Register on the getter marks getCmpChangedVendors as overridable from C#,
			// with GetGetCmpChangedVendorsHandler as its callback connector.
			[Register ("getCmpChangedVendors", "()Lorg/json/JSONObject;", "GetGetCmpChangedVendorsHandler")]
			get {
				const string __id = "getCmpChangedVendors.()Lorg/json/JSONObject;";
				try {
					// When this is exactly OTVendorUtils, InvokeVirtualObjectMethod uses normal
					// Java virtual dispatch. When this is a managed subclass, it calls the
					// OTVendorUtils Java body nonvirtually, so an override that calls base does
					// not loop back into itself. The null arguments reflect that the method has no
					// parameters.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// From here the returned local reference belongs to GetObject. A Java null
					// yields C# null.
					return global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("a", "(Ljava/lang/String;)Lorg/json/JSONObject;", "")]
		public unsafe Org.Json.JSONObject? FetchVendorJson (string? p0)
		{
			// Calls the Java method a(String) that returns a JSONObject. The Register attribute
			// has an empty connector, so there is no managed override path. The call is nonvirtual
			// and always runs the OTVendorUtils Java body, even when a Java subclass overrides it.
			IntPtr native_p0;
			// A null string is passed as Java null. Otherwise NewString creates a local reference
			// to a Java string holding the same characters.
			if (p0 != null) {
				native_p0 = JNIEnv.NewString (p0);
			} else {
				native_p0 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Several Java methods here share the name a. The descriptor in this id is the
				// only thing that picks this overload, so a mistyped descriptor binds another
				// overload or fails the lookup at runtime.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("a.(Ljava/lang/String;)Lorg/json/JSONObject;", this, __args);
				return global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only a reference that was actually created is deleted. The null path never made
				// one.
				if (p0 != null)
					JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='a' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='boolean']]"
		[Register ("a", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)Z", "")]
		public unsafe bool CheckVendorConsent (string? p0, string? p1, string? p2, bool p3)
		{
			// Calls Java a(String,String,String,boolean) and returns its boolean unchanged. The
			// three strings are converted in order before the try block.
			IntPtr native_p0;
			if (p0 != null) {
				native_p0 = JNIEnv.NewString (p0);
			} else {
				native_p0 = IntPtr.Zero;
			}
			IntPtr native_p1;
			if (p1 != null) {
				native_p1 = JNIEnv.NewString (p1);
			} else {
				native_p1 = IntPtr.Zero;
			}
			IntPtr native_p2;
			if (p2 != null) {
				native_p2 = JNIEnv.NewString (p2);
			} else {
				native_p2 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// p3 crosses as a plain jboolean value, so unlike the strings it needs no cleanup
				// afterwards.
				__args [3] = new JniArgumentValue (p3);
				// This is a nonvirtual boolean call on this instance. The managed bool is the Java
				// result, with no further mapping.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("a.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)Z", this, __args);
				return __rm;
			} finally {
				// Each of the three string references is released separately, behind the same null
				// test that guarded its creation.
				if (p0 != null)
					JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null)
					JNIEnv.DeleteLocalRef (native_p1);
				if (p2 != null)
					JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='a' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='boolean']]"
		[Register ("a", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)V", "")]
		public unsafe void UpdateVendorStatus (string? p0, string? p1, string? p2, string? p3, bool p4)
		{
			// Maps four strings and a boolean onto the void Java method
			// a(String,String,String,String,boolean). Whatever it changes lives on the Java side
			// and is not mirrored in any managed field here.
			IntPtr native_p0;
			if (p0 != null) {
				native_p0 = JNIEnv.NewString (p0);
			} else {
				native_p0 = IntPtr.Zero;
			}
			IntPtr native_p1;
			if (p1 != null) {
				native_p1 = JNIEnv.NewString (p1);
			} else {
				native_p1 = IntPtr.Zero;
			}
			IntPtr native_p2;
			if (p2 != null) {
				native_p2 = JNIEnv.NewString (p2);
			} else {
				native_p2 = IntPtr.Zero;
			}
			IntPtr native_p3;
			if (p3 != null) {
				native_p3 = JNIEnv.NewString (p3);
			} else {
				native_p3 = IntPtr.Zero;
			}
			try {
				// Five slots hold the arguments in Java parameter order: four string handles, then
				// the boolean.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (p4);
				// This is a nonvirtual void call. If the Java method throws, the exception reaches
				// the caller as a managed exception after the finally block has freed the strings.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("a.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)V", this, __args);
			} finally {
				// The cleanup mirrors the four conditional NewString calls above, one release per
				// created reference.
				if (p0 != null)
					JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null)
					JNIEnv.DeleteLocalRef (native_p1);
				if (p2 != null)
					JNIEnv.DeleteLocalRef (native_p2);
				if (p3 != null)
					JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='a' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='org.json.JSONObject'] and parameter[4][@type='boolean']]"
		[Register ("a", "(Ljava/lang/String;Ljava/lang/String;Lorg/json/JSONObject;Z)V", "")]
		public static unsafe void SaveVendorJson (string? p0, string? p1, Org.Json.JSONObject? p2, bool p3)
		{
			// A static call to Java a(String,String,JSONObject,boolean). It needs no OTVendorUtils
			// instance and goes through StaticMethods on the class itself.
			IntPtr native_p0;
			if (p0 != null) {
				native_p0 = JNIEnv.NewString (p0);
			} else {
				native_p0 = IntPtr.Zero;
			}
			IntPtr native_p1;
			if (p1 != null) {
				native_p1 = JNIEnv.NewString (p1);
			} else {
				native_p1 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The JSONObject is passed by its existing handle and not by a new reference. That
				// is why it is kept alive afterwards instead of being deleted.
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3);
				// A static void call, so there is no result to wrap and nothing to transfer back.
				_members.StaticMethods.InvokeVoidMethod ("a.(Ljava/lang/String;Ljava/lang/String;Lorg/json/JSONObject;Z)V", __args);
			} finally {
				if (p0 != null)
					JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null)
					JNIEnv.DeleteLocalRef (native_p1);
				// KeepAlive pairs with the borrowed JSONObject handle. The two string references
				// were created in this method and are deleted instead.
				global::System.GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='a' and count(parameter)=4 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("a", "(Lorg/json/JSONObject;Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void MergeVendorLists (Org.Json.JSONObject? p0, Org.Json.JSONObject? p1, string? p2, string? p3)
		{
			// A static call to Java a(JSONObject,JSONObject,String,String) with no result. The two
			// JSONObjects go by borrowed handle and the two strings by new local references. The
			// finally block therefore frees the strings and keeps the objects alive.
			IntPtr native_p2;
			if (p2 != null) {
				native_p2 = JNIEnv.NewString (p2);
			} else {
				native_p2 = IntPtr.Zero;
			}
			IntPtr native_p3;
			if (p3 != null) {
				native_p3 = JNIEnv.NewString (p3);
			} else {
				native_p3 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null JSONObject in either of the first two slots reaches Java as null. No
				// check is made here.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				_members.StaticMethods.InvokeVoidMethod ("a.(Lorg/json/JSONObject;Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				if (p2 != null)
					JNIEnv.DeleteLocalRef (native_p2);
				if (p3 != null)
					JNIEnv.DeleteLocalRef (native_p3);
				// Both JSONObject wrappers stay reachable until the static call has returned,
				// because their raw handles were copied into __args.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='checkEachVendorEnabledStatus' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='org.json.JSONArray'] and parameter[4][@type='int']]"
		[Register ("checkEachVendorEnabledStatus", "(Ljava/lang/String;Lorg/json/JSONObject;Lorg/json/JSONArray;I)Z", "")]
		public static unsafe bool CheckEachVendorEnabledStatus ([global::Android.Runtime.StringDef (new string[] {"Google", "Iab", "General"}, Type="Com.Solvitro.Solnezo.Headless.Public.OTVendorListMode")] string? p0, Org.Json.JSONObject? p1, Org.Json.JSONArray? p2, int p3)
		{
			// A static call to Java checkEachVendorEnabledStatus. StringDef lists Google, Iab and
			// General as the intended values for p0, but nothing here checks it, so any string or
			// null reaches Java. p3 goes across as a Java int with no range check.
			IntPtr native_p0;
			if (p0 != null) {
				native_p0 = JNIEnv.NewString (p0);
			} else {
				native_p0 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				// The JSONObject and the JSONArray in the next slot both travel as borrowed
				// handles, and both are kept alive in finally.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3);
				// The Java boolean is returned directly, with no managed post-processing.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("checkEachVendorEnabledStatus.(Ljava/lang/String;Lorg/json/JSONObject;Lorg/json/JSONArray;I)Z", __args);
				return __rm;
			} finally {
				if (p0 != null)
					JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// The cache for the clearValues callback delegate. Each overridable method has its own
		/// static field, so their delegates never mix.
		/// </summary>
		static Delegate? cb_clearValues_Lorg_json_JSONObject_Lorg_json_JSONObject_Lorg_json_JSONObject_;
#pragma warning disable 0169
		/// <summary>
		/// The connector named in the Register attribute of ClearValues. It supplies the wrapper
		/// that Java invokes when a managed subclass overrides ClearValues.
		/// </summary>
		static Delegate GetClearValues_Lorg_json_JSONObject_Lorg_json_JSONObject_Lorg_json_JSONObject_Handler ()
		{
			if (cb_clearValues_Lorg_json_JSONObject_Lorg_json_JSONObject_Lorg_json_JSONObject_ is null)
				cb_clearValues_Lorg_json_JSONObject_Lorg_json_JSONObject_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ClearValues_Lorg_json_JSONObject_Lorg_json_JSONObject_Lorg_json_JSONObject_);
			return cb_clearValues_Lorg_json_JSONObject_Lorg_json_JSONObject_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Rebuilds the three JSONObject arguments from borrowed Java references with
		/// DoNotTransfer, because the JNI frame owns those references. It then calls the managed
		/// ClearValues, which may be an override.
		/// </summary>
		static void n_ClearValues_Lorg_json_JSONObject_Lorg_json_JSONObject_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The ! only silences the nullable warning. If Java passes null, the override still
			// receives null.
			var p0 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearValues (p0, p1, p2);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='clearValues' and count(parameter)=3 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='org.json.JSONObject']]"
		[Register ("clearValues", "(Lorg/json/JSONObject;Lorg/json/JSONObject;Lorg/json/JSONObject;)V", "GetClearValues_Lorg_json_JSONObject_Lorg_json_JSONObject_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void ClearValues (Org.Json.JSONObject? p0, Org.Json.JSONObject? p1, Org.Json.JSONObject? p2)
		{
			// The managed face of Java clearValues with three JSONObjects. An override in a
			// managed subclass that calls base.ClearValues ends up here and runs the Java
			// implementation nonvirtually.
			const string __id = "clearValues.(Lorg/json/JSONObject;Lorg/json/JSONObject;Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Virtual dispatch is chosen by InvokeVirtualVoidMethod from the runtime type of
				// this, as described for CmpChangedVendors.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// The delegate cache for the getCMPVendorDetails callback, filled on first request by the
		/// handler below.
		/// </summary>
		static Delegate? cb_getCMPVendorDetails_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetGetCMPVendorDetails_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_Handler ()
		{
			if (cb_getCMPVendorDetails_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_ is null)
				cb_getCMPVendorDetails_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_GetCMPVendorDetails_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_);
			return cb_getCMPVendorDetails_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// The callback for getCMPVendorDetails overrides. It converts the Context, two strings and
		/// a JSONObject, calls the managed method, and hands the result back to Java as a new local
		/// reference, or a zero handle when the result is null.
		/// </summary>
		static IntPtr n_GetCMPVendorDetails_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Context is wrapped without taking ownership. GetObject returns its existing peer
			// when there is one and otherwise builds a wrapper.
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// GetString reads the Java string into a managed string. A Java null gives C# null
			// despite the !.
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			var p3 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.GetCMPVendorDetails (p0, p1, p2, p3);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='getCMPVendorDetails' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='org.json.JSONObject']]"
		[Register ("getCMPVendorDetails", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lorg/json/JSONObject;)Lorg/json/JSONObject;", "GetGetCMPVendorDetails_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_Handler")]
		public virtual unsafe Org.Json.JSONObject? GetCMPVendorDetails (Android.Content.Context? p0, string? p1, string? p2, Org.Json.JSONObject? p3)
		{
			// Calls Java getCMPVendorDetails(Context,String,String,JSONObject) and wraps the
			// returned JSONObject. The Context and JSONObject are borrowed handles kept alive
			// through the call. The two strings are new local references freed afterwards.
			const string __id = "getCMPVendorDetails.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lorg/json/JSONObject;)Lorg/json/JSONObject;";
			IntPtr native_p1;
			if (p1 != null) {
				native_p1 = JNIEnv.NewString (p1);
			} else {
				native_p1 = IntPtr.Zero;
			}
			IntPtr native_p2;
			if (p2 != null) {
				native_p2 = JNIEnv.NewString (p2);
			} else {
				native_p2 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// The Context sits in slot 0, ahead of the strings, matching the
				// Landroid/content/Context; that opens the descriptor.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p1 != null)
					JNIEnv.DeleteLocalRef (native_p1);
				if (p2 != null)
					JNIEnv.DeleteLocalRef (native_p2);
				// Both non-string arguments are kept alive here, while the string references are
				// deleted just above.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// The delegate cache for getVendorListWithUserSelection callbacks.
		/// </summary>
		static Delegate? cb_getVendorListWithUserSelection_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetVendorListWithUserSelection_Ljava_lang_String_Handler ()
		{
			if (cb_getVendorListWithUserSelection_Ljava_lang_String_ is null)
				cb_getVendorListWithUserSelection_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetVendorListWithUserSelection_Ljava_lang_String_);
			return cb_getVendorListWithUserSelection_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java-side entry for an override of getVendorListWithUserSelection: one string in,
		/// and a JSONObject out as a fresh local reference.
		/// </summary>
		static IntPtr n_GetVendorListWithUserSelection_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.GetVendorListWithUserSelection (p0);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='getVendorListWithUserSelection' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getVendorListWithUserSelection", "(Ljava/lang/String;)Lorg/json/JSONObject;", "GetGetVendorListWithUserSelection_Ljava_lang_String_Handler")]
		public virtual unsafe Org.Json.JSONObject? GetVendorListWithUserSelection ([global::Android.Runtime.StringDef (new string[] {"Google", "Iab", "General"}, Type="Com.Solvitro.Solnezo.Headless.Public.OTVendorListMode")] string? p0)
		{
			// p0 is meant to be a list mode from StringDef: Google, Iab or General. The string is
			// passed through without checking, and whatever an unknown or null mode does is
			// decided in Java.
			const string __id = "getVendorListWithUserSelection.(Ljava/lang/String;)Lorg/json/JSONObject;";
			IntPtr native_p0;
			if (p0 != null) {
				native_p0 = JNIEnv.NewString (p0);
			} else {
				native_p0 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Virtual dispatch lets a managed subclass replace the whole lookup, while its
				// base call still reaches Java.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p0 != null)
					JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The delegate cache for the WithoutFallback variant. It is separate from the one for
		/// getVendorListWithUserSelection.
		/// </summary>
		static Delegate? cb_getVendorListWithUserSelectionWithoutFallback_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetVendorListWithUserSelectionWithoutFallback_Ljava_lang_String_Handler ()
		{
			if (cb_getVendorListWithUserSelectionWithoutFallback_Ljava_lang_String_ is null)
				cb_getVendorListWithUserSelectionWithoutFallback_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetVendorListWithUserSelectionWithoutFallback_Ljava_lang_String_);
			return cb_getVendorListWithUserSelectionWithoutFallback_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for overrides of getVendorListWithUserSelectionWithoutFallback. It has the same
		/// one-string-in, JSONObject-out shape as its sibling.
		/// </summary>
		static IntPtr n_GetVendorListWithUserSelectionWithoutFallback_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.GetVendorListWithUserSelectionWithoutFallback (p0);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='getVendorListWithUserSelectionWithoutFallback' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getVendorListWithUserSelectionWithoutFallback", "(Ljava/lang/String;)Lorg/json/JSONObject;", "GetGetVendorListWithUserSelectionWithoutFallback_Ljava_lang_String_Handler")]
		public virtual unsafe Org.Json.JSONObject? GetVendorListWithUserSelectionWithoutFallback ([global::Android.Runtime.StringDef (new string[] {"Google", "Iab", "General"}, Type="Com.Solvitro.Solnezo.Headless.Public.OTVendorListMode")] string? p0)
		{
			// The marshaling matches GetVendorListWithUserSelection but targets the separately
			// registered Java method getVendorListWithUserSelectionWithoutFallback. The two share
			// no managed state, so overriding one does not change the other.
			const string __id = "getVendorListWithUserSelectionWithoutFallback.(Ljava/lang/String;)Lorg/json/JSONObject;";
			IntPtr native_p0;
			if (p0 != null) {
				native_p0 = JNIEnv.NewString (p0);
			} else {
				native_p0 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p0 != null)
					JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='getVendorObject' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='org.json.JSONObject']]"
		[Register ("getVendorObject", "(Landroid/content/Context;Ljava/lang/String;Lorg/json/JSONObject;)Lorg/json/JSONObject;", "")]
		public static unsafe Org.Json.JSONObject? GetVendorObject (Android.Content.Context? p0, string? p1, Org.Json.JSONObject? p2)
		{
			// The static Java getVendorObject(Context,String,JSONObject) returning a JSONObject.
			// It has no connector, so it cannot be overridden, and it needs no OTVendorUtils
			// instance.
			IntPtr native_p1;
			if (p1 != null) {
				native_p1 = JNIEnv.NewString (p1);
			} else {
				native_p1 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// The static object call returns a local reference, which the next line hands to
				// GetObject.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getVendorObject.(Landroid/content/Context;Ljava/lang/String;Lorg/json/JSONObject;)Lorg/json/JSONObject;", __args);
				return global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p1 != null)
					JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// The delegate cache for the getVendorsByPurpose callback.
		/// </summary>
		static Delegate? cb_getVendorsByPurpose_Ljava_util_Map_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetGetVendorsByPurpose_Ljava_util_Map_Lorg_json_JSONObject_Handler ()
		{
			if (cb_getVendorsByPurpose_Ljava_util_Map_Lorg_json_JSONObject_ is null)
				cb_getVendorsByPurpose_Ljava_util_Map_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetVendorsByPurpose_Ljava_util_Map_Lorg_json_JSONObject_);
			return cb_getVendorsByPurpose_Ljava_util_Map_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// The callback for getVendorsByPurpose overrides. The Java Map is wrapped as a
		/// JavaDictionary&lt;string,string&gt; without taking ownership, and the JSONObject is
		/// wrapped the same way.
		/// </summary>
		static IntPtr n_GetVendorsByPurpose_Ljava_util_Map_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The string,string type arguments must match what the Java map holds, since keys and
			// values are read as strings through this wrapper.
			var p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.GetVendorsByPurpose (p0, p1);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='getVendorsByPurpose' and count(parameter)=2 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[2][@type='org.json.JSONObject']]"
		[Register ("getVendorsByPurpose", "(Ljava/util/Map;Lorg/json/JSONObject;)Lorg/json/JSONObject;", "GetGetVendorsByPurpose_Ljava_util_Map_Lorg_json_JSONObject_Handler")]
		public virtual unsafe Org.Json.JSONObject? GetVendorsByPurpose (global::System.Collections.Generic.IDictionary<string, string>? p0, Org.Json.JSONObject? p1)
		{
			// Calls Java getVendorsByPurpose(Map,JSONObject). The managed dictionary is first
			// turned into a java.util.Map local reference, and that reference is deleted in
			// finally.
			const string __id = "getVendorsByPurpose.(Ljava/util/Map;Lorg/json/JSONObject;)Lorg/json/JSONObject;";
			// ToLocalJniHandle produces a Java Map for p0 from any IDictionary implementation the
			// caller passes, and a zero handle for null.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The map reference is deleted without a null test, unlike the string arguments
				// elsewhere. Both wrappers are kept alive until after the call.
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The delegate cache for the instance overload of getVendorsListObject.
		/// </summary>
		static Delegate? cb_getVendorsListObject_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetVendorsListObject_Ljava_lang_String_Handler ()
		{
			if (cb_getVendorsListObject_Ljava_lang_String_ is null)
				cb_getVendorsListObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetVendorsListObject_Ljava_lang_String_);
			return cb_getVendorsListObject_Ljava_lang_String_;
		}

		/// <summary>
		/// The callback for overrides of the one-string GetVendorsListObject. Only this instance
		/// overload has a connector; the static two-argument overload with the same Java name does
		/// not.
		/// </summary>
		static IntPtr n_GetVendorsListObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.GetVendorsListObject (p0);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='getVendorsListObject' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getVendorsListObject", "(Ljava/lang/String;)Lorg/json/JSONObject;", "GetGetVendorsListObject_Ljava_lang_String_Handler")]
		public virtual unsafe Org.Json.JSONObject? GetVendorsListObject ([global::Android.Runtime.StringDef (new string[] {"Google", "Iab", "General"}, Type="Com.Solvitro.Solnezo.Headless.Public.OTVendorListMode")] string? p0)
		{
			// The instance overload of getVendorsListObject, taking only a list mode. Overloads
			// that share a Java name are told apart by the signature in the id.
			const string __id = "getVendorsListObject.(Ljava/lang/String;)Lorg/json/JSONObject;";
			IntPtr native_p0;
			if (p0 != null) {
				native_p0 = JNIEnv.NewString (p0);
			} else {
				native_p0 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p0 != null)
					JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='getVendorsListObject' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String']]"
		[Register ("getVendorsListObject", "(Lorg/json/JSONObject;Ljava/lang/String;)Lorg/json/JSONObject;", "")]
		public static unsafe Org.Json.JSONObject? GetVendorsListObject (Org.Json.JSONObject? p0, string? p1)
		{
			// The static overload taking a JSONObject and a string. It is bound to a different
			// Java descriptor than the instance overload; C# tells them apart by parameter list
			// and Java by descriptor.
			IntPtr native_p1;
			if (p1 != null) {
				native_p1 = JNIEnv.NewString (p1);
			} else {
				native_p1 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// The static object call on the class returns a local reference that GetObject
				// takes over.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getVendorsListObject.(Lorg/json/JSONObject;Ljava/lang/String;)Lorg/json/JSONObject;", __args);
				return global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p1 != null)
					JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// The delegate cache for isAllVendorEnabled callbacks.
		/// </summary>
		static Delegate? cb_isAllVendorEnabled_Ljava_lang_String_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetIsAllVendorEnabled_Ljava_lang_String_Lorg_json_JSONObject_Handler ()
		{
			if (cb_isAllVendorEnabled_Ljava_lang_String_Lorg_json_JSONObject_ is null)
				cb_isAllVendorEnabled_Ljava_lang_String_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_IsAllVendorEnabled_Ljava_lang_String_Lorg_json_JSONObject_);
			return cb_isAllVendorEnabled_Ljava_lang_String_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// A boolean callback. The override's result goes back to Java directly as a jboolean, so
		/// no reference conversion is needed on the way out.
		/// </summary>
		static bool n_IsAllVendorEnabled_Ljava_lang_String_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.IsAllVendorEnabled (p0, p1);
			return __ret;
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='isAllVendorEnabled' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONObject']]"
		[Register ("isAllVendorEnabled", "(Ljava/lang/String;Lorg/json/JSONObject;)Z", "GetIsAllVendorEnabled_Ljava_lang_String_Lorg_json_JSONObject_Handler")]
		public virtual unsafe bool IsAllVendorEnabled ([global::Android.Runtime.StringDef (new string[] {"Google", "Iab", "General"}, Type="Com.Solvitro.Solnezo.Headless.Public.OTVendorListMode")] string? p0, Org.Json.JSONObject? p1)
		{
			// Calls Java isAllVendorEnabled(String,JSONObject) virtually. p0 is a StringDef list
			// mode, and p1 goes by borrowed handle, kept alive until the call returns.
			const string __id = "isAllVendorEnabled.(Ljava/lang/String;Lorg/json/JSONObject;)Z";
			IntPtr native_p0;
			if (p0 != null) {
				native_p0 = JNIEnv.NewString (p0);
			} else {
				native_p0 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The virtual boolean call follows the same subclass rule as the other overridable
				// members.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				if (p0 != null)
					JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The delegate cache for refreshList callbacks.
		/// </summary>
		static Delegate? cb_refreshList_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRefreshList_Ljava_lang_String_Handler ()
		{
			if (cb_refreshList_Ljava_lang_String_ is null)
				cb_refreshList_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RefreshList_Ljava_lang_String_);
			return cb_refreshList_Ljava_lang_String_;
		}

		/// <summary>
		/// A void callback with one string. Nothing is returned to Java.
		/// </summary>
		static void n_RefreshList_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.RefreshList (p0);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='refreshList' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("refreshList", "(Ljava/lang/String;)V", "GetRefreshList_Ljava_lang_String_Handler")]
		public virtual unsafe void RefreshList ([global::Android.Runtime.StringDef (new string[] {"Google", "Iab", "General"}, Type="Com.Solvitro.Solnezo.Headless.Public.OTVendorListMode")] string? p0)
		{
			// Passes a single list-mode string to Java refreshList. The JSONObject field
			// properties above read Java state on every access, so they reflect whatever the Java
			// method changes.
			const string __id = "refreshList.(Ljava/lang/String;)V";
			IntPtr native_p0;
			if (p0 != null) {
				native_p0 = JNIEnv.NewString (p0);
			} else {
				native_p0 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null)
					JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The delegate cache for saveCMPVendorConsentStatus callbacks.
		/// </summary>
		static Delegate? cb_saveCMPVendorConsentStatus_Landroid_content_SharedPreferences_Lorg_json_JSONObject_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetSaveCMPVendorConsentStatus_Landroid_content_SharedPreferences_Lorg_json_JSONObject_Lorg_json_JSONObject_Handler ()
		{
			if (cb_saveCMPVendorConsentStatus_Landroid_content_SharedPreferences_Lorg_json_JSONObject_Lorg_json_JSONObject_ is null)
				cb_saveCMPVendorConsentStatus_Landroid_content_SharedPreferences_Lorg_json_JSONObject_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_SaveCMPVendorConsentStatus_Landroid_content_SharedPreferences_Lorg_json_JSONObject_Lorg_json_JSONObject_);
			return cb_saveCMPVendorConsentStatus_Landroid_content_SharedPreferences_Lorg_json_JSONObject_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Wraps the SharedPreferences reference as ISharedPreferences, reusing the existing peer
		/// when there is one. The two JSONObjects are wrapped without taking ownership.
		/// </summary>
		static void n_SaveCMPVendorConsentStatus_Landroid_content_SharedPreferences_Lorg_json_JSONObject_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Android.Content.ISharedPreferences> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.SaveCMPVendorConsentStatus (p0, p1, p2);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='saveCMPVendorConsentStatus' and count(parameter)=3 and parameter[1][@type='android.content.SharedPreferences'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='org.json.JSONObject']]"
		[Register ("saveCMPVendorConsentStatus", "(Landroid/content/SharedPreferences;Lorg/json/JSONObject;Lorg/json/JSONObject;)V", "GetSaveCMPVendorConsentStatus_Landroid_content_SharedPreferences_Lorg_json_JSONObject_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void SaveCMPVendorConsentStatus (Android.Content.ISharedPreferences? p0, Org.Json.JSONObject? p1, Org.Json.JSONObject? p2)
		{
			// Calls Java saveCMPVendorConsentStatus(SharedPreferences,JSONObject,JSONObject). The
			// three arguments go by borrowed handle, and all three are kept alive through the
			// call.
			const string __id = "saveCMPVendorConsentStatus.(Landroid/content/SharedPreferences;Lorg/json/JSONObject;Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// p0 is typed as an interface, so it is cast to Java.Lang.Object to reach its
				// handle. A non-null implementation that does not derive from Java.Lang.Object
				// makes this cast throw InvalidCastException before any Java call is made.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) p0)?.Handle ?? IntPtr.Zero);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// The delegate cache for saveVendorConsentStatus callbacks.
		/// </summary>
		static Delegate? cb_saveVendorConsentStatus_Landroid_content_SharedPreferences_Lorg_json_JSONObject_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetSaveVendorConsentStatus_Landroid_content_SharedPreferences_Lorg_json_JSONObject_Lorg_json_JSONObject_Handler ()
		{
			if (cb_saveVendorConsentStatus_Landroid_content_SharedPreferences_Lorg_json_JSONObject_Lorg_json_JSONObject_ is null)
				cb_saveVendorConsentStatus_Landroid_content_SharedPreferences_Lorg_json_JSONObject_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_SaveVendorConsentStatus_Landroid_content_SharedPreferences_Lorg_json_JSONObject_Lorg_json_JSONObject_);
			return cb_saveVendorConsentStatus_Landroid_content_SharedPreferences_Lorg_json_JSONObject_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Converts the same three argument types as the saveCMPVendorConsentStatus callback and
		/// calls the managed SaveVendorConsentStatus.
		/// </summary>
		static void n_SaveVendorConsentStatus_Landroid_content_SharedPreferences_Lorg_json_JSONObject_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Android.Content.ISharedPreferences> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.SaveVendorConsentStatus (p0, p1, p2);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='saveVendorConsentStatus' and count(parameter)=3 and parameter[1][@type='android.content.SharedPreferences'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='org.json.JSONObject']]"
		[Register ("saveVendorConsentStatus", "(Landroid/content/SharedPreferences;Lorg/json/JSONObject;Lorg/json/JSONObject;)V", "GetSaveVendorConsentStatus_Landroid_content_SharedPreferences_Lorg_json_JSONObject_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void SaveVendorConsentStatus (Android.Content.ISharedPreferences? p0, Org.Json.JSONObject? p1, Org.Json.JSONObject? p2)
		{
			// The argument layout matches SaveCMPVendorConsentStatus but targets a separate Java
			// method, saveVendorConsentStatus. The same rule holds that p0 must derive from
			// Java.Lang.Object.
			const string __id = "saveVendorConsentStatus.(Landroid/content/SharedPreferences;Lorg/json/JSONObject;Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null p0 turns into a zero handle through ?. and ??, so Java receives null for
				// it.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) p0)?.Handle ?? IntPtr.Zero);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// The delegate cache for setFilteredList callbacks.
		/// </summary>
		static Delegate? cb_setFilteredList_Ljava_lang_String_Lorg_json_JSONObject_Z;
#pragma warning disable 0169
		static Delegate GetSetFilteredList_Ljava_lang_String_Lorg_json_JSONObject_ZHandler ()
		{
			if (cb_setFilteredList_Ljava_lang_String_Lorg_json_JSONObject_Z is null)
				cb_setFilteredList_Ljava_lang_String_Lorg_json_JSONObject_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_SetFilteredList_Ljava_lang_String_Lorg_json_JSONObject_Z);
			return cb_setFilteredList_Ljava_lang_String_Lorg_json_JSONObject_Z;
		}

		/// <summary>
		/// The boolean arrives as a plain parameter and passes straight through. Only the string
		/// and the JSONObject need conversion.
		/// </summary>
		static void n_SetFilteredList_Ljava_lang_String_Lorg_json_JSONObject_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.SetFilteredList (p0, p1, p2);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='setFilteredList' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='boolean']]"
		[Register ("setFilteredList", "(Ljava/lang/String;Lorg/json/JSONObject;Z)V", "GetSetFilteredList_Ljava_lang_String_Lorg_json_JSONObject_ZHandler")]
		public virtual unsafe void SetFilteredList (string? p0, Org.Json.JSONObject? p1, bool p2)
		{
			// Calls Java setFilteredList(String,JSONObject,boolean). Unlike most string parameters
			// that take a list mode, p0 has no StringDef here, so no accepted values are declared
			// on the managed side.
			const string __id = "setFilteredList.(Ljava/lang/String;Lorg/json/JSONObject;Z)V";
			IntPtr native_p0;
			if (p0 != null) {
				native_p0 = JNIEnv.NewString (p0);
			} else {
				native_p0 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The flag in slot 2 needs no cleanup. Only the string reference is freed, and
				// only the JSONObject is kept alive.
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null)
					JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The delegate cache for setSelectAllButtonListener callbacks.
		/// </summary>
		static Delegate? cb_setSelectAllButtonListener_Lcom_solvitro_solnezo_headless_Public_uiutils_OTVendorUtils_ItemListener_;
#pragma warning disable 0169
		static Delegate GetSetSelectAllButtonListener_Lcom_solvitro_solnezo_headless_Public_uiutils_OTVendorUtils_ItemListener_Handler ()
		{
			if (cb_setSelectAllButtonListener_Lcom_solvitro_solnezo_headless_Public_uiutils_OTVendorUtils_ItemListener_ is null)
				cb_setSelectAllButtonListener_Lcom_solvitro_solnezo_headless_Public_uiutils_OTVendorUtils_ItemListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSelectAllButtonListener_Lcom_solvitro_solnezo_headless_Public_uiutils_OTVendorUtils_ItemListener_);
			return cb_setSelectAllButtonListener_Lcom_solvitro_solnezo_headless_Public_uiutils_OTVendorUtils_ItemListener_;
		}

		/// <summary>
		/// The listener is wrapped as IItemListener with no ! after GetObject, so a null listener
		/// from Java reaches the override as null.
		/// </summary>
		static void n_SetSelectAllButtonListener_Lcom_solvitro_solnezo_headless_Public_uiutils_OTVendorUtils_ItemListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils.IItemListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetSelectAllButtonListener (p0);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='setSelectAllButtonListener' and count(parameter)=1 and parameter[1][@type='com.solvitro.solnezo.headless.Public.uiutils.OTVendorUtils.ItemListener']]"
		[Register ("setSelectAllButtonListener", "(Lcom/solvitro/solnezo/headless/Public/uiutils/OTVendorUtils$ItemListener;)V", "GetSetSelectAllButtonListener_Lcom_solvitro_solnezo_headless_Public_uiutils_OTVendorUtils_ItemListener_Handler")]
		public virtual unsafe void SetSelectAllButtonListener (global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils.IItemListener? p0)
		{
			// Installs a Java ItemListener through setSelectAllButtonListener. The SelectAllButton
			// event below calls this method with its own implementor, and calls it with null after
			// its last handler is removed.
			const string __id = "setSelectAllButtonListener.(Lcom/solvitro/solnezo/headless/Public/uiutils/OTVendorUtils$ItemListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// p0 is cast to Java.Lang.Object to get its handle. The listener types defined
				// with this class, the invoker and the implementor, both derive from it.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// The delegate cache for setVendorsListObject callbacks.
		/// </summary>
		static Delegate? cb_setVendorsListObject_Ljava_lang_String_Lorg_json_JSONObject_Z;
#pragma warning disable 0169
		static Delegate GetSetVendorsListObject_Ljava_lang_String_Lorg_json_JSONObject_ZHandler ()
		{
			if (cb_setVendorsListObject_Ljava_lang_String_Lorg_json_JSONObject_Z is null)
				cb_setVendorsListObject_Ljava_lang_String_Lorg_json_JSONObject_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_SetVendorsListObject_Ljava_lang_String_Lorg_json_JSONObject_Z);
			return cb_setVendorsListObject_Ljava_lang_String_Lorg_json_JSONObject_Z;
		}

		/// <summary>
		/// Converts the list-mode string and the JSONObject and passes the boolean through to the
		/// managed SetVendorsListObject.
		/// </summary>
		static void n_SetVendorsListObject_Ljava_lang_String_Lorg_json_JSONObject_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.SetVendorsListObject (p0, p1, p2);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='setVendorsListObject' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='boolean']]"
		[Register ("setVendorsListObject", "(Ljava/lang/String;Lorg/json/JSONObject;Z)V", "GetSetVendorsListObject_Ljava_lang_String_Lorg_json_JSONObject_ZHandler")]
		public virtual unsafe void SetVendorsListObject ([global::Android.Runtime.StringDef (new string[] {"Google", "Iab", "General"}, Type="Com.Solvitro.Solnezo.Headless.Public.OTVendorListMode")] string? p0, Org.Json.JSONObject? p1, bool p2)
		{
			// Calls Java setVendorsListObject(String,JSONObject,boolean) with a StringDef list
			// mode. The JSONObject is borrowed and kept alive, and the string is a new local
			// reference freed afterwards.
			const string __id = "setVendorsListObject.(Ljava/lang/String;Lorg/json/JSONObject;Z)V";
			IntPtr native_p0;
			if (p0 != null) {
				native_p0 = JNIEnv.NewString (p0);
			} else {
				native_p0 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null)
					JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The delegate cache for updateAllGeneralVendorState callbacks.
		/// </summary>
		static Delegate? cb_updateAllGeneralVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetUpdateAllGeneralVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_Handler ()
		{
			if (cb_updateAllGeneralVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_ is null)
				cb_updateAllGeneralVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLLL_V) n_UpdateAllGeneralVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_);
			return cb_updateAllGeneralVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// JNI passes the leading boolean before the reference arguments, matching the Z that opens
		/// the descriptor. The parameter order here must follow the Java signature exactly.
		/// </summary>
		static void n_UpdateAllGeneralVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			var p3 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateAllGeneralVendorState (p0, p1, p2, p3);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='updateAllGeneralVendorState' and count(parameter)=4 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='org.json.JSONObject'] and parameter[4][@type='org.json.JSONObject']]"
		[Register ("updateAllGeneralVendorState", "(ZLjava/lang/String;Lorg/json/JSONObject;Lorg/json/JSONObject;)V", "GetUpdateAllGeneralVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void UpdateAllGeneralVendorState (bool p0, string? p1, Org.Json.JSONObject? p2, Org.Json.JSONObject? p3)
		{
			// Calls Java updateAllGeneralVendorState(boolean,String,JSONObject,JSONObject). The
			// argument slots keep that order, with the boolean in slot 0.
			const string __id = "updateAllGeneralVendorState.(ZLjava/lang/String;Lorg/json/JSONObject;Lorg/json/JSONObject;)V";
			IntPtr native_p1;
			if (p1 != null) {
				native_p1 = JNIEnv.NewString (p1);
			} else {
				native_p1 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// The boolean goes in slot 0 because the Java signature starts with it; moving it
				// would shift every reference into the wrong slot.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p1 != null)
					JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// The delegate cache for updateAllGoogleVendorState callbacks.
		/// </summary>
		static Delegate? cb_updateAllGoogleVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetUpdateAllGoogleVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_Handler ()
		{
			if (cb_updateAllGoogleVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_ is null)
				cb_updateAllGoogleVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLLL_V) n_UpdateAllGoogleVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_);
			return cb_updateAllGoogleVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Same conversion as the General variant: the boolean is passed through, and the string
		/// and two JSONObjects are wrapped without taking ownership.
		/// </summary>
		static void n_UpdateAllGoogleVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			var p3 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateAllGoogleVendorState (p0, p1, p2, p3);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='updateAllGoogleVendorState' and count(parameter)=4 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='org.json.JSONObject'] and parameter[4][@type='org.json.JSONObject']]"
		[Register ("updateAllGoogleVendorState", "(ZLjava/lang/String;Lorg/json/JSONObject;Lorg/json/JSONObject;)V", "GetUpdateAllGoogleVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void UpdateAllGoogleVendorState (bool p0, string? p1, Org.Json.JSONObject? p2, Org.Json.JSONObject? p3)
		{
			// Marshals exactly like UpdateAllGeneralVendorState but is bound to Java
			// updateAllGoogleVendorState. The two differ only in their id and Register names, so
			// editing a copy of one means changing both.
			const string __id = "updateAllGoogleVendorState.(ZLjava/lang/String;Lorg/json/JSONObject;Lorg/json/JSONObject;)V";
			IntPtr native_p1;
			if (p1 != null) {
				native_p1 = JNIEnv.NewString (p1);
			} else {
				native_p1 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p1 != null)
					JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// The delegate cache for the six-argument updateAllVendorState callback.
		/// </summary>
		static Delegate? cb_updateAllVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_ZLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUpdateAllVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_ZLjava_lang_String_Handler ()
		{
			if (cb_updateAllVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_ZLjava_lang_String_ is null)
				cb_updateAllVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_ZLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLLLZL_V) n_UpdateAllVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_ZLjava_lang_String_);
			return cb_updateAllVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_ZLjava_lang_String_;
		}

		/// <summary>
		/// Six parameters mix two booleans and four references. p0 and p4 arrive as values and the
		/// rest are converted, matching the ZLLLZL shape of the delegate type.
		/// </summary>
		static void n_UpdateAllVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_ZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, bool p4, IntPtr native_p5)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			var p3 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			var p5 = JNIEnv.GetString (native_p5, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateAllVendorState (p0, p1, p2, p3, p4, p5);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='updateAllVendorState' and count(parameter)=6 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='org.json.JSONObject'] and parameter[4][@type='org.json.JSONObject'] and parameter[5][@type='boolean'] and parameter[6][@type='java.lang.String']]"
		[Register ("updateAllVendorState", "(ZLjava/lang/String;Lorg/json/JSONObject;Lorg/json/JSONObject;ZLjava/lang/String;)V", "GetUpdateAllVendorState_ZLjava_lang_String_Lorg_json_JSONObject_Lorg_json_JSONObject_ZLjava_lang_String_Handler")]
		public virtual unsafe void UpdateAllVendorState (bool p0, string? p1, Org.Json.JSONObject? p2, Org.Json.JSONObject? p3, bool p4, string? p5)
		{
			// Calls Java
			// updateAllVendorState(boolean,String,JSONObject,JSONObject,boolean,String), which has
			// two independent flags and two strings.
			const string __id = "updateAllVendorState.(ZLjava/lang/String;Lorg/json/JSONObject;Lorg/json/JSONObject;ZLjava/lang/String;)V";
			IntPtr native_p1;
			if (p1 != null) {
				native_p1 = JNIEnv.NewString (p1);
			} else {
				native_p1 = IntPtr.Zero;
			}
			IntPtr native_p5;
			if (p5 != null) {
				native_p5 = JNIEnv.NewString (p5);
			} else {
				native_p5 = IntPtr.Zero;
			}
			try {
				// Six slots in Java parameter order: bool, string, JSONObject, JSONObject, bool,
				// string.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (native_p5);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p1 != null)
					JNIEnv.DeleteLocalRef (native_p1);
				// Cleanup mixes both kinds. The two created string references are deleted and the
				// two borrowed JSONObjects are kept alive; no step depends on another, so their
				// order in finally does not matter.
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
				if (p5 != null)
					JNIEnv.DeleteLocalRef (native_p5);
			}
		}

		/// <summary>
		/// The delegate cache for updateAllVendorsConsentLocal callbacks.
		/// </summary>
		static Delegate? cb_updateAllVendorsConsentLocal_Ljava_lang_String_ZZ;
#pragma warning disable 0169
		static Delegate GetUpdateAllVendorsConsentLocal_Ljava_lang_String_ZZHandler ()
		{
			if (cb_updateAllVendorsConsentLocal_Ljava_lang_String_ZZ is null)
				cb_updateAllVendorsConsentLocal_Ljava_lang_String_ZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZZ_V) n_UpdateAllVendorsConsentLocal_Ljava_lang_String_ZZ);
			return cb_updateAllVendorsConsentLocal_Ljava_lang_String_ZZ;
		}

		/// <summary>
		/// Only p0 needs conversion. The two flags are passed straight to the managed method.
		/// </summary>
		static void n_UpdateAllVendorsConsentLocal_Ljava_lang_String_ZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateAllVendorsConsentLocal (p0, p1, p2);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='updateAllVendorsConsentLocal' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean']]"
		[Register ("updateAllVendorsConsentLocal", "(Ljava/lang/String;ZZ)V", "GetUpdateAllVendorsConsentLocal_Ljava_lang_String_ZZHandler")]
		public virtual unsafe void UpdateAllVendorsConsentLocal ([global::Android.Runtime.StringDef (new string[] {"Google", "Iab", "General"}, Type="Com.Solvitro.Solnezo.Headless.Public.OTVendorListMode")] string? p0, bool p1, bool p2)
		{
			// Calls Java updateAllVendorsConsentLocal(String,boolean,boolean): one list mode and
			// two flags that cross as plain jboolean values.
			const string __id = "updateAllVendorsConsentLocal.(Ljava/lang/String;ZZ)V";
			IntPtr native_p0;
			if (p0 != null) {
				native_p0 = JNIEnv.NewString (p0);
			} else {
				native_p0 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				// The two flags sit in slots 1 and 2 in the same order as the Java parameters;
				// swapping them swaps their meaning on the Java side.
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null)
					JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The delegate cache for updateGeneralVendorsConsent callbacks.
		/// </summary>
		static Delegate? cb_updateGeneralVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetUpdateGeneralVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_Handler ()
		{
			if (cb_updateGeneralVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_ is null)
				cb_updateGeneralVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_V) n_UpdateGeneralVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_);
			return cb_updateGeneralVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// The boolean comes first, then the string and the JSONObject, as in the Java descriptor.
		/// </summary>
		static void n_UpdateGeneralVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateGeneralVendorsConsent (p0, p1, p2);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='updateGeneralVendorsConsent' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='org.json.JSONObject']]"
		[Register ("updateGeneralVendorsConsent", "(ZLjava/lang/String;Lorg/json/JSONObject;)V", "GetUpdateGeneralVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void UpdateGeneralVendorsConsent (bool p0, string? p1, Org.Json.JSONObject? p2)
		{
			// Calls Java updateGeneralVendorsConsent(boolean,String,JSONObject). The string is
			// freed and the JSONObject kept alive afterwards.
			const string __id = "updateGeneralVendorsConsent.(ZLjava/lang/String;Lorg/json/JSONObject;)V";
			IntPtr native_p1;
			if (p1 != null) {
				native_p1 = JNIEnv.NewString (p1);
			} else {
				native_p1 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p1 != null)
					JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// The delegate cache for updateGoogleVendorsConsent callbacks.
		/// </summary>
		static Delegate? cb_updateGoogleVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetUpdateGoogleVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_Handler ()
		{
			if (cb_updateGoogleVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_ is null)
				cb_updateGoogleVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_V) n_UpdateGoogleVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_);
			return cb_updateGoogleVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Same conversion as the General consent callback, dispatching to the managed
		/// UpdateGoogleVendorsConsent.
		/// </summary>
		static void n_UpdateGoogleVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateGoogleVendorsConsent (p0, p1, p2);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='updateGoogleVendorsConsent' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='org.json.JSONObject']]"
		[Register ("updateGoogleVendorsConsent", "(ZLjava/lang/String;Lorg/json/JSONObject;)V", "GetUpdateGoogleVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void UpdateGoogleVendorsConsent (bool p0, string? p1, Org.Json.JSONObject? p2)
		{
			// Calls Java updateGoogleVendorsConsent(boolean,String,JSONObject). It shares its
			// argument layout with UpdateGeneralVendorsConsent but has its own id and connector.
			const string __id = "updateGoogleVendorsConsent.(ZLjava/lang/String;Lorg/json/JSONObject;)V";
			IntPtr native_p1;
			if (p1 != null) {
				native_p1 = JNIEnv.NewString (p1);
			} else {
				native_p1 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p1 != null)
					JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// The delegate cache for updateSelectAllButtonStatus callbacks.
		/// </summary>
		static Delegate? cb_updateSelectAllButtonStatus_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUpdateSelectAllButtonStatus_Ljava_lang_String_Handler ()
		{
			if (cb_updateSelectAllButtonStatus_Ljava_lang_String_ is null)
				cb_updateSelectAllButtonStatus_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateSelectAllButtonStatus_Ljava_lang_String_);
			return cb_updateSelectAllButtonStatus_Ljava_lang_String_;
		}

		/// <summary>
		/// A one-string void callback into the managed UpdateSelectAllButtonStatus.
		/// </summary>
		static void n_UpdateSelectAllButtonStatus_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateSelectAllButtonStatus (p0);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='updateSelectAllButtonStatus' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("updateSelectAllButtonStatus", "(Ljava/lang/String;)V", "GetUpdateSelectAllButtonStatus_Ljava_lang_String_Handler")]
		public virtual unsafe void UpdateSelectAllButtonStatus ([global::Android.Runtime.StringDef (new string[] {"Google", "Iab", "General"}, Type="Com.Solvitro.Solnezo.Headless.Public.OTVendorListMode")] string? p0)
		{
			// Passes one list-mode string to Java updateSelectAllButtonStatus. No result comes
			// back.
			const string __id = "updateSelectAllButtonStatus.(Ljava/lang/String;)V";
			IntPtr native_p0;
			if (p0 != null) {
				native_p0 = JNIEnv.NewString (p0);
			} else {
				native_p0 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null)
					JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The delegate cache for updateVendorConsentStatus callbacks.
		/// </summary>
		static Delegate? cb_updateVendorConsentStatus_Ljava_lang_String_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetUpdateVendorConsentStatus_Ljava_lang_String_Ljava_lang_String_ZHandler ()
		{
			if (cb_updateVendorConsentStatus_Ljava_lang_String_Ljava_lang_String_Z is null)
				cb_updateVendorConsentStatus_Ljava_lang_String_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_UpdateVendorConsentStatus_Ljava_lang_String_Ljava_lang_String_Z);
			return cb_updateVendorConsentStatus_Ljava_lang_String_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Both strings are read from borrowed references, and the boolean is passed through
		/// unchanged.
		/// </summary>
		static void n_UpdateVendorConsentStatus_Ljava_lang_String_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateVendorConsentStatus (p0, p1, p2);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='updateVendorConsentStatus' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[Register ("updateVendorConsentStatus", "(Ljava/lang/String;Ljava/lang/String;Z)V", "GetUpdateVendorConsentStatus_Ljava_lang_String_Ljava_lang_String_ZHandler")]
		public virtual unsafe void UpdateVendorConsentStatus ([global::Android.Runtime.StringDef (new string[] {"Google", "Iab", "General"}, Type="Com.Solvitro.Solnezo.Headless.Public.OTVendorListMode")] string? p0, string? p1, bool p2)
		{
			// Calls Java updateVendorConsentStatus(String,String,boolean): a StringDef list mode,
			// a second string with no declared value set, and a flag.
			const string __id = "updateVendorConsentStatus.(Ljava/lang/String;Ljava/lang/String;Z)V";
			IntPtr native_p0;
			if (p0 != null) {
				native_p0 = JNIEnv.NewString (p0);
			} else {
				native_p0 = IntPtr.Zero;
			}
			IntPtr native_p1;
			if (p1 != null) {
				native_p1 = JNIEnv.NewString (p1);
			} else {
				native_p1 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null)
					JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null)
					JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// The delegate cache for the five-argument updateVendorConsentStatusBasedOnCategoryStatus
		/// callback.
		/// </summary>
		static Delegate? cb_updateVendorConsentStatusBasedOnCategoryStatus_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZLcom_solvitro_solnezo_headless_Public_SolneZoHeadlessSDK_;
#pragma warning disable 0169
		static Delegate GetUpdateVendorConsentStatusBasedOnCategoryStatus_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZLcom_solvitro_solnezo_headless_Public_SolneZoHeadlessSDK_Handler ()
		{
			if (cb_updateVendorConsentStatusBasedOnCategoryStatus_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZLcom_solvitro_solnezo_headless_Public_SolneZoHeadlessSDK_ is null)
				cb_updateVendorConsentStatusBasedOnCategoryStatus_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZLcom_solvitro_solnezo_headless_Public_SolneZoHeadlessSDK_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLZL_V) n_UpdateVendorConsentStatusBasedOnCategoryStatus_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZLcom_solvitro_solnezo_headless_Public_SolneZoHeadlessSDK_);
			return cb_updateVendorConsentStatusBasedOnCategoryStatus_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZLcom_solvitro_solnezo_headless_Public_SolneZoHeadlessSDK_;
		}

		/// <summary>
		/// Converts three strings and a SolneZoHeadlessSDK reference, while p3 stays a plain
		/// boolean. The SDK object is wrapped without taking ownership of the borrowed reference.
		/// </summary>
		static void n_UpdateVendorConsentStatusBasedOnCategoryStatus_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZLcom_solvitro_solnezo_headless_Public_SolneZoHeadlessSDK_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, bool p3, IntPtr native_p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// GetObject returns the SDK's existing managed peer when one is registered for that
			// handle, so the override sees the same managed object the caller holds.
			var p4 = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK> (native_p4, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateVendorConsentStatusBasedOnCategoryStatus (p0, p1, p2, p3, p4);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='updateVendorConsentStatusBasedOnCategoryStatus' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='boolean'] and parameter[5][@type='com.solvitro.solnezo.headless.Public.SolneZoHeadlessSDK']]"
		[Register ("updateVendorConsentStatusBasedOnCategoryStatus", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLcom/solvitro/solnezo/headless/Public/SolneZoHeadlessSDK;)V", "GetUpdateVendorConsentStatusBasedOnCategoryStatus_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZLcom_solvitro_solnezo_headless_Public_SolneZoHeadlessSDK_Handler")]
		public virtual unsafe void UpdateVendorConsentStatusBasedOnCategoryStatus ([global::Android.Runtime.StringDef (new string[] {"Google", "Iab", "General"}, Type="Com.Solvitro.Solnezo.Headless.Public.OTVendorListMode")] string? p0, string? p1, string? p2, bool p3, global::Com.Solvitro.Solnezo.Headless.Public.SolneZoHeadlessSDK? p4)
		{
			// Calls Java updateVendorConsentStatusBasedOnCategoryStatus with a list mode, two more
			// strings, a flag and a SolneZoHeadlessSDK instance.
			const string __id = "updateVendorConsentStatusBasedOnCategoryStatus.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLcom/solvitro/solnezo/headless/Public/SolneZoHeadlessSDK;)V";
			IntPtr native_p0;
			if (p0 != null) {
				native_p0 = JNIEnv.NewString (p0);
			} else {
				native_p0 = IntPtr.Zero;
			}
			IntPtr native_p1;
			if (p1 != null) {
				native_p1 = JNIEnv.NewString (p1);
			} else {
				native_p1 = IntPtr.Zero;
			}
			IntPtr native_p2;
			if (p2 != null) {
				native_p2 = JNIEnv.NewString (p2);
			} else {
				native_p2 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				// The SDK argument travels by borrowed handle. It is kept alive in finally, while
				// the three strings are freed.
				__args [4] = new JniArgumentValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null)
					JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null)
					JNIEnv.DeleteLocalRef (native_p1);
				if (p2 != null)
					JNIEnv.DeleteLocalRef (native_p2);
				global::System.GC.KeepAlive (p4);
			}
		}

		/// <summary>
		/// The delegate cache for updateVendorLegitInterest callbacks.
		/// </summary>
		static Delegate? cb_updateVendorLegitInterest_Ljava_lang_String_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetUpdateVendorLegitInterest_Ljava_lang_String_Ljava_lang_String_ZHandler ()
		{
			if (cb_updateVendorLegitInterest_Ljava_lang_String_Ljava_lang_String_Z is null)
				cb_updateVendorLegitInterest_Ljava_lang_String_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_UpdateVendorLegitInterest_Ljava_lang_String_Ljava_lang_String_Z);
			return cb_updateVendorLegitInterest_Ljava_lang_String_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Converts two strings and passes the flag through to the managed
		/// UpdateVendorLegitInterest.
		/// </summary>
		static void n_UpdateVendorLegitInterest_Ljava_lang_String_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateVendorLegitInterest (p0, p1, p2);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='updateVendorLegitInterest' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[Register ("updateVendorLegitInterest", "(Ljava/lang/String;Ljava/lang/String;Z)V", "GetUpdateVendorLegitInterest_Ljava_lang_String_Ljava_lang_String_ZHandler")]
		public virtual unsafe void UpdateVendorLegitInterest ([global::Android.Runtime.StringDef (new string[] {"Google", "Iab", "General"}, Type="Com.Solvitro.Solnezo.Headless.Public.OTVendorListMode")] string? p0, string? p1, bool p2)
		{
			// Calls Java updateVendorLegitInterest(String,String,boolean). It has the same layout
			// as UpdateVendorConsentStatus but is a separate Java method, so overriding one leaves
			// the other unchanged.
			const string __id = "updateVendorLegitInterest.(Ljava/lang/String;Ljava/lang/String;Z)V";
			IntPtr native_p0;
			if (p0 != null) {
				native_p0 = JNIEnv.NewString (p0);
			} else {
				native_p0 = IntPtr.Zero;
			}
			IntPtr native_p1;
			if (p1 != null) {
				native_p1 = JNIEnv.NewString (p1);
			} else {
				native_p1 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null)
					JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null)
					JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// The delegate cache for updateVendorObjectLocalState callbacks.
		/// </summary>
		static Delegate? cb_updateVendorObjectLocalState_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUpdateVendorObjectLocalState_Ljava_lang_String_Handler ()
		{
			if (cb_updateVendorObjectLocalState_Ljava_lang_String_ is null)
				cb_updateVendorObjectLocalState_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateVendorObjectLocalState_Ljava_lang_String_);
			return cb_updateVendorObjectLocalState_Ljava_lang_String_;
		}

		/// <summary>
		/// A one-string void callback into the managed UpdateVendorObjectLocalState.
		/// </summary>
		static void n_UpdateVendorObjectLocalState_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateVendorObjectLocalState (p0);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='updateVendorObjectLocalState' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("updateVendorObjectLocalState", "(Ljava/lang/String;)V", "GetUpdateVendorObjectLocalState_Ljava_lang_String_Handler")]
		public virtual unsafe void UpdateVendorObjectLocalState ([global::Android.Runtime.StringDef (new string[] {"Google", "Iab", "General"}, Type="Com.Solvitro.Solnezo.Headless.Public.OTVendorListMode")] string? p0)
		{
			// Passes a list-mode string to Java updateVendorObjectLocalState. The only reference
			// created is that string, and it is freed in finally.
			const string __id = "updateVendorObjectLocalState.(Ljava/lang/String;)V";
			IntPtr native_p0;
			if (p0 != null) {
				native_p0 = JNIEnv.NewString (p0);
			} else {
				native_p0 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null)
					JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The delegate cache for updateVendorsConsent callbacks.
		/// </summary>
		static Delegate? cb_updateVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetUpdateVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_Handler ()
		{
			if (cb_updateVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_ is null)
				cb_updateVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_V) n_UpdateVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_);
			return cb_updateVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Same boolean, string and JSONObject conversion as the other consent callbacks.
		/// </summary>
		static void n_UpdateVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateVendorsConsent (p0, p1, p2);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/class[@name='OTVendorUtils']/method[@name='updateVendorsConsent' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='org.json.JSONObject']]"
		[Register ("updateVendorsConsent", "(ZLjava/lang/String;Lorg/json/JSONObject;)V", "GetUpdateVendorsConsent_ZLjava_lang_String_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void UpdateVendorsConsent (bool p0, string? p1, Org.Json.JSONObject? p2)
		{
			// Calls Java updateVendorsConsent(boolean,String,JSONObject). It shares its shape with
			// UpdateGeneralVendorsConsent and UpdateGoogleVendorsConsent, but each is bound to its
			// own Java method.
			const string __id = "updateVendorsConsent.(ZLjava/lang/String;Lorg/json/JSONObject;)V";
			IntPtr native_p1;
			if (p1 != null) {
				native_p1 = JNIEnv.NewString (p1);
			} else {
				native_p1 = IntPtr.Zero;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p1 != null)
					JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// The factory handed to EventHelper. It builds a new Java-backed implementor whose sender
		/// is this OTVendorUtils, so every SelectAllButton handler receives this object as sender.
		/// </summary>
		private global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils.IItemListenerImplementor __CreateIItemListenerImplementor ()
		{
			return new global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils.IItemListenerImplementor (this);
		}

		/// <summary>
		/// Remembers the implementor currently registered for SelectAllButton. Being a
		/// WeakReference, this field alone does not keep the implementor alive; if it has been
		/// collected, the next add creates and registers a new one.
		/// </summary>
		private System.WeakReference? weak_implementor_SetSelectAllButtonListener;

		/// <summary>
		/// All C# handlers share one Java listener. The first handler added creates an implementor
		/// and registers it through SetSelectAllButtonListener, and later handlers join that
		/// implementor's Handler delegate.
		/// </summary>
		public event EventHandler<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils.ItemEventArgs> SelectAllButton {
			add {
				// AddEventHandler reuses the implementor held in
				// weak_implementor_SetSelectAllButtonListener if it is still alive. Otherwise it
				// creates one with the factory, passes it to SetSelectAllButtonListener and stores
				// it, then adds value to its Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils.IItemListener, global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils.IItemListenerImplementor>(
						ref weak_implementor_SetSelectAllButtonListener,
						__CreateIItemListenerImplementor,
						SetSelectAllButtonListener,
						__h => __h.Handler += value);
			}
			remove {
				// After value is removed, __IsEmpty tells whether any handler is left. When none
				// is, the Java listener is cleared with SetSelectAllButtonListener(null) and the
				// weak reference is reset.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils.IItemListener, global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils.IItemListenerImplementor>(
						ref weak_implementor_SetSelectAllButtonListener,
						global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils.IItemListenerImplementor.__IsEmpty,
						__v => SetSelectAllButtonListener (null),
						__h => __h.Handler -= value);
			}
		}
	}
}
