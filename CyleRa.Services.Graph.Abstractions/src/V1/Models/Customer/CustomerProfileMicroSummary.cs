using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V1.Models.Customer
{
    /// <summary>
    /// The smallest form of a customer profile, as embedded in other records.
    /// </summary>
    public class CustomerProfileMicroSummary : CustomerBase
    {
        public string EmailAddress { get; set; }
        /// <summary>
        /// Copies this profile into a new <see cref="CustomerProfileSummary"/>.
        /// </summary>
        public CustomerProfileSummary ToCustomerProfileSummary()
        {
            return new CustomerProfileSummary
            {
                CustomerId = CustomerId,
                FirstName = FirstName,
                LastName = LastName,
                AvatarUri = AvatarUri,
                CustomerType = CustomerType,
                Gender = Gender,
                EmailAddress = EmailAddress,
            };
        }
    }
}
