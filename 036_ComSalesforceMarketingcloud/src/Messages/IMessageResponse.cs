/*
 * Binds a Java message-response interface that has two read-only properties: a refresh center of
 * type LatLon and an integer refresh radius. Each getter is registered under its Java method name
 * and JNI signature. Reading either property on a wrapped Java object therefore calls the matching
 * Java getter.
 */
using Android.Runtime;
using Com.Salesforce.Marketingcloud.Location;

namespace Com.Salesforce.Marketingcloud.Messages
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages']/interface[@name='MessageResponse']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/MessageResponse", "", "Com.Salesforce.Marketingcloud.Messages.IMessageResponseInvoker")]
	public interface IMessageResponse : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages']/interface[@name='MessageResponse']/method[@name='getRefreshCenter' and count(parameter)=0]"
		global::Com.Salesforce.Marketingcloud.Location.LatLon RefreshCenter {
			// The signature describes a Java getter that takes no arguments and returns a LatLon
			// object; the C# property is declared non-nullable.
			[Register ("getRefreshCenter", "()Lcom/salesforce/marketingcloud/location/LatLon;", "GetGetRefreshCenterHandler:Com.Salesforce.Marketingcloud.Messages.IMessageResponseInvoker, MarketingCloudSDK.Net.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.messages']/interface[@name='MessageResponse']/method[@name='getRefreshRadius' and count(parameter)=0]"
		int RefreshRadius {
			// "()I" marks a Java method with no arguments that returns a 32-bit int, which maps
			// directly onto the C# int.
			[Register ("getRefreshRadius", "()I", "GetGetRefreshRadiusHandler:Com.Salesforce.Marketingcloud.Messages.IMessageResponseInvoker, MarketingCloudSDK.Net.Android")]
			get;
		}
	}
}
