using System;
using global::Android.Runtime;

namespace Com.Salesforce.Marketingcloud.Legacycrypto {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.legacycrypto']/interface[@name='SdkHash']"
	[Register ("com/salesforce/marketingcloud/legacycrypto/SdkHash", "", "Com.Salesforce.Marketingcloud.Legacycrypto.ISdkHashInvoker")]
	public interface ISdkHash : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.legacycrypto']/interface[@name='SdkHash']/method[@name='generateHash' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("generateHash", "(Ljava/lang/String;)Ljava/lang/String;", "GetGenerateHash_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Legacycrypto.ISdkHashInvoker, MarketingCloudSDK.Net.Android")]
		string? GenerateHash (string? p0);

	}
}
