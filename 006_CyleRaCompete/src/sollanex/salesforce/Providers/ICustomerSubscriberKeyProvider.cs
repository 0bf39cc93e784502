using System.Threading.Tasks;

namespace sollanex.salesforce.Providers
{
    /// <summary>
    /// Finds the marketing-cloud subscriber key of a customer by e-mail address.
    /// </summary>
    public interface ICustomerSubscriberKeyProvider
    {
        /// <summary>
        /// Null when the customer has no key or it cannot be found.
        /// </summary>
        Task<string> GetSubscriberKey(string emailAddress);
    }
}
