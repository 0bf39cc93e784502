/*
 * Declares the managed binding for a Java event-builder interface: each member's Register
 * attribute ties it to a Java method name, a JNI signature and a handler on IEventApiInvoker in
 * the SyreRo assembly. Nearly every setter returns an IEventApi?, so calls can be chained on the
 * returned value, and Send() takes no arguments and returns nothing. Several Java names are
 * overloaded by argument type: mergeCustomDictionary and setPayload each accept a Bundle, an
 * IDictionary (java.util.Map) or a JSONObject, and each overload has its own signature and
 * handler. A built event can also be passed to IEventsApi.SendWithEvent instead of calling Send on
 * it.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Valnolor.Tracker.Events {
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']"
    [Register("com/valnolor/tracker/events/EventApi", "", "Com.Valnolor.Tracker.Events.IEventApiInvoker")]
    public interface IEventApi : global::System.IDisposable, global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='getData' and count(parameter)=0]"
    		global::Org.Json.JSONObject? Data {
    			// Binds the Data getter to Java getData with signature ()Lorg/json/JSONObject;,
    			// which takes no arguments and returns an org.json.JSONObject that may be null.
    			// The third argument names the static method GetGetDataHandler on IEventApiInvoker
    			// in assembly SyreRo, which the runtime looks up by that exact string. Renaming
    			// the handler, the invoker type or the assembly therefore breaks the binding at
    			// run time, not at compile time.
    			[Register ("getData", "()Lorg/json/JSONObject;", "GetGetDataHandler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    			get;
    		}
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='getEventName' and count(parameter)=0]"
    		string? EventName {
    			// Maps the EventName getter to Java getEventName, ()Ljava/lang/String;, so the
    			// Java string comes back as a nullable .NET string. IEventTypeApi declares the
    			// same Java method with its own invoker, so the two properties are bound
    			// separately.
    			[Register ("getEventName", "()Ljava/lang/String;", "GetGetEventNameHandler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    			get;
    		}
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='mergeCustomDictionary' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
    		[Register ("mergeCustomDictionary", "(Landroid/os/Bundle;)Lcom/valnolor/tracker/events/EventApi;", "GetMergeCustomDictionary_Landroid_os_Bundle_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? MergeCustomDictionary (global::Android.OS.Bundle? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='mergeCustomDictionary' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
    		[Register ("mergeCustomDictionary", "(Ljava/util/Map;)Lcom/valnolor/tracker/events/EventApi;", "GetMergeCustomDictionary_Ljava_util_Map_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? MergeCustomDictionary (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='mergeCustomDictionary' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
    		[Register ("mergeCustomDictionary", "(Lorg/json/JSONObject;)Lcom/valnolor/tracker/events/EventApi;", "GetMergeCustomDictionary_Lorg_json_JSONObject_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? MergeCustomDictionary (global::Org.Json.JSONObject? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='send' and count(parameter)=0]"
    		[Register ("send", "()V", "GetSendHandler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		void Send ();
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setAction' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setAction", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetAction_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetAction (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setAdCampaignId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setAdCampaignId", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetAdCampaignId_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetAdCampaignId (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setAdCampaignName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setAdCampaignName", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetAdCampaignName_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetAdCampaignName (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setAdDeviceType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setAdDeviceType", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetAdDeviceType_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetAdDeviceType (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setAdGroupId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setAdGroupId", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetAdGroupId_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetAdGroupId (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setAdGroupName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setAdGroupName", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetAdGroupName_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetAdGroupName (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setAdMediationName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setAdMediationName", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetAdMediationName_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetAdMediationName (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setAdNetworkName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setAdNetworkName", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetAdNetworkName_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetAdNetworkName (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setAdPlacement' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setAdPlacement", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetAdPlacement_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetAdPlacement (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setAdSize' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setAdSize", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetAdSize_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetAdSize (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setAdType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setAdType", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetAdType_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetAdType (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setBackground' and count(parameter)=1 and parameter[1][@type='boolean']]"
    		[Register ("setBackground", "(Z)Lcom/valnolor/tracker/events/EventApi;", "GetSetBackground_ZHandler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetBackground (bool p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setCheckoutAsGuest' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setCheckoutAsGuest", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetCheckoutAsGuest_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetCheckoutAsGuest (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setCompleted' and count(parameter)=1 and parameter[1][@type='boolean']]"
    		[Register ("setCompleted", "(Z)Lcom/valnolor/tracker/events/EventApi;", "GetSetCompleted_ZHandler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetCompleted (bool p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setContentId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setContentId", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetContentId_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetContentId (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setContentType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setContentType", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetContentType_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetContentType (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setCurrency' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setCurrency", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetCurrency_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetCurrency (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setCustomBoolValue' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
    		[Register ("setCustomBoolValue", "(Ljava/lang/String;Z)Lcom/valnolor/tracker/events/EventApi;", "GetSetCustomBoolValue_Ljava_lang_String_ZHandler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetCustomBoolValue (string? p0, bool p1);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setCustomDateValue' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Date']]"
    		[Register ("setCustomDateValue", "(Ljava/lang/String;Ljava/util/Date;)Lcom/valnolor/tracker/events/EventApi;", "GetSetCustomDateValue_Ljava_lang_String_Ljava_util_Date_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetCustomDateValue (string? p0, global::Java.Util.Date? p1);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setCustomNumberValue' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='double']]"
    		[Register ("setCustomNumberValue", "(Ljava/lang/String;D)Lcom/valnolor/tracker/events/EventApi;", "GetSetCustomNumberValue_Ljava_lang_String_DHandler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetCustomNumberValue (string? p0, double p1);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setCustomStringValue' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
    		[Register ("setCustomStringValue", "(Ljava/lang/String;Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetCustomStringValue_Ljava_lang_String_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetCustomStringValue (string? p0, string? p1);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setCustomUriValue' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.net.Uri']]"
    		[Register ("setCustomUriValue", "(Ljava/lang/String;Landroid/net/Uri;)Lcom/valnolor/tracker/events/EventApi;", "GetSetCustomUriValue_Ljava_lang_String_Landroid_net_Uri_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetCustomUriValue (string? p0, global::Android.Net.Uri? p1);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setDate", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetDate_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetDate (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setDateNative' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
    		[Register ("setDateNative", "(Ljava/util/Date;)Lcom/valnolor/tracker/events/EventApi;", "GetSetDateNative_Ljava_util_Date_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetDateNative (global::Java.Util.Date? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setDescription' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setDescription", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetDescription_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetDescription (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setDestination' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setDestination", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetDestination_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetDestination (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setDuration' and count(parameter)=1 and parameter[1][@type='double']]"
    		[Register ("setDuration", "(D)Lcom/valnolor/tracker/events/EventApi;", "GetSetDuration_DHandler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetDuration (double p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setEndDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setEndDate", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetEndDate_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetEndDate (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setEndDateNative' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
    		[Register ("setEndDateNative", "(Ljava/util/Date;)Lcom/valnolor/tracker/events/EventApi;", "GetSetEndDateNative_Ljava_util_Date_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetEndDateNative (global::Java.Util.Date? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setGooglePlayReceipt' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
    		[Register ("setGooglePlayReceipt", "(Ljava/lang/String;Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetGooglePlayReceipt_Ljava_lang_String_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetGooglePlayReceipt (string? p0, string? p1);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setItemAddedFrom' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setItemAddedFrom", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetItemAddedFrom_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetItemAddedFrom (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setLevel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setLevel", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetLevel_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetLevel (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setMaxRatingValue' and count(parameter)=1 and parameter[1][@type='double']]"
    		[Register ("setMaxRatingValue", "(D)Lcom/valnolor/tracker/events/EventApi;", "GetSetMaxRatingValue_DHandler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetMaxRatingValue (double p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setName", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetName_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetName (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setOrderId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setOrderId", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetOrderId_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetOrderId (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setOrigin' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setOrigin", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetOrigin_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetOrigin (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setPayload' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
    		[Register ("setPayload", "(Landroid/os/Bundle;)Lcom/valnolor/tracker/events/EventApi;", "GetSetPayload_Landroid_os_Bundle_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetPayload (global::Android.OS.Bundle? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setPayload' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
    		[Register ("setPayload", "(Ljava/util/Map;)Lcom/valnolor/tracker/events/EventApi;", "GetSetPayload_Ljava_util_Map_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetPayload (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setPayload' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
    		[Register ("setPayload", "(Lorg/json/JSONObject;)Lcom/valnolor/tracker/events/EventApi;", "GetSetPayload_Lorg_json_JSONObject_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetPayload (global::Org.Json.JSONObject? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setPrice' and count(parameter)=1 and parameter[1][@type='double']]"
    		[Register ("setPrice", "(D)Lcom/valnolor/tracker/events/EventApi;", "GetSetPrice_DHandler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetPrice (double p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setQuantity' and count(parameter)=1 and parameter[1][@type='double']]"
    		[Register ("setQuantity", "(D)Lcom/valnolor/tracker/events/EventApi;", "GetSetQuantity_DHandler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetQuantity (double p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setRatingValue' and count(parameter)=1 and parameter[1][@type='double']]"
    		[Register ("setRatingValue", "(D)Lcom/valnolor/tracker/events/EventApi;", "GetSetRatingValue_DHandler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetRatingValue (double p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setReceiptId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setReceiptId", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetReceiptId_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetReceiptId (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setReferralFrom' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setReferralFrom", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetReferralFrom_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetReferralFrom (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setRegistrationMethod' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setRegistrationMethod", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetRegistrationMethod_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetRegistrationMethod (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setResults' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setResults", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetResults_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetResults (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setScore' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setScore", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetScore_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetScore (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setSearchTerm' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setSearchTerm", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetSearchTerm_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetSearchTerm (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setSource' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setSource", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetSource_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetSource (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setSpatialX' and count(parameter)=1 and parameter[1][@type='double']]"
    		[Register ("setSpatialX", "(D)Lcom/valnolor/tracker/events/EventApi;", "GetSetSpatialX_DHandler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetSpatialX (double p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setSpatialY' and count(parameter)=1 and parameter[1][@type='double']]"
    		[Register ("setSpatialY", "(D)Lcom/valnolor/tracker/events/EventApi;", "GetSetSpatialY_DHandler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetSpatialY (double p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setSpatialZ' and count(parameter)=1 and parameter[1][@type='double']]"
    		[Register ("setSpatialZ", "(D)Lcom/valnolor/tracker/events/EventApi;", "GetSetSpatialZ_DHandler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetSpatialZ (double p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setStartDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setStartDate", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetStartDate_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetStartDate (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setStartDateNative' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
    		[Register ("setStartDateNative", "(Ljava/util/Date;)Lcom/valnolor/tracker/events/EventApi;", "GetSetStartDateNative_Ljava_util_Date_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetStartDateNative (global::Java.Util.Date? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setSuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setSuccess", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetSuccess_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetSuccess (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setUri' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setUri", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetUri_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetUri (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setUriNative' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
    		[Register ("setUriNative", "(Landroid/net/Uri;)Lcom/valnolor/tracker/events/EventApi;", "GetSetUriNative_Landroid_net_Uri_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetUriNative (global::Android.Net.Uri? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setUserId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setUserId", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetUserId_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetUserId (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setUserName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setUserName", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetUserName_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetUserName (string? p0);
    
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventApi']/method[@name='setValidated' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("setValidated", "(Ljava/lang/String;)Lcom/valnolor/tracker/events/EventApi;", "GetSetValidated_Ljava_lang_String_Handler:Com.Valnolor.Tracker.Events.IEventApiInvoker, SyreRo")]
    		global::Com.Valnolor.Tracker.Events.IEventApi? SetValidated (string? p0);
    
    }
}
