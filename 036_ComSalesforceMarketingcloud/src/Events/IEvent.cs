/*
 * Binds a Java event interface to .NET in both directions. When managed code calls Attributes or
 * Name on an object that lives only in Java, IEventInvoker looks up and caches method IDs on that
 * object's own class. Producer and Track are default interface members that call through the
 * shared peer-member table instead. When Java calls into a managed implementation, the static n_
 * callbacks, found through the handler names in each Register attribute, fetch the managed object
 * for the incoming handle and forward the call. Handles received from Java are borrowed, and
 * results handed back are new local references.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Events {

	[global::Android.Runtime.RegisterAttribute ("com/salesforce/marketingcloud/events/Event", "", "Com.Salesforce.Marketingcloud.Events.IEventInvoker")]
	public interface IEvent : IJavaObject, IJavaPeerable {
		/// <summary>
		/// Shared lookup table for the Java interface's members; the final argument marks the
		/// described Java type as an interface.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/events/Event", typeof (IEvent), true);

		/// <summary>
		/// The third string names a handler method and the type holding it; the runtime uses it to
		/// route Java calls of attributes() to managed implementations.
		/// </summary>
		[global::Android.Runtime.Register ("attributes", "()Ljava/util/Map;", "GetAttributesHandler:Com.Salesforce.Marketingcloud.Events.IEventInvoker, MarketingCloudSDK.Net.Android")]
		global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? Attributes ();

		[global::Android.Runtime.Register ("name", "()Ljava/lang/String;", "GetNameHandler:Com.Salesforce.Marketingcloud.Events.IEventInvoker, MarketingCloudSDK.Net.Android")]
		string? Name ();

		private static Delegate? cb_getProducer;
#pragma warning disable 0169
		/// <summary>
		/// Creates the JNI callback delegate on first use and caches it in cb_getProducer; nothing
		/// calls this method directly, it is reached through the handler name in the Register
		/// attribute on Producer.
		/// </summary>
		private static Delegate GetGetProducerHandler ()
		{
			if (cb_getProducer is null)
				cb_getProducer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProducer);
			return cb_getProducer;
		}

		private static IntPtr n_GetProducer (IntPtr jnienv, IntPtr native__this)
		{
			// Java still owns native__this, so the lookup borrows the handle instead of taking it
			// over.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Events.IEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a new local reference to the producer, which the Java caller then owns.
			return JNIEnv.ToLocalJniHandle (__this.Producer);
		}
#pragma warning restore 0169

		public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event.Producer? Producer {
			[global::Android.Runtime.Register ("getProducer", "()Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;", "GetGetProducerHandler:Com.Salesforce.Marketingcloud.Events.IEvent, MarketingCloudSDK.Net.Android")]
			get {
				// The id string is the Java method name and its JNI signature joined by a dot, the
				// form the peer-member table looks methods up by.
				const string __id = "getProducer.()Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;";
				// Virtual dispatch, so a Java class overriding getProducer gets its own version
				// called.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject takes over the returned local reference and yields the matching
				// managed wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event.Producer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		private static Delegate? cb_track;
#pragma warning disable 0169
		private static Delegate GetTrackHandler ()
		{
			if (cb_track is null)
				cb_track = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Track);
			return cb_track;
		}

		private static void n_Track (IntPtr jnienv, IntPtr native__this)
		{
			// Borrows the incoming handle as in n_GetProducer and forwards to the managed Track.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Events.IEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Track ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("track", "()V", "GetTrackHandler:Com.Salesforce.Marketingcloud.Events.IEvent, MarketingCloudSDK.Net.Android")]
		public unsafe void Track ()
		{
			const string __id = "track.()V";
			// Calls the Java track() virtually on this object with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}

	[global::Android.Runtime.RegisterAttribute ("com/salesforce/marketingcloud/events/Event", DoNotGenerateAcw=true)]
	internal class IEventInvoker : global::Java.Lang.Object, IEvent {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/events/Event", typeof (IEventInvoker));

		/// <summary>
		/// Global reference to the wrapped object's runtime class, taken in the constructor and
		/// released in Dispose; the method IDs below are looked up on it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the interface class itself, used by Validate for the instance check.
		/// </summary>
		static IntPtr java_class_ref {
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
		protected override IntPtr ThresholdClass {
			// Returns the per-instance class rather than the interface class, so the base class
			// sees the object's real Java type.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Com.Salesforce.Marketingcloud.Events.IEvent? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Events.IEvent> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs as the argument to the base constructor, so a handle of the wrong Java
			// type throws InvalidCastException before the wrapper takes it; the message names the
			// actual class and the expected interface.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.events.Event"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the global class reference at most once; zeroing it afterwards makes a
			// second Dispose skip the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IEventInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is promoted to a global one so it
			// outlives this call and then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_attributes;
#pragma warning disable 0169
		static Delegate GetAttributesHandler ()
		{
			// Same lazy, cached delegate creation as the handlers in the interface.
			if (cb_attributes is null)
				cb_attributes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Attributes);
			return cb_attributes;
		}

		static IntPtr n_Attributes (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Events.IEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed dictionary into a new Java map local reference for the Java
			// caller.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (__this.Attributes ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero means the method ID has not been looked up yet; it is fetched on the first call and
		/// reused afterwards.
		/// </summary>
		IntPtr id_attributes;
		public global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? Attributes ()
		{
			if (id_attributes == IntPtr.Zero)
				id_attributes = JNIEnv.GetMethodID (class_ref, "attributes", "()Ljava/util/Map;");
			// CallObjectMethod returns a local reference that FromJniHandle takes over while
			// building the dictionary wrapper.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_attributes), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_name;
#pragma warning disable 0169
		static Delegate GetNameHandler ()
		{
			if (cb_name is null)
				cb_name = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Name);
			return cb_name;
		}

		static IntPtr n_Name (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Events.IEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString gives Java a new local string reference holding the managed name.
			return JNIEnv.NewString (__this.Name ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for name(), filled on first use like id_attributes.
		/// </summary>
		IntPtr id_name;
		public string? Name ()
		{
			if (id_name == IntPtr.Zero)
				id_name = JNIEnv.GetMethodID (class_ref, "name", "()Ljava/lang/String;");
			// The returned local reference is released once its contents are copied into a .NET
			// string.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_name), JniHandleOwnership.TransferLocalRef);
		}
	}
}
