/*
 * Binds a Java callback that delivers the MelleVex SDK object once it is ready.
 */
using Android.Runtime;

namespace Com.Salesforce.Marketingcloud.Mellevex;

[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/MelleVexReadyListener", "", "Com.Salesforce.Marketingcloud.Mellevex.IMelleVexReadyListenerInvoker")]
public partial interface IMelleVexReadyListener : IJavaObject
{
	/// <summary>
	/// The SDK instance comes in as the parameter, so the listener need not hold a reference to it
	/// beforehand.
	/// </summary>
	[global::Android.Runtime.Register ("ready", "(Lcom/salesforce/marketingcloud/mellevex/MelleVex;)V", "GetReady_Lcom_salesforce_marketingcloud_mellevex_MelleVex_Handler:Com.Salesforce.Marketingcloud.Mellevex.IMelleVexReadyListenerInvoker, MELLEVEX.Net.Android")]
	void Ready (global::Com.Salesforce.Marketingcloud.Mellevex.MelleVex sdk);
}
