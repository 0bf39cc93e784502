/*
 * Exposes a Java in-app message component to managed code through JNI, so that C# callers and Java
 * code can call each other's methods. Each public member looks up a Java method by its name and
 * signature string in the shared `_members` table and invokes it on the Java object. Each
 * `Register` attribute names a `Get...Handler` method, which builds a delegate around a static
 * `n_` method once and caches it. Through that delegate, Java calls reach a managed subclass that
 * overrides the member: the `n_` method finds the managed peer from the native handle and calls
 * the virtual member. The three events share one weakly held listener implementor, which is
 * installed and cleared through `SetInAppMessageListener`.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Messages.Iam {
	/// <java-name>
	/// com/salesforce/marketingcloud/messages/iam/InAppMessageComponent
	/// </java-name>
	[global::System.Obsolete ("While this type is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/iam/InAppMessageComponent", DoNotGenerateAcw=true)]
	public class InAppMessageComponent : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorListener {
		/// <summary>
		/// One peer-member table keyed on the Java class name; every forwarding method here
		/// resolves its Java method through it by a "name.(signature)" string, and the class handle
		/// and managed type below also come from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/iam/InAppMessageComponent", typeof (InAppMessageComponent));

		/// <summary>
		/// JNI class handle of the bound Java type, read from the shared table; `new` hides the
		/// base class member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared table makes base-class machinery dispatch against this Java class
		/// instead of the base Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares this class handle and the type below with an instance's real type
		/// to decide how calls are dispatched; both come from `_members`, so they agree with
		/// `class_ref`.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle; `transfer` says whether the wrapper takes over the
		/// JNI reference or leaves it with the caller. There is no public constructor, so instances
		/// only come from handles passed in from Java.
		/// </summary>
		protected InAppMessageComponent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegate, null until the handler below is first asked for it; being
		/// static, one delegate serves every instance.
		/// </summary>
		static Delegate? cb_getStatusBarColor;
#pragma warning disable 0169
		/// <summary>
		/// Called by name through the getter's `Register` attribute; it creates the delegate on the
		/// first call and returns the cached one afterwards. The `_JniMarshal_PP_I` cast fixes the
		/// native shape: environment pointer, object pointer, int result.
		/// </summary>
		static Delegate GetGetStatusBarColorHandler ()
		{
			if (cb_getStatusBarColor == null)
				cb_getStatusBarColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStatusBarColor);
			return cb_getStatusBarColor;
		}

		/// <summary>
		/// Runs when Java calls `getStatusBarColor` and the call is routed to managed code; the
		/// peer is looked up with `DoNotTransfer` because the handle is borrowed from Java, and the
		/// `!` assumes a peer exists for it.
		/// </summary>
		static int n_GetStatusBarColor (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.StatusBarColor;
		}
#pragma warning restore 0169

		/// <summary>
		/// The colour is a plain int that crosses JNI unchanged; the default getter asks the Java
		/// object, and a subclass override is what Java reaches through `n_GetStatusBarColor`.
		/// </summary>
		public virtual unsafe int StatusBarColor {
			// This method implements a getter which may alter GC visibility of the return value, but the return value is a primitive, so we do not need to take any action to keep Java objects alive.
			[global::Android.Runtime.Register ("getStatusBarColor", "()I", "GetGetStatusBarColorHandler")]
			get {
				const string __id = "getStatusBarColor.()I";
				// Passing null for the argument pointer matches the empty parameter list in the
				// signature.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate? cb_getTypeface;
#pragma warning disable 0169
		static Delegate GetGetTypefaceHandler ()
		{
			if (cb_getTypeface == null)
				cb_getTypeface = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTypeface);
			return cb_getTypeface;
		}

		/// <summary>
		/// Turns the managed `Typeface` into a new local JNI reference, which Java receives as the
		/// return value.
		/// </summary>
		static IntPtr n_GetTypeface (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Typeface);
		}
#pragma warning restore 0169

		public virtual unsafe global::Android.Graphics.Typeface? Typeface {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/class[@name='InAppMessageComponent']/method[@name='getTypeface' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTypeface", "()Landroid/graphics/Typeface;", "GetGetTypefaceHandler")]
			get {
				const string __id = "getTypeface.()Landroid/graphics/Typeface;";
				// The Java call returns a local reference; `TransferLocalRef` on the next line
				// lets the wrapper take over that reference rather than leaving it open.
				var __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_canDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
#pragma warning disable 0169
		static Delegate GetCanDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler ()
		{
			if (cb_canDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ == null)
				cb_canDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CanDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_);
			return cb_canDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
		}

		/// <summary>
		/// Both handles are borrowed from Java (`DoNotTransfer`); the managed `CanDisplay` result
		/// is returned as the Java boolean `Z`.
		/// </summary>
		static bool n_CanDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			bool __result = __this.CanDisplay (p0);
			return __result;
		}
#pragma warning restore 0169

		[Register ("canDisplay", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)Z", "GetCanDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler")]
		public virtual unsafe bool CanDisplay (global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage? p0)
		{
			const string __id = "canDisplay.(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null `p0` is sent as a zero handle; otherwise the Java peer's handle is
				// passed.
				__args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// Keeps `p0`'s wrapper reachable until the Java call has returned, so its handle
				// is not released while Java is still using it.
				GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_componentName;
#pragma warning disable 0169
		static Delegate GetComponentNameHandler ()
		{
			if (cb_componentName == null)
				cb_componentName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ComponentName);
			return cb_componentName;
		}

		static IntPtr n_ComponentName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// `NewString` creates a Java string from the managed result, and its local reference
			// becomes the return value to Java.
			return JNIEnv.NewString (__this.ComponentName ());
		}
#pragma warning restore 0169

		[Register ("componentName", "()Ljava/lang/String;", "GetComponentNameHandler")]
		public virtual unsafe string? ComponentName ()
		{
			const string __id = "componentName.()Ljava/lang/String;";
			var __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Converts the returned Java string to a managed string and, through
			// `TransferLocalRef`, takes over the local reference.
			return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_componentState;
#pragma warning disable 0169
		static Delegate GetComponentStateHandler ()
		{
			if (cb_componentState == null)
				cb_componentState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ComponentState);
			return cb_componentState;
		}

		static IntPtr n_ComponentState (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed `JSONObject` result is handed back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.ComponentState ());
		}
#pragma warning restore 0169

		[Register ("componentState", "()Lorg/json/JSONObject;", "GetComponentStateHandler")]
		public virtual unsafe global::Org.Json.JSONObject? ComponentState ()
		{
			const string __id = "componentState.()Lorg/json/JSONObject;";
			var __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the returned Java `JSONObject` and takes over its local reference.
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_controlChannelInit_I;
#pragma warning disable 0169
		static Delegate GetControlChannelInit_IHandler ()
		{
			if (cb_controlChannelInit_I == null)
				cb_controlChannelInit_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ControlChannelInit_I);
			return cb_controlChannelInit_I;
		}

		static void n_ControlChannelInit_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The int argument arrives by value, so only the peer lookup is needed before
			// forwarding.
			__this.ControlChannelInit (p0);
		}
#pragma warning restore 0169

		[Register ("controlChannelInit", "(I)V", "GetControlChannelInit_IHandler")]
		public virtual unsafe void ControlChannelInit (int p0)
		{
			// No `GC.KeepAlive` is needed here because the only argument is an int, not a Java
			// object.
			const string __id = "controlChannelInit.(I)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_handleOutcomes_Ljava_util_Collection_;
#pragma warning disable 0169
		static Delegate GetHandleOutcomes_Ljava_util_Collection_Handler ()
		{
			if (cb_handleOutcomes_Ljava_util_Collection_ == null)
				cb_handleOutcomes_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HandleOutcomes_Ljava_util_Collection_);
			return cb_handleOutcomes_Ljava_util_Collection_;
		}

		static void n_HandleOutcomes_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming Java collection as an `ICollection<string>` without taking
			// ownership, so Java keeps its reference.
			var p0 = global::Android.Runtime.JavaCollection<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.HandleOutcomes (p0);
		}
#pragma warning restore 0169

		[Register ("handleOutcomes", "(Ljava/util/Collection;)V", "GetHandleOutcomes_Ljava_util_Collection_Handler")]
		public virtual unsafe void HandleOutcomes (global::System.Collections.Generic.ICollection<string>? p0)
		{
			const string __id = "handleOutcomes.(Ljava/util/Collection;)V";
			// Gets a local JNI reference for `p0` that the Java method can accept; this reference
			// is created before the `try` block so that the `finally` block can always release it.
			var native_p0 = global::Android.Runtime.JavaCollection<string>.ToLocalJniHandle (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting the local reference even when the Java call throws stops repeated calls
				// from filling the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_;
#pragma warning disable 0169
		static Delegate GetOnBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_Handler ()
		{
			if (cb_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_ == null)
				cb_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_);
			return cb_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_;
		}

		/// <summary>
		/// Entry point used when Java calls `onBehavior` on this object through the
		/// behavior-listener interface; the `Behavior` handle is borrowed.
		/// </summary>
		static void n_OnBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.Behavior> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBehavior (p0);
		}
#pragma warning restore 0169

		[Register ("onBehavior", "(Lcom/salesforce/marketingcloud/mellevex/components/behaviors/Behavior;)V", "GetOnBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_Handler")]
		public virtual unsafe void OnBehavior (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.Behavior? p0)
		{
			const string __id = "onBehavior.(Lcom/salesforce/marketingcloud/mellevex/components/behaviors/Behavior;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// As in `CanDisplay`, a null behavior is sent as a zero handle.
				__args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Factory that `EventHelper` calls when there is no live implementor; one implementor
		/// carries the handlers for all three events below.
		/// </summary>
		global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.IEventListenerImplementor? __CreateIEventListenerImplementor ()
		{
			return new global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.IEventListenerImplementor (this);
		}

		/// <summary>
		/// Adding a handler reuses the implementor in the weak reference if it is still alive;
		/// otherwise the factory makes a new one and passes it to `SetInAppMessageListener`, and
		/// then the handler is attached. Removing a handler detaches it, and once `__IsEmpty`
		/// reports no handlers left, `SetInAppMessageListener(null)` clears the Java listener. For
		/// example, subscribing to `DidShowMessage` and then to `ShouldShowMessage` creates one
		/// implementor and makes one setter call; removing one of them keeps the listener
		/// installed.
		/// </summary>
		public event global::System.EventHandler<global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.DidCloseMessageEventArgs>? DidCloseMessage {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.IEventListener, global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.IEventListenerImplementor> (
						ref weak_implementor_SetInAppMessageListener,
						__CreateIEventListenerImplementor,
						SetInAppMessageListener,
						__h => __h.DidCloseMessageHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.IEventListener, global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.IEventListenerImplementor> (
						ref weak_implementor_SetInAppMessageListener,
						global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.IEventListenerImplementor.__IsEmpty,
						__v => SetInAppMessageListener (null),
						__h => __h.DidCloseMessageHandler -= value);
			}
		}

		/// <summary>
		/// Same add and remove flow as `DidCloseMessage`, sharing the same implementor and weak
		/// reference, so one Java listener serves all three events.
		/// </summary>
		public event global::System.EventHandler<global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.DidShowMessageEventArgs>? DidShowMessage {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.IEventListener, global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.IEventListenerImplementor> (
						ref weak_implementor_SetInAppMessageListener,
						__CreateIEventListenerImplementor,
						SetInAppMessageListener,
						__h => __h.DidShowMessageHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.IEventListener, global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.IEventListenerImplementor> (
						ref weak_implementor_SetInAppMessageListener,
						global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.IEventListenerImplementor.__IsEmpty,
						__v => SetInAppMessageListener (null),
						__h => __h.DidShowMessageHandler -= value);
			}
		}

		/// <summary>
		/// Also shares the implementor. Because the events install it through
		/// `SetInAppMessageListener`, calling that method directly with another listener goes
		/// through the same Java setter.
		/// </summary>
		public event global::System.EventHandler<global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.ShouldShowMessageEventArgs>? ShouldShowMessage {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.IEventListener, global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.IEventListenerImplementor> (
						ref weak_implementor_SetInAppMessageListener,
						__CreateIEventListenerImplementor,
						SetInAppMessageListener,
						__h => __h.ShouldShowMessageHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.IEventListener, global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.IEventListenerImplementor> (
						ref weak_implementor_SetInAppMessageListener,
						global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.IEventListenerImplementor.__IsEmpty,
						__v => SetInAppMessageListener (null),
						__h => __h.ShouldShowMessageHandler -= value);
			}
		}

		/// <summary>
		/// Held weakly so this object alone does not keep the implementor alive; if the implementor
		/// has been collected, the next event subscription creates and installs a fresh one.
		/// </summary>
		System.WeakReference? weak_implementor_SetInAppMessageListener;

		static Delegate? cb_setInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_;
#pragma warning disable 0169
		static Delegate GetSetInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_Handler ()
		{
			if (cb_setInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_ == null)
				cb_setInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_);
			return cb_setInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_;
		}

		static void n_SetInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener handle is borrowed; the `!` assumes Java passed a non-null listener
			// that maps to a managed `IEventListener`.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.IEventListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetInAppMessageListener (p0);
		}
#pragma warning restore 0169

		[Register ("setInAppMessageListener", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessageManager$EventListener;)V", "GetSetInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_Handler")]
		public virtual unsafe void SetInAppMessageListener (global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.IEventListener? p0)
		{
			const string __id = "setInAppMessageListener.(Lcom/salesforce/marketingcloud/messages/iam/InAppMessageManager$EventListener;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Null clears the Java-side listener; this is the path the event remove accessors
				// use when the last handler goes.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper alive until the Java setter has returned.
				GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_setStatusBarColor_I;
#pragma warning disable 0169
		static Delegate GetSetStatusBarColor_IHandler ()
		{
			if (cb_setStatusBarColor_I == null)
				cb_setStatusBarColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetStatusBarColor_I);
			return cb_setStatusBarColor_I;
		}

		static void n_SetStatusBarColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the int colour unchanged to the managed setter.
			__this.SetStatusBarColor (p0);
		}
#pragma warning restore 0169

		[Register ("setStatusBarColor", "(I)V", "GetSetStatusBarColor_IHandler")]
		public virtual unsafe void SetStatusBarColor (int p0)
		{
			const string __id = "setStatusBarColor.(I)V";
			// The colour is marshalled as a Java int, matching the `(I)V` signature.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_setTypeface_Landroid_graphics_Typeface_;
#pragma warning disable 0169
		static Delegate GetSetTypeface_Landroid_graphics_Typeface_Handler ()
		{
			if (cb_setTypeface_Landroid_graphics_Typeface_ == null)
				cb_setTypeface_Landroid_graphics_Typeface_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTypeface_Landroid_graphics_Typeface_);
			return cb_setTypeface_Landroid_graphics_Typeface_;
		}

		static void n_SetTypeface_Landroid_graphics_Typeface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the other callbacks, there is no `!` here, so a null `Typeface` from Java
			// reaches `SetTypeface` as null.
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetTypeface (p0);
		}
#pragma warning restore 0169

		[Register ("setTypeface", "(Landroid/graphics/Typeface;)V", "GetSetTypeface_Landroid_graphics_Typeface_Handler")]
		public virtual unsafe void SetTypeface (global::Android.Graphics.Typeface? p0)
		{
			const string __id = "setTypeface.(Landroid/graphics/Typeface;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null `p0` becomes a zero handle, which is how the typeface is passed as null
				// to Java.
				__args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_showMessage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetShowMessage_Ljava_lang_String_Handler ()
		{
			if (cb_showMessage_Ljava_lang_String_ == null)
				cb_showMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowMessage_Ljava_lang_String_);
			return cb_showMessage_Ljava_lang_String_;
		}

		static void n_ShowMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string, leaving Java's reference untouched
			// (`DoNotTransfer`).
			var p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ShowMessage (p0);
		}
#pragma warning restore 0169

		[Register ("showMessage", "(Ljava/lang/String;)V", "GetShowMessage_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowMessage (string? p0)
		{
			const string __id = "showMessage.(Ljava/lang/String;)V";
			// Creates a local Java string reference from `p0`; the `finally` block below deletes
			// it after the call, including when the call throws.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// No `GC.KeepAlive` is needed because a managed string is not a Java peer;
				// releasing the local reference is enough.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_tearDown_Z;
#pragma warning disable 0169
		static Delegate GetTearDown_ZHandler ()
		{
			if (cb_tearDown_Z == null)
				cb_tearDown_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_TearDown_Z);
			return cb_tearDown_Z;
		}

		static void n_TearDown_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java boolean `Z` arrives as a C# bool and is forwarded unchanged.
			__this.TearDown (p0);
		}
#pragma warning restore 0169

		[Register ("tearDown", "(Z)V", "GetTearDown_ZHandler")]
		public virtual unsafe void TearDown (bool p0)
		{
			const string __id = "tearDown.(Z)V";
			// The bool is packed as the only argument to match the `(Z)V` signature.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_urlHandler;
#pragma warning disable 0169
		static Delegate GetUrlHandlerHandler ()
		{
			if (cb_urlHandler == null)
				cb_urlHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_UrlHandler);
			return cb_urlHandler;
		}

		static IntPtr n_UrlHandler (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed `IUrlHandler` result is handed back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.UrlHandler ());
		}
#pragma warning restore 0169

		[Register ("urlHandler", "()Lcom/salesforce/marketingcloud/UrlHandler;", "GetUrlHandlerHandler")]
		public virtual unsafe global::Com.Salesforce.Marketingcloud.IUrlHandler? UrlHandler ()
		{
			const string __id = "urlHandler.()Lcom/salesforce/marketingcloud/UrlHandler;";
			var __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the returned handle as an `IUrlHandler` interface proxy and takes over its
			// local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.IUrlHandler> (__result.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
