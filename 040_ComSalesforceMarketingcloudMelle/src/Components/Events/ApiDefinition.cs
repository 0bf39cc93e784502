/*
 * Binds two Java classes from an events package to .NET through JNI so managed code can create,
 * read and extend them. CatalogObject wraps a final Java class: its constructors turn strings and
 * dictionaries into temporary JNI local references, have the static _members table construct the
 * Java object, attach the returned handle, and then free the temporaries. Its properties call the
 * Java getters non-virtually and convert the results back. EngagementEvent wraps an abstract Java
 * class derived from Event: Attributes, Name and SetCategory dispatch virtually into Java, and
 * each has a cached delegate and static callback so Java can reach a managed override.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Events
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogObject']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/CatalogObject", DoNotGenerateAcw=true)]
	public sealed class CatalogObject : global::Java.Lang.Object {
		/// <summary>
		/// Hides the base class_ref so that code asking this type for its Java class gets
		/// CatalogObject's class handle from _members rather than the Java.Lang.Object one.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own _members makes base-class plumbing resolve methods against
		/// CatalogObject's Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Together with ThresholdType, this gives the base Java.Lang.Object the Java class handle
		/// and managed type this binding stands for, which it compares with the instance's runtime
		/// type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the incoming reference or leaves it to the caller.
		/// </summary>
		internal CatalogObject (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogObject']/constructor[@name='CatalogObject' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe CatalogObject (string type, string id) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// When the object already has a Java peer, construction is skipped so that a second
			// Java instance is not created and the handle is not overwritten.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// NewString makes local references; they must be deleted in the finally block below,
			// or each construction leaks two JNI local slots.
			global::System.IntPtr native_type = global::Android.Runtime.JNIEnv.NewString (type);
			global::System.IntPtr native_id = global::Android.Runtime.JNIEnv.NewString (id);
			const string __id = "(Ljava/lang/String;Ljava/lang/String;)V";
			try {
				// The argument order must match the JNI signature in __id: type first, then id.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_type);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_id);
				// Passing the runtime type lets StartCreateInstance pick the Java class to
				// instantiate; it returns a local reference to the new object.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((global::Java.Lang.Object) this).GetType (), __args);
				// The handle has to be attached before FinishCreateInstance, which completes
				// construction on this peer using the same arguments; TransferLocalRef lets the
				// wrapper take ownership of the returned reference.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The finally block frees the temporary strings even when construction throws;
				// once it is constructed, the Java object holds its own references to the strings.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_type);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogObject']/constructor[@name='CatalogObject' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Map']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V", "")]
		public unsafe CatalogObject (string type, string id, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? attributes) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != global::System.IntPtr.Zero)
				return;

			global::System.IntPtr native_type = global::Android.Runtime.JNIEnv.NewString (type);
			global::System.IntPtr native_id = global::Android.Runtime.JNIEnv.NewString (id);
			// ToLocalJniHandle turns the dictionary into a Java Map local reference, which is
			// freed in the finally block like the strings.
			global::System.IntPtr native_attributes = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (attributes);
			const string __id = "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_type);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_id);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_attributes);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((global::Java.Lang.Object) this).GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_type);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_attributes);
				// KeepAlive keeps the managed dictionary reachable until the JNI call has
				// returned, so a dictionary backed by a Java Map cannot be collected while its
				// handle is in use.
				global::System.GC.KeepAlive (attributes);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogObject']/constructor[@name='CatalogObject' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Map'] and parameter[4][@type='java.util.Map']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/util/Map;)V", "")]
		public unsafe CatalogObject (string type, string id, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? attributes, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> relatedCatalogObjects) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != global::System.IntPtr.Zero)
				return;

			global::System.IntPtr native_type = global::Android.Runtime.JNIEnv.NewString (type);
			global::System.IntPtr native_id = global::Android.Runtime.JNIEnv.NewString (id);
			global::System.IntPtr native_attributes = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (attributes);
			// Its values are IList<string>, so the Map handed to Java has lists as values; unlike
			// attributes, this parameter is not marked nullable.
			global::System.IntPtr native_relatedCatalogObjects = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (relatedCatalogObjects);
			const string __id = "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/util/Map;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_type);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_id);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_attributes);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_relatedCatalogObjects);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((global::Java.Lang.Object) this).GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_type);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_attributes);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_relatedCatalogObjects);
				global::System.GC.KeepAlive (attributes);
				global::System.GC.KeepAlive (relatedCatalogObjects);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogObject']/method[@name='getAttributes' and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? Attributes {
			[global::Android.Runtime.Register ("getAttributes", "()Ljava/util/Map;", "")]
			get {
				const string __id = "getAttributes.()Ljava/util/Map;";
				// A non-virtual call is enough because the class is sealed. Each read makes a
				// fresh JNI call, so cache the result when reading it repeatedly.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// FromJniHandle wraps the returned Map and, through TransferLocalRef, takes over
				// the local reference so it is released.
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogObject']/method[@name='getId' and count(parameter)=0]"
		public unsafe string? Id {
			[global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a .NET string and releases the local
				// reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogObject']/method[@name='getRelatedCatalogObjects' and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>>? RelatedCatalogObjects {
			[global::Android.Runtime.Register ("getRelatedCatalogObjects", "()Ljava/util/Map;", "")]
			get {
				const string __id = "getRelatedCatalogObjects.()Ljava/util/Map;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The getter returns a Map whose values are lists, converted by the same
				// dictionary helper used in the constructor.
				return global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogObject']/method[@name='getType' and count(parameter)=0]"
		public unsafe string? Type {
			[global::Android.Runtime.Register ("getType", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getType.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Like Id, this returns a copied .NET string, and the local reference is released
				// by the transfer.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Per-class table that caches the Java class and the method and constructor IDs, looked up
		/// by the signature strings above; every member of CatalogObject goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/CatalogObject", typeof (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CatalogObject));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EngagementEvent']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/EngagementEvent", DoNotGenerateAcw=true)]
	public abstract class EngagementEvent : global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event {
		/// <summary>
		/// Hides the base class_ref so that lookups through this type return EngagementEvent's Java
		/// class.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Base-class invocations use EngagementEvent's table rather than Event's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Reports this binding's Java class and managed type so the base runtime can tell whether
		/// the instance is a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Protected, so it serves both managed subclasses and the runtime when it wraps a Java
		/// instance of a concrete subclass.
		/// </summary>
		protected EngagementEvent (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EngagementEvent']/constructor[@name='EngagementEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
		public unsafe EngagementEvent (string name, global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != global::System.IntPtr.Zero)
				return;

			global::System.IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			const string __id = "(Ljava/lang/String;Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
				// A null marker is passed to Java as a null reference instead of dereferencing its
				// Handle.
				__args [1] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
				// For a managed subclass, the runtime type passed here makes the Java object of
				// that subclass's type, so Java calls to overridden methods come back to managed
				// code.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((global::Java.Lang.Object) this).GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				// The marker is kept alive until the constructor call has returned, because only
				// its raw handle was placed in the argument array.
				global::System.GC.KeepAlive (_constructor_marker);
			}
		}

		/// <summary>
		/// Cached delegate for the attributes callback, built on the first call to
		/// GetAttributesHandler; later calls reuse the same instance.
		/// </summary>
		static Delegate? cb_attributes;
#pragma warning disable 0169
		static Delegate GetAttributesHandler ()
		{
			if (cb_attributes is not null)
				return cb_attributes;
			cb_attributes = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Attributes));
			return cb_attributes;
		}

		/// <summary>
		/// Java enters here when attributes() runs on an object whose managed type overrides it. It
		/// finds the managed peer without taking ownership of native__this, calls the managed
		/// Attributes, and returns a new local Map reference to Java.
		/// </summary>
		static IntPtr n_Attributes (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.EngagementEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (__this.Attributes ());
		}
#pragma warning restore 0169

		/// <summary>
		/// The third Register argument names GetAttributesHandler, the method that supplies the
		/// callback delegate when a managed subclass overrides this.
		/// </summary>
		[global::Android.Runtime.Register ("attributes", "()Ljava/util/Map;", "GetAttributesHandler")]
		public override unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? Attributes ()
		{
			const string __id = "attributes.()Ljava/util/Map;";
			// Virtual dispatch lets a Java-side override of attributes() run, which a non-virtual
			// call would skip.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for the name callback, created once by GetNameHandler.
		/// </summary>
		static Delegate? cb_name;
#pragma warning disable 0169
		static Delegate GetNameHandler ()
		{
			if (cb_name is not null)
				return cb_name;
			cb_name = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Name));
			return cb_name;
		}

		/// <summary>
		/// This is the callback path for a managed override of Name: the managed string result
		/// becomes a new Java string local reference that is returned to the caller.
		/// </summary>
		static IntPtr n_Name (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.EngagementEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Name ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("name", "()Ljava/lang/String;", "GetNameHandler")]
		public override unsafe string? Name ()
		{
			const string __id = "name.()Ljava/lang/String;";
			// The call is virtual so that subclass implementations of name() are used.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for the setCategory callback, created once by its handler getter.
		/// </summary>
		static Delegate? cb_setCategory_Lcom_salesforce_marketingcloud_mellevex_components_events_Event_Category_;
#pragma warning disable 0169
		static Delegate GetSetCategory_Lcom_salesforce_marketingcloud_mellevex_components_events_Event_Category_Handler ()
		{
			if (cb_setCategory_Lcom_salesforce_marketingcloud_mellevex_components_events_Event_Category_ is not null)
				return cb_setCategory_Lcom_salesforce_marketingcloud_mellevex_components_events_Event_Category_;
			cb_setCategory_Lcom_salesforce_marketingcloud_mellevex_components_events_Event_Category_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetCategory_Lcom_salesforce_marketingcloud_mellevex_components_events_Event_Category_));
			return cb_setCategory_Lcom_salesforce_marketingcloud_mellevex_components_events_Event_Category_;
		}

		/// <summary>
		/// Java enters here to reach a managed SetCategory override. The Category argument is
		/// wrapped without taking ownership, because the Java caller still owns that reference.
		/// </summary>
		static void n_SetCategory_Lcom_salesforce_marketingcloud_mellevex_components_events_Event_Category_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.EngagementEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var value = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event.Category> (native_value, JniHandleOwnership.DoNotTransfer)!;
			__this.SetCategory (value);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EngagementEvent']/method[@name='setCategory' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.Event.Category']]"
		[global::Android.Runtime.Register ("setCategory", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Category;)V", "GetSetCategory_Lcom_salesforce_marketingcloud_mellevex_components_events_Event_Category_Handler")]
		public virtual unsafe void SetCategory (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event.Category? value)
		{
			// The signature uses Event$Category, the JNI form of the nested Category type.
			const string __id = "setCategory.(Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Category;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null category is sent to Java as a null reference.
				__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				// Virtual dispatch runs any Java override of setCategory; a managed override is
				// reached only when it is called directly from managed code or through the
				// callback above.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the category wrapper alive until Java has returned, since only its raw
				// handle was passed.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Per-class table of EngagementEvent's Java class and the method IDs used by its members,
		/// separate from the one in Event.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/EngagementEvent", typeof (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.EngagementEvent));
	}
}
