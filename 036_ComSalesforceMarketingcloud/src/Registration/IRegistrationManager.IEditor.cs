using System;
using Java.Interop;
using Android.Runtime;

namespace Com.Salesforce.Marketingcloud.Registration {
	public partial interface IRegistrationManager {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager.Editor']"
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/registration/RegistrationManager$Editor", "", "Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker")]
		public partial interface IEditor : global::Android.Runtime.IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager.Editor']/method[@name='addTag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("addTag", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetAddTag_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, MarketingCloudSDK.Net.Android")]
			global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? AddTag (string? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager.Editor']/method[@name='addTags' and count(parameter)=1 and parameter[1][@type='java.lang.Iterable']]"
			[Register ("addTags", "(Ljava/lang/Iterable;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetAddTags_Ljava_lang_Iterable_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, MarketingCloudSDK.Net.Android")]
			global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? AddTags (global::Java.Lang.IIterable? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager.Editor']/method[@name='addTags' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
			[Register ("addTags", "([Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetAddTags_arrayLjava_lang_String_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, MarketingCloudSDK.Net.Android")]
			global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? AddTags (params string?[]? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager.Editor']/method[@name='clearAttribute' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("clearAttribute", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetClearAttribute_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, MarketingCloudSDK.Net.Android")]
			global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? ClearAttribute (string? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager.Editor']/method[@name='clearAttributes' and count(parameter)=1 and parameter[1][@type='java.lang.Iterable']]"
			[Register ("clearAttributes", "(Ljava/lang/Iterable;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetClearAttributes_Ljava_lang_Iterable_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, MarketingCloudSDK.Net.Android")]
			global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? ClearAttributes (global::Java.Lang.IIterable? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager.Editor']/method[@name='clearAttributes' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
			[Register ("clearAttributes", "([Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetClearAttributes_arrayLjava_lang_String_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, MarketingCloudSDK.Net.Android")]
			global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? ClearAttributes (params string?[]? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager.Editor']/method[@name='clearTags' and count(parameter)=0]"
			[Register ("clearTags", "()Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetClearTagsHandler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, MarketingCloudSDK.Net.Android")]
			global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? ClearTags ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager.Editor']/method[@name='commit' and count(parameter)=0]"
			[Register ("commit", "()Z", "GetCommitHandler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, MarketingCloudSDK.Net.Android")]
			bool Commit ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager.Editor']/method[@name='removeTag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("removeTag", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetRemoveTag_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, MarketingCloudSDK.Net.Android")]
			global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? RemoveTag (string? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager.Editor']/method[@name='removeTags' and count(parameter)=1 and parameter[1][@type='java.lang.Iterable']]"
			[Register ("removeTags", "(Ljava/lang/Iterable;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetRemoveTags_Ljava_lang_Iterable_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, MarketingCloudSDK.Net.Android")]
			global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? RemoveTags (global::Java.Lang.IIterable? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager.Editor']/method[@name='removeTags' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
			[Register ("removeTags", "([Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetRemoveTags_arrayLjava_lang_String_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, MarketingCloudSDK.Net.Android")]
			global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? RemoveTags (params string?[]? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager.Editor']/method[@name='setAttribute' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[Register ("setAttribute", "(Ljava/lang/String;Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetSetAttribute_Ljava_lang_String_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, MarketingCloudSDK.Net.Android")]
			global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? SetAttribute (string? p0, string? p1);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager.Editor']/method[@name='setContactKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setContactKey", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetSetContactKey_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, MarketingCloudSDK.Net.Android")]
			global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? SetContactKey (string? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.registration']/interface[@name='RegistrationManager.Editor']/method[@name='setSignedString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setSignedString", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/registration/RegistrationManager$Editor;", "GetSetSignedString_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.Registration.IRegistrationManager/IEditorInvoker, MarketingCloudSDK.Net.Android")]
			global::Com.Salesforce.Marketingcloud.Registration.IRegistrationManager.IEditor? SetSignedString (string? p0);
		}
	}
}
