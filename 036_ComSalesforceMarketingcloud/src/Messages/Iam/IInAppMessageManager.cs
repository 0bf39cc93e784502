/*
 * Binds a Java in-app message manager and its nested event-listener interface, so calls can cross
 * in both directions. IEventListenerInvoker wraps a Java listener and forwards each .NET call
 * through JNI, using method IDs looked up on the object's own class. When Java calls a .NET
 * listener, the Register connectors lead to the static n_ methods, which find the managed object
 * and call it. IEventListenerImplementor turns those calls into EventHandler invocations that
 * carry the event-args classes, and it returns the Handled flag from ShouldShowMessage.
 */
using System;
using Android.Runtime;

namespace Com.Salesforce.Marketingcloud.Messages.Iam {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/iam/InAppMessageManager", "", "Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerInvoker")]
	public interface IInAppMessageManager : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager']/method[@name='setInAppMessageListener' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.iam.InAppMessageManager.EventListener']]"
		[Register ("setInAppMessageListener", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessageManager$EventListener;)V", "GetSetInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_Handler:Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		void SetInAppMessageListener (global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.IEventListener? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager']/method[@name='setStatusBarColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setStatusBarColor", "(I)V", "GetSetStatusBarColor_IHandler:Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		void SetStatusBarColor (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager']/method[@name='setTypeface' and count(parameter)=1 and parameter[1][@type='android.graphics.Typeface']]"
		[Register ("setTypeface", "(Landroid/graphics/Typeface;)V", "GetSetTypeface_Landroid_graphics_Typeface_Handler:Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		void SetTypeface (global::Android.Graphics.Typeface? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager']/method[@name='showMessage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("showMessage", "(Ljava/lang/String;)V", "GetShowMessage_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		void ShowMessage (string? p0);

		/// <summary>
		/// DoNotGenerateAcw=true means no Java wrapper class is produced for this type; it only
		/// wraps Java objects that already exist and implement EventListener.
		/// </summary>
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/iam/InAppMessageManager$EventListener",
			DoNotGenerateAcw=true)] 
		internal class IEventListenerInvoker : global::Java.Lang.Object, IInAppMessageManager.IEventListener
		 { 
			/// <summary>
			/// Global reference to the runtime class of the wrapped Java object. It is created in
			/// the constructor and released in Dispose, and method IDs are resolved against it so
			/// that calls bind to the object's actual class.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// JNI handle of the EventListener interface class, taken from _members; Validate tests
			/// incoming objects against it.
			/// </summary>
			static nint java_class_ref => _members.JniPeerType.PeerReference.Handle;

			/// <summary>
			/// Hands base-class JNI helpers the shared _members, so they resolve members against
			/// the EventListener interface.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override nint ThresholdClass => class_ref;
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType => _members.ManagedPeerType;

			/// <summary>
			/// Returns the managed wrapper for a Java handle; transfer says whether this call takes
			/// over the given reference or leaves it with the caller.
			/// </summary>
			public static IInAppMessageManager.IEventListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IInAppMessageManager.IEventListener> (handle, transfer);
			}

			/// <summary>
			/// Static because it runs in the constructor initializer, before the base constructor
			/// stores the handle; it returns the handle unchanged so it can be passed straight on.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// Rejects any object whose class does not implement EventListener, and the
				// exception message names the object's actual Java class.
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					              global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.messages.iam.InAppMessageManager.EventListener"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference before base disposal, then zeroes the field so that
			/// a second Dispose does not delete the same reference again.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs first, so an unsuitable handle throws before the base class takes
			/// ownership of it.
			/// </summary>
			public IEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{ 
				// GetObjectClass returns a local reference, which is valid only within the current
				// JNI frame. It is promoted to a global reference for later calls, and the local
				// one is then freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate for Java calls to didCloseMessage. It is static, so all instances
			/// share it.
			/// </summary>
			static Delegate cb_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
#pragma warning disable 0169
			/// <summary>
			/// Named in the connector of IEventListener.DidCloseMessage. It builds the wrapped
			/// delegate on the first request and returns the cached one afterwards.
			/// </summary>
			static Delegate GetDidCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler ()
			{
				if (cb_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ == null)
					cb_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DidCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_);
				return cb_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
			}

			/// <summary>
			/// Runs when Java calls didCloseMessage on an object backed by a .NET listener. It
			/// finds the managed peers for the receiver and for the message, which may be null,
			/// then calls the .NET method. DoNotTransfer leaves both JNI references with the Java
			/// caller.
			/// </summary>
			static void n_DidCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ (nint jnienv, nint native__this, nint native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.IEventListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				var p0 = global::Java.Lang.Object.GetObject<Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.DidCloseMessage (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the JNI method ID, where zero means not yet looked up.
			/// </summary>
			IntPtr id_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
			public unsafe void DidCloseMessage (global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage? p0)
			{
				// Looked up on the first call by name and JNI signature against class_ref; later
				// calls reuse the cached ID.
				if (id_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ == IntPtr.Zero)
					id_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ = JNIEnv.GetMethodID (class_ref, "didCloseMessage", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)V");
				// One stack slot for the single parameter in the signature; it exists only during
				// this call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The "V" return type in the signature is why the void call variant is used here.
				JNIEnv.CallVoidMethod  (Handle, id_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_, __args);
			}

			static Delegate cb_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
#pragma warning disable 0169
			static Delegate GetDidShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler ()
			{
				if (cb_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ == null)
					cb_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DidShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_);
				return cb_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
			}

			static void n_DidShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ (nint jnienv, nint native__this, nint native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.IEventListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				var p0 = global::Java.Lang.Object.GetObject<Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.DidShowMessage (p0);
			}
#pragma warning restore 0169

			IntPtr id_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
			/// <summary>
			/// Forwards to Java didShowMessage on the wrapped object, looking up and caching the
			/// method ID on the first call in the same way as DidCloseMessage.
			/// </summary>
			public unsafe void DidShowMessage (global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage? p0)
			{
				if (id_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ == IntPtr.Zero)
					id_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ = JNIEnv.GetMethodID (class_ref, "didShowMessage", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_, __args);
			}

			/// <summary>
			/// Delegate cache for shouldShowMessage; its delegate type returns a value, unlike the
			/// two void callbacks.
			/// </summary>
			static Delegate cb_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
#pragma warning disable 0169
			static Delegate GetShouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler ()
			{
				if (cb_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ == null)
					cb_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ShouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_);
				return cb_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
			}

			/// <summary>
			/// The bool returned by the .NET listener goes straight back to the Java caller as the
			/// method's result.
			/// </summary>
			static bool n_ShouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ (nint jnienv, nint native__this, nint native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.IEventListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				var p0 = global::Java.Lang.Object.GetObject<Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return __this.ShouldShowMessage (p0);
			}
#pragma warning restore 0169

			IntPtr id_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
			public unsafe bool ShouldShowMessage (global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage? p0)
			{
				if (id_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ == IntPtr.Zero)
					id_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ = JNIEnv.GetMethodID (class_ref, "shouldShowMessage", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The "Z" return type in the signature selects CallBooleanMethod, and its result
				// becomes this method's return value.
				return JNIEnv.CallBooleanMethod  (Handle, id_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_, __args);
			}

			/// <summary>
			/// Peer metadata shared by all invoker instances: the JNI name of EventListener and the
			/// managed type bound to it. java_class_ref, JniPeerMembers and ThresholdType all read
			/// from it.
			/// </summary>
			private static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/salesforce/marketingcloud/messages/iam/InAppMessageManager$EventListener", typeof (IEventListenerInvoker));

		}

		/// <summary>
		/// The third Register argument names IEventListenerInvoker. Each method's connector names a
		/// Get…Handler there, and that is how Java calls reach .NET implementations.
		/// </summary>
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/iam/InAppMessageManager$EventListener", "", "Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager/IEventListenerInvoker")]
		public interface IEventListener : global::Android.Runtime.IJavaObject
		{

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager']/interface[@name='EventListener']/method[@name='didCloseMessage' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.iam.InAppMessage']]"
			[Register ("didCloseMessage", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)V", "GetDidCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler:Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager/IEventListenerInvoker, MarketingCloudSDK.Net.Android")]
			void DidCloseMessage (global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager']/interface[@name='EventListener']/method[@name='didShowMessage' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.iam.InAppMessage']]"
			[Register ("didShowMessage", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)V", "GetDidShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler:Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager/IEventListenerInvoker, MarketingCloudSDK.Net.Android")]
			void DidShowMessage (global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager']/interface[@name='EventListener']/method[@name='shouldShowMessage' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.iam.InAppMessage']]"
			[Register ("shouldShowMessage", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)Z", "GetShouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler:Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager/IEventListenerInvoker, MarketingCloudSDK.Net.Android")]
			bool ShouldShowMessage (global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage? p0);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager']/interface[@name='EventListener']"
		[global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/messages/iam/InAppMessageManager_EventListenerImplementor")]
		internal sealed class IEventListenerImplementor : global::Java.Lang.Object, IInAppMessageManager.IEventListener
		{
			/// <summary>
			/// Passed as the sender to every handler that this object invokes.
			/// </summary>
			object sender;

			/// <summary>
			/// The base constructor receives a zero handle, so the Java instance can be created
			/// here with the no-argument constructor of the registered Java class.
			/// </summary>
			public unsafe IEventListenerImplementor (object sender)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle that is already set means a Java peer exists, so no second Java
				// instance is created.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;
				// StartCreateInstance allocates the Java object, SetHandle binds it to this
				// managed object and takes over its local reference, and FinishCreateInstance
				// completes construction through the "()V" constructor.
				var __peer = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__peer.Handle, JniHandleOwnership.TransferLocalRef);
				JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
				this.sender = sender;
			}

			/// <summary>
			/// The handler field is copied to a local first, so the null check and the call both
			/// see the same delegate even if the field changes in between.
			/// </summary>
			public void DidCloseMessage (global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage? p0)
			{
				var __h = DidCloseMessageHandler;
				if (__h != null)
					__h (sender, new global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.DidCloseMessageEventArgs (p0));
			}

			public void DidShowMessage (global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage? p0)
			{
				var __h = DidShowMessageHandler;
				if (__h != null)
					__h (sender, new global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.DidShowMessageEventArgs (p0));
			}

			/// <summary>
			/// Handled starts as true, so the message is shown if subscribers leave it alone. For
			/// example, if a handler sets args.Handled = false, Java receives false. When there are
			/// several subscribers, all share one args object and the last value written is
			/// returned.
			/// </summary>
			public bool ShouldShowMessage (global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage? p0)
			{
				var __h = ShouldShowMessageHandler;
				if (__h != null) {
					var args = new global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.ShouldShowMessageEventArgs (true, p0);
					__h (sender, args);
					return args.Handled;
				}
				// default(bool) is false, so with no ShouldShowMessageHandler attached the answer
				// is false for every message.
				return default (bool);
			}

			/// <summary>
			/// True only when none of the three handler fields has a subscriber.
			/// </summary>
			internal static bool __IsEmpty (IEventListenerImplementor value)
			{
				return
					value.DidCloseMessageHandler == null &&
					value.DidShowMessageHandler == null &&
					value.ShouldShowMessageHandler == null;
			}

			/// <summary>
			/// These are public fields rather than events, so any code holding the implementor can
			/// add, remove or replace handlers. Each field stays null until a handler is attached.
			/// </summary>
			public EventHandler<global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.DidCloseMessageEventArgs>? DidCloseMessageHandler;

			public EventHandler<global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.DidShowMessageEventArgs>? DidShowMessageHandler;

			public EventHandler<global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager.ShouldShowMessageEventArgs>? ShouldShowMessageHandler;
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager']/interface[@name='EventListener']"
		public class DidCloseMessageEventArgs : global::System.EventArgs {

			/// <summary>
			/// Holds the message passed to didCloseMessage; P0 is read-only and may be null.
			/// </summary>
			public DidCloseMessageEventArgs (global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage? p0)
			{
				this.p0 = p0;
			}

			global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage? p0;
			public global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage? P0 {
				get { return p0; }
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager']/interface[@name='EventListener']"
		public class DidShowMessageEventArgs : global::System.EventArgs {

			public DidShowMessageEventArgs (global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage? p0)
			{
				this.p0 = p0;
			}

			global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage? p0;
			public global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage? P0 {
				get { return p0; }
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager']/interface[@name='EventListener']"
		public class ShouldShowMessageEventArgs : global::System.EventArgs {
			/// <summary>
			/// Handlers may set this flag. IEventListenerImplementor reads it after they run and
			/// returns it to Java.
			/// </summary>
			public bool Handled { get; set; }

			/// <summary>
			/// The implementor always passes true here, so showing the message is the default
			/// answer.
			/// </summary>
			public ShouldShowMessageEventArgs (bool handled, global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage? p0)
			{
				this.Handled = handled;
				this.p0 = p0;
			}

			global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage? p0;
			public global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage? P0 {
				get { return p0; }
			}
		}
	}
}
