/*
 * Binds a Java inbox-message manager interface to .NET so managed code can call it through JNI.
 * Each property and method carries a Register attribute giving the Java member name and JNI
 * signature, which the runtime uses to route calls. Each of the two nested listener interfaces has
 * an Invoker and an Implementor. The Invoker wraps a Java object that implements the listener, so
 * .NET code can call into Java. The Implementor is a Java-visible managed object that turns Java
 * callbacks into EventHandler invocations, passing an EventArgs that carries the callback's
 * argument. Invokers hold a global class reference per instance and release it in Dispose.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Messages.Inbox
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/interface[@name='InboxMessageManager']"
	[Register ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager", "", "Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker")]
	public partial interface IInboxMessageManager : IJavaObject, IDisposable, IJavaPeerable
	{
		/// <summary>
		/// Peer metadata for the Java interface type, shared by all members of this interface; the
		/// Tag property reads a static Java field through it.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager", typeof (IInboxMessageManager), true);

		int DeletedMessageCount {
			[Register ("getDeletedMessageCount", "()I", "GetGetDeletedMessageCountHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
			get;
		}

		/// <summary>
		/// ()Ljava/util/List; returns a java.util.List, which is surfaced here as
		/// IList&lt;InboxMessage&gt;.
		/// </summary>
		System.Collections.Generic.IList<InboxMessage> DeletedMessages {
			[Register ("getDeletedMessages", "()Ljava/util/List;", "GetGetDeletedMessagesHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
			get;
		}

		/// <summary>
		/// ()Z is a no-argument method returning a Java boolean, mapped to bool.
		/// </summary>
		bool IsInboxEnabled {
			[Register ("isInboxEnabled", "()Z", "GetIsInboxEnabledHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
			get;
		}

		/// <summary>
		/// Bound to getMessageCount with signature ()I, so the Java int comes back as a C# int.
		/// </summary>
		int MessageCount {
			[Register ("getMessageCount", "()I", "GetGetMessageCountHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
			get;
		}

		/// <summary>
		/// Same List-to-IList mapping as DeletedMessages, bound to getMessages.
		/// </summary>
		System.Collections.Generic.IList<InboxMessage> Messages {
			[Register ("getMessages", "()Ljava/util/List;", "GetGetMessagesHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
			get;
		}

		int ReadMessageCount {
			[Register ("getReadMessageCount", "()I", "GetGetReadMessageCountHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
			get;
		}

		/// <summary>
		/// Bound to getReadMessages, with the same List-to-IList mapping as the other list getters.
		/// </summary>
		System.Collections.Generic.IList<InboxMessage> ReadMessages {
			[Register ("getReadMessages", "()Ljava/util/List;", "GetGetReadMessagesHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
			get;
		}

		int UnreadMessageCount {
			[Register ("getUnreadMessageCount", "()I", "GetGetUnreadMessageCountHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
			get;
		}

		/// <summary>
		/// Bound to getUnreadMessages, with the same List-to-IList mapping as the other list
		/// getters.
		/// </summary>
		System.Collections.Generic.IList<InboxMessage> UnreadMessages {
			[Register ("getUnreadMessages", "()Ljava/util/List;", "GetGetUnreadMessagesHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
			get;
		}

		// The following are fields from: com.salesforce.marketingcloud.messages.inbox.InboxMessageManager

		[Register ("TAG")]
		[global::System.Obsolete ("While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
		public static string Tag {
			get {
				// Looks up the static field by name plus type descriptor, written
				// "TAG.Ljava/lang/String;"; JNI needs both parts to find a field.
				var __v = _members.StaticFields.GetObjectValue ("TAG.Ljava/lang/String;");
				// TransferLocalRef hands ownership of the local reference to GetString, which
				// frees it after converting, so repeated reads do not pile up local references.
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// The following are methods from: com.salesforce.marketingcloud.messages.inbox.InboxMessageManager

		[Register ("deleteMessage", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage;)V", "GetDeleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_Handler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		void DeleteMessage (InboxMessage p0);

		/// <summary>
		/// Java overloads share the name deleteMessage; JNI tells them apart only by signature,
		/// here a String argument rather than an InboxMessage.
		/// </summary>
		[Register ("deleteMessage", "(Ljava/lang/String;)V", "GetDeleteMessage_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		void DeleteMessage (string p0);

		/// <summary>
		/// ()V means no arguments and no result.
		/// </summary>
		[Register ("disableInbox", "()V", "GetDisableInboxHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		void DisableInbox ();

		/// <summary>
		/// Bound to enableInbox with signature ()V, so it takes no arguments and returns nothing.
		/// </summary>
		[Register ("enableInbox", "()V", "GetEnableInboxHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		void EnableInbox ();

		/// <summary>
		/// Bound to markAllMessagesDeleted with signature ()V: no arguments, no result.
		/// </summary>
		[Register ("markAllMessagesDeleted", "()V", "GetMarkAllMessagesDeletedHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		void MarkAllMessagesDeleted ();

		/// <summary>
		/// Bound to markAllMessagesRead with signature ()V: no arguments, no result.
		/// </summary>
		[Register ("markAllMessagesRead", "()V", "GetMarkAllMessagesReadHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		void MarkAllMessagesRead ();

		/// <summary>
		/// The $ in the signature is how JNI names a nested Java type, here the
		/// InboxRefreshListener declared inside InboxMessageManager.
		/// </summary>
		[Register ("refreshInbox", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxRefreshListener;)V", "GetRefreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_Handler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		void RefreshInbox (Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.IInboxRefreshListener p0);

		/// <summary>
		/// Takes the nested InboxResponseListener type; the managed argument must be a Java peer so
		/// that a JNI handle can be passed across.
		/// </summary>
		[Register ("registerInboxResponseListener", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxResponseListener;)V", "GetRegisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_Handler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		void RegisterInboxResponseListener (Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.IInboxResponseListener p0);

		/// <summary>
		/// One of two setMessageRead overloads, told apart by signature; this one takes an
		/// InboxMessage object.
		/// </summary>
		[Register ("setMessageRead", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage;)V", "GetSetMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_Handler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		void SetMessageRead (InboxMessage p0);

		/// <summary>
		/// The string overload of setMessageRead, picked by the (Ljava/lang/String;)V signature.
		/// </summary>
		[Register ("setMessageRead", "(Ljava/lang/String;)V", "GetSetMessageRead_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		void SetMessageRead (string p0);

		/// <summary>
		/// Counterpart of RegisterInboxResponseListener; it takes the same listener type.
		/// </summary>
		[Register ("unregisterInboxResponseListener", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxResponseListener;)V", "GetUnregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_Handler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInvoker, MarketingCloudSDK.Net.Android")]
		void UnregisterInboxResponseListener (Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.IInboxResponseListener p0);

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/interface[@name='InboxMessageManager.InboxRefreshListener']"
		[Register ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxRefreshListener", "", "Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager/IInboxRefreshListenerInvoker")]
		public partial interface IInboxRefreshListener : IJavaObject, IDisposable, IJavaPeerable
		{

			/// <summary>
			/// (Z)V: one boolean argument and no result.
			/// </summary>
			[Register ("onRefreshComplete", "(Z)V", "GetOnRefreshComplete_ZHandler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager/IInboxRefreshListenerInvoker, MarketingCloudSDK.Net.Android")]
			void OnRefreshComplete (bool p0);

		}

		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxRefreshListener", DoNotGenerateAcw=true)]
		internal partial class IInboxRefreshListenerInvoker : global::Java.Lang.Object, IInboxRefreshListener {

			/// <summary>
			/// Peer metadata keyed to the invoker type, so method lookups and ManagedPeerType
			/// resolve against this wrapper.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxRefreshListener", typeof (IInboxRefreshListenerInvoker));

			/// <summary>
			/// Handle of the listener interface's Java class; Validate uses it to check that a
			/// wrapped object implements the interface.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Exposes the invoker's own peer metadata in place of the base Java.Lang.Object
				// metadata.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the runtime class of the wrapped object, not the interface class, which
				// is why it reads class_ref rather than java_class_ref.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Reports the managed type tied to _members, which is this invoker type.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's concrete Java class, owned by this
			/// instance; it is set in the constructor, used for method ID lookups and deleted in
			/// Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed peer for a handle, and transfer says who owns the incoming
			/// reference.
			/// </summary>
			public static IInboxRefreshListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IInboxRefreshListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the constructor initializer, so a handle that does not implement the
			/// interface throws before the base class takes it; under JNI rules a null handle
			/// passes the IsInstanceOf check.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.salesforce.marketingcloud.messages.inbox.InboxMessageManager.InboxRefreshListener'.");
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference before base disposal; zeroing it afterwards keeps
			/// a second Dispose call from deleting it twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference that lasts only for the current JNI frame,
			/// so it is promoted to a global reference and the local one is freed at once.
			/// </summary>
			public IInboxRefreshListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached marshalling delegate for the Java-to-managed callback; it is built on first
			/// request.
			/// </summary>
			static Delegate cb_onRefreshComplete_Z;
			static Delegate GetOnRefreshComplete_ZHandler ()
			{
				if (cb_onRefreshComplete_Z == null)
					cb_onRefreshComplete_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_OnRefreshComplete_Z));
				return cb_onRefreshComplete_Z;
			}

			/// <summary>
			/// Entry point Java calls into; DoNotTransfer is used because the Java side still owns
			/// native__this, and the call is forwarded to the managed peer's OnRefreshComplete.
			/// </summary>
			static void n_OnRefreshComplete_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				var __this = global::Java.Lang.Object.GetObject<IInboxRefreshListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnRefreshComplete (p0);
			}

			/// <summary>
			/// Method ID cached per instance, not statically, because each wrapped object can have
			/// a different concrete class_ref.
			/// </summary>
			IntPtr id_onRefreshComplete_Z;
			public unsafe void OnRefreshComplete (bool p0)
			{
				if (id_onRefreshComplete_Z == IntPtr.Zero)
					id_onRefreshComplete_Z = JNIEnv.GetMethodID (class_ref, "onRefreshComplete", "(Z)V");
				// A single JValue on the stack holds the one boolean argument, so no heap
				// allocation is needed per call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onRefreshComplete_Z, __args);
			}
		}

		[global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/messages/inbox/InboxMessageManager_InboxRefreshListenerImplementor")]
		internal sealed partial class IInboxRefreshListenerImplementor : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.IInboxRefreshListener {

			/// <summary>
			/// Object passed as the sender to Handler; it is assigned only when the constructor
			/// creates the Java instance itself.
			/// </summary>
			object sender;

			/// <summary>
			/// Public delegate field; subscribers combine into it, and it may be null when there
			/// are none.
			/// </summary>
			public EventHandler<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.InboxRefreshEventArgs> Handler;

			public unsafe IInboxRefreshListenerImplementor (object sender)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a handle is already attached, the constructor returns early without creating
				// a Java object, and sender stays unset.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;
				// Creates the Java-side instance through its no-argument constructor "()V";
				// SetHandle takes ownership of the local reference, and FinishCreateInstance
				// completes construction with this as the peer.
				var __r = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
				this.sender = sender;
			}


			public void OnRefreshComplete (bool p0)
			{
				// Copies Handler into a local first, so a subscriber removed between the null
				// check and the call cannot leave a null delegate to invoke.
				EventHandler<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.InboxRefreshEventArgs> __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.InboxRefreshEventArgs (p0));
			}

			/// <summary>
			/// Reports whether the implementor has no subscribers left, meaning Handler is null.
			/// </summary>
			internal static bool __IsEmpty (IInboxRefreshListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		public partial class InboxRefreshEventArgs : global::System.EventArgs
		{
			/// <summary>
			/// Holds the boolean from OnRefreshComplete unchanged.
			/// </summary>
			public InboxRefreshEventArgs (bool p0)
			{
				this.p0 = p0;
			}

			bool p0;
			public bool P0 {
				get { return p0; }
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/interface[@name='InboxMessageManager.InboxResponseListener']"
		[Register ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxResponseListener", "", "Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager/IInboxResponseListenerInvoker")]
		public partial interface IInboxResponseListener : IJavaObject, IDisposable, IJavaPeerable
		{

			/// <summary>
			/// (Ljava/util/List;)V: one java.util.List argument and no result.
			/// </summary>
			[Register ("onInboxMessagesChanged", "(Ljava/util/List;)V", "GetOnInboxMessagesChanged_Ljava_util_List_Handler:Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager/IInboxResponseListenerInvoker, MarketingCloudSDK.Net.Android")]
			void OnInboxMessagesChanged (System.Collections.Generic.IList<InboxMessage> p0);

		}

		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxResponseListener", DoNotGenerateAcw=true)]
		internal partial class IInboxResponseListenerInvoker : global::Java.Lang.Object, IInboxResponseListener {

			/// <summary>
			/// Peer metadata for the response-listener invoker; it mirrors the refresh-listener
			/// invoker's setup.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxResponseListener", typeof (IInboxResponseListenerInvoker));

			/// <summary>
			/// Used by Validate to check that a handle implements InboxResponseListener.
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
				// Concrete class of the wrapped object, as in the refresh invoker.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference owned by this invoker; it is created in the constructor and deleted
			/// in Dispose.
			/// </summary>
			IntPtr class_ref;

			public static IInboxResponseListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IInboxResponseListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Throws InvalidCastException naming the actual Java class when the handle does
				// not implement the listener.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.salesforce.marketingcloud.messages.inbox.InboxMessageManager.InboxResponseListener'.");
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Deletes the global class reference and then zeroes it, so a repeated Dispose
				// does not delete it twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IInboxResponseListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Promotes the local class reference to a global one and frees the local one right
				// away.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onInboxMessagesChanged_Ljava_util_List_;
			static Delegate GetOnInboxMessagesChanged_Ljava_util_List_Handler ()
			{
				// The marshalling delegate is created on first request and reused after that.
				if (cb_onInboxMessagesChanged_Ljava_util_List_ == null)
					cb_onInboxMessagesChanged_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnInboxMessagesChanged_Ljava_util_List_));
				return cb_onInboxMessagesChanged_Ljava_util_List_;
			}

			static void n_OnInboxMessagesChanged_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// Both handles stay owned by the Java caller (DoNotTransfer); the list handle is
				// wrapped as a JavaList of InboxMessage before it is forwarded.
				var __this = global::Java.Lang.Object.GetObject<IInboxResponseListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = global::Android.Runtime.JavaList<InboxMessage>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnInboxMessagesChanged (p0);
			}

			IntPtr id_onInboxMessagesChanged_Ljava_util_List_;
			public unsafe void OnInboxMessagesChanged (System.Collections.Generic.IList<InboxMessage> p0)
			{
				// Method ID is looked up on first call against this instance's class_ref and then
				// cached.
				if (id_onInboxMessagesChanged_Ljava_util_List_ == IntPtr.Zero)
					id_onInboxMessagesChanged_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onInboxMessagesChanged", "(Ljava/util/List;)V");
				// Produces a local JNI reference for the list argument, which must be freed after
				// the call.
				IntPtr native_p0 = global::Android.Runtime.JavaList<InboxMessage>.ToLocalJniHandle (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onInboxMessagesChanged_Ljava_util_List_, __args);
				// Frees the list's local reference once the Java call returns, so repeated calls
				// do not exhaust the local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/messages/inbox/InboxMessageManager_InboxResponseListenerImplementor")]
		internal sealed partial class IInboxResponseListenerImplementor : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.IInboxResponseListener {

			/// <summary>
			/// Sender passed to Handler; it is assigned only when the constructor creates the Java
			/// instance.
			/// </summary>
			object sender;

			/// <summary>
			/// Delegate field that subscribers combine into; it is null when none are attached.
			/// </summary>
			public EventHandler<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.InboxResponseEventArgs> Handler;

			public unsafe IInboxResponseListenerImplementor (object sender)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// An already-attached handle means the Java object exists, so construction stops
				// here.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;
				// Creates the Java peer through its no-argument constructor and binds it to this
				// managed object.
				var __r = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
				this.sender = sender;
			}


			public void OnInboxMessagesChanged (System.Collections.Generic.IList<InboxMessage> p0)
			{
				// Reads Handler once into a local so the null check and the invocation use the
				// same delegate.
				EventHandler<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.InboxResponseEventArgs> __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.InboxResponseEventArgs (p0));
			}

			/// <summary>
			/// True when no subscribers remain on Handler.
			/// </summary>
			internal static bool __IsEmpty (IInboxResponseListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		public partial class InboxResponseEventArgs : global::System.EventArgs
		{
			/// <summary>
			/// Wraps the message list received from Java for delivery to event subscribers.
			/// </summary>
			public InboxResponseEventArgs (System.Collections.Generic.IList<InboxMessage> p0)
			{
				this.p0 = p0;
			}

			/// <summary>
			/// The list passed to OnInboxMessagesChanged, stored as given.
			/// </summary>
			System.Collections.Generic.IList<InboxMessage> p0;
			public System.Collections.Generic.IList<InboxMessage> P0 {
				get { return p0; }
			}
		}
	}
}
