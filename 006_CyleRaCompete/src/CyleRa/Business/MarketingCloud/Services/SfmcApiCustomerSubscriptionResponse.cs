namespace CyleRa.Business.MarketingCloud.Services
{
    /// <summary>
    /// Marketing Cloud rowset answer of the SMS opt-in lookup; no caller reads its content yet.
    /// </summary>
    public class SfmcApiCustomerSubscriptionResponse
    {
    }
}
