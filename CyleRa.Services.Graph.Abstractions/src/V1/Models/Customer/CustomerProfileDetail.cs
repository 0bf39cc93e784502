using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V1.Models.Customer
{
    /// <summary>
    /// A customer's full profile.
    /// </summary>
    public class CustomerProfileDetail : CustomerProfileSummary
    {
        /// <summary>
        /// The customer's social profile id; null when the customer has no social profile.
        /// </summary>
        public int? ProfileId { get; set; }
    }
}
