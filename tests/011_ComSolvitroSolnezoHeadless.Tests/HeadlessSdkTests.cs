/*
 * Checks that the bound consent method on the headless SDK wrapper reaches the matching Java
 * method. The JNI call log must record it with the same arguments.
 */
using System.Linq;
using Android.Runtime;
using Com.Solvitro.Solnezo.Headless.Public;
using Java.Interop;

namespace ComSolvitroSolnezoHeadless.Tests
{
    public class HeadlessSdkTests
    {
        // B3: granting consent for a purpose group reaches Java's SolneZoHeadlessSDK.updatePurposeConsent(String, boolean).
        [Fact]
        public void UpdatePurposeConsent_ReachesJavaWithGroupAndChoice()
        {
            // AllocObject creates the Java object without running a constructor. TransferLocalRef
            // hands that local reference over to the wrapper.
            var sdk = Java.Lang.Object.GetObject<SolneZoHeadlessSDK>(JNIEnv.AllocObject("com/solvitro/solnezo/headless/Public/SolneZoHeadlessSDK"), JniHandleOwnership.TransferLocalRef);

            sdk.UpdatePurposeConsent("C0002", true);

            var call = JniCallLog.Calls.Last(c => c.Target == sdk);
            // The JNI descriptor reads as a String and a boolean, with a void return.
            Assert.Equal("com/solvitro/solnezo/headless/Public/SolneZoHeadlessSDK.updatePurposeConsent.(Ljava/lang/String;Z)V", call.ToString());
            Assert.Equal(new object[] { "C0002", true }, call.Arguments);
        }
    }
}
