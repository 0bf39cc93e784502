using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valnolor.Tracker.Init {
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.valnolor.tracker.init']/interface[@name='CompletedInitListener']"
    [Register ("com/valnolor/tracker/init/CompletedInitListener", "", "Com.Valnolor.Tracker.Init.ICompletedInitListenerInvoker")]
    public interface ICompletedInitListener : global::System.IDisposable, global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.init']/interface[@name='CompletedInitListener']/method[@name='onCompletedInit' and count(parameter)=1 and parameter[1][@type='com.valnolor.tracker.init.InitApi']]"
    		[Register ("onCompletedInit", "(Lcom/valnolor/tracker/init/InitApi;)V", "GetOnCompletedInit_Lcom_valnolor_tracker_init_InitApi_Handler:Com.Valnolor.Tracker.Init.ICompletedInitListenerInvoker, SyreRo")]
    		void OnCompletedInit (global::Com.Valnolor.Tracker.Init.IInitApi? p0);
    
    }
}
