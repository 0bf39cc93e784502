using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valnolor.Tracker.Modules.Internal {
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.valnolor.tracker.modules.internal']/interface[@name='ModuleApi']"
    [Register ("com/valnolor/tracker/modules/internal/ModuleApi", "", "Com.Valnolor.Tracker.Modules.Internal.IModuleApiInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.valnolor.tracker.modules.internal.ModuleControllerApi"})]
    public interface IModuleApi : global::System.IDisposable, global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.modules.internal']/interface[@name='ModuleApi']/method[@name='getController' and count(parameter)=0]"
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.modules.internal']/interface[@name='ModuleApi']/method[@name='setController' and count(parameter)=1 and parameter[1][@type='com.valnolor.tracker.modules.internal.ModuleControllerApi<T>']]"
    		global::Java.Lang.Object? Controller {
    			// The Java type parameter T is erased in the binding, so the getter is typed as
    			// Java.Lang.Object and callers cast the result themselves. The JNI signature still
    			// declares ModuleControllerApi as the return type.
    			[Register ("getController", "()Lcom/valnolor/tracker/modules/internal/ModuleControllerApi;", "GetGetControllerHandler:Com.Valnolor.Tracker.Modules.Internal.IModuleApiInvoker, SyreRo")]
    			get;
    			// The setter is registered on its own, with the JNI signature
    			// (Lcom/valnolor/tracker/modules/internal/ModuleControllerApi;)V. The value passed
    			// in must be a ModuleControllerApi peer, even though the property type allows any
    			// Java object.
    			[Register ("setController", "(Lcom/valnolor/tracker/modules/internal/ModuleControllerApi;)V", "GetSetController_Lcom_valnolor_tracker_modules_internal_ModuleControllerApi_Handler:Com.Valnolor.Tracker.Modules.Internal.IModuleApiInvoker, SyreRo")]
    			set;
    		}
    
    }
}
