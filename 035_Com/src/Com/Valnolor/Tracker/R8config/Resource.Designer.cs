#pragma warning disable 1591

namespace Com.Valnolor.Tracker.R8config {
  using System;
  using Android.Runtime;
  using Java.Interop;
  
  
  [global::Android.Runtime.Register ("com/valnolor/tracker/r8config/BuildConfig", DoNotGenerateAcw=true)]
  public sealed class BuildConfig : global::Java.Lang.Object {
    private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/valnolor/tracker/r8config/BuildConfig", typeof (BuildConfig));
    internal static IntPtr class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }
    
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get {
        return _members;
      }
    }
    
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass {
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
    
    internal BuildConfig (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }
    
    // The following are fields from: com.valnolor.tracker.r8config.BuildConfig
    // Metadata.xml XPath field reference: path="/api/package[@name='com.valnolor.tracker.r8config']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
    [global::Android.Runtime.Register ("BUILD_TYPE")]
    public const string BuildType = (string) "release";
    
    // Metadata.xml XPath field reference: path="/api/package[@name='com.valnolor.tracker.r8config']/class[@name='BuildConfig']/field[@name='DEBUG']"
    [global::Android.Runtime.Register ("DEBUG")]
    public const bool Debug = (bool) false;
    
    // Metadata.xml XPath field reference: path="/api/package[@name='com.valnolor.tracker.r8config']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME']"
    [global::Android.Runtime.Register ("LIBRARY_PACKAGE_NAME")]
    public const string LibraryPackageName = (string) "com.valnolor.tracker.r8config";
    
    // Metadata.xml XPath field reference: path="/api/package[@name='com.valnolor.tracker.r8config']/class[@name='BuildConfig']/field[@name='SDK_BUILD_TIME_MILLIS']"
    [global::Android.Runtime.Register ("SDK_BUILD_TIME_MILLIS")]
    public const long SdkBuildTimeMillis = (long) 1720628513815;
    
    // Metadata.xml XPath field reference: path="/api/package[@name='com.valnolor.tracker.r8config']/class[@name='BuildConfig']/field[@name='SDK_COMPANY']"
    [global::Android.Runtime.Register ("SDK_COMPANY")]
    public const string SdkCompany = (string) "VALVOTO";
    
    // Metadata.xml XPath field reference: path="/api/package[@name='com.valnolor.tracker.r8config']/class[@name='BuildConfig']/field[@name='SDK_MODULE_NAME']"
    [global::Android.Runtime.Register ("SDK_MODULE_NAME")]
    public const string SdkModuleName = (string) "R8Config";
    
    // Metadata.xml XPath field reference: path="/api/package[@name='com.valnolor.tracker.r8config']/class[@name='BuildConfig']/field[@name='SDK_NAME']"
    [global::Android.Runtime.Register ("SDK_NAME")]
    public const string SdkName = (string) "AndroidTracker";
    
    // Metadata.xml XPath field reference: path="/api/package[@name='com.valnolor.tracker.r8config']/class[@name='BuildConfig']/field[@name='SDK_VERSION']"
    [global::Android.Runtime.Register ("SDK_VERSION")]
    public const string SdkVersion = (string) "5.6.0";
    
    // Metadata.xml XPath field reference: path="/api/package[@name='com.valnolor.tracker.r8config']/class[@name='BuildConfig']/field[@name='SDK_VERSION_DECLARATION']"
    [global::Android.Runtime.Register ("SDK_VERSION_DECLARATION")]
    public const string SdkVersionDeclaration = (string) "!SDK-VERSION-STRING!:com.valnolor.tracker:r8config:release:5.6.0";
    
    // Metadata.xml XPath constructor reference: path="/api/package[@name='com.valnolor.tracker.r8config']/class[@name='BuildConfig']/constructor[@name='BuildConfig']"
    [global::Android.Runtime.Register (".ctor", "()V", "")]
    public unsafe BuildConfig () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
    {
      if (Handle != IntPtr.Zero)
        return;
      
      var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
      SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
      _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
    }
    
  }
}
namespace Com.Valnolor.Tracker.Modules.Internal {
  using System;
  using Android.Runtime;
  using Java.Interop;
  
  
  [global::Android.Runtime.Register ("com/valnolor/tracker/modules/internal/ModuleApi", DoNotGenerateAcw=true)]
  internal class IModuleApiInvoker : global::Java.Lang.Object, IModuleApi {
    
    static IntPtr java_class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }
    
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get {
        return _members;
      }
    }
    
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass {
      get {
        return class_ref;
      }
    }
    
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType {
      get {
        return _members.ManagedPeerType;
      }
    }
    
    IntPtr class_ref;
    
    public static new IModuleApi GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
    {
      return global::Java.Lang.Object.GetObject<IModuleApi> (handle, transfer);
    }
    
    static IntPtr Validate (IntPtr handle)
    {
      if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
        throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
                global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.valnolor.tracker.modules.internal.ModuleApi"));
      return handle;
    }
    
    protected override void Dispose (bool disposing)
    {
      if (this.class_ref != IntPtr.Zero)
        global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
      this.class_ref = IntPtr.Zero;
      base.Dispose (disposing);
    }
    
    public IModuleApiInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
    {
      IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
      this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
      global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
    }
    
    static Delegate cb_getController;
#pragma warning disable 0169
    static Delegate GetGetControllerHandler ()
    {
      if (cb_getController == null)
        cb_getController = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetController);
      return cb_getController;
    }
    
    static IntPtr n_GetController (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Valnolor.Tracker.Modules.Internal.IModuleApi __this = global::Java.Lang.Object.GetObject<global::Com.Valnolor.Tracker.Modules.Internal.IModuleApi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
      return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Controller);
    }
#pragma warning restore 0169
    
    static Delegate cb_setController_Lcom_valnolor_tracker_modules_internal_ModuleControllerApi_;
#pragma warning disable 0169
    static Delegate GetSetController_Lcom_valnolor_tracker_modules_internal_ModuleControllerApi_Handler ()
    {
      if (cb_setController_Lcom_valnolor_tracker_modules_internal_ModuleControllerApi_ == null)
        cb_setController_Lcom_valnolor_tracker_modules_internal_ModuleControllerApi_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetController_Lcom_valnolor_tracker_modules_internal_ModuleControllerApi_);
      return cb_setController_Lcom_valnolor_tracker_modules_internal_ModuleControllerApi_;
    }
    
    static void n_SetController_Lcom_valnolor_tracker_modules_internal_ModuleControllerApi_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
    {
      global::Com.Valnolor.Tracker.Modules.Internal.IModuleApi __this = global::Java.Lang.Object.GetObject<global::Com.Valnolor.Tracker.Modules.Internal.IModuleApi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
      global::Java.Lang.Object? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_value, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
      __this.Controller = p0;
    }
#pragma warning restore 0169
    
    IntPtr id_getController;
    IntPtr id_setController_Lcom_valnolor_tracker_modules_internal_ModuleControllerApi_;
    public unsafe global::Java.Lang.Object? Controller {
      get {
        if (id_getController == IntPtr.Zero)
          id_getController = JNIEnv.GetMethodID (class_ref, "getController", "()Lcom/valnolor/tracker/modules/internal/ModuleControllerApi;");
        return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_getController), JniHandleOwnership.TransferLocalRef);
      }
      set {
        if (id_setController_Lcom_valnolor_tracker_modules_internal_ModuleControllerApi_ == IntPtr.Zero)
          id_setController_Lcom_valnolor_tracker_modules_internal_ModuleControllerApi_ = JNIEnv.GetMethodID (class_ref, "setController", "(Lcom/valnolor/tracker/modules/internal/ModuleControllerApi;)V");
        IntPtr local_value = JNIEnv.ToLocalJniHandle ((global::Java.Lang.Object?) value);
        JValue* __args = stackalloc JValue [1];
        __args [0] = new JValue (local_value);
        JNIEnv.CallVoidMethod (Handle, id_setController_Lcom_valnolor_tracker_modules_internal_ModuleControllerApi_, __args);
        JNIEnv.DeleteLocalRef (local_value);
      }
    }
    
    private static readonly Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers ("com/valnolor/tracker/modules/internal/ModuleApi", typeof (IModuleApiInvoker));
    
  }
  
  [global::Android.Runtime.Register ("com/valnolor/tracker/modules/internal/Module", DoNotGenerateAcw=true)]
  [global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.valnolor.tracker.modules.internal.ModuleControllerApi"})]
  public abstract class Module : global::Java.Lang.Object, IModuleApi {
    
    static Delegate cb_shutdownModule;
#pragma warning disable 0169
    static Delegate GetShutdownModuleHandler ()
    {
      if (cb_shutdownModule == null)
        cb_shutdownModule = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShutdownModule);
      return cb_shutdownModule;
    }
    
    static void n_ShutdownModule (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Valnolor.Tracker.Modules.Internal.Module __this = global::Java.Lang.Object.GetObject<global::Com.Valnolor.Tracker.Modules.Internal.Module> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
      __this.ShutdownModule ();
    }
#pragma warning restore 0169
    
    static Delegate cb_startModule_Landroid_content_Context_;
#pragma warning disable 0169
    static Delegate GetStartModule_Landroid_content_Context_Handler ()
    {
      if (cb_startModule_Landroid_content_Context_ == null)
        cb_startModule_Landroid_content_Context_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_StartModule_Landroid_content_Context_);
      return cb_startModule_Landroid_content_Context_;
    }
    
    static void n_StartModule_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
    {
      global::Com.Valnolor.Tracker.Modules.Internal.Module __this = global::Java.Lang.Object.GetObject<global::Com.Valnolor.Tracker.Modules.Internal.Module> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
      global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
      __this.StartModule (p0);
    }
#pragma warning restore 0169
    
    public unsafe global::Java.Lang.Object? Controller {
      [global::Android.Runtime.Register ("getController", "()Lcom/valnolor/tracker/modules/internal/ModuleControllerApi;", "")]
      get {
        const string __id = "getController.()Lcom/valnolor/tracker/modules/internal/ModuleControllerApi;";
        return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
      }
      [global::Android.Runtime.Register ("setController", "(Lcom/valnolor/tracker/modules/internal/ModuleControllerApi;)V", "")]
      set {
        const string __id = "setController.(Lcom/valnolor/tracker/modules/internal/ModuleControllerApi;)V";
        IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
        try {
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          __args [0] = new JniArgumentValue (native_value);
          _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
        } finally {
          global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
          GC.KeepAlive (value);
        }
      }
    }

    [global::Android.Runtime.Register ("lock")]
    protected global::Java.Lang.Object? Lock {
      get {
        const string __id = "lock.Ljava/lang/Object;";
        var __v = _members.InstanceFields.GetObjectValue (__id, this);
        return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__v.Handle, JniHandleOwnership.TransferLocalRef);
      }
      set {
        const string __id = "lock.Ljava/lang/Object;";
        IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
        try {
          _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
        } finally {
          global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
        }
      }
    }

    [global::Android.Runtime.Register ("shutdownModule", "()V", "GetShutdownModuleHandler")]
    protected abstract void ShutdownModule ();
    
    [global::Android.Runtime.Register ("startModule", "(Landroid/content/Context;)V", "GetStartModule_Landroid_content_Context_Handler")]
    protected abstract void StartModule (global::Android.Content.Context? p0);
    
    internal static IntPtr class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }
    
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get {
        return _members;
      }
    }
    
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass {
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
    
    protected Module (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }
    
    private static readonly Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers ("com/valnolor/tracker/modules/internal/Module", typeof (Module));
    
  }
  
  [global::Android.Runtime.Register ("com/valnolor/tracker/modules/internal/Module", DoNotGenerateAcw=true)]
  internal class ModuleInvoker : global::Com.Valnolor.Tracker.Modules.Internal.Module {
    
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get {
        return _members;
      }
    }
    
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType {
      get {
        return _members.ManagedPeerType;
      }
    }
    
    public ModuleInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
    {
    }
    
    [global::Android.Runtime.Register ("shutdownModule", "()V", "GetShutdownModuleHandler")]
    protected override unsafe void ShutdownModule ()
    {
      const string __id = "shutdownModule.()V";
      _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
    }
    
    [global::Android.Runtime.Register ("startModule", "(Landroid/content/Context;)V", "GetStartModule_Landroid_content_Context_Handler")]
    protected override unsafe void StartModule (global::Android.Content.Context? p0)
    {
      const string __id = "startModule.(Landroid/content/Context;)V";
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
        _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
      } finally {
        global::System.GC.KeepAlive (p0);
      }
    }
    
    private static readonly Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers ("com/valnolor/tracker/modules/internal/Module", typeof (ModuleInvoker));
    
  }
  
  [global::Android.Runtime.Register ("com/valnolor/tracker/modules/internal/Modules", DoNotGenerateAcw=true)]
  public sealed class Modules : global::Java.Lang.Object {
    
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get {
        return _members;
      }
    }
    
    internal static IntPtr class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }
    
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass {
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
    
    internal Modules (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }
    
    public unsafe string? Capabilities {
      [global::Android.Runtime.Register ("getCapabilities", "()Ljava/lang/String;", "")]
      get {
        const string __id = "getCapabilities.()Ljava/lang/String;";
        return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
      }
    }
    
    public unsafe bool IsCoreRegistered {
      [global::Android.Runtime.Register ("isCoreRegistered", "()Z", "")]
      get {
        const string __id = "isCoreRegistered.()Z";
        return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
      }
    }
    
    public unsafe bool IsDatapointNetworkRegistered {
      [global::Android.Runtime.Register ("isDatapointNetworkRegistered", "()Z", "")]
      get {
        const string __id = "isDatapointNetworkRegistered.()Z";
        return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
      }
    }
    
    public unsafe bool IsEngagementRegistered {
      [global::Android.Runtime.Register ("isEngagementRegistered", "()Z", "")]
      get {
        const string __id = "isEngagementRegistered.()Z";
        return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
      }
    }
    
    public unsafe bool IsEventsRegistered {
      [global::Android.Runtime.Register ("isEventsRegistered", "()Z", "")]
      get {
        const string __id = "isEventsRegistered.()Z";
        return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
      }
    }
    
    public unsafe bool IsLegacyReferrerRegistered {
      [global::Android.Runtime.Register ("isLegacyReferrerRegistered", "()Z", "")]
      get {
        const string __id = "isLegacyReferrerRegistered.()Z";
        return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
      }
    }
    
    public unsafe bool IsR8ConfigRegistered {
      [global::Android.Runtime.Register ("isR8ConfigRegistered", "()Z", "")]
      get {
        const string __id = "isR8ConfigRegistered.()Z";
        return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
      }
    }
    
    public unsafe bool IsTrackerRegistered {
      [global::Android.Runtime.Register ("isTrackerRegistered", "()Z", "")]
      get {
        const string __id = "isTrackerRegistered.()Z";
        return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
      }
    }
    
    public unsafe bool IsWrapperRegistered {
      [global::Android.Runtime.Register ("isWrapperRegistered", "()Z", "")]
      get {
        const string __id = "isWrapperRegistered.()Z";
        return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
      }
    }
    
    [global::Android.Runtime.Register ("registerCore", "()V", "")]
    public unsafe void RegisterCore ()
    {
      const string __id = "registerCore.()V";
      _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
    }
    
    [global::Android.Runtime.Register ("registerDatapointNetwork", "()V", "")]
    public unsafe void RegisterDatapointNetwork ()
    {
      const string __id = "registerDatapointNetwork.()V";
      _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
    }
    
    [global::Android.Runtime.Register ("registerLegacyReferrer", "()V", "")]
    public unsafe void RegisterLegacyReferrer ()
    {
      const string __id = "registerLegacyReferrer.()V";
      _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
    }
    
    [global::Android.Runtime.Register ("registerR8Config", "()V", "")]
    public unsafe void RegisterR8Config ()
    {
      const string __id = "registerR8Config.()V";
      _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
    }
    
    [global::Android.Runtime.Register ("registerTracker", "()V", "")]
    public unsafe void RegisterTracker ()
    {
      const string __id = "registerTracker.()V";
      _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
    }
    
    [global::Android.Runtime.Register ("reset", "()V", "")]
    public unsafe void Reset ()
    {
      const string __id = "reset.()V";
      _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
    }

    
    private static readonly Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers ("com/valnolor/tracker/modules/internal/Modules", typeof (Modules));
    
  }
}
#pragma warning restore 1591
