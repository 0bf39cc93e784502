using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact;

namespace CyleRa.Compete.Services.GraphApi.Util
{
    public static class GuestProfileSummaryExtensions
    {
        /// <summary>
        /// A new contact with the guest's name, e-mail, gender and handicap; its id stays 0 until
        /// the caller matches it to a saved contact. A null guest gives null.
        /// </summary>
        public static OffPlatformContact ToOffPlatformContact(this GuestProfileSummary guest)
        {
            if (guest == null)
            {
                return null;
            }

            return new OffPlatformContact
            {
                FirstName = guest.FirstName,
                LastName = guest.LastName,
                EmailAddress = guest.EmailAddress,
                Gender = guest.Gender,
                Handicap = (decimal)guest.HandicapValue,
            };
        }
    }
}
