using Android.Runtime;
using Java.Interop;
#pragma warning disable CA1416, CA1422
#pragma warning disable CA1416, CA1422
namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Events
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/interface[@name='EventSubscriber']"
	[Register ("com/salesforce/marketingcloud/mellevex/components/events/EventSubscriber", "", "Com.Salesforce.Marketingcloud.Mellevex.Components.Events.IEventSubscriberInvoker")]
	public partial interface IEventSubscriber : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/interface[@name='EventSubscriber']/method[@name='onEventPublished' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.Event...']]"
		[Register ("onEventPublished", "([Lcom/salesforce/marketingcloud/mellevex/components/events/Event;)V", "GetOnEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_Handler:Com.Salesforce.Marketingcloud.Mellevex.Components.Events.IEventSubscriberInvoker, MELLEVEX.Net.Android")]
		void OnEventPublished (params global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event?[]? events);
	}
}
#pragma warning restore CA1416, CA1422
#pragma warning restore CA1416, CA1422
