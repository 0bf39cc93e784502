/*
 * Extends CustomerBase with email, postal Address and the primary CustomerHandicap; friend
 * requests, competition entries and leaderboard rows embed it as the customer.
 */
using System;
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Handicap;

namespace CyleRa.Services.Graph.Abstractions.V1.Models.Customer
{
    /// <summary>
    /// A customer's public profile.
    /// </summary>
    public class CustomerProfileSummary : CustomerBase
    {
        public string EmailAddress { get; set; }
        public Address Address { get; set; }
        public CustomerHandicap PrimaryHandicap { get; set; }
    }
}
