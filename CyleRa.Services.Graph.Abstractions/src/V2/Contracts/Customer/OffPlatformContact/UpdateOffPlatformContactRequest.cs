/*
 * Replacement name, email, gender and handicap for an off-platform contact.
 */
using System;
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact
{
    public class UpdateOffPlatformContactRequest
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailAddress { get; set; }
        /// <summary>
        /// Gender is not nullable, so an omitted value reads as the enum's zero value.
        /// </summary>
        public Gender Gender { get; set; }
        public decimal? Handicap { get; set; }
    }
}
