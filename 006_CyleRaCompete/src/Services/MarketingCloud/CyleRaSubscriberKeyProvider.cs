/*
 * Looks up the subscriber key for an email address through the injected API. It returns the
 * trimmed key, or null when the call throws, no dictionary comes back, or the "SubscriberKey"
 * entry is missing.
 */
using System;
using System.Threading.Tasks;
using sollanex.salesforce.Providers;

namespace CyleRa.Compete.Services.MarketingCloud
{
    public class CyleRaSubscriberKeyProvider : ICustomerSubscriberKeyProvider
    {
        private readonly ICyleRaSubscriberKeyApi api;


        public CyleRaSubscriberKeyProvider(ICyleRaSubscriberKeyApi api)
        {
            if (api == null)
                throw new ArgumentNullException(nameof(api));


            this.api = api;
        }


        public async Task<string> GetSubscriberKey(string emailAddress)
        {
            try
            {
                System.Collections.Generic.Dictionary<string, string> result = await this.api.GetCustomerSubscriberKey(emailAddress);

                if (result != null && result.TryGetValue("SubscriberKey", out string subKey))
                {
                    // Surrounding whitespace is removed, so " abc " comes back as "abc". A null
                    // value under the key throws on Trim, and the catch turns that into a null
                    // result.
                    return subKey.Trim();
                }
            }
            catch (Exception)
            {
            }


            return null;
        }
    }
}
