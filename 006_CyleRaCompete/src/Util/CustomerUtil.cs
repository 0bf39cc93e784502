using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;

namespace CyleRa.Compete.Util
{
    /// <summary>
    /// Conversions between the customer profile shapes.
    /// </summary>
    public static class CustomerUtil
    {
        /// <summary>
        /// A missing profile gives an empty summary, so callers can fill it in from other data.
        /// </summary>
        public static CustomerProfileSummary ToCustomerProfileSummary(CustomerProfileMicroSummary profile)
        {
            return profile?.ToCustomerProfileSummary() ?? new CustomerProfileSummary();
        }
    }
}
