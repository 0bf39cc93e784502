/*
 * Holds shared, publicly writable static values for the authentication screens: display strings,
 * lower-case field terms placed inside error templates, handicap bounds, a gender-to-title map and
 * the country codes that take state or province input. It also holds small helpers that read these
 * values. None of the fields are readonly, so an assignment anywhere changes the value for every
 * later reader.
 */
using System;
using System.Collections.Generic;
using CyleRa.Mobile.Models.Enumerations;

namespace Cylera.Mobile.Services.Authentication.ViewModels
{
    public static class AuthenticationModuleResource
    {
        public static string TestCountries = null;

        #region Values

        /// <summary>
        /// GendersMap copies these titles once, during type initialization, so reassigning them
        /// later does not change the titles GetGenderString returns.
        /// </summary>
        public static string GenderMale = "Male";
        public static string GenderFemale = "Female";

        public static string[] LoginViewBenefits =
        {
            "Log in to view your upcoming reservations",
            "Log in to keep score for you and your group",
            "Log in to save and view your favorite courses",
            "Log in to earn CyleRa Rewards points",
            "Log in to book with saved payment information",
        };

        #endregion

        #region Data Terms

        public static string InputEmail = "email";
        public static string InputEmailAddress = "email address";
        public static string InputPassword = "password";
        public static string InputUsername = "username";
        public static string InputFirstName = "first name";
        public static string InputLastName = "last name";
        public static string InputGender = "gender";
        public static string InputDateOfBirth = "date of birth";
        public static string InputPhoneNumber = "phone number";
        public static string InputAddressLine1 = "address";
        public static string InputCity = "city";
        public static string InputStateProvince = "state or province";
        public static string InputPostalCode = "postal code";
        public static string InputCountry = "country";

        public static string EmailAddress = "Email Address";
        public static string Password = "Password";
        public static string Username = "Username";
        public static string FirstName = "First Name";
        public static string LastName = "Last Name";
        public static string Gender = "Gender";
        public static string DateOfBirth = "Date of Birth";
        public static string PhoneNumber = "Phone Number";
        public static string AddressLine1 = "Address Line 1";
        public static string AddressLine2 = "Address Line 2";
        public static string Country = "Country";
        public static string PostalCode = "Postal Code";
        public static string StateOrProvince = "State, Province or County";
        public static string City = "City";
        public static string Handicap = "Handicap";
        public static string GolfHandicap = "Golf Handicap";

        public static string AgeRestrictionError = "You must be 18 years or older.";
        public static string EmailAddressInUseError = "Email address already in use.";
        public static string UsernameInUseError = "Username already in use.";
        public static string UsernameInvalidError = "Username must contain letters and numbers and be between 5 and 20 characters.";
        /// <summary>
        /// A delegate rather than a string, so the field name can be inserted and the whole
        /// template replaced at run time; "city" gives "A valid city is required.".
        /// </summary>
        public static Func<string, string> InputFieldError = fieldName => $"A valid {fieldName} is required.";
        #endregion

        #region Messages

        public static string UserCreationSuccessMessage = "You have created an account.";
        public static string UserCreationFailureMessage = "Unable to create an account.";
        public static string YourChangesHaveNotBeenSaved = "Your changes have not been saved";
        public static string ToSaveYourChangesTapCancelBelow = "To save your changes tap cancel below and then tap update profile.";
        public static string Back = "Back";
        public static string Cancel = "Cancel";
        public static string Continue = "Continue";
        #endregion

        #region Handicaps

        public static float HandicapMaleMin = 0.0f;
        public static float HandicapMaleMax = 36.4f;
        /// <summary>
        /// Copies the male minimum once, during type initialization, because a float is a value;
        /// later changes to HandicapMaleMin do not move it.
        /// </summary>
        public static float HandicapFemaleMin = HandicapMaleMin;
        public static float HandicapFemaleMax = 40.4f;

        #endregion

        #region Genders

        /// <summary>
        /// Known CyleRa genders options, and their matching titles.
        /// </summary>
        /// <value>The genders-titles mapping.</value>
        public static IDictionary<Gender, string> GendersMap = new Dictionary<Gender, string>
        {
            {
                CyleRa.Mobile.Models.Enumerations.Gender.Male, GenderMale
            },
            {
                CyleRa.Mobile.Models.Enumerations.Gender.Female, GenderFemale
            }
        };

        #endregion

        #region Fields

        /// <summary>
        /// Workaround to force updating a field to empty.
        /// </summary>
        public static string EmptyProfileValueWorkaround = "  ";
        #endregion

        #region Provinces / States

        /// <summary>
        /// Besides being readable on its own, the array seeds StateProvinceEnabledForCountries
        /// below.
        /// </summary>
        public static string[] FirstCountries = { "US", "ENG", "IE", "NIR", "SCT", "WLS" };

        /// <summary>
        /// The set is built from the array when the type initializes, so later edits to
        /// FirstCountries do not reach it. Lookups use the default string comparer, which is
        /// case-sensitive, so "us" is not a match.
        /// </summary>
        public static ISet<string> StateProvinceEnabledForCountries = new HashSet<string>(FirstCountries);


        #endregion

        #region Helpers

        public static string GetLoginViewBenefitText()
        {
            Random rnd = new Random();

            // A null or empty benefit list returns null; otherwise Next(Length) picks an index
            // from 0 to Length - 1, so each entry can be chosen.
            if (LoginViewBenefits is { Length: > 0 })
            {
                int idx = rnd.Next(LoginViewBenefits.Length);

                return LoginViewBenefits[idx];
            }

            return null;
        }

        /// <summary>
        /// Female gets its own bounds, (0.0, 40.4) by default; every other value, Male and any
        /// undefined gender included, falls to the male range (0.0, 36.4).
        /// </summary>
        public static (float, float) GetHandicapRange(Gender gender)
        {
            switch (gender)
            {
                case CyleRa.Mobile.Models.Enumerations.Gender.Female:
                    return (HandicapFemaleMin, HandicapFemaleMax);
                default:
                    return (HandicapMaleMin, HandicapMaleMax);
            }
        }

        /// <summary>
        /// Returns null for any gender not in GendersMap, which as initialized holds only Male and
        /// Female.
        /// </summary>
        public static string GetGenderString(Gender gender)
        {
            if (GendersMap.ContainsKey(gender))
            {
                return GendersMap[gender];
            }

            return null;
        }

        /// <summary>
        /// Fixes decimals that are too long on handicaps.
        /// </summary>
        /// <returns>The handicap to 1 decimal.</returns>
        /// <param name="v">The handicap.</param>
        public static float DecimateHandicapValue(float v) => (float)Math.Round(v * 10) / 10;


        #endregion
    }
}
