/*
 * Lets managed code call a Java object that implements EventSubscriber, and supplies the native
 * callback the runtime uses when Java calls onEventPublished on a managed implementation. The
 * constructor checks the handle's type and keeps a global reference to the object's class.
 * OnEventPublished then resolves its method ID once against that class and calls through JNI. The
 * static handler goes the other way, turning Java arguments into managed ones and copying array
 * elements back afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;
#pragma warning disable CA1416, CA1422
using Com.Salesforce.Marketingcloud.Mellevex.Components.Events;
#pragma warning restore CA1416, CA1422
#pragma warning disable CA1416, CA1422
#pragma warning disable CA1416, CA1422
#pragma warning disable CA1416, CA1422
#pragma warning disable CA1416, CA1422
namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Events
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/interface[@name='EventSubscriber']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/EventSubscriber", DoNotGenerateAcw=true)]
	internal partial class IEventSubscriberInvoker : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.IEventSubscriber {

		/// <summary>
		/// Global reference to the wrapped object's runtime class. It is used for method lookup and
		/// as ThresholdClass, and is released in Dispose.
		/// </summary>
		nint _class_ref;

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/EventSubscriber", typeof (IEventSubscriberInvoker));

		static nint java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override nint ThresholdClass {
			get { return _class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.IEventSubscriber? GetObject (nint handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.IEventSubscriber> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle. A handle whose object isn't an
		/// EventSubscriber therefore throws InvalidCastException before any wrapper is created.
		/// </summary>
		static nint Validate (nint handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.mellevex.components.events.EventSubscriber"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this._class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this._class_ref);
			// Zeroing after release keeps a second Dispose from deleting the same global reference
			// twice.
			this._class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IEventSubscriberInvoker (nint handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only within the current native
			// frame. It is promoted to a global reference, and the local one is deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this._class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate once and caches it in the static field. The method name
		/// matches the connector in IEventSubscriber's Register attribute, which is how the runtime
		/// finds it.
		/// </summary>
		static Delegate GetOnEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_Handler ()
		{
			if (cb_onEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_ is null)
				cb_onEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_);
			return cb_onEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_;
		}

		static void n_OnEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_ (IntPtr jnienv, IntPtr native__this, IntPtr native_events)
		{
			// Resolves the managed object behind native__this without taking ownership of the Java
			// reference.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.IEventSubscriber> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java array is converted to a managed Event array without taking ownership of it.
			global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event?[]? events = (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event?[]?) JNIEnv.GetArray (native_events, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event));
			__this.OnEventPublished (events);
			// After the managed call, elements are copied back so any replacements show up in
			// Java's array.
			if (events != null)
				JNIEnv.CopyArray (events, native_events);
		}
#pragma warning restore 0169

		IntPtr id_onEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_;
		public unsafe void OnEventPublished (params global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event?[]? events)
		{
			// The method ID is looked up on the first call against _class_ref, then reused from
			// this instance field.
			if (id_onEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_ == IntPtr.Zero)
				id_onEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_ = JNIEnv.GetMethodID (_class_ref, "onEventPublished", "([Lcom/salesforce/marketingcloud/mellevex/components/events/Event;)V");
			IntPtr native_events = JNIEnv.NewArray (events);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_events);
			// CallVoidMethod dispatches virtually, so the implementation in the object's own Java
			// class runs.
			JNIEnv.CallVoidMethod (Handle, id_onEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_, __args);
			// The managed array is refreshed from the Java array, and only then is the local
			// reference deleted.
			if (events != null) {
				JNIEnv.CopyArray (native_events, events);
				JNIEnv.DeleteLocalRef (native_events);
			}
		}

	}
}
#pragma warning restore CA1416, CA1422
#pragma warning restore CA1416, CA1422
#pragma warning restore CA1416, CA1422
#pragma warning restore CA1416, CA1422
#pragma warning restore CA1416, CA1422
