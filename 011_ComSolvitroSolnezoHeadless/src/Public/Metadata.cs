/*
 * Declares .NET interfaces that mirror Java interfaces through the Android runtime binding, so
 * calls can cross between Java and C#. Each Register attribute ties an interface or method to its
 * Java name, its JNI signature and the invoker type that carries out the call.
 */
namespace Com.Solvitro.Solnezo.Headless.Public
{
    [Android.Runtime.Register("com/solvitro/solnezo/headless/Public/OTConsentUICallback", "", "Com.Solvitro.Solnezo.Headless.Public.IOTConsentUICallbackInvoker")]
    public interface IOTConsentUICallback : Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The signature ()V means no arguments and no return value, and the third argument names
        /// the handler getter on the invoker type in the sydaren.solvitro.binding.android assembly.
        /// </summary>
        [Android.Runtime.Register("onCompletion", "()V", "GetOnCompletionHandler:Com.Solvitro.Solnezo.Headless.Public.IOTConsentUICallbackInvoker, sydaren.solvitro.binding.android")]
        void OnCompletion();
    }

    [Android.Runtime.Register("com/solvitro/solnezo/headless/Public/OTNetworkRequestCallback", "", "Com.Solvitro.Solnezo.Headless.Public.IOTNetworkRequestCallbackInvoker")]
    public interface IOTNetworkRequestCallback : Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The JNI signature (Z)V means the Java method takes one boolean, carried here as p0, and
        /// returns nothing.
        /// </summary>
        [Android.Runtime.Register("onCompletion", "(Z)V", "GetOnCompletion_ZHandler:Com.Solvitro.Solnezo.Headless.Public.IOTNetworkRequestCallbackInvoker, sydaren.solvitro.binding.android")]
        void OnCompletion(bool p0);
    }
}

namespace Com.Solvitro.Solnezo.Headless.Public.DataModel
{
    [Android.Runtime.Register("com/solvitro/solnezo/headless/Public/DataModel/OTProxyManager", "", "Com.Solvitro.Solnezo.Headless.Public.DataModel.IOTProxyManagerInvoker")]
    public interface IOTProxyManager : Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The signature maps the argument to the Java OTProxyType under the same package path and
        /// the result to java.net.URL, which surfaces here as Java.Net.URL.
        /// </summary>
        [Android.Runtime.Register("getProxyDomain", "(Lcom/solvitro/solnezo/headless/Public/DataModel/OTProxyType;)Ljava/net/URL;", "GetGetProxyDomain_Lcom_solvitro_solnezo_headless_Public_DataModel_OTProxyType_Handler:Com.Solvitro.Solnezo.Headless.Public.DataModel.IOTProxyManagerInvoker, sydaren.solvitro.binding.android")]
        Java.Net.URL GetProxyDomain(OTProxyType type);
    }
}
