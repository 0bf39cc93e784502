/*
 * Carries the fields a new customer account is created from; gender and birth date are nullable
 * and may be left unset, and the address is nested as its own Address object.
 */
using System;
using CyleRa.Mobile.Models.Enumerations;

namespace CyleRa.Mobile.Models.DataContracts
{
    /// <summary>
    /// Body of the create-customer request.
    /// </summary>
    public class CustomerProfileNew
    {
        public string EmailAddress { get; set; }
        public string Password { get; set; }
        public string Username { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public Gender? Gender { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string PhoneNumber { get; set; }
        public Address Address { get; set; }
    }
}
