/*
 * Binds a Java module contract exposing two read-only values, the module's identity and its state
 * as JSON; each property getter maps to a Java getter method through the invoker named in
 * Register.
 */
using Android.Runtime;
using Com.Salesforce.Marketingcloud.Mellevex.Components.Identity;
using Com.Salesforce.Marketingcloud.Mellevex.Modules;
using System.Runtime.Versioning;
using Org.Json;

namespace Com.Salesforce.Marketingcloud.Mellevex.Modules;

[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/ModuleInterface", "", "Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleInterfaceInvoker")]
public partial interface IModuleInterface : IJavaObject
{
	/// <summary>
	/// Read-only property backed by the Java method getModuleIdentity; the value may be null.
	/// </summary>
	global::Com.Salesforce.Marketingcloud.Mellevex.Components.Identity.ModuleIdentity? ModuleIdentity {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules']/class[@name='ModuleInterface']/method[@name='getModuleIdentity' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getModuleIdentity", "()Lcom/salesforce/marketingcloud/mellevex/components/identity/ModuleIdentity;", "GetGetModuleIdentityHandler:Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleInterfaceInvoker, MELLEVEX.Net.Android")]
		get;
	}

	/// <summary>
	/// Backed by the Java method getState, returning an org.json JSONObject that may be null.
	/// </summary>
	global::Org.Json.JSONObject? State {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules']/class[@name='ModuleInterface']/method[@name='getState' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getState", "()Lorg/json/JSONObject;", "GetGetStateHandler:Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleInterfaceInvoker, MELLEVEX.Net.Android")]
		get;
	}

}
