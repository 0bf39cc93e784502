/*
 * Exposes a Java region message manager and its three nested listener callbacks (geofence
 * response, proximity response, region transition) to .NET code over JNI. Each listener has an
 * Invoker, which wraps an existing Java listener object and forwards managed calls into Java
 * through cached method IDs. Each listener also has an Implementor, a Java-visible object that
 * turns incoming Java callbacks into .NET EventHandler calls carrying an EventArgs. Java reaches
 * managed code through the static n_ methods, whose delegates are built lazily by the Get…Handler
 * methods named in the Register attributes. Each Invoker holds a global reference to its wrapped
 * object's Java class from construction until Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Messages {
	partial interface IRegionMessageManager {
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/RegionMessageManager$GeofenceMessageResponseListener", "", "Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager/IGeofenceMessageResponseListenerInvoker")]
		public partial interface IGeofenceMessageResponseListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
			/// <summary>
			/// The third Register argument names the handler getter and the invoker type, so the
			/// runtime can bind a Java call of onGeofenceMessageResponse to a managed
			/// implementation; p0 may arrive as null.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("onGeofenceMessageResponse", "(Lcom/salesforce/marketingcloud/messages/geofence/GeofenceMessageResponse;)V", "GetOnGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager/IGeofenceMessageResponseListenerInvoker, MarketingCloudSDK.Net.Android")]
			void OnGeofenceMessageResponse (global::Com.Salesforce.Marketingcloud.Messages.Geofence.GeofenceMessageResponse? p0);
		}

		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/RegionMessageManager$ProximityMessageResponseListener", "", "Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager/IProximityMessageResponseListenerInvoker")]
		public partial interface IProximityMessageResponseListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
			[global::Android.Runtime.RegisterAttribute ("onProximityMessageResponse", "(Lcom/salesforce/marketingcloud/messages/proximity/ProximityMessageResponse;)V", "GetOnProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager/IProximityMessageResponseListenerInvoker, MarketingCloudSDK.Net.Android")]
			void OnProximityMessageResponse (global::Com.Salesforce.Marketingcloud.Messages.Proximity.ProximityMessageResponse? p0);
		}

		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener", "", "Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager/IRegionTransitionEventListenerInvoker")]
		public partial interface IRegionTransitionEventListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
			/// <summary>
			/// The Register name ties this constant to the Java field TRANSITION_ENTERED; its value
			/// 1 and TransitionExited's value 2 are the codes declared beside OnTransitionEvent's
			/// int parameter.
			/// </summary>
			[global::Android.Runtime.Register ("TRANSITION_ENTERED")]
			public const int TransitionEntered = (int) 1;

			[global::Android.Runtime.Register ("TRANSITION_EXITED")]
			public const int TransitionExited = (int) 2;

			/// <summary>
			/// The int p0 passes through unchanged in both directions, so a listener compares it
			/// with TransitionEntered (1) or TransitionExited (2); p1 may be null.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("onTransitionEvent", "(ILcom/salesforce/marketingcloud/messages/Region;)V", "GetOnTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager/IRegionTransitionEventListenerInvoker, MarketingCloudSDK.Net.Android")]
			void OnTransitionEvent (int p0, global::Com.Salesforce.Marketingcloud.Messages.Region? p1);
		}
	}

	partial interface IRegionMessageManager {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages']/interface[@name='RegionMessageManager.GeofenceMessageResponseListener']"
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/RegionMessageManager$GeofenceMessageResponseListener", DoNotGenerateAcw=true)]
		internal partial class IGeofenceMessageResponseListenerInvoker : global::Java.Lang.Object, IGeofenceMessageResponseListener {

			/// <summary>
			/// Handle of the Java interface class, read from the shared static peer members;
			/// Validate uses it to type-check incoming handles. The invoker does not own this
			/// reference, so Dispose leaves it alone.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Returns the single static _members instance, so every invoker of this type shares
			/// one JNI type and member lookup.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			/// <summary>
			/// Returns the concrete class of the wrapped Java object rather than the interface
			/// class, because that is the class the cached method ID is looked up on.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's runtime class. It is set in the
			/// constructor, used for GetMethodID, and released and zeroed in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed peer for a raw handle, reusing an existing peer or creating one;
			/// transfer decides whether the caller's reference is taken over.
			/// </summary>
			public static global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IGeofenceMessageResponseListener? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IGeofenceMessageResponseListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, before the handle is stored, so a Java object
			/// that does not implement the listener interface throws InvalidCastException naming
			/// its actual class and the interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle,  java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.messages.RegionMessageManager.GeofenceMessageResponseListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the class global reference and zeroes the field, so a second Dispose finds
			/// IntPtr.Zero and skips the delete. base.Dispose then releases the object handle
			/// itself.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass yields a local reference, which is only valid during the current
			/// native frame. It is promoted to a global reference so it outlives the constructor,
			/// and the local one is deleted at once so it does not occupy the local reference
			/// table.
			/// </summary>
			public IGeofenceMessageResponseListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// The delegate is held in a static field so it is built once and stays reachable, and
			/// therefore is not collected while Java holds the native entry point made from it.
			/// </summary>
			static Delegate? cb_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_;
#pragma warning disable 0169
			/// <summary>
			/// Lazily builds and caches the native callback delegate.
			/// JNINativeWrapper.CreateDelegate wraps n_OnGeofenceMessageResponse… for calls across
			/// the JNI boundary, and the cast picks a delegate type whose parameters match it: env
			/// pointer, this pointer, one object reference, void return.
			/// </summary>
			static Delegate GetOnGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_Handler ()
			{
				if (cb_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_ == null)
					cb_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_);
				return cb_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_;
			}

			/// <summary>
			/// Entry point for Java calling onGeofenceMessageResponse. Both handles are looked up
			/// with DoNotTransfer because the references belong to the Java caller. A null
			/// native_p0 yields a null p0, and the call is then dispatched to whatever managed
			/// object implements the interface, such as an Implementor that raises its event.
			/// </summary>
			static void n_OnGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IGeofenceMessageResponseListener __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IGeofenceMessageResponseListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Salesforce.Marketingcloud.Messages.Geofence.GeofenceMessageResponse? p0 = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Geofence.GeofenceMessageResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnGeofenceMessageResponse (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID, looked up on first use against class_ref and reused after
			/// that; IntPtr.Zero means not yet resolved.
			/// </summary>
			IntPtr id_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_;
			/// <summary>
			/// Puts the single argument into a stack-allocated JValue, turning null into a null
			/// Java reference (IntPtr.Zero), then makes a void call on the wrapped Java object.
			/// </summary>
			public unsafe void OnGeofenceMessageResponse (global::Com.Salesforce.Marketingcloud.Messages.Geofence.GeofenceMessageResponse? p0)
			{
				if (id_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_ == IntPtr.Zero)
					id_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_ = JNIEnv.GetMethodID (class_ref, "onGeofenceMessageResponse", "(Lcom/salesforce/marketingcloud/messages/geofence/GeofenceMessageResponse;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onGeofenceMessageResponse_Lcom_salesforce_marketingcloud_messages_geofence_GeofenceMessageResponse_, __args);
			}

			/// <summary>
			/// Static peer members naming the Java interface. java_class_ref and JniPeerMembers
			/// both read from it, and typeof ties it to this invoker type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/RegionMessageManager$GeofenceMessageResponseListener", typeof (IGeofenceMessageResponseListenerInvoker));
		}

		public partial class GeofenceMessageResponseEventArgs : global::System.EventArgs {

			/// <summary>
			/// Holds the response passed to the callback unchanged; it may be null.
			/// </summary>
			global::Com.Salesforce.Marketingcloud.Messages.Geofence.GeofenceMessageResponse? p0;

			public GeofenceMessageResponseEventArgs (global::Com.Salesforce.Marketingcloud.Messages.Geofence.GeofenceMessageResponse? p0)
			{
				this.p0 = p0;
			}

			/// <summary>
			/// Read-only; the value comes only from the constructor.
			/// </summary>
			public global::Com.Salesforce.Marketingcloud.Messages.Geofence.GeofenceMessageResponse? P0 {
				get { return p0; }
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages']/interface[@name='RegionMessageManager.GeofenceMessageResponseListener']"
		[global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/messages/RegionMessageManager_GeofenceMessageResponseListenerImplementor")]
		internal sealed partial class IGeofenceMessageResponseListenerImplementor : global::Java.Lang.Object, IGeofenceMessageResponseListener {
			/// <summary>
			/// Object passed as the sender of every event this listener raises; it is assigned only
			/// after the Java object has been created.
			/// </summary>
			object sender;

			/// <summary>
			/// Public multicast field. Adding several handlers combines them into one delegate, and
			/// __IsEmpty tests it for null.
			/// </summary>
			public global::System.EventHandler<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.GeofenceMessageResponseEventArgs>? Handler;

			/// <summary>
			/// Starts with no Java object. If the base already holds a handle, the constructor
			/// returns at once; otherwise it creates the Java object through its no-argument
			/// constructor "()V".
			/// </summary>
			public unsafe IGeofenceMessageResponseListenerImplementor (object sender) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;
				// StartCreateInstance allocates a Java object of the class registered for this
				// runtime type. SetHandle takes over its local reference through TransferLocalRef,
				// and FinishCreateInstance then runs the Java constructor on the now-bound peer.
				var __r = JniPeerMembers.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				JniPeerMembers.InstanceMethods.FinishCreateInstance (__id, this, null);
				this.sender = sender;
			}

			/// <summary>
			/// Copies Handler to a local first, so a handler removed on another thread between the
			/// null check and the call cannot cause a NullReferenceException. With no handler
			/// attached, the response is dropped.
			/// </summary>
			public void OnGeofenceMessageResponse (global::Com.Salesforce.Marketingcloud.Messages.Geofence.GeofenceMessageResponse? p0)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.GeofenceMessageResponseEventArgs (p0));
			}

			/// <summary>
			/// True once every handler has been removed, which lets the owner of this implementor
			/// tell that the listener no longer serves anyone.
			/// </summary>
			internal static bool __IsEmpty (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IGeofenceMessageResponseListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}

	partial interface IRegionMessageManager {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages']/interface[@name='RegionMessageManager.ProximityMessageResponseListener']"
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/RegionMessageManager$ProximityMessageResponseListener", DoNotGenerateAcw=true)]
		internal partial class IProximityMessageResponseListenerInvoker : global::Java.Lang.Object, IProximityMessageResponseListener {

			/// <summary>
			/// Same role as in the geofence invoker: the proximity listener interface class, used
			/// only by Validate and not freed by Dispose.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			/// <summary>
			/// Returns the concrete runtime class, against which the proximity method ID is
			/// resolved.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Owned global class reference, created in the constructor and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			public static global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IProximityMessageResponseListener? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IProximityMessageResponseListener> (handle, transfer);
			}

			/// <summary>
			/// Rejects any handle whose object does not implement the proximity listener interface,
			/// before the base constructor stores it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle,  java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.messages.RegionMessageManager.ProximityMessageResponseListener"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference once, zeroing it so a repeated Dispose does nothing,
			/// and then frees the object handle through the base class.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Promotes the object's class to a global reference and frees the temporary local
			/// reference straight away.
			/// </summary>
			public IProximityMessageResponseListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static, so the delegate outlives any single invoker while Java holds its entry
			/// point.
			/// </summary>
			static Delegate? cb_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_;
#pragma warning disable 0169
			/// <summary>
			/// Built on the first request and returned from the cache afterwards; the delegate type
			/// matches the env pointer, this pointer and one object reference of the native method.
			/// </summary>
			static Delegate GetOnProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_Handler ()
			{
				if (cb_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_ == null)
					cb_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_);
				return cb_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_;
			}

			/// <summary>
			/// Java-to-.NET entry point. It resolves this and the response without taking
			/// ownership, then calls OnProximityMessageResponse on the managed implementation. A
			/// null response handle becomes null.
			/// </summary>
			static void n_OnProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IProximityMessageResponseListener __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IProximityMessageResponseListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Salesforce.Marketingcloud.Messages.Proximity.ProximityMessageResponse? p0 = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Proximity.ProximityMessageResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnProximityMessageResponse (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per instance; IntPtr.Zero means not yet looked up.
			/// </summary>
			IntPtr id_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_;
			/// <summary>
			/// Marshals the response as one JValue, with null becoming IntPtr.Zero, and invokes the
			/// Java void method on the wrapped object.
			/// </summary>
			public unsafe void OnProximityMessageResponse (global::Com.Salesforce.Marketingcloud.Messages.Proximity.ProximityMessageResponse? p0)
			{
				if (id_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_ == IntPtr.Zero)
					id_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_ = JNIEnv.GetMethodID (class_ref, "onProximityMessageResponse", "(Lcom/salesforce/marketingcloud/messages/proximity/ProximityMessageResponse;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onProximityMessageResponse_Lcom_salesforce_marketingcloud_messages_proximity_ProximityMessageResponse_, __args);
			}

			/// <summary>
			/// Shared static peer members for the proximity listener interface, read by
			/// java_class_ref and JniPeerMembers.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/RegionMessageManager$ProximityMessageResponseListener", typeof (IProximityMessageResponseListenerInvoker));
		}

		public partial class ProximityMessageResponseEventArgs : global::System.EventArgs {

			/// <summary>
			/// The response given to the callback, stored as is and possibly null.
			/// </summary>
			global::Com.Salesforce.Marketingcloud.Messages.Proximity.ProximityMessageResponse? p0;

			public ProximityMessageResponseEventArgs (global::Com.Salesforce.Marketingcloud.Messages.Proximity.ProximityMessageResponse? p0)
			{
				this.p0 = p0;
			}

			public global::Com.Salesforce.Marketingcloud.Messages.Proximity.ProximityMessageResponse? P0 {
				get { return p0; }
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages']/interface[@name='RegionMessageManager.ProximityMessageResponseListener']"
		[global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/messages/RegionMessageManager_ProximityMessageResponseListenerImplementor")]
		internal sealed partial class IProximityMessageResponseListenerImplementor : global::Java.Lang.Object, IProximityMessageResponseListener {
			/// <summary>
			/// Sender for every proximity event; it stays unset if the constructor returns early.
			/// </summary>
			object sender;

			/// <summary>
			/// Multicast handler field; null means nobody is listening.
			/// </summary>
			public global::System.EventHandler<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.ProximityMessageResponseEventArgs>? Handler;

			/// <summary>
			/// Creates the backing Java object only when the base has no handle yet, then records
			/// the sender.
			/// </summary>
			public unsafe IProximityMessageResponseListenerImplementor (object sender) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;
				// The three calls must run in this order: allocate the Java object, bind and own
				// its handle, then run the Java "()V" constructor.
				var __r = JniPeerMembers.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				JniPeerMembers.InstanceMethods.FinishCreateInstance (__id, this, null);
				this.sender = sender;
			}

			/// <summary>
			/// Reads Handler once into a local so the check and the call see the same delegate,
			/// then raises the event with a new ProximityMessageResponseEventArgs.
			/// </summary>
			public void OnProximityMessageResponse (global::Com.Salesforce.Marketingcloud.Messages.Proximity.ProximityMessageResponse? p0)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.ProximityMessageResponseEventArgs (p0));
			}

			/// <summary>
			/// Reports whether every handler has been detached.
			/// </summary>
			internal static bool __IsEmpty (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IProximityMessageResponseListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}

	partial interface IRegionMessageManager {

		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener", DoNotGenerateAcw=true)]
		[global::System.Obsolete ("Use the 'Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IRegionTransitionEventListener' type. This class will be removed in a future release.")]
		public abstract partial class RegionTransitionEventListener : global::Java.Lang.Object {

			/// <summary>
			/// Same Java field and value as IRegionTransitionEventListener.TransitionEntered; the
			/// Obsolete attribute points callers there.
			/// </summary>
			[global::Android.Runtime.Register ("TRANSITION_ENTERED")]
			[global::System.Obsolete ("Use 'Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IRegionTransitionEventListener.TransitionEntered'. This class will be removed in a future release.")]
			public const int TransitionEntered = (int) 1;

			/// <summary>
			/// Same value, 2, as the interface's TransitionExited.
			/// </summary>
			[global::Android.Runtime.Register ("TRANSITION_EXITED")]
			[global::System.Obsolete ("Use 'Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IRegionTransitionEventListener.TransitionExited'. This class will be removed in a future release.")]
			public const int TransitionExited = (int) 2;

			/// <summary>
			/// Internal and empty, so code outside this assembly can neither derive from this
			/// abstract class nor instantiate it; only its constants are usable.
			/// </summary>
			internal RegionTransitionEventListener ()
			{
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages']/interface[@name='RegionMessageManager.RegionTransitionEventListener']"
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener", DoNotGenerateAcw=true)]
		internal partial class IRegionTransitionEventListenerInvoker : global::Java.Lang.Object, IRegionTransitionEventListener {

			/// <summary>
			/// Interface class handle used by Validate; it is borrowed from the static peer members
			/// and never deleted here.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			/// <summary>
			/// Concrete class of the wrapped object, used for method lookup.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global class reference owned by this invoker until Dispose.
			/// </summary>
			IntPtr class_ref;

			public static global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IRegionTransitionEventListener? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IRegionTransitionEventListener> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException for a handle whose object is not a region transition
			/// listener.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle,  java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.messages.RegionMessageManager.RegionTransitionEventListener"));
				return handle;
			}

			/// <summary>
			/// Frees the class reference at most once, then lets the base free the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Keeps a global reference to the object's class and deletes the local one returned by
			/// GetObjectClass.
			/// </summary>
			public IRegionTransitionEventListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached static delegate for onTransitionEvent, kept alive for as long as the type is
			/// loaded.
			/// </summary>
			static Delegate? cb_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_;
#pragma warning disable 0169
			/// <summary>
			/// The delegate type matches env pointer, this pointer, an int and one object
			/// reference, the parameter list of n_OnTransitionEvent….
			/// </summary>
			static Delegate GetOnTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_Handler ()
			{
				if (cb_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_ == null)
					cb_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_OnTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_);
				return cb_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_;
			}

			/// <summary>
			/// The int transition code arrives as a plain value and needs no lookup; only the
			/// region handle is turned into a managed peer, without ownership transfer, and it
			/// becomes null when the handle is null.
			/// </summary>
			static void n_OnTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IRegionTransitionEventListener __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IRegionTransitionEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Salesforce.Marketingcloud.Messages.Region? p1 = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Region> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnTransitionEvent (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per instance after the first lookup on class_ref.
			/// </summary>
			IntPtr id_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_;
			/// <summary>
			/// Fills two stack JValues, the int code as is and the region as its handle (or
			/// IntPtr.Zero for null), then calls the Java void method.
			/// </summary>
			public unsafe void OnTransitionEvent (int p0, global::Com.Salesforce.Marketingcloud.Messages.Region? p1)
			{
				if (id_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_ == IntPtr.Zero)
					id_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_ = JNIEnv.GetMethodID (class_ref, "onTransitionEvent", "(ILcom/salesforce/marketingcloud/messages/Region;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onTransitionEvent_ILcom_salesforce_marketingcloud_messages_Region_, __args);
			}

			/// <summary>
			/// Shared static peer members for the region transition listener interface.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener", typeof (IRegionTransitionEventListenerInvoker));
		}

		public partial class RegionTransitionEventEventArgs : global::System.EventArgs {

			/// <summary>
			/// Transition code exactly as received, for example 2 when the callback reports
			/// TransitionExited.
			/// </summary>
			int p0;
			/// <summary>
			/// Region the transition refers to; it may be null.
			/// </summary>
			global::Com.Salesforce.Marketingcloud.Messages.Region? p1;

			public RegionTransitionEventEventArgs (int p0, global::Com.Salesforce.Marketingcloud.Messages.Region? p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			public int P0 {
				get { return p0; }
			}

			public global::Com.Salesforce.Marketingcloud.Messages.Region? P1 {
				get { return p1; }
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages']/interface[@name='RegionMessageManager.RegionTransitionEventListener']"
		[global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/messages/RegionMessageManager_RegionTransitionEventListenerImplementor")]
		internal sealed partial class IRegionTransitionEventListenerImplementor : global::Java.Lang.Object, IRegionTransitionEventListener {
			/// <summary>
			/// Sender passed with each transition event.
			/// </summary>
			object sender;

			/// <summary>
			/// Multicast handler; every attached handler gets the same event arguments object.
			/// </summary>
			public global::System.EventHandler<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.RegionTransitionEventEventArgs>? Handler;

			/// <summary>
			/// Builds the Java peer only when no handle exists, then stores the sender.
			/// </summary>
			public unsafe IRegionTransitionEventListenerImplementor (object sender) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;
				// Allocate, take ownership of the local reference, then run the Java "()V"
				// constructor, in this order.
				var __r = JniPeerMembers.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				JniPeerMembers.InstanceMethods.FinishCreateInstance (__id, this, null);
				this.sender = sender;
			}

			/// <summary>
			/// Snapshots Handler before testing it and wraps both arguments unchanged in a new
			/// RegionTransitionEventEventArgs. Without a handler the call has no effect.
			/// </summary>
			public void OnTransitionEvent (int p0, global::Com.Salesforce.Marketingcloud.Messages.Region? p1)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.RegionTransitionEventEventArgs (p0, p1));
			}

			/// <summary>
			/// True when the handler list is empty.
			/// </summary>
			internal static bool __IsEmpty (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IRegionTransitionEventListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}

	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/RegionMessageManager", "", "Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker")]
	public partial interface IRegionMessageManager : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// The Register name maps this to the Java field BUNDLE_KEY_MESSAGING_ENABLED. The Obsolete
		/// attribute with DiagnosticId XAOBS001 makes every use raise that diagnostic.
		/// </summary>
		[global::Android.Runtime.Register ("BUNDLE_KEY_MESSAGING_ENABLED")]
		[global::System.Obsolete ("While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
		public const string BundleKeyMessagingEnabled = "com.salesforce.marketingcloud.messaging.ENABLED";

		/// <summary>
		/// The getter's Register attribute routes Java-side resolution to a handler on
		/// IRegionMessageManagerInvoker in this assembly; the value is read from Java on each
		/// access, with no caching here.
		/// </summary>
		bool IsGeofenceMessagingEnabled {
			[global::Android.Runtime.Register ("isGeofenceMessagingEnabled", "()Z", "GetIsGeofenceMessagingEnabledHandler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSDK.Net.Android")] get;
		}

		bool IsProximityMessagingEnabled {
			[global::Android.Runtime.Register ("isProximityMessagingEnabled", "()Z", "GetIsProximityMessagingEnabledHandler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSDK.Net.Android")] get;
		}

		/// <summary>
		/// Returns nothing, unlike EnableGeofenceMessaging, which returns the Java boolean result.
		/// </summary>
		[global::Android.Runtime.Register ("disableGeofenceMessaging", "()V", "GetDisableGeofenceMessagingHandler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		void DisableGeofenceMessaging ();

		[global::Android.Runtime.Register ("disableProximityMessaging", "()V", "GetDisableProximityMessagingHandler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		void DisableProximityMessaging ();

		/// <summary>
		/// Returns the Java method's boolean ("()Z") unchanged; this interface puts no meaning on
		/// the value.
		/// </summary>
		[global::Android.Runtime.Register ("enableGeofenceMessaging", "()Z", "GetEnableGeofenceMessagingHandler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		bool EnableGeofenceMessaging ();

		[global::Android.Runtime.Register ("enableProximityMessaging", "()Z", "GetEnableProximityMessagingHandler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		bool EnableProximityMessaging ();

		/// <summary>
		/// Accepts any implementation of the listener interface, such as an Implementor wrapping
		/// .NET event handlers or an Invoker around an existing Java listener.
		/// </summary>
		[global::Android.Runtime.Register ("registerGeofenceMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$GeofenceMessageResponseListener;)V", "GetRegisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		void RegisterGeofenceMessageResponseListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IGeofenceMessageResponseListener p0);

		[global::Android.Runtime.Register ("registerProximityMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$ProximityMessageResponseListener;)V", "GetRegisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		void RegisterProximityMessageResponseListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IProximityMessageResponseListener p0);

		[global::Android.Runtime.Register ("registerRegionTransitionEventListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener;)V", "GetRegisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		void RegisterRegionTransitionEventListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IRegionTransitionEventListener p0);

		/// <summary>
		/// Takes the same listener interface type as the matching register method.
		/// </summary>
		[global::Android.Runtime.Register ("unregisterGeofenceMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$GeofenceMessageResponseListener;)V", "GetUnregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		void UnregisterGeofenceMessageResponseListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IGeofenceMessageResponseListener p0);

		[global::Android.Runtime.Register ("unregisterProximityMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$ProximityMessageResponseListener;)V", "GetUnregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		void UnregisterProximityMessageResponseListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IProximityMessageResponseListener p0);

		[global::Android.Runtime.Register ("unregisterRegionTransitionEventListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener;)V", "GetUnregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		void UnregisterRegionTransitionEventListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager.IRegionTransitionEventListener p0);
	}
}
