/*
 * Checks that PushMessageManager.IsMarketingCloudPush hands the payload to the static Java method
 * and returns its boolean result, reading the recorded call from JniCallLog.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Salesforce.Marketingcloud.Messages.Push;
using Java.Interop;

namespace ComSalesforceMarketingcloud.Tests
{
    public class PushMessageManagerTests
    {
        // B5: asking whether a push payload is Marketing Cloud's hands the payload map to Java's static isMarketingCloudPush.
        [Fact]
        public void IsMarketingCloudPush_ReachesJavaWithThePayload()
        {
            var payload = new Dictionary<string, string> { ["_m"] = "msg-17", ["alert"] = "Tee time in 30 min" };

            var isMarketingCloud = PushMessageManager.IsMarketingCloudPush(payload);

            Assert.False(isMarketingCloud);
            var call = JniCallLog.Calls.Last(c => c.Member == "isMarketingCloudPush");
            // The signature takes a java.util.Map and returns a boolean; the single recorded
            // argument must hold the same entries as the payload.
            Assert.Equal("com/salesforce/marketingcloud/messages/push/PushMessageManager.isMarketingCloudPush.(Ljava/util/Map;)Z", call.ToString());
            Assert.Equal(payload, Assert.IsAssignableFrom<IDictionary<string, string>>(Assert.Single(call.Arguments)));
        }
    }
}
