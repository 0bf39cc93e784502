/*
 * Binds a Java abstract push-message manager class so managed code can call into it and Java can
 * call managed overrides of it. Java reaches managed code through the static n_ callbacks; each is
 * handed out by a lazily cached Get…Handler delegate named in a RegisterAttribute, resolves the
 * managed peer with GetObject and forwards to the matching abstract member. Managed calls to the
 * static IsMarketingCloudPush overloads go the other way, through the shared static _members
 * metadata. Each nested listener interface has an Invoker, which wraps a Java implementation so
 * managed code can call it, and an Implementor, a Java-visible object that turns Java callbacks
 * into .NET EventHandler calls.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Firebase.Messaging;
using Java.Interop;
using Java.Lang;
using Java.Util;
using Org.Json;

namespace Com.Salesforce.Marketingcloud.Messages.Push
{
    /// <summary>
    /// Abstract binding for the Java class: a managed subclass must override every abstract member,
    /// and each override becomes callable from Java through the callback registered for it.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/salesforce/marketingcloud/messages/push/PushMessageManager", DoNotGenerateAcw = true)]
    public abstract class PushMessageManager : global::Java.Lang.Object
    {
        /// <summary>
        /// These five values are C# const fields, so the compiler copies each string into every
        /// assembly that reads it; a caller keeps the old text until it is rebuilt against a
        /// changed value.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("e")]
        [global::System.Obsolete("While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
        public const string PushTokenRefreshed = "com.salesforce.marketingcloud.messages.push.TOKEN_REFRESHED";

        [global::Android.Runtime.RegisterAttribute("f")]
        [global::System.Obsolete("While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
        public const string PushTokenRefreshSuccessful = "com.salesforce.marketingcloud.push.TOKEN_REFRESH_SUCCESSFUL";

        [global::Android.Runtime.RegisterAttribute("g")]
        [global::System.Obsolete("While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
        public const string PushTokenSenderId = "com.salesforce.marketingcloud.push.TOKEN_SENDER_ID";

        [global::Android.Runtime.RegisterAttribute("h")]
        [global::System.Obsolete("While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
        public const string NotificationsPushEnabled = "com.salesforce.marketingcloud.notifications.PUSH_ENABLED";

        [global::Android.Runtime.RegisterAttribute("i")]
        [global::System.Obsolete("While this member is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
        public const string PushTokenKey = "com.salesforce.marketingcloud.push.TOKEN";

        /// <summary>
        /// Per-type JNI metadata for the Java class, created once when the type is initialised; the
        /// constructor, the static method calls and the Threshold overrides all resolve the Java
        /// class through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/messages/push/PushMessageManager", typeof(PushMessageManager));

        /// <summary>
        /// Returns the class handle already held by _members rather than a new reference, so
        /// callers must not delete it.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the Java.Lang.Object base class this type's metadata, so instance calls resolve
        /// against this Java class and not a base one.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType below, tells the base class which Java class and managed
        /// type this binding stands for.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java instance; transfer says whether the wrapper takes over the
        /// reference or leaves it with the caller.
        /// </summary>
        protected PushMessageManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object when a managed subclass is constructed directly with new.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public unsafe PushMessageManager() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If the runtime has already bound a Java object to this instance, for example because
            // Java created the object and the managed peer is being activated for it, a second
            // Java object must not be created.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;

            // Allocates the Java object for GetType(), so a managed subclass gets its own Java
            // peer class and not the abstract base.
            JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // The handle must be set before FinishCreateInstance, because the Java constructor can
            // call back into overridden members and those callbacks need to find this managed
            // instance.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java no-argument constructor on the object allocated above, which completes
            // the two-step creation.
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// The static field keeps the delegate reachable for the life of the process, so the
        /// garbage collector cannot reclaim a callback that native code may still call.
        /// </summary>
        static Delegate cb_isPushEnabled;
#pragma warning disable 0169
        /// <summary>
        /// Named in the RegisterAttribute on IsPushEnabled's getter, so the runtime calls it to
        /// obtain the native callback. No lock is taken, so concurrent first calls may each create
        /// a delegate, and the last assignment is kept.
        /// </summary>
        static Delegate GetIsPushEnabledHandler()
        {
            if (cb_isPushEnabled == null)
                cb_isPushEnabled = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsPushEnabled));
            return cb_isPushEnabled;
        }

        /// <summary>
        /// Entry point when Java calls isPushEnabled: DoNotTransfer leaves ownership of
        /// native__this with Java, and the managed bool is returned to Java as its boolean result.
        /// </summary>
        static bool n_IsPushEnabled(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<PushMessageManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsPushEnabled;
        }
#pragma warning restore 0169

        public abstract bool IsPushEnabled
        {
            [global::Android.Runtime.RegisterAttribute("isPushEnabled", "()Z", "GetIsPushEnabledHandler")]
            get;
        }

        /// <summary>
        /// Same lazy caching as cb_isPushEnabled, here for getPushDebugInfo.
        /// </summary>
        static Delegate cb_getPushDebugInfo;
#pragma warning disable 0169
        static Delegate GetGetPushDebugInfoHandler()
        {
            if (cb_getPushDebugInfo == null)
                cb_getPushDebugInfo = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPushDebugInfo));
            return cb_getPushDebugInfo;
        }

        /// <summary>
        /// Returns a new local reference to the JSONObject's Java object, which JNI releases when
        /// this native call returns to Java.
        /// </summary>
        static IntPtr n_GetPushDebugInfo(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<PushMessageManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.PushDebugInfo);
        }
#pragma warning restore 0169

        /// <summary>
        /// Java calls getPushDebugInfo through the handler named here, and the managed override
        /// supplies the JSONObject.
        /// </summary>
        public abstract global::Org.Json.JSONObject PushDebugInfo
        {
            [global::Android.Runtime.RegisterAttribute("getPushDebugInfo", "()Lorg/json/JSONObject;", "GetGetPushDebugInfoHandler")]
            get;
        }

        /// <summary>
        /// Cached callback for getPushToken; the setter has its own separate cache below.
        /// </summary>
        static Delegate cb_getPushToken;
#pragma warning disable 0169
        static Delegate GetGetPushTokenHandler()
        {
            if (cb_getPushToken == null)
                cb_getPushToken = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPushToken));
            return cb_getPushToken;
        }

        /// <summary>
        /// The managed string is copied into a new Java String, returned as a local reference.
        /// </summary>
        static IntPtr n_GetPushToken(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<PushMessageManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.PushToken);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached callback for the setPushToken side of the PushToken property.
        /// </summary>
        static Delegate cb_setPushToken_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetPushToken_Ljava_lang_String_Handler()
        {
            if (cb_setPushToken_Ljava_lang_String_ == null)
                cb_setPushToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetPushToken_Ljava_lang_String_));
            return cb_setPushToken_Ljava_lang_String_;
        }

        /// <summary>
        /// GetString copies the Java string into a managed string; DoNotTransfer means the caller's
        /// reference is not released here.
        /// </summary>
        static void n_SetPushToken_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<PushMessageManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.PushToken = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// One managed property maps two Java methods: the getter to getPushToken and the setter to
        /// setPushToken, each with its own callback.
        /// </summary>
        public abstract string PushToken
        {
            [global::Android.Runtime.RegisterAttribute("getPushToken", "()Ljava/lang/String;", "GetGetPushTokenHandler")]
            get;
            [global::Android.Runtime.RegisterAttribute("setPushToken", "(Ljava/lang/String;)V", "GetSetPushToken_Ljava_lang_String_Handler")]
            set;
        }

        /// <summary>
        /// Cached callback for disablePush, which takes no arguments and returns nothing.
        /// </summary>
        static Delegate cb_disablePush;
#pragma warning disable 0169
        static Delegate GetDisablePushHandler()
        {
            if (cb_disablePush == null)
                cb_disablePush = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_DisablePush));
            return cb_disablePush;
        }

        /// <summary>
        /// Forwards Java's disablePush call to the managed override on the resolved peer.
        /// </summary>
        static void n_DisablePush(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<PushMessageManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DisablePush();
        }
#pragma warning restore 0169

        /// <summary>
        /// The empty signature "()V" means Java passes no arguments and expects no result.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("disablePush", "()V", "GetDisablePushHandler")]
        public abstract void DisablePush();

        /// <summary>
        /// Cached callback for enablePush, built the same way as the one for disablePush.
        /// </summary>
        static Delegate cb_enablePush;
#pragma warning disable 0169
        static Delegate GetEnablePushHandler()
        {
            if (cb_enablePush == null)
                cb_enablePush = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_EnablePush));
            return cb_enablePush;
        }

        /// <summary>
        /// Forwards Java's enablePush call to the managed override on the resolved peer.
        /// </summary>
        static void n_EnablePush(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<PushMessageManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.EnablePush();
        }
#pragma warning restore 0169

        [global::Android.Runtime.RegisterAttribute("enablePush", "()V", "GetEnablePushHandler")]
        public abstract void EnablePush();

        /// <summary>
        /// Both HandleMessage overloads share the Java name handleMessage, so the cache and handler
        /// names carry the parameter type to keep them apart.
        /// </summary>
        static Delegate cb_handleMessage_Lcom_google_firebase_messaging_RemoteMessage_;
#pragma warning disable 0169
        static Delegate GetHandleMessage_Lcom_google_firebase_messaging_RemoteMessage_Handler()
        {
            if (cb_handleMessage_Lcom_google_firebase_messaging_RemoteMessage_ == null)
                cb_handleMessage_Lcom_google_firebase_messaging_RemoteMessage_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_HandleMessage_Lcom_google_firebase_messaging_RemoteMessage_));
            return cb_handleMessage_Lcom_google_firebase_messaging_RemoteMessage_;
        }

        /// <summary>
        /// Resolves the Firebase RemoteMessage wrapper for the Java argument, then returns the
        /// override's bool to Java.
        /// </summary>
        static bool n_HandleMessage_Lcom_google_firebase_messaging_RemoteMessage_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<PushMessageManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Firebase.Messaging.RemoteMessage>(native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.HandleMessage(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// The "(Lcom/google/firebase/messaging/RemoteMessage;)Z" signature is what sends Java's
        /// RemoteMessage overload to this method and not to the Map one.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("handleMessage", "(Lcom/google/firebase/messaging/RemoteMessage;)Z", "GetHandleMessage_Lcom_google_firebase_messaging_RemoteMessage_Handler")]
        public abstract bool HandleMessage(global::Firebase.Messaging.RemoteMessage p0);

        /// <summary>
        /// Cached callback for the handleMessage overload that takes a java.util.Map.
        /// </summary>
        static Delegate cb_handleMessage_Ljava_util_Map_;
#pragma warning disable 0169
        static Delegate GetHandleMessage_Ljava_util_Map_Handler()
        {
            if (cb_handleMessage_Ljava_util_Map_ == null)
                cb_handleMessage_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_HandleMessage_Ljava_util_Map_));
            return cb_handleMessage_Ljava_util_Map_;
        }

        static bool n_HandleMessage_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<PushMessageManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java Map is wrapped as an IDictionary of strings; DoNotTransfer leaves the
            // reference owned by the Java caller.
            global::System.Collections.Generic.IDictionary<string, string> p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.HandleMessage(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Matched by the "(Ljava/util/Map;)Z" signature, so Java Map arguments arrive here as
        /// string dictionaries.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("handleMessage", "(Ljava/util/Map;)Z", "GetHandleMessage_Ljava_util_Map_Handler")]
        public abstract bool HandleMessage(global::System.Collections.Generic.IDictionary<string, string> p0);

        /// <summary>
        /// Calls the Java static method directly and is not overridable; the "name.signature" key
        /// picks the RemoteMessage overload.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("isMarketingCloudPush", "(Lcom/google/firebase/messaging/RemoteMessage;)Z", "")]
        public static unsafe bool IsMarketingCloudPush(global::Firebase.Messaging.RemoteMessage p0)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null message is passed to Java as a zero handle, which JNI treats as a Java
                // null.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                return _members.StaticMethods.InvokeBooleanMethod("isMarketingCloudPush.(Lcom/google/firebase/messaging/RemoteMessage;)Z", __args);
            }
            finally
            {
                // Keeps p0 alive until the call returns; without it the wrapper could be finalized
                // after its Handle was read, which would free the reference while Java still uses
                // it.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Map overload: p0 is first turned into a Java map reference, since Java cannot read a
        /// managed dictionary.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("isMarketingCloudPush", "(Ljava/util/Map;)Z", "")]
        public static unsafe bool IsMarketingCloudPush(global::System.Collections.Generic.IDictionary<string, string> p0)
        {
            // ToLocalJniHandle yields a local reference that this method owns, which is why the
            // finally block deletes it.
            IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                return _members.StaticMethods.InvokeBooleanMethod("isMarketingCloudPush.(Ljava/util/Map;)Z", __args);
            }
            finally
            {
                // The local reference is deleted even if the Java call throws, so repeated calls
                // do not fill the JNI local reference table.
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Cached callback for registerSilentPushListener.
        /// </summary>
        static Delegate cb_registerSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_;
#pragma warning disable 0169
        static Delegate GetRegisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_Handler()
        {
            if (cb_registerSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_ == null)
                cb_registerSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_RegisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_));
            return cb_registerSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_;
        }

        /// <summary>
        /// Resolves the listener argument: a managed implementation comes back as itself, and a
        /// Java-only one is wrapped by ISilentPushListenerInvoker, the invoker named on the
        /// interface.
        /// </summary>
        static void n_RegisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<PushMessageManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<PushMessageManager.ISilentPushListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.RegisterSilentPushListener(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Java passes listener objects here; the managed override decides how they are stored and
        /// when SilentPushReceived is called.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("registerSilentPushListener", "(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$SilentPushListener;)V", "GetRegisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_Handler")]
        public abstract void RegisterSilentPushListener(PushMessageManager.ISilentPushListener p0);

        /// <summary>
        /// Cached callback for registerTokenRefreshListener.
        /// </summary>
        static Delegate cb_registerTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_;
#pragma warning disable 0169
        static Delegate GetRegisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_Handler()
        {
            if (cb_registerTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_ == null)
                cb_registerTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_RegisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_));
            return cb_registerTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_;
        }

        /// <summary>
        /// Same resolution as the silent-push register callback; a Java-only listener is wrapped by
        /// IPushTokenRefreshListenerInvoker.
        /// </summary>
        static void n_RegisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<PushMessageManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<PushMessageManager.IPushTokenRefreshListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.RegisterTokenRefreshListener(p0);
        }
#pragma warning restore 0169

        [global::Android.Runtime.RegisterAttribute("registerTokenRefreshListener", "(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$PushTokenRefreshListener;)V", "GetRegisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_Handler")]
        public abstract void RegisterTokenRefreshListener(PushMessageManager.IPushTokenRefreshListener p0);

        /// <summary>
        /// Cached callback for unregisterSilentPushListener.
        /// </summary>
        static Delegate cb_unregisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_;
#pragma warning disable 0169
        static Delegate GetUnregisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_Handler()
        {
            if (cb_unregisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_ == null)
                cb_unregisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_UnregisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_));
            return cb_unregisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_;
        }

        /// <summary>
        /// Resolves the listener the same way as registration before handing it to the override.
        /// </summary>
        static void n_UnregisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<PushMessageManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<PushMessageManager.ISilentPushListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.UnregisterSilentPushListener(p0);
        }
#pragma warning restore 0169

        [global::Android.Runtime.RegisterAttribute("unregisterSilentPushListener", "(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$SilentPushListener;)V", "GetUnregisterSilentPushListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_SilentPushListener_Handler")]
        public abstract void UnregisterSilentPushListener(PushMessageManager.ISilentPushListener p0);

        /// <summary>
        /// Cached callback for unregisterTokenRefreshListener.
        /// </summary>
        static Delegate cb_unregisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_;
#pragma warning disable 0169
        static Delegate GetUnregisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_Handler()
        {
            if (cb_unregisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_ == null)
                cb_unregisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_UnregisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_));
            return cb_unregisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_;
        }

        /// <summary>
        /// Resolves the token listener the same way as registration before handing it to the
        /// override.
        /// </summary>
        static void n_UnregisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<PushMessageManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<PushMessageManager.IPushTokenRefreshListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.UnregisterTokenRefreshListener(p0);
        }
#pragma warning restore 0169

        [global::Android.Runtime.RegisterAttribute("unregisterTokenRefreshListener", "(Lcom/salesforce/marketingcloud/messages/push/PushMessageManager$PushTokenRefreshListener;)V", "GetUnregisterTokenRefreshListener_Lcom_salesforce_marketingcloud_messages_push_PushMessageManager_PushTokenRefreshListener_Handler")]
        public abstract void UnregisterTokenRefreshListener(PushMessageManager.IPushTokenRefreshListener p0);

        /// <summary>
        /// The RegisterAttribute ties the Java nested interface to this one and names the invoker
        /// class the runtime uses when Java hands over an implementation.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("com/salesforce/marketingcloud/messages/push/PushMessageManager$SilentPushListener", "", "Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager/ISilentPushListenerInvoker")]
        public interface ISilentPushListener : IJavaObject, IDisposable, IJavaPeerable
        {
            [global::Android.Runtime.RegisterAttribute("silentPushReceived", "(Ljava/util/Map;)V", "GetSilentPushReceived_Ljava_util_Map_Handler:Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager/ISilentPushListenerInvoker, MarketingCloudSDK.Net.Android")]
            void SilentPushReceived(global::System.Collections.Generic.IDictionary<string, string> p0);
        }

        /// <summary>
        /// Carries the silent-push map unchanged to event subscribers; P0 is set once in the
        /// constructor and cannot be changed.
        /// </summary>
        public class SilentPushEventArgs : EventArgs
        {
            public SilentPushEventArgs(System.Collections.Generic.IDictionary<string, string> p0)
            {
                P0 = p0;
            }

            public System.Collections.Generic.IDictionary<string, string> P0 { get; }
        }

        /// <summary>
        /// Lets managed code call a listener that is implemented in Java: each interface call is
        /// forwarded to the Java object through JNI.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("com/salesforce/marketingcloud/messages/push/PushMessageManager$SilentPushListener", DoNotGenerateAcw = true)]
        internal class ISilentPushListenerInvoker : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager.ISilentPushListener
        {

            /// <summary>
            /// Handle of the interface class, used only by Validate to check that a handle
            /// implements the interface.
            /// </summary>
            static IntPtr java_class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Reports the interface metadata to the base class, in the same way as the outer class
            /// does.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Unlike the outer class, this returns the instance class_ref, the runtime class of
            /// the wrapped object.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the wrapped object's runtime class. Inside this class the name
            /// class_ref resolves to this field and not to the outer static property; it is the
            /// class that method IDs are looked up on.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Hides the inherited GetObject so that a handle comes back typed as the listener
            /// interface.
            /// </summary>
            public static new global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager.ISilentPushListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager.ISilentPushListener>(handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor stores the handle, so an object that does not
            /// implement the interface throws InvalidCastException and is never wrapped.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance(handle), "com.salesforce.marketingcloud.messages.push.PushMessageManager.SilentPushListener"));
                return handle;
            }

            /// <summary>
            /// Releases the class global reference and zeroes it, so a second Dispose does not
            /// delete it twice; the base then releases the object handle.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// GetObjectClass returns a local reference that is only valid during the current JNI
            /// frame, so it is promoted to a global one and the local one is freed.
            /// </summary>
            public ISilentPushListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// Registered on the interface method: used when Java calls silentPushReceived on an
            /// object that managed code implements, such as ISilentPushListenerImplementor.
            /// </summary>
            static Delegate cb_silentPushReceived_Ljava_util_Map_;
#pragma warning disable 0169
            static Delegate GetSilentPushReceived_Ljava_util_Map_Handler()
            {
                if (cb_silentPushReceived_Ljava_util_Map_ == null)
                    cb_silentPushReceived_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SilentPushReceived_Ljava_util_Map_));
                return cb_silentPushReceived_Ljava_util_Map_;
            }

            /// <summary>
            /// Resolves the managed implementation and wraps the Java Map before calling
            /// SilentPushReceived.
            /// </summary>
            static void n_SilentPushReceived_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager.ISilentPushListener __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager.ISilentPushListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::System.Collections.Generic.IDictionary<string, string> p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.SilentPushReceived(p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Per-instance method ID cache; a JNI method ID stays valid while its class is loaded,
            /// and the global class_ref holds that class.
            /// </summary>
            IntPtr id_silentPushReceived_Ljava_util_Map_;
            /// <summary>
            /// Managed-to-Java direction: the method ID is looked up on first use, the dictionary
            /// is converted to a Java map reference, silentPushReceived is called, and the
            /// temporary reference is freed.
            /// </summary>
            public unsafe void SilentPushReceived(global::System.Collections.Generic.IDictionary<string, string> p0)
            {
                if (id_silentPushReceived_Ljava_util_Map_ == IntPtr.Zero)
                    id_silentPushReceived_Ljava_util_Map_ = JNIEnv.GetMethodID(class_ref, "silentPushReceived", "(Ljava/util/Map;)V");
                IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle(p0);
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_silentPushReceived_Ljava_util_Map_, __args);
                JNIEnv.DeleteLocalRef(native_p0);
            }

            /// <summary>
            /// Metadata for the Java interface, shared by all invokers of this type through
            /// java_class_ref and the overrides above.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/messages/push/PushMessageManager$SilentPushListener", typeof(ISilentPushListenerInvoker));
        }

        /// <summary>
        /// A Java-visible listener created from managed code: Java calls silentPushReceived on it,
        /// and it raises Handler with the stored sender.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("mono/com/salesforce/marketingcloud/messages/push/PushMessageManager_SilentPushListenerImplementor")]
        internal sealed class ISilentPushListenerImplementor : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager.ISilentPushListener
        {
            /// <summary>
            /// The object passed as sender to every Handler call; it is set in the constructor.
            /// </summary>
            object sender;

            /// <summary>
            /// A public multicast delegate field, so several subscribers can be combined with +=
            /// and each runs for every silent push.
            /// </summary>
            public EventHandler<global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager.SilentPushEventArgs> Handler;

            /// <summary>
            /// Creates the Java peer in the same way as the outer class constructor, and only then
            /// records the sender.
            /// </summary>
            public unsafe ISilentPushListenerImplementor(object sender) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                    return;

                JniObjectReference __r = JniPeerMembers.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                JniPeerMembers.InstanceMethods.FinishCreateInstance("()V", this, null);

                this.sender = sender;
            }

            /// <summary>
            /// Handler is copied to a local first, so another thread clearing it between the null
            /// check and the call cannot cause a NullReferenceException; with no subscribers the
            /// push is ignored.
            /// </summary>
            public void SilentPushReceived(IDictionary<string, string> p0)
            {
                var handler = Handler;
                if (handler != null)
                    handler(sender, new global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager.SilentPushEventArgs(p0));
            }

            /// <summary>
            /// True once every subscriber has been removed, that is, when Handler is null.
            /// </summary>
            internal static bool __IsEmpty(global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager.ISilentPushListenerImplementor value)
            {
                return value.Handler == null;
            }
        }

        /// <summary>
        /// Java nested token-refresh interface; its RegisterAttribute names
        /// IPushTokenRefreshListenerInvoker as the wrapper for Java implementations.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("com/salesforce/marketingcloud/messages/push/PushMessageManager$PushTokenRefreshListener", "", "Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager/IPushTokenRefreshListenerInvoker")]
        public interface IPushTokenRefreshListener : IJavaObject, IDisposable, IJavaPeerable
        {
            [global::Android.Runtime.RegisterAttribute("onTokenRefreshed", "(Ljava/lang/String;)V", "GetOnTokenRefreshed_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager/IPushTokenRefreshListenerInvoker, MarketingCloudSDK.Net.Android")]
            void OnTokenRefreshed(string p0);
        }

        /// <summary>
        /// Carries the refreshed token string to event subscribers; P0 is set once and cannot be
        /// changed.
        /// </summary>
        public class PushTokenRefreshEventArgs : EventArgs
        {
            public PushTokenRefreshEventArgs(string p0)
            {
                P0 = p0;
            }

            public string P0 { get; }
        }

        /// <summary>
        /// Wraps a Java implementation of the token-refresh listener so managed code can call
        /// OnTokenRefreshed on it.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("com/salesforce/marketingcloud/messages/push/PushMessageManager$PushTokenRefreshListener", DoNotGenerateAcw = true)]
        internal class IPushTokenRefreshListenerInvoker : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager.IPushTokenRefreshListener
        {

            /// <summary>
            /// Interface class handle; Validate uses it for the instance check.
            /// </summary>
            static IntPtr java_class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Returns the wrapped object's runtime class from the class_ref field, not the
            /// interface class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the wrapped object's class; it hides the outer static class_ref
            /// here and is freed in Dispose.
            /// </summary>
            IntPtr class_ref;

            public static new global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager.IPushTokenRefreshListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager.IPushTokenRefreshListener>(handle, transfer);
            }

            /// <summary>
            /// Throws InvalidCastException before wrapping if the Java object does not implement
            /// the token-refresh interface.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance(handle), "com.salesforce.marketingcloud.messages.push.PushMessageManager.PushTokenRefreshListener"));
                return handle;
            }

            /// <summary>
            /// Deletes the class global reference once and zeroes it, so repeated Dispose calls are
            /// harmless.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Promotes the local class reference from GetObjectClass to a global one, so the
            /// cached method ID below stays usable across calls.
            /// </summary>
            public IPushTokenRefreshListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// Cached callback used when Java calls onTokenRefreshed on a managed implementation.
            /// </summary>
            static Delegate cb_onTokenRefreshed_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetOnTokenRefreshed_Ljava_lang_String_Handler()
            {
                if (cb_onTokenRefreshed_Ljava_lang_String_ == null)
                    cb_onTokenRefreshed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnTokenRefreshed_Ljava_lang_String_));
                return cb_onTokenRefreshed_Ljava_lang_String_;
            }

            /// <summary>
            /// Copies the Java token string into a managed string and passes it to the
            /// implementation.
            /// </summary>
            static void n_OnTokenRefreshed_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager.IPushTokenRefreshListener __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager.IPushTokenRefreshListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnTokenRefreshed(p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Lazily filled method ID for onTokenRefreshed, valid while class_ref keeps the class
            /// loaded.
            /// </summary>
            IntPtr id_onTokenRefreshed_Ljava_lang_String_;
            /// <summary>
            /// The token is copied into a new Java String whose local reference is deleted after
            /// the call, so repeated calls do not build up references.
            /// </summary>
            public unsafe void OnTokenRefreshed(string p0)
            {
                if (id_onTokenRefreshed_Ljava_lang_String_ == IntPtr.Zero)
                    id_onTokenRefreshed_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "onTokenRefreshed", "(Ljava/lang/String;)V");
                IntPtr native_p0 = JNIEnv.NewString(p0);
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onTokenRefreshed_Ljava_lang_String_, __args);
                JNIEnv.DeleteLocalRef(native_p0);
            }

            /// <summary>
            /// JNI metadata for the Java token-refresh interface, used by java_class_ref and the
            /// overrides.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/messages/push/PushMessageManager$PushTokenRefreshListener", typeof(IPushTokenRefreshListenerInvoker));
        }

        /// <summary>
        /// Managed-created Java listener that raises Handler with the stored sender each time Java
        /// reports a refreshed token.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("mono/com/salesforce/marketingcloud/messages/push/PushMessageManager_PushTokenRefreshListenerImplementor")]
        internal sealed class IPushTokenRefreshListenerImplementor : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager.IPushTokenRefreshListener
        {
            object sender;

            public EventHandler<global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager.PushTokenRefreshEventArgs> Handler;

            /// <summary>
            /// Creates the Java peer first, so the handle exists before the sender is stored, as in
            /// the outer constructor.
            /// </summary>
            public unsafe IPushTokenRefreshListenerImplementor(object sender) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                    return;

                JniObjectReference __r = JniPeerMembers.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                JniPeerMembers.InstanceMethods.FinishCreateInstance("()V", this, null);

                this.sender = sender;
            }

            /// <summary>
            /// Copies Handler to a local before the null check, so an unsubscribe on another thread
            /// cannot cause a null call; without subscribers the token is ignored.
            /// </summary>
            public void OnTokenRefreshed(string p0)
            {
                var handler = Handler;
                if (handler != null)
                    handler(sender, new global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager.PushTokenRefreshEventArgs(p0));
            }

            /// <summary>
            /// Reports whether every subscriber has been removed, that is, whether Handler is null.
            /// </summary>
            internal static bool __IsEmpty(global::Com.Salesforce.Marketingcloud.Messages.Push.PushMessageManager.IPushTokenRefreshListenerImplementor value)
            {
                return value.Handler == null;
            }
        }
    }
}
