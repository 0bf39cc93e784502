/*
 * Binds the Java callback interface OTCallback so managed code can pass or receive it through the
 * SDK's asynchronous calls. A Java call to onSuccess or onFailure reaches the managed method of
 * the same meaning, each with the OTResponse describing the outcome, which may be null.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Public
{
	/// <summary>
	/// The result callback of the SDK's asynchronous calls (start, rename profile, sync, ...);
	/// IOTCallbackInvoker forwards both methods to Java implementations.
	/// </summary>
	[Register ("com/solvitro/solnezo/headless/Public/OTCallback", "", "Com.Solvitro.Solnezo.Headless.Public.IOTCallbackInvoker")]
	public partial interface IOTCallback : IJavaObject, IJavaPeerable
	{
		/// <summary>
		/// The Register entry gives the Java method name, its JNI signature, one OTResponse in and
		/// void out, and the invoker handler that connects it.
		/// </summary>
		[Register ("onFailure", "(Lcom/solvitro/solnezo/headless/Public/Response/OTResponse;)V", "GetOnFailure_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_Handler:Com.Solvitro.Solnezo.Headless.Public.IOTCallbackInvoker, SolneZoHeadless.Net.Android")]
		void OnFailure (global::Com.Solvitro.Solnezo.Headless.Public.Response.OTResponse? p0);

		/// <summary>
		/// Same mapping as OnFailure, for the success path.
		/// </summary>
		[Register ("onSuccess", "(Lcom/solvitro/solnezo/headless/Public/Response/OTResponse;)V", "GetOnSuccess_Lcom_solvitro_solnezo_headless_Public_Response_OTResponse_Handler:Com.Solvitro.Solnezo.Headless.Public.IOTCallbackInvoker, SolneZoHeadless.Net.Android")]
		void OnSuccess (global::Com.Solvitro.Solnezo.Headless.Public.Response.OTResponse? p0);
	}
}
