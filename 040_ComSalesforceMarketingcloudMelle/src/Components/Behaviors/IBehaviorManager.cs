/*
 * Binds a Java manager where a listener subscribes to a chosen set of behavior types and can later
 * drop its subscriptions in one call; calls pass through the invoker named in Register.
 */
using Android.Runtime;
using Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors;

[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorManager", "", "Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorManagerInvoker")]
public partial interface IBehaviorManager : IJavaObject
{
	/// <summary>
	/// The types are passed as a Java EnumSet, so the set must be built as a Java object; the
	/// listener must also implement IJavaObject, since this interface requires it.
	/// </summary>
	[global::Android.Runtime.Register ("registerForBehaviors", "(Ljava/util/EnumSet;Lcom/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorListener;)V", "GetRegisterForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_Handler:Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorManagerInvoker, MELLEVEX.Net.Android")]
	void RegisterForBehaviors (global::Java.Util.EnumSet behaviorTypes, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorListener listener);


	/// <summary>
	/// Takes only the listener and no set of types, so the Java side decides which registrations of
	/// that listener are removed.
	/// </summary>
	[global::Android.Runtime.Register ("unregisterForAllBehaviors", "(Lcom/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorListener;)V", "GetUnregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_Handler:Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorManagerInvoker, MELLEVEX.Net.Android")]
	void UnregisterForAllBehaviors (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorListener listener);
}
