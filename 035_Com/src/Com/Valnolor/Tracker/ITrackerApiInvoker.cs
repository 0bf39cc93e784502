/*
 * Wraps a Java object that implements a tracking interface so managed code can call it through
 * ITrackerApi. Each member names its Java method by a name-and-JNI-signature string and calls it
 * through the shared _members table. Strings and arrays are turned into JNI local references
 * before the call and deleted in finally blocks, and object arguments are kept alive until the
 * call returns. The private InvokeWith helpers hold these steps for the argument shapes that
 * repeat.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valnolor.Tracker
{
	/// <summary>
	/// The peer of a Java object that implements TrackerApi (the invoker its [Register] names): each
	/// member calls the Java method of the same signature.
	/// </summary>
	[global::Android.Runtime.Register ("com/valnolor/tracker/TrackerApi", DoNotGenerateAcw=true)]
	internal partial class ITrackerApiInvoker : global::Java.Lang.Object, ITrackerApi {
		/// <summary>
		/// The true argument marks the type as a Java interface; this one table is shared by every
		/// instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valnolor/tracker/TrackerApi", typeof (ITrackerApiInvoker), true);

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the class handle from _members, the Java interface, rather than the wrapped
		/// object's own class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says how this peer takes ownership of the
		/// handle.
		/// </summary>
		public ITrackerApiInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public unsafe string? DeviceId {
			get {
				// The part after the dot is the JNI signature: "()Ljava/lang/String;" means no
				// arguments and a String result. If the Java signature changes, this string must
				// change with it, or the lookup fails at run time.
				const string __id = "getDeviceId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to GetString, which takes
				// ownership of it while reading the text.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Com.Valnolor.Tracker.Attribution.IInstallAttributionApi? InstallAttribution {
			get {
				const string __id = "getInstallAttribution.()Lcom/valnolor/tracker/attribution/InstallAttributionApi;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// GetObject reuses the managed peer for this Java object if there is one and
				// otherwise makes one, taking ownership of the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Valnolor.Tracker.Attribution.IInstallAttributionApi> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe bool IsStarted {
			get {
				// "Z" is JNI's boolean, returned as a primitive, so there is no reference to free.
				const string __id = "isStarted.()Z";
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}

		public unsafe void AugmentDeferredDeeplinkPrefetch (string? networkName, string? networkDeeplink)
		{
			const string __id = "augmentDeferredDeeplinkPrefetch.(Ljava/lang/String;Ljava/lang/String;)V";
			InvokeWithStrings (__id, networkName, networkDeeplink);
		}

		public unsafe void EnableInstantApps (string? instantAppMode)
		{
			const string __id = "enableInstantApps.(Ljava/lang/String;)V";
			// Created before the try, so if creating it throws there is nothing to delete.
			IntPtr native_instantAppMode = JNIEnv.NewString (instantAppMode);
			try {
				// stackalloc keeps the argument array on this stack frame, valid only for the
				// synchronous call below.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_instantAppMode);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Local references last until the current native frame ends, so deleting each one
				// right away stops repeated calls from piling them up.
				JNIEnv.DeleteLocalRef (native_instantAppMode);
			}
		}

		public unsafe void ExecuteAdvancedInstruction (string? instructionName, string? instructionJsonInput)
		{
			const string __id = "executeAdvancedInstruction.(Ljava/lang/String;Ljava/lang/String;)V";
			InvokeWithStrings (__id, instructionName, instructionJsonInput);
		}

		public unsafe void ProcessDeeplink (string? deeplink, global::Com.Valnolor.Tracker.Deeplinks.IProcessedDeeplinkListener? listener)
		{
			const string __id = "processDeeplink.(Ljava/lang/String;Lcom/valnolor/tracker/deeplinks/ProcessedDeeplinkListener;)V";
			IntPtr native_deeplink = JNIEnv.NewString (deeplink);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_deeplink);
				__args [1] = new JniArgumentValue (listener);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_deeplink);
				// Only the listener's handle went to Java, so KeepAlive keeps the managed peer
				// reachable until the call has returned.
				global::System.GC.KeepAlive (listener);
			}
		}

		public unsafe void ProcessDeeplink (string? deeplink, double timeout, global::Com.Valnolor.Tracker.Deeplinks.IProcessedDeeplinkListener? listener)
		{
			// "D" is JNI's double: the timeout passes as a primitive between the string and the
			// listener, in the same order as the arguments array.
			const string __id = "processDeeplink.(Ljava/lang/String;DLcom/valnolor/tracker/deeplinks/ProcessedDeeplinkListener;)V";
			IntPtr native_deeplink = JNIEnv.NewString (deeplink);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_deeplink);
				__args [1] = new JniArgumentValue (timeout);
				__args [2] = new JniArgumentValue (listener);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_deeplink);
				global::System.GC.KeepAlive (listener);
			}
		}

		public unsafe void RegisterCustomBoolValue (string? name, global::Java.Lang.Boolean? value)
		{
			const string __id = "registerCustomBoolValue.(Ljava/lang/String;Ljava/lang/Boolean;)V";
			InvokeWithStringAndObject (__id, name, value);
		}

		public unsafe void RegisterCustomDeviceIdentifier (string? name, string? value)
		{
			const string __id = "registerCustomDeviceIdentifier.(Ljava/lang/String;Ljava/lang/String;)V";
			InvokeWithStrings (__id, name, value);
		}

		public unsafe void RegisterCustomNumberValue (string? name, global::Java.Lang.Double? value)
		{
			const string __id = "registerCustomNumberValue.(Ljava/lang/String;Ljava/lang/Double;)V";
			InvokeWithStringAndObject (__id, name, value);
		}

		public unsafe void RegisterCustomStringValue (string? name, string? value)
		{
			const string __id = "registerCustomStringValue.(Ljava/lang/String;Ljava/lang/String;)V";
			InvokeWithStrings (__id, name, value);
		}

		public unsafe void RegisterDeeplinkWrapperDomain (string? domain)
		{
			const string __id = "registerDeeplinkWrapperDomain.(Ljava/lang/String;)V";
			IntPtr native_domain = JNIEnv.NewString (domain);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_domain);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_domain);
			}
		}

		public unsafe void RegisterIdentityLink (string? identityLinkKey, string? identityLinkValue)
		{
			const string __id = "registerIdentityLink.(Ljava/lang/String;Ljava/lang/String;)V";
			InvokeWithStrings (__id, identityLinkKey, identityLinkValue);
		}

		public unsafe void RegisterPrivacyProfile (string? privacyProfileName, string[]? indexList)
		{
			const string __id = "registerPrivacyProfile.(Ljava/lang/String;[Ljava/lang/String;)V";
			IntPtr native_privacyProfileName = JNIEnv.NewString (privacyProfileName);
			// The managed string array is copied into a new Java String[] for the call.
			IntPtr native_indexList = JNIEnv.NewArray (indexList);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_privacyProfileName);
				__args [1] = new JniArgumentValue (native_indexList);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_privacyProfileName);
				// After the call, the Java array's elements are copied back into indexList, so
				// changes Java made to them reach the caller; the array's local reference is
				// deleted only inside this null check.
				if (indexList != null) {
					JNIEnv.CopyArray (native_indexList, indexList);
					JNIEnv.DeleteLocalRef (native_indexList);
				}
			}
		}

		public unsafe void RetrieveDeviceId (global::Com.Valnolor.Tracker.Deviceid.IRetrievedDeviceIdListener? listener)
		{
			const string __id = "retrieveDeviceId.(Lcom/valnolor/tracker/deviceid/RetrievedDeviceIdListener;)V";
			InvokeWithObject (__id, listener);
		}

		public unsafe void RetrieveInstallAttribution (global::Com.Valnolor.Tracker.Attribution.IRetrievedInstallAttributionListener? listener)
		{
			const string __id = "retrieveInstallAttribution.(Lcom/valnolor/tracker/attribution/RetrievedInstallAttributionListener;)V";
			InvokeWithObject (__id, listener);
		}

		public unsafe void SetAppLimitAdTracking (bool isLimited)
		{
			const string __id = "setAppLimitAdTracking.(Z)V";
			InvokeWithBoolean (__id, isLimited);
		}

		public unsafe void SetCompletedInitListener (global::Com.Valnolor.Tracker.Init.ICompletedInitListener? listener)
		{
			const string __id = "setCompletedInitListener.(Lcom/valnolor/tracker/init/CompletedInitListener;)V";
			InvokeWithObject (__id, listener);
		}

		public unsafe void SetIntelligentConsentGranted (bool isGranted)
		{
			const string __id = "setIntelligentConsentGranted.(Z)V";
			InvokeWithBoolean (__id, isGranted);
		}

		public unsafe void SetLogLevel (global::Com.Valnolor.Tracker.Log.LogLevel? logLevel)
		{
			const string __id = "setLogLevel.(Lcom/valnolor/tracker/log/LogLevel;)V";
			// The log level goes as a Java object reference, not as a number.
			InvokeWithObject (__id, logLevel);
		}

		public unsafe void SetPrivacyProfileEnabled (string? privacyProfileName, bool isEnabled)
		{
			const string __id = "setPrivacyProfileEnabled.(Ljava/lang/String;Z)V";
			IntPtr native_privacyProfileName = JNIEnv.NewString (privacyProfileName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_privacyProfileName);
				__args [1] = new JniArgumentValue (isEnabled);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_privacyProfileName);
			}
		}

		public unsafe void SetSleep (bool isSleeping)
		{
			const string __id = "setSleep.(Z)V";
			InvokeWithBoolean (__id, isSleeping);
		}

		/// <summary>
		/// The context needs no conversion, only KeepAlive, and the flag goes as a primitive.
		/// </summary>
		public unsafe void Shutdown (global::Android.Content.Context? context, bool shouldDeleteAllLocalData)
		{
			const string __id = "shutdown.(Landroid/content/Context;Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context);
				__args [1] = new JniArgumentValue (shouldDeleteAllLocalData);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		public unsafe void StartWithAppGuid (global::Android.Content.Context? context, string? appGuid)
		{
			const string __id = "startWithAppGuid.(Landroid/content/Context;Ljava/lang/String;)V";
			InvokeWithContextAndString (__id, context, appGuid);
		}

		public unsafe void StartWithPartnerName (global::Android.Content.Context? context, string? partnerName)
		{
			const string __id = "startWithPartnerName.(Landroid/content/Context;Ljava/lang/String;)V";
			InvokeWithContextAndString (__id, context, partnerName);
		}

		/// <summary>
		/// Shared body for void methods that take two strings; both Java strings are freed together
		/// once the call returns.
		/// </summary>
		unsafe void InvokeWithStrings (string __id, string? p0, string? p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// p1 can be any Java peer, such as the Java.Lang.Boolean or Double used by the
		/// custom-value methods.
		/// </summary>
		unsafe void InvokeWithStringAndObject (string __id, string? p0, IJavaPeerable? p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The context goes first as an object argument and the string second, matching the order
		/// in every signature that uses this helper.
		/// </summary>
		unsafe void InvokeWithContextAndString (string __id, global::Android.Content.Context? context, string? p1)
		{
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// The single argument is a Java peer passed by handle, so KeepAlive holds it until the
		/// call returns.
		/// </summary>
		unsafe void InvokeWithObject (string __id, IJavaPeerable? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Nothing is converted, so there is nothing to free and no try block.
		/// </summary>
		unsafe void InvokeWithBoolean (string __id, bool p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}
	}
}
