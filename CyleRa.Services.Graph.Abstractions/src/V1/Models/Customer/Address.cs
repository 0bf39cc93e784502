/*
 * A postal address with two street lines, municipality and city, state or province, postal code,
 * and country as both code and name.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V1.Models.Customer
{
    /// <summary>
    /// A postal address.
    /// </summary>
    public class Address
    {
        public string Line1 { get; set; }
        public string Line2 { get; set; }
        public string Municipality { get; set; }
        public string City { get; set; }
        public string StateProvince { get; set; }
        public string PostalCode { get; set; }
        public string CountryCode { get; set; }
        public string Country { get; set; }
    }
}
