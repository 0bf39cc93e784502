using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Valnolor.Tracker.Events {
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventsApi']"
    [Register ("com/valnolor/tracker/events/EventsApi", "", "Com.Valnolor.Tracker.Events.IEventsApiInvoker")]
    public interface IEventsApi : global::System.IDisposable, global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventsApi']/method[@name='registerDefaultBoolParameter' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Boolean']]"
    		[Register ("registerDefaultBoolParameter", "(Ljava/lang/String;Ljava/lang/Boolean;)V", "GetRegisterDefaultBoolParameter_Ljava_lang_String_Ljava_lang_Boolean_Handler:Com.Valnolor.Tracker.Events.IEventsApiInvoker, SyreRo")]
    		void RegisterDefaultBoolParameter (string? p0, global::Java.Lang.Boolean? p1);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventsApi']/method[@name='registerDefaultNumberParameter' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Double']]"
    		[Register ("registerDefaultNumberParameter", "(Ljava/lang/String;Ljava/lang/Double;)V", "GetRegisterDefaultNumberParameter_Ljava_lang_String_Ljava_lang_Double_Handler:Com.Valnolor.Tracker.Events.IEventsApiInvoker, SyreRo")]
    		void RegisterDefaultNumberParameter (string? p0, global::Java.Lang.Double? p1);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventsApi']/method[@name='registerDefaultStringParameter' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
    		[Register ("registerDefaultStringParameter", "(Ljava/lang/String;Ljava/lang/String;)V", "GetRegisterDefaultStringParameter_Ljava_lang_String_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventsApiInvoker, SyreRo")]
    		void RegisterDefaultStringParameter (string? p0, string? p1);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventsApi']/method[@name='registerDefaultUserId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("registerDefaultUserId", "(Ljava/lang/String;)V", "GetRegisterDefaultUserId_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventsApiInvoker, SyreRo")]
    		void RegisterDefaultUserId (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventsApi']/method[@name='send' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("send", "(Ljava/lang/String;)V", "GetSend_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventsApiInvoker, SyreRo")]
    		void Send (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventsApi']/method[@name='sendWithDictionary' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.os.Bundle']]"
    		[Register ("sendWithDictionary", "(Ljava/lang/String;Landroid/os/Bundle;)V", "GetSendWithDictionary_Ljava_lang_String_Landroid_os_Bundle_Handler:Com.Valnolor.Tracker.Events.IEventsApiInvoker, SyreRo")]
    		void SendWithDictionary (string? p0, global::Android.OS.Bundle? p1);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventsApi']/method[@name='sendWithDictionary' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
    		[Register ("sendWithDictionary", "(Ljava/lang/String;Ljava/util/Map;)V", "GetSendWithDictionary_Ljava_lang_String_Ljava_util_Map_Handler:Com.Valnolor.Tracker.Events.IEventsApiInvoker, SyreRo")]
    		void SendWithDictionary (string? p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? p1);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventsApi']/method[@name='sendWithDictionary' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONObject']]"
    		[Register ("sendWithDictionary", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "GetSendWithDictionary_Ljava_lang_String_Lorg_json_JSONObject_Handler:Com.Valnolor.Tracker.Events.IEventsApiInvoker, SyreRo")]
    		void SendWithDictionary (string? p0, global::Org.Json.JSONObject? p1);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventsApi']/method[@name='sendWithEvent' and count(parameter)=1 and parameter[1][@type='com.valnolor.tracker.events.EventApi']]"
    		[Register ("sendWithEvent", "(Lcom/valnolor/tracker/events/EventApi;)V", "GetSendWithEvent_Lcom_valnolor_tracker_events_EventApi_Handler:Com.Valnolor.Tracker.Events.IEventsApiInvoker, SyreRo")]
    		void SendWithEvent (global::Com.Valnolor.Tracker.Events.IEventApi? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventsApi']/method[@name='sendWithString' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
    		[Register ("sendWithString", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSendWithString_Ljava_lang_String_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventsApiInvoker, SyreRo")]
    		void SendWithString (string? p0, string? p1);
    
    }
}
