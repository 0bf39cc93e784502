/*
 * Lets managed code receive events that the Java side publishes in batches; Java calls
 * onEventPublished with an array of Event objects.
 */
using Android.Runtime;
using Com.Salesforce.Marketingcloud.Mellevex.Components.Events;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Events;

[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/EventSubscriber", "", "Com.Salesforce.Marketingcloud.Mellevex.Components.Events.IEventSubscriberInvoker")]
public partial interface IEventSubscriber : IJavaObject
{
	/// <summary>
	/// The params keyword lets C# callers pass events one by one or as an array; both reach Java as
	/// a single Event[] argument.
	/// </summary>
	[global::Android.Runtime.Register ("onEventPublished", "([Lcom/salesforce/marketingcloud/mellevex/components/events/Event;)V", "GetOnEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_Handler:Com.Salesforce.Marketingcloud.Mellevex.Components.Events.IEventSubscriberInvoker, MELLEVEX.Net.Android")]
	void OnEventPublished (params global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event[] events);
}
