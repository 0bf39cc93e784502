/*
 * Holds the values gathered across the account creation steps. An empty base type has one subclass
 * each for personal details, credentials and location. The personal-details type parses its
 * handicap text on demand, and the credentials type can trim whitespace from its own fields.
 */
using CyleRa.Mobile.Models.Enumerations;
using CyleRa.Mobile.GeoData.Model;

namespace CyleRa.Compete.Features.AccountCreation.ViewModels
{
    public class NewAccountData
    {
    }

    public class NewAccountUserData : NewAccountData
    {
        #region Public Properties

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public Gender? Gender { get; set; }

        public string HandicapValue { get; set; }

        /// <summary>
        /// Parses HandicapValue with float.TryParse under the current culture on every read. Null,
        /// empty or non-numeric text gives -1, e.g. "12.5" gives 12.5 and "abc" gives -1.
        /// </summary>
        public float Handicap
        {
            get
            {
                if (!float.TryParse(HandicapValue, out float handicap))
                {
                    return -1f;
                }

                return handicap;
            }
        }
        #endregion
    }

    public class NewAccountCredentialsData : NewAccountData
    {
        #region Public Properties

        public string EmailAddress { get; set; }

        public string Password { get; set; }

        public string Username { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Null-safe: a null email or username stays null. Password is left untouched, so its
        /// whitespace is kept.
        /// </summary>
        public void TrimData()
        {
            EmailAddress = EmailAddress?.Trim();
            Username = Username?.Trim();
        }
        #endregion
    }

    public class NewAccountAddressData : NewAccountData
    {
        #region Public Properties

        public Country Country { get; set; }

        public StateProvince State { get; set; }

        public string PostalCode { get; set; }

        public bool EmailOptIn { get; set; }

        #endregion
    }
}
