/*
 * Lets .NET code call a Java object known only as the abstract PushMessageManager. Each override
 * forwards to the Java method with the same name and JNI signature through the shared _members
 * table, and converts the result back to a managed value. Arguments go into a one-slot,
 * stack-allocated JniArgumentValue array. Strings and dictionaries become JNI local references
 * that are deleted after the call. Listener and message objects are passed by their existing
 * handle and kept alive until the call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Messages.Push {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/push/PushMessageManager", DoNotGenerateAcw=true)]
	internal class PushMessageManagerInvoker : PushMessageManager {

		/// <summary>
		/// Wraps an existing Java instance; transfer tells the base class whether handle is a local
		/// or global reference to take over, or one to leave alone.
		/// </summary>
		public PushMessageManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning the invoker's own table makes base-class lookups resolve against the Java
			// PushMessageManager class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports PushMessageManagerInvoker, the type registered with _members, as the managed
			// type this wrapper stands for.
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='isPushEnabled' and count(parameter)=0]"
		public override unsafe bool IsPushEnabled {
			[global::Android.Runtime.Register ("isPushEnabled", "()Z", "GetIsPushEnabledHandler")]
			get {
				// InvokeAbstract helpers dispatch virtually on the Java object, so the concrete
				// Java subclass's method runs; null means no arguments. In the key, ()Z is the JNI
				// signature: no parameters, boolean result.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isPushEnabled.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='getPushDebugInfo' and count(parameter)=0]"
		public override unsafe global::Org.Json.JSONObject PushDebugInfo {
			[global::Android.Runtime.Register ("getPushDebugInfo", "()Lorg/json/JSONObject;", "GetGetPushDebugInfoHandler")]
			get {
				// GetObject wraps the returned local reference in a JSONObject peer and takes
				// ownership of it; a null Java result gives a null managed object.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getPushDebugInfo.()Lorg/json/JSONObject;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='getPushToken' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='setPushToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public override unsafe string PushToken {
			[global::Android.Runtime.Register ("getPushToken", "()Ljava/lang/String;", "GetGetPushTokenHandler")]
			get {
				// GetString gives null when the Java getter returns null, and releases the local
				// reference after conversion.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getPushToken.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setPushToken", "(Ljava/lang/String;)V", "GetSetPushToken_Ljava_lang_String_Handler")]
			set {
				// A null value gives IntPtr.Zero. The reference is created before the try so that
				// the finally block always has this exact handle to delete.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One stack slot holds the single argument and is gone when the setter
					// returns, so no heap buffer is needed.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeAbstractVoidMethod ("setPushToken.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Deleting in finally frees the reference even if the Java call throws;
					// otherwise each set would keep a slot in the size-limited JNI local reference
					// table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='disablePush' and count(parameter)=0]"
		[Register ("disablePush", "()V", "GetDisablePushHandler")]
		public override unsafe void DisablePush ()
		{
			// The key format is name.signature, where ()V means no parameters and no return value;
			// if the Java signature changes, this string must change to match.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("disablePush.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='enablePush' and count(parameter)=0]"
		[Register ("enablePush", "()V", "GetEnablePushHandler")]
		public override unsafe void EnablePush ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("enablePush.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='handleMessage' and count(parameter)=1 and parameter[1][@type='com.google.firebase.messaging.RemoteMessage']]"
		[Register ("handleMessage", "(Lcom/google/firebase/messaging/RemoteMessage;)Z", "GetHandleMessage_Lcom_google_firebase_messaging_RemoteMessage_Handler")]
		public override unsafe bool HandleMessage (global::Firebase.Messaging.RemoteMessage? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null message is sent as IntPtr.Zero. Otherwise the peer's existing handle is
				// borrowed, so no new reference is created and none needs deleting.
				__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("handleMessage.(Lcom/google/firebase/messaging/RemoteMessage;)Z", this, __args);
			} finally {
				// KeepAlive keeps p0 reachable until the Java call ends; without it the collector
				// could finalize the peer and release its handle while Java still uses it.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='handleMessage' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("handleMessage", "(Ljava/util/Map;)Z", "GetHandleMessage_Ljava_util_Map_Handler")]
		public override unsafe bool HandleMessage (global::System.Collections.Generic.IDictionary<string, string>? p0)
		{
			// Creates a Java Map local reference carrying p0's entries; a null p0 gives
			// IntPtr.Zero.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("handleMessage.(Ljava/util/Map;)Z", this, __args);
			} finally {
				// This method owns the map reference and deletes it. KeepAlive still covers p0 in
				// case its own handle was the one passed.
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='registerSilentPushListener' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.push.PushMessageManager.SilentPushListener']]"
		[Register ("registerSilentPushListener", "(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$SilentPushListener;)V", "GetRegisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_Handler")]
		public override unsafe void RegisterSilentPushListener (global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager.ISilentPushListener? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object means a listener that is not Java-backed throws
				// InvalidCastException here, before any Java call.
				__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("registerSilentPushListener.(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$SilentPushListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='registerTokenRefreshListener' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.push.PushMessageManager.PushTokenRefreshListener']]"
		[Register ("registerTokenRefreshListener", "(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$PushTokenRefreshListener;)V", "GetRegisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_Handler")]
		public override unsafe void RegisterTokenRefreshListener (global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager.IPushTokenRefreshListener? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("registerTokenRefreshListener.(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$PushTokenRefreshListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='unregisterSilentPushListener' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.push.PushMessageManager.SilentPushListener']]"
		[Register ("unregisterSilentPushListener", "(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$SilentPushListener;)V", "GetUnregisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_Handler")]
		public override unsafe void UnregisterSilentPushListener (global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager.ISilentPushListener? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("unregisterSilentPushListener.(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$SilentPushListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.push']/class[@name='PushMessageManager']/method[@name='unregisterTokenRefreshListener' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.push.PushMessageManager.PushTokenRefreshListener']]"
		[Register ("unregisterTokenRefreshListener", "(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$PushTokenRefreshListener;)V", "GetUnregisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_Handler")]
		public override unsafe void UnregisterTokenRefreshListener (global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager.IPushTokenRefreshListener? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Same marshalling as the register calls: the listener's handle is borrowed, not
				// copied, so the finally block needs only KeepAlive and no DeleteLocalRef.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("unregisterTokenRefreshListener.(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$PushTokenRefreshListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Built once per type, this table finds the Java class by its JNI name and caches method
		/// IDs by the name.signature keys used above; every instance shares it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/push/PushMessageManager", typeof (PushMessageManagerInvoker));
	}
}
