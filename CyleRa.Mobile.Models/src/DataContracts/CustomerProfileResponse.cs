using System;
using CyleRa.Mobile.Models.Enumerations;

namespace CyleRa.Mobile.Models.DataContracts
{
    /// <summary>
    /// A customer's profile as the account service returns it and takes it back on update.
    /// </summary>
    public class CustomerProfileResponse
    {
        public string CustomerID { get; set; }
        public string Username { get; set; }
        public string EmailAddress { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public Gender? Gender { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string PhoneNumber { get; set; }
        public Address Address { get; set; }
        public float? ManualHandicap { get; set; }
        public float? PrimaryHandicap { get; set; }
        public string ManualHandicapDisplay { get; set; }
        public string PrimaryHandicapDisplay { get; set; }
    }
}
