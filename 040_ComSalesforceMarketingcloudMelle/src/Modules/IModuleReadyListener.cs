/*
 * Binds a Java callback reporting that a module is ready, handing the module over through the
 * IModuleInterface contract.
 */
using Android.Runtime;
using Com.Salesforce.Marketingcloud.Mellevex.Modules;

namespace Com.Salesforce.Marketingcloud.Mellevex.Modules;

[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/ModuleReadyListener", "", "Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleReadyListenerInvoker")]
public partial interface IModuleReadyListener : IJavaObject
{
	/// <summary>
	/// The module is typed as the interface, so the listener can read its identity and state
	/// without knowing its concrete class.
	/// </summary>
	[global::Android.Runtime.Register ("ready", "(Lcom/salesforce/marketingcloud/mellevex/modules/ModuleInterface;)V", "GetReady_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_Handler:Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleReadyListenerInvoker, MELLEVEX.Net.Android")]
	void Ready (global::Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleInterface module);
}
