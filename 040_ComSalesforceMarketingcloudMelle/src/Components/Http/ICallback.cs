/*
 * Binds a Java HTTP callback so managed code is told when a request has produced a response.
 */
using Android.Runtime;
using Com.Salesforce.Marketingcloud.Mellevex.Components.Http;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Http;

[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/http/Callback", "", "Com.Salesforce.Marketingcloud.Mellevex.Components.Http.ICallbackInvoker")]
public partial interface ICallback : IJavaObject
{
	/// <summary>
	/// Both the Request that was sent and the Response it produced arrive together, so the handler
	/// can match a response to its request without keeping its own record of it.
	/// </summary>
	[global::Android.Runtime.Register ("onResponse", "(Lcom/salesforce/marketingcloud/mellevex/components/http/Request;Lcom/salesforce/marketingcloud/mellevex/components/http/Response;)V", "GetOnResponse_Lcom_salesforce_marketingcloud_mellevex_components_http_Request_Lcom_salesforce_marketingcloud_mellevex_components_http_Response_Handler:Com.Salesforce.Marketingcloud.Mellevex.Components.Http.ICallbackInvoker, MELLEVEX.Net.Android")]
	void OnResponse (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Http.Request request, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Http.Response response);
}
