using Java.Interop;
using Android.Runtime;

namespace Com.Salesforce.Marketingcloud.Registration {
	public partial interface IRegistrationManager {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager.RegistrationEventListener']"
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/registration/RegistrationManager$RegistrationEventListener", "", "Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IRegistrationEventListenerInvoker")]
		public partial interface IRegistrationEventListener : global::Android.Runtime.IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager.RegistrationEventListener']/method[@name='onRegistrationReceived' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.registration.Registration']]"
			[Register ("onRegistrationReceived", "(Lcom/salesforce/marketingcloud/registration/Registration;)V", "GetOnRegistrationReceived_Lcom_salesforce_marketingcloud_registration_Registration_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IRegistrationEventListenerInvoker, MarketingCloudSDK.Net.Android")]
			void OnRegistrationReceived (global::Com.Salesforce.Marketingcloud.Registration.Registration? p0);
		}
	}
}
