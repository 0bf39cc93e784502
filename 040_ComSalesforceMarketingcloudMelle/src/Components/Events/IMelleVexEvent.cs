/*
 * Binds a Java event type that can render itself as JSON, with calls forwarded over JNI by the
 * invoker named in Register.
 */
using Android.Runtime;
using Com.Salesforce.Marketingcloud.Mellevex.Components.Events;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Events;

[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/MelleVexEvent", "", "Com.Salesforce.Marketingcloud.Mellevex.Components.Events.IMelleVexEventInvoker")]
public partial interface IMelleVexEvent : IJavaObject
{
	/// <summary>
	/// Returns an org.json JSONObject, which may be null.
	/// </summary>
	[global::Android.Runtime.Register ("toJson", "()Lorg/json/JSONObject;", "GetToJsonHandler:Com.Salesforce.Marketingcloud.Mellevex.Components.Events.IMelleVexEventInvoker, MELLEVEX.Net.Android")]
		global::Org.Json.JSONObject? ToJson ();
}
