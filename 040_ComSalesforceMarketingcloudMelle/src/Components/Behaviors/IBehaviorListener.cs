/*
 * Binds a Java listener interface into .NET so managed code can receive behavior notifications;
 * the Register attribute ties it to its Java name and to an invoker type that forwards calls
 * across JNI.
 */
using Android.Runtime;
using Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors;

[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorListener", "", "Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorListenerInvoker")]
public partial interface IBehaviorListener : IJavaObject
{
	/// <summary>
	/// Java calls onBehavior with a single Behavior object and expects nothing back.
	/// </summary>
	[global::Android.Runtime.Register ("onBehavior", "(Lcom/salesforce/marketingcloud/mellevex/components/behaviors/Behavior;)V", "GetOnBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_Handler:Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorListenerInvoker, MELLEVEX.Net.Android")]
	void OnBehavior (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.Behavior behavior);
}
