/*
 * Declares the managed binding for the Java init interface that
 * ICompletedInitListener.OnCompletedInit receives, exposing a GDPR-consent flag and a JSON export
 * of the object through IInitApiInvoker in SyreRo.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valnolor.Tracker.Init {
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.valnolor.tracker.init']/interface[@name='InitApi']"
    [Register ("com/valnolor/tracker/init/InitApi", "", "Com.Valnolor.Tracker.Init.IInitApiInvoker")]
    public interface IInitApi : global::System.IDisposable, global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.init']/interface[@name='InitApi']/method[@name='isConsentGdprApplies' and count(parameter)=0]"
    		bool IsConsentGdprApplies {
    			// The Java boolean getter isConsentGdprApplies, signature ()Z with no arguments,
    			// surfaces as the read-only property IsConsentGdprApplies.
    			[Register ("isConsentGdprApplies", "()Z", "GetIsConsentGdprAppliesHandler:Com.Valnolor.Tracker.Init.IInitApiInvoker, SyreRo")]
    			get;
    		}
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.init']/interface[@name='InitApi']/method[@name='toJson' and count(parameter)=0]"
    		[Register ("toJson", "()Lorg/json/JSONObject;", "GetToJsonHandler:Com.Valnolor.Tracker.Init.IInitApiInvoker, SyreRo")]
    		global::Org.Json.JSONObject? ToJson ();
    
    }
}
