using System;
using Android.Runtime;

namespace Com.Salesforce.Marketingcloud.Util {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.util']/interface[@name='Crypto']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/util/Crypto", "", "Com.Salesforce.Marketingcloud.Util.ICryptoInvoker")]
	public interface ICrypto : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.util']/interface[@name='Crypto']/method[@name='decString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("decString", "(Ljava/lang/String;)Ljava/lang/String;", "GetDecString_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Util.ICryptoInvoker, MarketingCloudSDK.Net.Android")]
		string? DecString (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.util']/interface[@name='Crypto']/method[@name='encString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("encString", "(Ljava/lang/String;)Ljava/lang/String;", "GetEncString_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Util.ICryptoInvoker, MarketingCloudSDK.Net.Android")]
		string? EncString (string? p0);

	}
}
