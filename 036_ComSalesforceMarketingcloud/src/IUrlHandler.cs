/*
 * Declares the .NET side of a Java URL-handling interface. The Register attributes tie the type
 * and its one method to their JNI names and signature, so calls can cross between .NET and Java
 * implementations. HandleUrl takes a context and two strings and returns a pending intent or null.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Salesforce.Marketingcloud
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud']/interface[@name='UrlHandler']"
    [global::Android.Runtime.Register("com/salesforce/marketingcloud/UrlHandler", "", "Com.Salesforce.Marketingcloud.IUrlHandlerInvoker")]
    public interface IUrlHandler : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// Listed in the StringDef attribute on HandleUrl's third parameter as that parameter's
        /// only named value.
        /// </summary>
        [Register("ACTION")]
        public const string Action = "action";
        // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud']/interface[@name='UrlHandler']/method[@name='handleUrl' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
        [Register("handleUrl", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Landroid/app/PendingIntent;", "GetHandleUrl_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.IUrlHandlerInvoker, MarketingCloudSDK.Net.Android")]
        global::Android.App.PendingIntent? HandleUrl(global::Android.Content.Context? p0, string? p1, [global::Android.Runtime.StringDefAttribute(Type = "Com.Salesforce.Marketingcloud.IUrlHandler", Fields = new string[] { "Action" })] string? p2);
    }

}
