/*
 * Binds the Java log sink interface so .NET code can receive log output or pass its own sink to
 * Java; the invoker named in Register forwards calls on Java implementations.
 */
using Android.Runtime;
using Com.Salesforce.Marketingcloud.Mellevex.Components.Logging;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Logging;

[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/logging/LogListener", "", "Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.ILogListenerInvoker")]
public partial interface ILogListener : IJavaObject
{
	/// <summary>
	/// tag, message and throwable are nullable; only level is declared non-null.
	/// </summary>
	[global::Android.Runtime.Register ("out", "(Lcom/salesforce/marketingcloud/mellevex/components/logging/LogLevel;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetOut_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.ILogListenerInvoker, MELLEVEX.Net.Android")]
	void Out (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.LogLevel level, string? tag, string? message, global::Java.Lang.Throwable? throwable);
}
