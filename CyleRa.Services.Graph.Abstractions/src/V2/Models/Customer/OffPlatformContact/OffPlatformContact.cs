using System;
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact
{
    /// <summary>
    /// A guest golfer without an account, kept by the customer.
    /// </summary>
    public class OffPlatformContact
    {
        public int OffPlatformContactId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailAddress { get; set; }
        public Gender Gender { get; set; }
        public decimal? Handicap { get; set; }
    }
}
